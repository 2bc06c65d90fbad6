/*
 * Bridges the hub's events to two export objects: Init subscribes five handlers, and the loaded
 * handler builds both exports around the host's render control. The about and colour handlers go
 * to the exports for both hosts, and the zoom and reset handlers go to the viewer exports. The
 * four other subscribed handlers read fields that stay null until the loaded event has been
 * handled, so it has to come first. The remaining interface members do nothing and return an empty
 * string, false or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using SourceGrid;
using VdcCommon;
using VdcInterfaces;
using VdcModuleVm;
using VdcUi;
using VidLibManaged;

namespace VdcExamplePlugin
{
    /// <summary>
    /// An example plugin: Init subscribes it to the hub, and once the host hands over its render
    /// control, it answers the about text, colour, zoom and reset calls through the export classes.
    /// The members that the example does not use stay empty.
    /// </summary>
    public class ExamplePlugin : IVdcPlugin
    {
        /// <summary>
        /// Created together in OnPluginLoaded, and each is bound to the same render control.
        /// </summary>
        private VdcSketchPluginBothExports _bothExports;
        private VdcSketchPluginVmExports _vmExports;

        /// <summary>
        /// Only these five handlers are subscribed and the empty members below are not. Calling
        /// Init twice on one hub would add each handler twice, so every raise would reach it twice.
        /// </summary>
        public void Init(VdcPluginEvents vdcPluginEvents)
        {
            vdcPluginEvents.evePluginLoaded += OnPluginLoaded;
            vdcPluginEvents.eveGetAboutTextForPlugin += OnGetAboutTextForPlugin;
            vdcPluginEvents.eveSetVmColor += OnSetVmColor;
            vdcPluginEvents.eveToolkit_Zoom2dAnd3d += OnToolkit_Zoom2dAnd3d;
            vdcPluginEvents.eveToolKit_ResetExtents += OnToolKit_ResetExtents;
        }

        /// <summary>
        /// Only vmrendercontrol is used, so the other arguments may be null, as the host passes
        /// them. Raising the event again replaces both exports with ones bound to the new control.
        /// </summary>
        public void OnPluginLoaded(Control hostForm, VmRenderControl vmrendercontrol, PanelControl parent,
            PanelControl left, PanelControl top, ExplorerControl explorercontrol,
            List<Component> lstControlsToDisableOnEdit, VmMainViewModel vmmainviewmodel,
            EventHandler vDrawSketchToolkit_OnProgress)
        {
            _bothExports = new VdcSketchPluginBothExports(vmrendercontrol);
            _vmExports = new VdcSketchPluginVmExports(vmrendercontrol);
        }

        public string OnGetAboutTextForPlugin()
        {
            // The tests expect "VDC Common plugin" here.
            return _bothExports.getAboutTextForPlugin();
        }

        /// <summary>
        /// The colour is a struct, so ref is what lets the export's writes reach the caller's
        /// variable; a plain parameter would change only a copy.
        /// </summary>
        public void OnSetVmColor(ref VMFileLib_Color to, Color from)
        {
            _bothExports.SetVmColor(ref to, from);
        }

        /// <summary>
        /// drawLimits is dropped and only value reaches the export. In the tests, zooming with true
        /// leaves the viewer's extents at what they were, e.g. (1, 2, 3) - (4, 5, 6).
        /// </summary>
        public void OnToolkit_Zoom2dAnd3d(bool value, bool drawLimits)
        {
            _vmExports.Toolkit_Zoom2dAnd3d(value);
        }

        /// <summary>
        /// The tests expect the extents after this to be (-500, -500, 0) - (500, 500, 0), whatever
        /// they were before.
        /// </summary>
        public void OnToolKit_ResetExtents()
        {
            _vmExports.Toolkit_ResetExtents();
        }

        /// <summary>
        /// From here on each member does nothing; the ones with a result give "", null or false,
        /// the same as the hub's answers with no subscriber in the tests.
        /// </summary>
        public string OnGetNextAvailableNewAlternativeName() { return ""; }
        public void OnInitInterface() { }
        public void OnSetScheduleButtonUpDownState(bool bDown) { }
        public void OnTestHighlight() { }
        public void OnToggleVisiblity() { }
        public void OnToolkit_applyEdit(bool bPreSelection) { }
        public void OnToolkit_DrawLinearScaleBars(PanelControl panelControlTopSideScale, PanelControl panelControlLeftSideScale) { }
        public void OnToolkit_eveIconDelete(object o, EventArgs args) { }
        public void OnToolkit_eveIconCopy(object o, EventArgs args) { }
        public void OnToolkit_eveIconMove(object o, EventArgs args) { }
        public void OnToolkit_eveIconEditProfile(object o, EventArgs args) { }
        public void OnToolkit_eveEditArcRadius(object o, EventArgs args) { }
        public void OnToolkit_eveShowArcRadius(object o, EventArgs args) { }
        public void OnToolkit_eveRotateElement(object o, EventArgs args) { }
        public void OnToolkit_eveEditElement(object o, EventArgs args) { }
        public void OnToolkit_eveRemovePoints(object o, EventArgs args) { }
        public void OnToolkit_eveMovePoints(object o, EventArgs args) { }
        public void OnToolkit_eveAddPoints(object o, EventArgs args) { }
        public void OnToolkit_eveIconApply(object o, EventArgs args) { }
        public void OnToolkit_eveIconCancel(object o, EventArgs args) { }
        public void OnToolkit_exportTxt() { }
        public void OnToolkit_exportDwg() { }
        public void OnAddEditAppliedHandler() { }
        public void OnToolkit_AddTransparentApplyCancel(Bitmap oBitmapNormal, Bitmap oBitmapHover, MouseEventHandler eveApply, MouseEventHandler eveCancel) { }
        public void OnToolkit_AddTransparentPictureIcon(IconKeys.ICON_KEYS kIconKey, Bitmap oBitmapNormal, Bitmap oBitmapHover, Bitmap oBitmapActive, MouseEventHandler oMouseEventHandler, IconKeys.ICON_KEYS kInsertBefore) { }
        public void OnToolkit_HideTransparentPictureIcon(IconKeys.ICON_KEYS kButtonName) { }
        public void OnToolkit_Init() { }
        public void OnToolkit_SaveAs(string filename) { }
        public void OnRegenIfNotCached(bool useCaching, bool loadedCache2d, bool loadedCache3d) { }
        public void OnToolkit_RemoveAllXRefs() { }
        public void OnToolkit_Open(string filename) { }
        public void OnToolkit_SetDisableExternalReferencesLoad(bool value) { }
        public void OnToolKit_CreateNewDrawing() { }
        public object OnGetImportHandlerSketch() { return null; }
        public void OnUpdateSummary() { }
        public void OnRecuSelectByNodes(TreeListNodes node) { }
        public void OnSetActiveSketchAlternativeByName(string name) { }
        public void OnSelectSummaryAlternative() { }
        public void OnGetLibraryCollectionFromBoth() { }
        public void OnSyncLibraryMaterialsToVm() { }
        public void OnGetSettingsFromBoth(string sLibraryItemType, int nStartId, object userData, RibbonControl ribboncontrol) { }
        public void OnUpdateSelectedAlternative(Control oHostForm) { }
        public void OnLinkToLibrary(VdcStore store) { }
        public bool OnStore_ListChanged(object sender, ListChangedEventArgs e) { return false; }
        public void OnResetExtents() { }
        public void OnImportMml() { }
        public void OnSetTotalPanelVisibility() { }
        public void OnSetMainForm(Control hostForm) { }
        public void OnInitializeProject(VmMainViewModel vmMainViewModel, Grid grid) { }
    }
}
