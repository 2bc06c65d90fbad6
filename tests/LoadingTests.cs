using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VdcInterfaces;
using VdcModuleVm;
using Xunit;

public class LoadingTests
{
    [Fact]
    public void LoadsTheNamedPluginSkipsAMissingOneAndTheLoadedPluginAnswers()
    {
        var hub = new VdcPluginEvents(new List<string> { "NoSuchPlugin", "VdcExamplePlugin" });

        Assert.Equal(new[] { "vdcexampleplugin" }, hub.LoadedPluginsInLowerCase);

        hub.OnPluginLoaded(new Form(), new VmRenderControl(), new PanelControl(), new PanelControl(), new PanelControl(),
            null, null, null, null);
        Assert.Equal("VDC Common plugin", hub.OnGetAboutTextForPlugin());
    }

    [Fact]
    public void APluginWhoseInitFailsIsNotListedAndTheOthersStillLoad()
    {
        var hub = new VdcPluginEvents(new List<string> { "FailingPlugin", "VdcExamplePlugin" });

        Assert.Equal(new[] { "vdcexampleplugin" }, hub.LoadedPluginsInLowerCase);
    }
}
