/*
 * Checks the hub's raisers alone, with no plugin loaded: arguments pass through in order, raisers
 * with no subscriber return defaults, and with several handlers the last one's reply is returned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VdcInterfaces;
using VidLibManaged;
using Xunit;
using static VdcCommon.IconKeys;

public class HubTests
{
    /// <summary>
    /// xunit builds a new instance per test, so each test gets a hub with no handlers from the
    /// other tests.
    /// </summary>
    private readonly VdcPluginEvents _hub = new VdcPluginEvents(new List<string>());

    [Fact]
    public void RaiserHandsItsArgumentsInOrder()
    {
        var normal = new Bitmap(1, 1);
        var hover = new Bitmap(1, 1);
        var active = new Bitmap(1, 1);
        MouseEventHandler click = (o, e) => { };
        object[] got = null;
        // Captures every argument so that their order can be compared.
        _hub.eveToolkit_AddTransparentPictureIcon += (key, n, h, a, m, before) => got = new object[] { key, n, h, a, m, before };

        _hub.OnToolkit_AddTransparentPictureIcon(ICON_KEYS.Delete, normal, hover, active, click, ICON_KEYS.Copy);

        Assert.Equal(new object[] { ICON_KEYS.Delete, normal, hover, active, click, ICON_KEYS.Copy }, got);
    }

    [Fact]
    public void WithNoSubscriberTheRaisersGiveTheDefaults()
    {
        // With no subscriber the ref colour comes back unchanged, so the check compares against
        // these starting values.
        var c = new VMFileLib_Color { r = 0.5f, g = 0.25f, b = 0.75f, a = 1 };
        _hub.OnSetVmColor(ref c, Color.Red);

        Assert.Equal(new[] { 0.5f, 0.25f, 0.75f, 1f }, new[] { c.r, c.g, c.b, c.a });
        Assert.Equal("", _hub.OnGetAboutTextForPlugin());
        Assert.Equal("", _hub.OnGetNextAvailableNewAlternativeName());
        Assert.False(_hub.OnToolkit_bFASTDEMO());
        Assert.False(_hub.OnStore_ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1)));
        Assert.Null(_hub.OnGetImportHandlerSketch());
    }

    [Fact]
    public void WithTwoHandlersTheLastReplyWins()
    {
        _hub.eveGetAboutTextForPlugin += () => "first";
        _hub.eveGetAboutTextForPlugin += () => "second";
        _hub.eveStore_ListChanged += (o, e) => true;
        // true then false: the reply is false, so the last handler decides, not any true.
        _hub.eveStore_ListChanged += (o, e) => false;

        Assert.Equal("second", _hub.OnGetAboutTextForPlugin());
        Assert.False(_hub.OnStore_ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1)));
    }
}
