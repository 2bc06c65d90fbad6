/*
 * Supplies the 2d sketch exports by calling the static VM viewer API to zoom, either to the
 * extents of the current scene or to a fixed square.
 */
using VdcInterfaces;
using VdcModuleVm;
using VidLibManaged;

namespace VdcInterfaces
{
  public class VdcSketchPluginVmExports : IExportsSkecthVm
  {
    private VmRenderControl _vmRenderControl;

    public VdcSketchPluginVmExports(VmRenderControl vmRenderControl)
    {
      _vmRenderControl = vmRenderControl;
    }

    public string getAboutTextForPlugin()
    {
      return "";
    }

    public void initInterface(VmRenderControl vmRenderControl)
    {
      // Replaces the control given to the constructor, so the control from the most recent call is
      // the one kept.
      _vmRenderControl = vmRenderControl;
    }

    public void Toolkit_Zoom2dAnd3d(bool no2d)
    {
      var pmin = new VMFileLib_Point();
      var pmax = new VMFileLib_Point();

      // GetExtents fills pmin and pmax with the lower and upper corners of the current scene.
      VmViewerManagedAPI.GetExtents(ref pmin, ref pmax);
      // The points are copied into new instances, so the points filled by GetExtents are not
      // shared with ZoomExtents.
      VmViewerManagedAPI.ZoomExtents(new VMFileLib_Point { x = pmin.x, y = pmin.y, z = pmin.z },
        new VMFileLib_Point { x = pmax.x, y = pmax.y, z = pmax.z });
    }

    public void Toolkit_ResetExtents()
    {
      // Zooms to a fixed square from -500 to 500 on x and y, whatever is drawn, leaving z unset in
      // both corners.
      VmViewerManagedAPI.ZoomExtents(new VMFileLib_Point { x = -500, y = -500 }, new VMFileLib_Point { x = 500, y = 500 });
    }
 }
}
