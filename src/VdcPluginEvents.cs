/*
 * Loads plugin DLLs from the executable's folder and then serves as the event hub between the host
 * and those plugins. For each requested name the constructor loads the DLL, finds each type
 * implementing an interface named IVdcPlugin, creates it and calls its Init method with this
 * object, which gives the plugin access to the public events declared below. The host later raises
 * those events through the matching On methods. Each On method does nothing when no handler is
 * attached, or returns a fixed default when its delegate returns a value. Names of DLLs that
 * produced a working plugin are kept in LoadedPluginsInLowerCase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using VdcCommon;
using static VdcCommon.IconKeys;
using VdcModuleVm;
using VdcDorvavia.LicenseManagerBaseClass;
using VdcUi;

namespace VdcInterfaces
{
    // Define a class to receive plugin events
 public class VdcPluginEvents
 {
  /// <summary>
  /// Gets the lower-cased DLL name once for each plugin type in that DLL that initialized
  /// successfully. A DLL with two plugin types therefore appears twice, and one whose types all
  /// failed does not appear at all.
  /// </summary>
  public List<string> LoadedPluginsInLowerCase = new List<string>();

  /// <summary>
  /// All loading happens inside the constructor, so every plugin's Init has run before the object
  /// is returned. The order of the list sets the order in which plugins initialize, and therefore
  /// the order in which their handlers are attached and later invoked.
  /// </summary>
  public VdcPluginEvents(List<string> lstPluginsToTryToLoad)
  {
   // Application.ExecutablePath is the host executable's path, so plugins are looked up next to
   // the executable, not in the current working directory.
   var executingPath = new FileInfo(Application.ExecutablePath);
   var sReport       = "";

   foreach (var sPluginWithoutExtension in lstPluginsToTryToLoad)
   {
    // Names are given without an extension: "Sketch" resolves to the executable's folder followed
    // by \Sketch.dll. A name that already ends in .dll becomes Sketch.dll.dll and is reported as
    // not found.
    var sPluginFullPath = executingPath.Directory.FullName + @"\" + sPluginWithoutExtension + ".dll";

    // A missing file is recorded and skipped without throwing, so the host starts with whichever
    // plugins were found.
    if (!File.Exists(sPluginFullPath))
    {
     sReport += "Plugin not found:" + sPluginFullPath + "\r\n";
     continue;
    }

    // A corrupt or non-.NET file, or a GetTypes failure, is reported and skipped, so it does not
    // stop the later plugins.
    Assembly assembly;
    Type[] types;
    try
    {
     assembly = Assembly.LoadFile(sPluginFullPath);
     // GetTypes fails as a whole if even one type in the DLL cannot be loaded, for example when a
     // dependency is missing, so one bad type keeps every plugin type in that DLL from loading.
     types = assembly.GetTypes();
    }
    catch (Exception)
    {
     sReport += "Plugin load failed:" + sPluginFullPath + "\r\n";
     continue;
    }

    // List all types that support this interface
    foreach (var type in types)
    {
     // The interface is matched by its simple name with case ignored, not by a type reference. An
     // interface called IVdcPlugin in any namespace qualifies, and so does a type that gets the
     // interface through a base class.
     if (type.GetInterface("IVdcPlugin", true) != null)
     {
      // Every matching type in the DLL is tried, so one DLL can supply several plugins. An
      // abstract class or a derived interface also matches here, then fails to instantiate and is
      // counted as a failure rather than throwing.
      if (InitLoadedPlugin(assembly, type.FullName))
      {
       sReport += "Plugin loaded succesfully:" + type.FullName + "\r\n";
       // The name stored is the requested DLL name, not the type name, lower-cased with the
       // current culture.
       LoadedPluginsInLowerCase.Add(sPluginWithoutExtension.ToLower());
      }
      else
      {
       sReport += "Plugin load failed:" + type.FullName + "\r\n";
      }
     }
    }
   }
  }

  /// <summary>
  /// Returns true only when the type was instantiated and Init ran without throwing. Any exception
  /// along the way, including one raised inside Init, becomes false. Handlers that Init attached
  /// before it threw stay attached to this object.
  /// </summary>
  private bool InitLoadedPlugin(Assembly assembly, string fulltypename)
  {
   try
   {
    // try to create an instance, initialize it and call it's methods

    if (assembly == null) return false;
    if (fulltypename == null) return false;
    // CreateInstance uses the public parameterless constructor and returns null if the name does
    // not resolve in this assembly. A type without such a constructor throws and ends in the
    // catch.
    var objPlugin = assembly.CreateInstance(fulltypename);
    if (objPlugin == null) return false;
    var typePlugin = objPlugin.GetType();
    if (typePlugin == null) return false;

    // GetMethod by name alone finds a public Init of any signature. If Init is overloaded it
    // throws an ambiguity exception, which is handled below as a failure.
    var infoMethod_Init = typePlugin.GetMethod("Init");

    if (infoMethod_Init == null) return false;

    // The plugin receives this hub as its only argument. If Init's parameters cannot take a single
    // VdcPluginEvents argument, Invoke throws, and that also counts as a failure.
    infoMethod_Init.Invoke(objPlugin, new object[] { this });
   }
   catch (Exception)
   {
    return false;
   }

   return true;
  }

  #region definition of events

  public delegate void dgMainApplicationInit(kMainApplication mainApplication);

  public event dgMainApplicationInit eveMainApplicationInit;

  /// <summary>
  /// Hands the host's UI pieces to plugins in one call. The component list is passed as a
  /// reference, so any item a handler adds or removes changes the host's own list.
  /// </summary>
  public delegate void dgPluginLoaded(Control hostForm,
   VmRenderControl vmrendercontrol,
   PanelControl parent,
   PanelControl left,
   PanelControl top,
   ExplorerControl explorercontrol,
   List<Component> lstControlsToDisableOnEdit,
   VmMainViewModel vmmainviewmodel,
   EventHandler vDrawSketchToolkit_OnProgress);

  public event dgPluginLoaded evePluginLoaded;

  public delegate void dgSetMainForm(Form form);

  public event dgSetMainForm eveSetMainForm;

  public delegate void dgInitializeProject(VmMainViewModel vmMainViewModel, SourceGrid.Grid grid);

  public event dgInitializeProject eveInitializeProject;

  public delegate string dgGetAboutTextForPlugin();

  /// <summary>
  /// When several plugins attach to an event that returns a value, all handlers run in attach
  /// order, but the caller receives only the last handler's string.
  /// </summary>
  public event dgGetAboutTextForPlugin eveGetAboutTextForPlugin;

  public delegate void dgSetTotalPanelVisibility();

  public event dgSetTotalPanelVisibility eveSetTotalPanelVisibility;

  public delegate void dgSetTotalPanelButtonState();

  public event dgSetTotalPanelButtonState eveSetTotalPanelButtonState;

  public delegate void dgImportMml();

  public event dgImportMml eveImportMml;

  public delegate string gdGetNextAvailableNewAlternativeName();

  public event gdGetNextAvailableNewAlternativeName eveGetNextAvailableNewAlternativeName;

  /// <summary>
  /// Gives callers an empty string, never null, when no plugin handles the event.
  /// </summary>
  public string OnGetNextAvailableNewAlternativeName()
  {
   // Like every On method here, this checks for subscribers and then invokes the event directly.
   // An exception from one handler therefore reaches the caller and stops the handlers attached
   // after it.
   if (eveGetNextAvailableNewAlternativeName != null)
    return eveGetNextAvailableNewAlternativeName();
   else
    return "";
  }

  public delegate void dgInitInterface();

  public event dgInitInterface eveInitInterface;

  public void OnInitInterface()
  {
   if (eveInitInterface != null)
    eveInitInterface();
  }

  public delegate void dgSetScheduleButtonUpDownState(bool bDown);

  public event dgSetScheduleButtonUpDownState eveSetScheduleButtonUpDownState;

  public void OnSetScheduleButtonUpDownState(bool bDown)
  {
   if (eveSetScheduleButtonUpDownState != null)
    eveSetScheduleButtonUpDownState(bDown);
  }

  public delegate void dgTestHighlight();

  public event dgTestHighlight eveTestHighlight;

  public void OnTestHighlight()
  {
   if (eveTestHighlight != null)
    eveTestHighlight();
  }

  public delegate void dgToggleVisiblity();

  public event dgToggleVisiblity eveToggleVisiblity;

  public void OnToggleVisiblity()
  {
   if (eveToggleVisiblity != null)
    eveToggleVisiblity();
  }

  public delegate bool dgToolkit_bFASTDEMO();

  public event dgToolkit_bFASTDEMO eveToolkit_bFASTDEMO;

  public bool OnToolkit_bFASTDEMO()
  {
   // Without a handler the answer is false, so the feature reads as off unless a plugin replies.
   if (eveToolkit_bFASTDEMO != null)
    return eveToolkit_bFASTDEMO();
   return false;
  }

  public delegate void dgToolkit_applyEdit(bool bPreSelection);

  public event dgToolkit_applyEdit eveToolkit_applyEdit;

  public void OnToolkit_applyEdit(bool bPreSelection)
  {
   if (eveToolkit_applyEdit != null)
    eveToolkit_applyEdit(bPreSelection);
  }

  public delegate void dgToolkit_DrawLinearScaleBars(PanelControl panelControlTopSideScale, PanelControl panelControlLeftSideScale);

  public event dgToolkit_DrawLinearScaleBars eveToolkit_DrawLinearScaleBars;

  public void OnToolkit_DrawLinearScaleBars(PanelControl panelControlTopSideScale, PanelControl panelControlLeftSideScale)
  {
   if (eveToolkit_DrawLinearScaleBars != null)
    eveToolkit_DrawLinearScaleBars(panelControlTopSideScale, panelControlLeftSideScale);
  }

  public delegate void dgToolkit_eveIconDelete(object o, EventArgs args);

  public event dgToolkit_eveIconDelete eveToolkit_eveIconDelete;

  /// <summary>
  /// These icon and point methods take (object, EventArgs), so each can be attached directly as a
  /// WinForms EventHandler. The sender and arguments are forwarded unchanged.
  /// </summary>
  public void OnToolkit_eveIconDelete(object o, EventArgs args)
  {
   if (eveToolkit_eveIconDelete != null)
    eveToolkit_eveIconDelete(o, args);
  }

  public delegate void dgToolkit_eveIconCopy(object o, EventArgs args);

  public event dgToolkit_eveIconCopy eveToolkit_eveIconCopy;

  public void OnToolkit_eveIconCopy(object o, EventArgs args)
  {
   if (eveToolkit_eveIconCopy != null)
    eveToolkit_eveIconCopy(o, args);
  }

  public delegate void dgToolkit_eveIconMove(object o, EventArgs args);

  public event dgToolkit_eveIconMove eveToolkit_eveIconMove;

  public void OnToolkit_eveIconMove(object o, EventArgs args)
  {
   if (eveToolkit_eveIconMove != null)
    eveToolkit_eveIconMove(o, args);
  }

  public delegate void dgToolkit_eveIconEditProfile(object o, EventArgs args);

  public event dgToolkit_eveIconEditProfile eveToolkit_eveIconEditProfile;

  public void OnToolkit_eveIconEditProfile(object o, EventArgs args)
  {
   if (eveToolkit_eveIconEditProfile != null)
    eveToolkit_eveIconEditProfile(o, args);
  }

  public delegate void dgToolkit_eveEditArcRadius(object o, EventArgs args);

  public event dgToolkit_eveEditArcRadius eveToolkit_eveEditArcRadius;

  public void OnToolkit_eveEditArcRadius(object o, EventArgs args)
  {
   if (eveToolkit_eveEditArcRadius != null)
    eveToolkit_eveEditArcRadius(o, args);
  }

  public delegate void dgToolkit_eveShowArcRadius(object o, EventArgs args);

  public event dgToolkit_eveShowArcRadius eveToolkit_eveShowArcRadius;

  public void OnToolkit_eveShowArcRadius(object o, EventArgs args)
  {
   if (eveToolkit_eveShowArcRadius != null)
    eveToolkit_eveShowArcRadius(o, args);
  }

  public delegate void dgToolkit_eveRotateElement(object o, EventArgs args);

  public event dgToolkit_eveRotateElement eveToolkit_eveRotateElement;

  public void OnToolkit_eveRotateElement(object o, EventArgs args)
  {
   if (eveToolkit_eveRotateElement != null)
    eveToolkit_eveRotateElement(o, args);
  }

  public delegate void dgToolkit_eveEditElement(object o, EventArgs args);

  public event dgToolkit_eveEditElement eveToolkit_eveEditElement;

  public void OnToolkit_eveEditElement(object o, EventArgs args)
  {
   if (eveToolkit_eveEditElement != null)
    eveToolkit_eveEditElement(o, args);
  }

  public delegate void dgToolkit_eveRemovePoints(object o, EventArgs args);

  public event dgToolkit_eveRemovePoints eveToolkit_eveRemovePoints;

  public void OnToolkit_eveRemovePoints(object o, EventArgs args)
  {
   if (eveToolkit_eveRemovePoints != null)
    eveToolkit_eveRemovePoints(o, args);
  }

  public delegate void dgToolkit_eveMovePoints(object o, EventArgs args);

  public event dgToolkit_eveMovePoints eveToolkit_eveMovePoints;

  public void OnToolkit_eveMovePoints(object o, EventArgs args)
  {
   if (eveToolkit_eveMovePoints != null)
    eveToolkit_eveMovePoints(o, args);
  }

  public delegate void dgToolkit_eveAddPoints(object o, EventArgs args);

  public event dgToolkit_eveAddPoints eveToolkit_eveAddPoints;

  public void OnToolkit_eveAddPoints(object o, EventArgs args)
  {
   if (eveToolkit_eveAddPoints != null)
    eveToolkit_eveAddPoints(o, args);
  }

  public delegate void dgToolkit_eveIconApply(object o, EventArgs args);

  public event dgToolkit_eveIconApply eveToolkit_eveIconApply;

  public void OnToolkit_eveIconApply(object o, EventArgs args)
  {
   if (eveToolkit_eveIconApply != null)
    eveToolkit_eveIconApply(o, args);
  }

  public delegate void dgToolkit_eveIconCancel(object o, EventArgs args);

  public event dgToolkit_eveIconCancel eveToolkit_eveIconCancel;

  public void OnToolkit_eveIconCancel(object o, EventArgs args)
  {
   if (eveToolkit_eveIconCancel != null)
    eveToolkit_eveIconCancel(o, args);
  }

  public delegate void dgToolkit_exportTxt();

  public event dgToolkit_exportTxt eveToolkit_exportTxt;

  public void OnToolkit_exportTxt()
  {
   if (eveToolkit_exportTxt != null)
    eveToolkit_exportTxt();
  }

  public delegate void dgToolkit_exportDwg();

  public event dgToolkit_exportDwg eveToolkit_exportDwg;

  public void OnToolkit_exportDwg()
  {
   if (eveToolkit_exportDwg != null)
    eveToolkit_exportDwg();
  }

  public delegate void dgAddEditAppliedHandler();

  public event dgAddEditAppliedHandler eveAddEditAppliedHandler;

  public void OnAddEditAppliedHandler()
  {
   if (eveAddEditAppliedHandler != null)
    eveAddEditAppliedHandler();
  }

  public delegate void dgToolkit_AddTransparentApplyCancel(Bitmap oBitmapNormal, Bitmap oBitmapHover, MouseEventHandler eveApply, MouseEventHandler eveCancel);

  public event dgToolkit_AddTransparentApplyCancel eveToolkit_AddTransparentApplyCancel;

  public void OnToolkit_AddTransparentApplyCancel(Bitmap oBitmapNormal, Bitmap oBitmapHover, MouseEventHandler eveApply, MouseEventHandler eveCancel)
  {
   if (eveToolkit_AddTransparentApplyCancel != null)
    eveToolkit_AddTransparentApplyCancel(oBitmapNormal, oBitmapHover, eveApply, eveCancel);
  }

  public delegate void dgToolkit_AddTransparentPictureIcon(ICON_KEYS kIconKey, Bitmap oBitmapNormal, Bitmap oBitmapHover, Bitmap oBitmapActive, MouseEventHandler oMouseEventHandler, ICON_KEYS kInsertBefore);

  public event dgToolkit_AddTransparentPictureIcon eveToolkit_AddTransparentPictureIcon;

  public void OnToolkit_AddTransparentPictureIcon(ICON_KEYS kIconKey, Bitmap oBitmapNormal, Bitmap oBitmapHover, Bitmap oBitmapActive, MouseEventHandler oMouseEventHandler, ICON_KEYS kInsertBefore)
  {
   if (eveToolkit_AddTransparentPictureIcon != null)
    eveToolkit_AddTransparentPictureIcon(kIconKey, oBitmapNormal, oBitmapHover, oBitmapActive, oMouseEventHandler, kInsertBefore);
  }

  public delegate void dgToolkit_HideTransparentPictureIcon(ICON_KEYS kButtonName);

  public event dgToolkit_HideTransparentPictureIcon eveToolkit_HideTransparentPictureIcon;

  public void OnToolkit_HideTransparentPictureIcon(ICON_KEYS kButtonName)
  {
   if (eveToolkit_HideTransparentPictureIcon != null)
    eveToolkit_HideTransparentPictureIcon(kButtonName);
  }

  public delegate void dgToolkit_Init();

  public event dgToolkit_Init eveToolkit_Init;

  public void OnToolkit_Init()
  {
   if (eveToolkit_Init != null)
    eveToolkit_Init();
  }

  public delegate void dgToolkit_SaveAs(string filename);

  public event dgToolkit_SaveAs eveToolkit_SaveAs;

  public void OnToolkit_SaveAs(string filename)
  {
   if (eveToolkit_SaveAs != null)
    eveToolkit_SaveAs(filename);
  }

  /// <summary>
  /// Takes two flags, unlike the single-flag Toolkit_Zoom2dAnd3d in IExportsSkecthVm, so that
  /// export's method cannot be attached to this event as it stands.
  /// </summary>
  public delegate void dgToolkit_Zoom2dAnd3d(bool value, bool drawLimits);

  public event dgToolkit_Zoom2dAnd3d eveToolkit_Zoom2dAnd3d;

  public void OnToolkit_Zoom2dAnd3d(bool value, bool drawLimits)
  {
   if (eveToolkit_Zoom2dAnd3d != null)
    eveToolkit_Zoom2dAnd3d(value, drawLimits);
  }

  public delegate void dgRegenIfNotCached(bool useCaching, bool loadedCache2d, bool loadedCache3d);

  public event dgRegenIfNotCached eveRegenIfNotCached;

  public void OnRegenIfNotCached(bool useCaching, bool loadedCache2d, bool loadedCache3d)
  {
   if (eveRegenIfNotCached != null)
    eveRegenIfNotCached(useCaching, loadedCache2d, loadedCache3d);
  }

  public delegate void dgToolkit_RemoveAllXRefs();

  public event dgToolkit_RemoveAllXRefs eveToolkit_RemoveAllXRefs;

  public void OnToolkit_RemoveAllXRefs()
  {
   if (eveToolkit_RemoveAllXRefs != null)
    eveToolkit_RemoveAllXRefs();
  }

  public delegate void dgToolkit_Open(string fileName);

  public event dgToolkit_Open eveToolkit_Open;

  public void OnToolkit_Open(string filename)
  {
   if (eveToolkit_Open != null)
    eveToolkit_Open(filename);
  }

  public delegate void dgToolkit_SetDisableExternalReferencesLoad(bool value);

  public event dgToolkit_SetDisableExternalReferencesLoad eveToolkit_SetDisableExternalReferencesLoad;

  public void OnToolkit_SetDisableExternalReferencesLoad(bool value)
  {
   if (eveToolkit_SetDisableExternalReferencesLoad != null)
    eveToolkit_SetDisableExternalReferencesLoad(value);
  }

  public delegate void dgToolKit_ResetExtents();

  public event dgToolKit_ResetExtents eveToolKit_ResetExtents;

  public void OnToolKit_ResetExtents()
  {
   if (eveToolKit_ResetExtents != null)
    eveToolKit_ResetExtents();
  }

  public delegate void dgToolKit_CreateNewDrawing();

  public event dgToolKit_CreateNewDrawing eveToolKit_CreateNewDrawing;

  public void OnToolKit_CreateNewDrawing()
  {
   if (eveToolKit_CreateNewDrawing != null)
    eveToolKit_CreateNewDrawing();
  }

  public delegate object dgGetImportHandlerSketch();

  public event dgGetImportHandlerSketch eveGetImportHandlerSketch;

  /// <summary>
  /// Returns null when no plugin supplies a handler. The result is typed object, so its actual type
  /// depends on the handler that answered.
  /// </summary>
  public object OnGetImportHandlerSketch()
  {
   if (eveGetImportHandlerSketch != null)
    return eveGetImportHandlerSketch();
   return null;
  }

  public delegate void dgSetVmColor(ref VidLibManaged.VMFileLib_Color to, Color from);

  public event dgSetVmColor eveSetVmColor;

  /// <summary>
  /// to is forwarded by ref, so a handler's assignment reaches the caller's variable. With several
  /// handlers, each one sees the value the previous handler wrote.
  /// </summary>
  public void OnSetVmColor(ref VidLibManaged.VMFileLib_Color to, Color from)
  {
   if (eveSetVmColor != null)
    eveSetVmColor(ref to, from);
  }

  public delegate void dgUpdateSummary();

  public event dgUpdateSummary eveUpdateSummary;

  public void OnUpdateSummary()
  {
   if (eveUpdateSummary != null)
    eveUpdateSummary();
  }

  public delegate void dgRecuSelectByNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes node);

  public event dgRecuSelectByNodes eveRecuSelectByNodes;

  public void OnRecuSelectByNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes node)
  {
   if (eveRecuSelectByNodes != null)
    eveRecuSelectByNodes(node);
  }

  public delegate void dgSetActiveSketchAlternativeByName(string name);

  public event dgSetActiveSketchAlternativeByName eveSetActiveSketchAlternativeByName;

  public void OnSetActiveSketchAlternativeByName(string name)
  {
   if (eveSetActiveSketchAlternativeByName != null)
    eveSetActiveSketchAlternativeByName(name);
  }

  public delegate void dgSelectSummaryAlternative();

  public event dgSelectSummaryAlternative eveSelectSummaryAlternative;

  public void OnSelectSummaryAlternative()
  {
   if (eveSelectSummaryAlternative != null)
    eveSelectSummaryAlternative();
  }

  public delegate void dgGetLibraryCollectionFromBoth();

  public event dgGetLibraryCollectionFromBoth eveGetLibraryCollectionFromBoth;

  public void OnGetLibraryCollectionFromBoth()
  {
   if (eveGetLibraryCollectionFromBoth != null)
    eveGetLibraryCollectionFromBoth();
  }

  public delegate void dgSyncLibraryMaterialsToVm();

  public event dgSyncLibraryMaterialsToVm eveSyncLibraryMaterialsToVm;

  public void OnSyncLibraryMaterialsToVm()
  {
   if (eveSyncLibraryMaterialsToVm != null)
    eveSyncLibraryMaterialsToVm();
  }

  public delegate void dggetSettingsFromBoth(string sLibraryItemType, int nStartId, object userData, DevExpress.XtraBars.Ribbon.RibbonControl ribboncontrol);

  public event dggetSettingsFromBoth evegetSettingsFromBoth;

  public void OngetSettingsFromBoth(string sLibraryItemType, int nStartId, object userData, DevExpress.XtraBars.Ribbon.RibbonControl ribboncontrol)
  {
   if (evegetSettingsFromBoth != null)
    evegetSettingsFromBoth(sLibraryItemType, nStartId, userData, ribboncontrol);
  }

  public delegate void dgUpdateSelectedAlternative(Control oHostForm);

  public event dgUpdateSelectedAlternative eveUpdateSelectedAlternative;

  public void OnUpdateSelectedAlternative(Control oHostForm)
  {
   if (eveUpdateSelectedAlternative != null)
    eveUpdateSelectedAlternative(oHostForm);
  }

  public delegate void dgLinkToLibrary(VdcStore store);

  public event dgLinkToLibrary eveLinkToLibrary;

  public void OnLinkToLibrary(VdcStore store)
  {
   if (eveLinkToLibrary != null)
    eveLinkToLibrary(store);
  }

  public delegate bool dgStore_ListChanged(object sender, ListChangedEventArgs e);

  public event dgStore_ListChanged eveStore_ListChanged;

  public bool OnStore_ListChanged(object sender, ListChangedEventArgs e)
  {
   // The && short-circuit makes the result false when no handler is attached. With several
   // handlers, only the last one's result is returned.
   return eveStore_ListChanged != null && eveStore_ListChanged(sender, e);
  }

  public delegate void dgResetExtents();

  public event dgResetExtents eveResetExtents;

  public void OnResetExtents()
  {
   if (eveResetExtents != null)
    eveResetExtents();
  }

  public void OnImportMml ()
  {
   if (eveImportMml != null)
    eveImportMml ();
  }

  public void OnSetTotalPanelVisibility()
  {
   if (eveSetTotalPanelVisibility != null)
    eveSetTotalPanelVisibility();
  }

  public void OnSetTotalPanelButtonState()
  {
   if (eveSetTotalPanelButtonState != null)
    eveSetTotalPanelButtonState();
  }

  /// <summary>
  /// Returns "" when no plugin answers, matching the other string-returning On methods.
  /// </summary>
  public string OnGetAboutTextForPlugin()
  {
   if (eveGetAboutTextForPlugin != null)
    return eveGetAboutTextForPlugin();
   return "";
  }

  #region used to initialize the application
  // used to initialize the application
  public void OnMainApplicationInit(kMainApplication mainApplication)
  {
   if (eveMainApplicationInit != null)
    eveMainApplicationInit(mainApplication);
  }

  /// <summary>
  /// All nine arguments are forwarded in the same order the delegate declares them.
  /// </summary>
  public void OnPluginLoaded(Control hostForm,
   VmRenderControl vmrendercontrol,
   PanelControl parent,
   PanelControl left,
   PanelControl top,
   ExplorerControl explorercontrol,
   List<Component> lstControlsToDisableOnEdit,
   VmMainViewModel vmmainviewmodel,
   EventHandler vDrawSketchToolkit_OnProgress)
  {
   if (evePluginLoaded != null)
    evePluginLoaded(hostForm,
     vmrendercontrol,
     parent,
     left,
     top,
     explorercontrol,
     lstControlsToDisableOnEdit,
     vmmainviewmodel,
     vDrawSketchToolkit_OnProgress);
  }

  // set the main form - sketch and 5d
  public void OnSetMainForm(Form form)
  {
   if (eveSetMainForm != null)
    eveSetMainForm(form);
  }

  // initialize the core library (sketch) - sketch
  // this must be called when a new project is initialized
  public void OnInitializeProject(VmMainViewModel vmMainViewModel, SourceGrid.Grid grid)
  {
   if (eveInitializeProject != null)
    eveInitializeProject(vmMainViewModel, grid);
  }

  /// <summary>
  /// Project setup that starts from the render control instead of the view model. It is a separate
  /// event from eveInitializeProject, so a plugin has to subscribe to both to react to either kind
  /// of setup.
  /// </summary>
  public delegate void dgInitializeProjectFromVm(VmRenderControl vmRenderControl, SourceGrid.Grid grid);

  public event dgInitializeProjectFromVm eveInitializeProjectFromVm;

  public void OnInitializeProjectFromVm(VmRenderControl vmRenderControl, SourceGrid.Grid grid)
  {
   if (eveInitializeProjectFromVm != null)
    eveInitializeProjectFromVm(vmRenderControl, grid);
  }

  #endregion used to initialize the application
  #endregion definition of events
 }
}
