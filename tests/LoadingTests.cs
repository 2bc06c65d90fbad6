/*
 * Loads plugins by name through the hub and checks that only those that load and initialise are
 * listed, in lower case.
 */
using System.Collections.Generic;
using System.IO;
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
    public void APluginThatFailsToLoadOrInitIsNotListedAndTheOthersStillLoad()
    {
        // A file named like a plugin but not an assembly, placed beside the executable where the
        // loader looks.
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "CorruptPlugin.dll"), "not an assembly");

        // FailingPlugin throws from Init, so it covers the init failure rather than the load one.
        var hub = new VdcPluginEvents(new List<string> { "CorruptPlugin", "FailingPlugin", "VdcExamplePlugin" });

        Assert.Equal(new[] { "vdcexampleplugin" }, hub.LoadedPluginsInLowerCase);
    }
}
