/*
 * Declares the contract that a plugin type implements so a host can drive it, plus a delegate for
 * showing or hiding a schedule panel. Members taking no arguments signal events such as
 * initialisation, summary updates and imports. Others pass the plugin the host's WinForms and
 * DevExpress controls, a render control, a view model, a grid or a store. The toolkit members
 * cover icon editing, import and export, zooming and drawing setup. The directive defines the
 * symbol only for this file, so conditional code or attributes keyed on it here take effect.
 */
#define CODE_ANALYSIS

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using SourceGrid;
using System;
using System.Windows.Forms;
using System.Drawing;
using VdcCommon;
using VdcModuleVm;
using VdcUi;
using VidLibManaged;
using System.Collections.Generic;
using DevExpress.XtraBars.Ribbon;
using System.ComponentModel;

namespace VdcInterfaces
{
    /// <summary>
    /// Any method taking one bool and returning nothing fits this delegate; the flag picks show or
    /// hide.
    /// </summary>
    public delegate void delegateHideShowSchedulePanel(bool bShow);
    public interface IVdcPlugin
    {
        string OnGetNextAvailableNewAlternativeName();
        void OnInitInterface();
        void Init(VdcPluginEvents vdcPluginEvents);
        void OnSetScheduleButtonUpDownState(bool bDown);
        void OnTestHighlight();
        void OnToggleVisiblity();

        //tk = toolkit
        void OnToolkit_applyEdit(bool bPreSelection);
        void OnToolkit_DrawLinearScaleBars(PanelControl panelControlTopSideScale,
                                                                PanelControl panelControlLeftSideScale);
        /// <summary>
        /// These handlers use the (object, EventArgs) shape, so an implementation's methods can be
        /// attached directly to standard EventHandler events such as menu or button clicks.
        /// </summary>
        void OnToolkit_eveIconDelete(object o, System.EventArgs args);
        void OnToolkit_eveIconCopy(object o, System.EventArgs args);
        void OnToolkit_eveIconMove(object o, System.EventArgs args);
        void OnToolkit_eveIconEditProfile(object o, System.EventArgs args);
        void OnToolkit_eveEditArcRadius(object o, System.EventArgs args);
        void OnToolkit_eveShowArcRadius(object o, System.EventArgs args);
        void OnToolkit_eveRotateElement(object o, System.EventArgs args);
        void OnToolkit_eveEditElement(object o, System.EventArgs args);
        void OnToolkit_eveRemovePoints(object o, System.EventArgs args);
        void OnToolkit_eveMovePoints(object o, System.EventArgs args);
        void OnToolkit_eveAddPoints(object o, System.EventArgs args);
        void OnToolkit_eveIconApply(object o, System.EventArgs args);
        void OnToolkit_eveIconCancel(object o, System.EventArgs args);
        void OnToolkit_exportTxt();
        void OnToolkit_exportDwg();
        void OnAddEditAppliedHandler();
        /// <summary>
        /// The host supplies the apply and cancel MouseEventHandler callbacks, so the
        /// implementation only places the icons and wires the callbacks it is given.
        /// </summary>
        void OnToolkit_AddTransparentApplyCancel(
            Bitmap oBitmapNormal,
            Bitmap oBitmapHover,
            MouseEventHandler eveApply,
            MouseEventHandler eveCancel);

        /// <summary>
        /// kInsertBefore names an existing icon key, which lets the caller place the new icon
        /// relative to one already added.
        /// </summary>
        void OnToolkit_AddTransparentPictureIcon(
            IconKeys.ICON_KEYS kIconKey,
            Bitmap oBitmapNormal,
            Bitmap oBitmapHover,
            Bitmap oBitmapActive,
            MouseEventHandler oMouseEventHandler,
            IconKeys.ICON_KEYS kInsertBefore);

        void OnToolkit_HideTransparentPictureIcon(IconKeys.ICON_KEYS kButtonName);
        void OnToolkit_Init();
        void OnToolkit_SaveAs(string filename);
        void OnToolkit_Zoom2dAnd3d(bool value, bool drawLimits);

        void OnRegenIfNotCached(
            bool useCaching,
            bool loadedCache2d,
            bool loadedCache3d);

        void OnToolkit_RemoveAllXRefs();
        void OnToolkit_Open(string filename);
        void OnToolkit_SetDisableExternalReferencesLoad(bool value);
        void OnToolKit_ResetExtents();
        void OnToolKit_CreateNewDrawing();
        object OnGetImportHandlerSketch();
        /// <summary>
        /// The destination is passed by ref, so the implementation writes the converted
        /// System.Drawing.Color straight into the caller's VMFileLib_Color.
        /// </summary>
        void OnSetVmColor(ref VMFileLib_Color to, Color from);
        void OnUpdateSummary();
        void OnRecuSelectByNodes(TreeListNodes node);
        void OnSetActiveSketchAlternativeByName(string name);
        void OnSelectSummaryAlternative();
        void OnGetLibraryCollectionFromBoth();
        void OnSyncLibraryMaterialsToVm();
        void OnGetSettingsFromBoth(
            string sLibraryItemType, int nStartId, object userData,
            RibbonControl ribboncontrol);

        void OnUpdateSelectedAlternative(Control oHostForm);
        void OnLinkToLibrary(VdcStore store);
        /// <summary>
        /// The bool return means this method cannot be subscribed directly as a
        /// ListChangedEventHandler, whose return type is void; a wrapper lambda is needed.
        /// </summary>
        bool OnStore_ListChanged(object sender, ListChangedEventArgs e);
        void OnResetExtents();
        void OnImportMml();
        void OnSetTotalPanelVisibility();
        string OnGetAboutTextForPlugin();
        /// <summary>
        /// Gives the plugin in one call the host form, the render control and panels, the explorer,
        /// the view model and a progress EventHandler. It also passes a shared list of components
        /// to disable while editing.
        /// </summary>
        void OnPluginLoaded(
            Control hostForm,
            VmRenderControl vmrendercontrol,            
            PanelControl parent,
            PanelControl left,
            PanelControl top,
            ExplorerControl explorercontrol,
            List<System.ComponentModel.Component> lstControlsToDisableOnEdit,
            VmMainViewModel vmmainviewmodel,
            System.EventHandler vDrawSketchToolkit_OnProgress);

        void OnSetMainForm(Control hostForm);
        void OnInitializeProject(VmMainViewModel vmMainViewModel,Grid grid);
    }
}
