using System.Windows.Forms;
using VdcModuleVm;
using VidLibManaged;

namespace VdcInterfaces
{
    /// <summary>
    /// Plugin interface for addin in both 2d vm and 5d
    /// </summary>
    public interface IExportsBoth
    {
 /// <summary>
 /// Text a plugin shows in the About information.
 /// </summary>
 string getAboutTextForPlugin();

 /// <summary>
 /// Converts a GDI+ colour into the viewer's colour struct, writing the result into the ref target.
 /// </summary>
 void SetVmColor(ref VMFileLib_Color to, System.Drawing.Color from);
    }
    /// <summary>
    /// Plugin interface for addin in 5d
    /// </summary>
    public interface IExportsFiveD
    {
 string getAboutTextForPlugin();

 /// <summary>
 /// The host form and the callback that shows or hides the schedule panel are passed in at startup.
 /// </summary>
 void initInterface(Control hostform,delegateHideShowSchedulePanel eveHideShowSchedulePanel);

 void setScheduleButtonUpDownState(bool bDown);
    }

    /// <summary>
    /// Plugin interface for addin in 2d
    /// </summary>
    public interface IExportsSkecthVm
    {
 string getAboutTextForPlugin();

 void initInterface(VmRenderControl vmRenderControl);

 /// <summary>
 /// In the shown implementation, the flag has no effect on the zoom.
 /// </summary>
 void Toolkit_Zoom2dAnd3d(bool value);

 void Toolkit_ResetExtents();
    }

    /// <summary>
    /// Plugin interface for addin in the vdc host
    /// </summary>
    public interface IExportsVdcHost
    {
        void setVmMaterial();
    }
}
