/*
 * Wires the export objects straight to a hub without loading a plugin, and checks the colour
 * conversion, the about text, and the zoom and reset extents read back from the viewer.
 */
using System.Collections.Generic;
using System.Drawing;
using VdcInterfaces;
using VdcModuleVm;
using VidLibManaged;
using Xunit;

public class ExportsTests
{
    [Fact]
    public void ColourAndAboutTextReachTheHostThroughTheHub()
    {
        var hub = new VdcPluginEvents(new List<string>());
        var both = new VdcSketchPluginBothExports(new VmRenderControl());
        hub.eveSetVmColor += both.SetVmColor;
        hub.eveGetAboutTextForPlugin += both.getAboutTextForPlugin;

        var c = new VMFileLib_Color();
        hub.OnSetVmColor(ref c, Color.FromArgb(204, 51, 102, 255));

        // ARGB(204, 51, 102, 255) over 255 gives r 51/255 = 0.2, g 0.4, b 1, a 0.8.
        Assert.Equal(new[] { 0.2f, 0.4f, 1f, 0.8f }, new[] { c.r, c.g, c.b, c.a });
        Assert.Equal("VDC Common plugin", hub.OnGetAboutTextForPlugin());
    }

    [Fact]
    public void ZoomKeepsTheModelExtentsAndResetGivesTheFixedWindow()
    {
        var hub = new VdcPluginEvents(new List<string>());
        var vm = new VdcSketchPluginVmExports(new VmRenderControl());
        // The lambda drops drawLimits to fit the export's one-argument method.
        hub.eveToolkit_Zoom2dAnd3d += (value, drawLimits) => vm.Toolkit_Zoom2dAnd3d(value);
        hub.eveToolKit_ResetExtents += vm.Toolkit_ResetExtents;

        // The viewer keeps its extents in static fields, so this sets the state that the zoom must
        // leave as it is.
        VmViewerManagedAPI.ZoomExtents(new VMFileLib_Point { x = 1, y = 2, z = 3 }, new VMFileLib_Point { x = 4, y = 5, z = 6 });
        hub.OnToolkit_Zoom2dAnd3d(true, false);
        Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, Extents());

        hub.OnToolKit_ResetExtents();
        Assert.Equal(new double[] { -500, -500, 0, 500, 500, 0 }, Extents());
    }

    private static double[] Extents()
    {
        VMFileLib_Point pmin = null, pmax = null;
        VmViewerManagedAPI.GetExtents(ref pmin, ref pmax);
        return new[] { pmin.x, pmin.y, pmin.z, pmax.x, pmax.y, pmax.z };
    }
}
