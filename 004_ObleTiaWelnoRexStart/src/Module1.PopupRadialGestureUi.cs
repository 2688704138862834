/*
 * Native-interop helpers back a set of MFC-style UI classes: popup and drop-down dialogs, toolbar
 * combo buttons, radial menus, mouse-gesture pages and dialogs, visual managers and SVG theming,
 * plus a few allocation and runtime helpers. Most members take the native object pointer b and do
 * one of three things: forward it to another helper, cast it to a base type and call that base's
 * handler, or return a fixed answer. So the behavior lives mostly in the callees. Every factory
 * method follows one pattern. It allocates raw memory with @new, runs the constructor only when
 * the block is non-null, and releases the block through the unwind helper if the constructor
 * throws. The managed part walks a WinForms control tree and sets back colors by control kind,
 * using colors supplied by the visual manager.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
  /// <summary>
  /// Reads the first 64-bit value stored in the Font object and passes it to GdipDeleteFont as the
  /// native font handle; the Font struct itself is not released by this method.
  /// </summary>
  internal static unsafe void DeleteFont(Gdiplus.Font* b)
  {
    GdipDeleteFont(*(long*) b);
  }

  /// <summary>
  /// Releases a string buffer only when it is not the caller's fixed buffer. If pBuff equals
  /// pszFixedBuffer the method returns at once; otherwise pBuff goes to free.
  /// </summary>
  internal static unsafe void FreeIfHeapBuffer(char* pBuff, char* pszFixedBuffer, int nFixedBufferLength)
  {
    if (pBuff == pszFixedBuffer)
      return;
    free((void*) pBuff);
  }

  /// <summary>
  /// Same pattern as DeleteFont: the leading 64-bit value of the StringFormat is the handle given
  /// to GdipDeleteStringFormat.
  /// </summary>
  internal static unsafe void DeleteStringFormat(Gdiplus.StringFormat* b)
  {
    GdipDeleteStringFormat(*(long*) b);
  }

  /// <summary>
  /// Returns the class's static message map; the instance pointer is not read.
  /// </summary>
  internal static unsafe AFX_MSGMAP* GetHatchCellsMessageMap(CHatchUserDefCellsCtrl* b) => GetHatchCellsThisMessageMap();

  /// <summary>
  /// Allocates 9368 bytes for the dialog and runs the constructor with argument 0 only on a
  /// non-null block, so a null allocation yields a null result. constructed becomes true only after
  /// the constructor returns.
  /// </summary>
  internal static unsafe CObject* CreateHatchUserDefDropDlg()
  {
    CHatchUserDefDropDlg* block = (CHatchUserDefDropDlg*) @new(9368UL);
    bool constructed = false;
    CHatchUserDefDropDlg* dialog;
    try
    {
      dialog = block != null ? ConstructHatchUserDefDropDlg(block, 0L) : null;
      constructed = true;
    }
    finally
    {
      // Still false only when the constructor threw; the raw block is then released through
      // FreeMemory, since no caller ever receives it, and the exception continues outward.
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) &FreeMemory, (void*) block);
    }
    return (CObject*) dialog;
  }

  internal static unsafe CRuntimeClass* GetHatchUserDefDropDlgClass() => GetPopupDialogBaseRuntimeClass();

  internal static unsafe AFX_MSGMAP* GetHatchUserDefDropDlgMessageMap(CHatchUserDefDropDlg* b) => GetHatchUserDefDropDlgThisMessageMap();

  /// <summary>
  /// Maps the base create result to 0 or -1. num starts at -1; when DialogOnCreate returns anything
  /// but -1, ~(-1) = 0 is returned, and a base result of -1 passes through unchanged.
  /// </summary>
  internal static unsafe int OnHatchUserDefDropCreate(CHatchUserDefDropDlg* b, tagCREATESTRUCTW* lpCreateStruct)
  {
    int num = -1;
    if (DialogOnCreate((CBCGPDialog*) b, lpCreateStruct) != -1)
      num = ~num;
    return num;
  }

  /// <summary>
  /// The dialog's own cleanup runs first, then the popup base OnDestroy handler.
  /// </summary>
  internal static unsafe void DestroyHatchUserDefDropDlg(CHatchUserDefDropDlg* b)
  {
    CleanupHatchUserDefDropDlg(b);
    PopupDialogBaseOnDestroy((CRcPopupDialogBase*) b);
  }

  internal static unsafe CRuntimeClass* GetPopupDialogBaseClassA() => GetRuntimeClassA();

  /// <summary>
  /// Several toolbar combo button kinds release through the shared features-setting base by a plain
  /// pointer cast, with no offset applied.
  /// </summary>
  internal static unsafe void ReleaseLayerComboButton(CLayerToolbarComboBoxButton* b) => ReleaseFeaturesSettingComboButton((CFeaturesSettingComboBoxButton*) b);

  internal static unsafe CRuntimeClass* GetComboBoxButtonClass() => GetRuntimeClassB();

  internal static unsafe void ReleaseLeadStyleComboButton(CLeadStyleToolbarComboBoxButton* b) => ReleaseFeaturesSettingComboButton((CFeaturesSettingComboBoxButton*) b);

  internal static unsafe AFX_MSGMAP* GetLocateAlignmentComboMessageMap(CLocateAlignmentComboBox* b) => GetLocateAlignmentComboThisMessageMap();

  /// <summary>
  /// Returns -1 without filling items when base creation fails; otherwise populates the alignment
  /// entries and returns 0.
  /// </summary>
  internal static unsafe int OnLocateAlignmentComboCreate(CLocateAlignmentComboBox* b, tagCREATESTRUCTW* lpCreateStruct)
  {
    if (ComboBoxOnCreate((CBCGPComboBox*) b, lpCreateStruct) == -1)
      return -1;
    RefreshLocateAlignmentItems(b);
    return 0;
  }

  /// <summary>
  /// Repopulates the items before the base destroy handler runs.
  /// </summary>
  internal static unsafe void ResetLocateAlignmentCombo(CLocateAlignmentComboBox* b)
  {
    RefreshLocateAlignmentItems(b);
    ComboBoxOnDestroy((CBCGPComboBox*) b);
  }

  /// <summary>
  /// Empty: the measure struct is left exactly as the caller filled it.
  /// </summary>
  internal static unsafe void MeasureLocateAlignmentComboItem(CLocateAlignmentComboBox* b, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
  {
  }

  internal static unsafe CRuntimeClass* GetLocateAlignmentComboClass() => GetRuntimeClassA();

  internal static unsafe void ReleaseLocateAlignmentButton(CLocateAlignmentToolbarComboBoxButton* b) => ReleaseFeaturesSettingComboButton((CFeaturesSettingComboBoxButton*) b);

  /// <summary>
  /// Notification results come from the DJ2 combo base, reached by cast; iNotifyCode is passed
  /// through unchanged.
  /// </summary>
  internal static unsafe int GetLocateAlignmentNotifyResult(CLocateAlignmentToolbarComboBoxButton* b, int iNotifyCode) => GetDJ2ComboNotifyResult((CDJ2ToolbarComboBoxButton*) b, iNotifyCode);

  /// <summary>
  /// Compares gesture1's string with the text of gesture2 viewed as a char buffer. Returns 1 only
  /// when CompareAtlString gives 0, so any nonzero ordering result counts as unequal.
  /// </summary>
  internal static unsafe int AreGesturesEqual(NativeHandleWrapper* gesture1, NativeHandleWrapper* gesture2) => CompareAtlString(gesture1, GetCharBufferString((CharBufferView*) gesture2)) == 0 ? 1 : 0;

  /// <summary>
  /// The ring gesture info is released by clearing it as a CUIntArray.
  /// </summary>
  internal static unsafe void ReleaseRingGestureInfo(MouseGestureManager.RingGestureInfo* b) => ClearUIntArray((CUIntArray*) b);

  /// <summary>
  /// Resets the four gesture buttons with indices 0 through 3, in ascending order.
  /// </summary>
  internal static unsafe void ResetGestureManager(MouseGestureManager* b)
  {
    ResetGestureButton(b, 0U);
    ResetGestureButton(b, 1U);
    ResetGestureButton(b, 2U);
    ResetGestureButton(b, 3U);
  }

  /// <summary>
  /// Bitwise AND of two partial masks, with part A queried before part B. A bit survives only if
  /// both parts set it, e.g. 6 (0110) &amp; 3 (0011) = 2 (0010).
  /// </summary>
  internal static unsafe int GetCombinedGestureMaskA(MouseGestureManager* b)
  {
    int mask = GetGestureMaskPartA(b);
    return GetGestureMaskPartB(b) & mask;
  }

  /// <summary>
  /// Same combination as GetCombinedGestureMaskA, using parts C and D.
  /// </summary>
  internal static unsafe int GetCombinedGestureMaskB(MouseGestureManager* b)
  {
    int mask = GetGestureMaskPartC(b);
    return GetGestureMaskPartD(b) & mask;
  }

  internal static unsafe CRuntimeClass* GetRadialMenuClass() => GetRuntimeClassC();

  internal static unsafe AFX_MSGMAP* GetFormatChangeMessageMap(CFormatChangeMessageBox* b) => GetFormatChangeThisMessageMap();

  /// <summary>
  /// Forwards wParam unchanged and lParam increased by 131072, and returns the forwarded result as
  /// is.
  /// </summary>
  internal static unsafe long DispatchFormatChangeMessage(CFormatChangeMessageBox* b, ulong wParam, long lParam) => ForwardDialogMessage((CDialog*) b, wParam, lParam + 131072L);

  /// <summary>
  /// Classifies a WinForms control by runtime type. The checks run in the listed order and the
  /// first match wins, so a type deriving from an earlier entry takes that earlier kind. Anything
  /// unmatched, including null, is Other.
  /// </summary>
  internal static unsafe FormControlType GetFormControlType(CRcAPIVisualManager* b, System.Windows.Forms.Control control)
  {
    if (control is UserControl)
      return FormControlType.UserControl;
    if (control is Button)
      return FormControlType.Button;
    if (control is ComboBox)
      return FormControlType.ComboBox;
    if (control is CheckBox)
      return FormControlType.CheckBox;
    if (control is RadioButton)
      return FormControlType.RadioButton;
    if (control is Label)
      return FormControlType.Label;
    if (control is TextBox)
      return FormControlType.TextBox;
    if (control is TabControl)
      return FormControlType.TabControl;
    if (control is GroupBox)
      return FormControlType.GroupBox;
    if (control is TrackBar)
      return FormControlType.TrackBar;
    if (control is ToolStrip)
      return FormControlType.ToolStrip;
    if (control is NumericUpDown)
      return FormControlType.NumericUpDown;
    if (control is TreeView)
      return FormControlType.TreeView;
    if (control is ListBox)
      return FormControlType.ListBox;
    if (control is CheckedListBox)
      return FormControlType.CheckedListBox;
    return control is ListView ? FormControlType.ListView : FormControlType.Other;
  }

  /// <summary>
  /// Builds a depth-first, pre-order list of every descendant of control, excluding control itself:
  /// each child is added, then its own descendants. Example: a panel holding A (with child A1) and
  /// B yields [A, A1, B]. A control with no children yields an empty list.
  /// </summary>
  internal static unsafe List<Control> CollectChildControls(CRcAPIVisualManager* b, System.Windows.Forms.Control control)
  {
    List<Control> genericList = new List<Control>();
    foreach (System.Windows.Forms.Control current in control.Controls)
    {
      genericList.Add(current);
      genericList.AddRange((IEnumerable<Control>) CollectChildControls(b, current));
    }
    return genericList;
  }

  /// <summary>
  /// Every color comes from the visual manager b as a native color value and is converted with
  /// ColorTranslator.FromWin32 before it is assigned.
  /// </summary>
  internal static unsafe void ApplyControlBackColor(CRcAPIVisualManager* b, System.Windows.Forms.Control control)
  {
    switch (GetFormControlType(b, control))
    {
      case FormControlType.Other:
        // Other kinds keep a transparent back color; only opaque ones receive the general control
        // color.
        if (!(control.BackColor != System.Drawing.Color.Transparent))
          return;
        System.Drawing.Color win32 = System.Drawing.ColorTranslator.FromWin32((int) GetControlBackColor(b));
        control.BackColor = win32;
        return;
      // These kinds take the control color unconditionally, even when currently transparent.
      case FormControlType.UserControl:
      case FormControlType.CheckBox:
      case FormControlType.RadioButton:
      case FormControlType.Label:
      case FormControlType.TrackBar:
        System.Drawing.Color color1 = System.Drawing.ColorTranslator.FromWin32((int) GetControlBackColor(b));
        control.BackColor = color1;
        return;
      // Buttons use their own button color rather than the general control color.
      case FormControlType.Button:
        System.Drawing.Color color2 = System.Drawing.ColorTranslator.FromWin32((int) GetButtonBackColor(b));
        control.BackColor = color2;
        return;
      // List-like controls share one list color.
      case FormControlType.ComboBox:
      case FormControlType.TreeView:
      case FormControlType.ListBox:
      case FormControlType.CheckedListBox:
      case FormControlType.ListView:
        System.Drawing.Color color3 = System.Drawing.ColorTranslator.FromWin32((int) GetListBackColor(b));
        control.BackColor = color3;
        return;
      case FormControlType.TextBox:
        System.Drawing.Color color4 = System.Drawing.ColorTranslator.FromWin32((int) GetTextBoxBackColor(b));
        control.BackColor = color4;
        return;
      // The tab control's own BackColor is left untouched; each page receives the control color
      // instead.
      case FormControlType.TabControl:
        TabControl tabControl = (TabControl) control;
        if (tabControl == null)
          return;
        foreach (System.Windows.Forms.TabPage current in tabControl.TabPages)
        {
          System.Drawing.Color pageColor = System.Drawing.ColorTranslator.FromWin32((int) GetControlBackColor(b));
          current.BackColor = pageColor;
        }
        return;
      // GroupBox and NumericUpDown leave the switch for the shared tail, which recolors only
      // non-transparent controls, as Other does.
      case FormControlType.GroupBox:
        break;
      // Only strips drawn by RcToolStripProfessionalRenderer change, and they take that renderer's
      // own back color; strips with any other renderer keep their color.
      case FormControlType.ToolStrip:
        ToolStrip toolStrip = (ToolStrip) control;
        if (toolStrip == null || toolStrip.Renderer == null || !(toolStrip.Renderer is RcToolStripProfessionalRenderer))
          return;
        RcToolStripProfessionalRenderer profToolStripRender = (RcToolStripProfessionalRenderer) toolStrip.Renderer;
        if (profToolStripRender == null)
          return;
        System.Drawing.Color toolStripBackColor = profToolStripRender.GetToolStripBackColor();
        control.BackColor = toolStripBackColor;
        return;
      case FormControlType.NumericUpDown:
        break;
    }
    // Reached from the GroupBox and NumericUpDown cases; every other listed case returns before
    // this point.
    if (control.BackColor != System.Drawing.Color.Transparent)
    {
      System.Drawing.Color defaultColor = System.Drawing.ColorTranslator.FromWin32((int) GetControlBackColor(b));
      control.BackColor = defaultColor;
    }
  }

  internal static unsafe CRuntimeClass* GetRcDialogClass() => GetRuntimeClassD();

  internal static unsafe AFX_MSGMAP* GetRcDialogMessageMap(CRcDialog* b) => GetRcDialogThisMessageMap();

  internal static unsafe CRuntimeClass* GetDialogHostClass() => GetRuntimeClassE();

  internal static unsafe void ReleaseStdStorage(std.pz* b) => DestroyStdStorage((std.py*) b);

  internal static unsafe std.pq* AllocateStdNodes(std.ps* b, ulong _Count)
  {
    if (_Count > 329406144173384850UL)
      ThrowLengthError();
    ulong num = _Count * 56UL;
    void* voidPtr;
    if (num == 0UL)
      voidPtr = (void*) null;
    else
      voidPtr = num >= 4096UL ? AllocateLargeBlock(num) : @new(num);
    return (std.pq*) voidPtr;
  }

  /// <summary>
  /// The same count limit that AllocateStdNodes enforces.
  /// </summary>
  internal static unsafe ulong GetStdMaxSize(std.pp* b) => 329406144173384850;

  /// <summary>
  /// Returns lowercase text; the bool arrives as a single byte, as the marshaling attribute
  /// specifies.
  /// </summary>
  internal static string BoolToString([MarshalAs(UnmanagedType.U1)] bool val) => !val ? "false" : "true";

  /// <summary>
  /// FeaturePropertyBase defaults: the status, flag, compare, access, enabled and visible queries
  /// answer 0, and none of them read their arguments.
  /// </summary>
  internal static unsafe int GetFeatureParamStatus(DJ2Command.FeaturePropertyBase* b, int paramID, DJ2Command.ParameterItemBase* paramItem, int getAll) => 0;

  /// <summary>
  /// The default value is -1.
  /// </summary>
  internal static unsafe long GetFeatureDefaultValue(DJ2Command.FeaturePropertyBase* b) => -1;

  internal static unsafe int GetFeatureFlags(DJ2Command.FeaturePropertyBase* b) => 0;

  internal static unsafe int CompareFeatureProperty(DJ2Command.FeaturePropertyBase* b, DJ2Command.FeaturePropertyBase* property) => 0;

  internal static unsafe int GetFeatureParamAccess(DJ2Command.FeaturePropertyBase* b, int paramID) => 0;

  internal static unsafe int IsFeatureParamEnabled(DJ2Command.FeaturePropertyBase* b, int paramID) => 0;

  internal static unsafe int IsFeatureParamVisible(DJ2Command.FeaturePropertyBase* b, int paramID) => 0;

  internal static unsafe void ResetFeatureProperty(DJ2Command.FeaturePropertyBase* b)
  {
  }

  /// <summary>
  /// Validate, set and commit all report 1 without storing paramItem.
  /// </summary>
  internal static unsafe int ValidateFeatureParam(DJ2Command.FeaturePropertyBase* b, int paramID, DJ2Command.ParameterItemBase* paramItem) => 1;

  internal static unsafe int SetFeatureParam(DJ2Command.FeaturePropertyBase* b, int paramID, DJ2Command.ParameterItemBase* paramItem) => 1;

  internal static unsafe int CommitFeatureParam(DJ2Command.FeaturePropertyBase* b, int paramID, DJ2Command.ParameterItemBase* paramItem) => 1;

  internal static unsafe void ClearFeatureProperty(DJ2Command.FeaturePropertyBase* b)
  {
  }

  /// <summary>
  /// The default update state asks for no update, whatever info contains.
  /// </summary>
  internal static unsafe DJ2Command.FeaturePropertyBase.UpdateState GetFeatureUpdateState(DJ2Command.FeaturePropertyBase* b, NotifyInfoBase* info) => DJ2Command.FeaturePropertyBase.UpdateState.UPDATE_NONE;

  internal static unsafe void OnFeatureNotifyA(DJ2Command.FeaturePropertyBase* b)
  {
  }

  internal static unsafe void OnFeatureNotifyB(DJ2Command.FeaturePropertyBase* b)
  {
  }

  /// <summary>
  /// Shape features default to enabled and visible.
  /// </summary>
  internal static unsafe int IsShapeFeatureEnabled(DJ2Command.ShapeFeaturePropertyBase* b) => 1;

  internal static unsafe int IsShapeFeatureVisible(DJ2Command.ShapeFeaturePropertyBase* b) => 1;

  /// <summary>
  /// Copies DefaultHandle into ActiveDefaultHandle.
  /// </summary>
  internal static void SyncDefaultHandle() => ActiveDefaultHandle = DefaultHandle;

  /// <summary>
  /// Returns 0 without reading nID or points.
  /// </summary>
  internal static unsafe int ProcessScriptPoints(ScriptRecorder* b, uint nID, NativePoint2d* points)
  {
    return 0;
  }

  /// <summary>
  /// Iterators compare by their first 64-bit field; two iterators are unequal exactly when those
  /// values differ.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqualIterator(std.oh* b, std.oh* _Right) => *(long*) b != *(long*) _Right;

  /// <summary>
  /// Stores the FindTreeNode result for _Keyval in d's first field and returns d, so the call can
  /// be used as an expression.
  /// </summary>
  internal static unsafe std.oh* AssignIteratorFromKey(OfTreeHeader* b, std.oh* d, FeatureType* _Keyval)
  {
    *(long*) d = FindTreeNode(b, _Keyval);
    return d;
  }

  /// <summary>
  /// Copies the leading 64-bit value of the tree header into d and returns d.
  /// </summary>
  internal static unsafe std.oh* CopyIterator(OfTreeHeader* b, std.oh* d)
  {
    *(long*) d = *(long*) b;
    return d;
  }

  internal static unsafe ulong GetVectorMaxSizeB(std.jh* b) => 1152921504606846975;

  internal static unsafe DJ2Command.FeaturePropertyBase.ParamInfo* AllocateParamInfoArray(std.ji* b, ulong _Count)
  {
    if (_Count > 1152921504606846975UL)
      ThrowLengthError();
    ulong num = _Count * 16UL;
    void* voidPtr;
    if (num == 0UL)
      voidPtr = (void*) null;
    else
      voidPtr = num >= 4096UL ? AllocateLargeBlock(num) : @new(num);
    return (DJ2Command.FeaturePropertyBase.ParamInfo*) voidPtr;
  }

  /// <summary>
  /// Delegates to AfxTryCleanup; the link pointer itself is not passed on.
  /// </summary>
  internal static unsafe void CleanupExceptionLink(AFX_EXCEPTION_LINK* b) => AfxTryCleanup();

  /// <summary>
  /// A zero-length copy succeeds first, even with null pointers. A null destination or source, or a
  /// destination smaller than the source, stores an error code in errno, calls the
  /// invalid-parameter handler and returns the same code; e.g. _DestinationSize 8 with _SourceSize
  /// 16 returns 34. Only after these checks is memmove used, which tolerates overlapping ranges.
  /// </summary>
  internal static unsafe int SafeMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
  {
    if (_SourceSize == 0UL)
      return 0;
    if (_Destination == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }
    if (_Source == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }
    if (_DestinationSize < _SourceSize)
    {
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
    }
    memmove(_Destination, _Source, _SourceSize);
    return 0;
  }

  internal static unsafe CRuntimeClass* GetCBCGPClassA() => GetRuntimeClassF();

  internal static unsafe CRuntimeClass* GetCBCGPClassB() => GetRuntimeClassG();

  internal static unsafe AFX_MSGMAP* GetSelectColorMessageMap(CRcSelectColorButton* b) => GetSelectColorThisMessageMap();

  internal static unsafe CRuntimeClass* GetRcClassD() => GetRuntimeClassH();

  /// <summary>
  /// The preview radial object's move and reset handlers do nothing, and its button handler returns
  /// 0.
  /// </summary>
  internal static unsafe void OnPreviewRadialMoveA(CPreviewRadialMenuObject* b, CBCGPPoint* pt)
  {
  }

  internal static unsafe void OnPreviewRadialMoveB(CPreviewRadialMenuObject* b, int nButton, CBCGPPoint* pt)
  {
  }

  internal static unsafe void ResetPreviewRadialObject(CPreviewRadialMenuObject* b)
  {
  }

  internal static unsafe int HandlePreviewRadialButton(CPreviewRadialMenuObject* b, int nButton, CBCGPPoint* pt) => 0;

  /// <summary>
  /// Same factory pattern: 816 bytes, with no animation style and 0.5 passed to the constructor.
  /// </summary>
  internal static unsafe CObject* CreatePreviewRadialMenu()
  {
    CPreviewRadialMenu* block = (CPreviewRadialMenu*) @new(816UL);
    bool constructed = false;
    CPreviewRadialMenu* menu;
    try
    {
      menu = block != null ? ConstructPreviewRadialMenu(block, CBCGPRadialMenuObject.BCGPRadialMenuAnimationStyle.BCGP_RMAS_NONE, 0.5) : null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) &FreeMemory, (void*) block);
    }
    return (CObject*) menu;
  }

  internal static unsafe CRuntimeClass* GetPreviewRadialClass() => GetRuntimeClassI();

  internal static unsafe AFX_MSGMAP* GetPreviewRadialMessageMap(CPreviewRadialMenu* b) => GetPreviewRadialThisMessageMap();

  /// <summary>
  /// Same factory pattern with 18776 bytes and constructor argument 0.
  /// </summary>
  internal static unsafe CObject* CreateMouseGesturePage2()
  {
    CRcMouseGesturePage2* block = (CRcMouseGesturePage2*) @new(18776UL);
    bool constructed = false;
    CRcMouseGesturePage2* page;
    try
    {
      page = block != null ? ConstructMouseGesturePage2(block, 0L) : null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) &FreeMemory, (void*) block);
    }
    return (CObject*) page;
  }

  internal static unsafe CRuntimeClass* GetMouseGesturePage2Class() => GetRuntimeClassJ();

  internal static unsafe AFX_MSGMAP* GetMouseGesturePage2MessageMap(CRcMouseGesturePage2* b) => GetMouseGesturePage2ThisMessageMap();

  internal static unsafe void ResetMouseGesturePage2(CRcMouseGesturePage2* b)
  {
  }

  /// <summary>
  /// Same factory pattern with 9448 bytes and constructor argument 0.
  /// </summary>
  internal static unsafe CObject* CreateMouseGesturePage()
  {
    CRcMouseGesturePage* block = (CRcMouseGesturePage*) @new(9448UL);
    bool constructed = false;
    CRcMouseGesturePage* page;
    try
    {
      page = block != null ? ConstructMouseGesturePage(block, 0L) : null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) &FreeMemory, (void*) block);
    }
    return (CObject*) page;
  }

  /// <summary>
  /// Uses GetRuntimeClassJ, as CRcMouseGesturePage2 does, so both pages report the same runtime
  /// class.
  /// </summary>
  internal static unsafe CRuntimeClass* GetMouseGesturePageClass() => GetRuntimeClassJ();

  internal static unsafe AFX_MSGMAP* GetMouseGesturePageMessageMap(CRcMouseGesturePage* b) => GetMouseGesturePageThisMessageMap();

  /// <summary>
  /// Refreshes the gesture list, then reports 0 through pResult; pNMHDR is not examined.
  /// </summary>
  internal static unsafe void OnMouseGestureNotifyA(CRcMouseGesturePage* b, tagNMHDR* pNMHDR, long* pResult)
  {
    RefreshMouseGestureList(b);
    *pResult = 0L;
  }

  /// <summary>
  /// Refreshes the gesture settings, then reports 0 through pResult.
  /// </summary>
  internal static unsafe void OnMouseGestureNotifyB(CRcMouseGesturePage* b, tagNMHDR* pNMHDR, long* pResult)
  {
    RefreshMouseGestureSettings(b);
    *pResult = 0L;
  }

  /// <summary>
  /// Calls UpdateWindowData with 1 before loading the gesture settings, whatever that call returns.
  /// </summary>
  internal static unsafe void ActivateMouseGesturePage(CRcMouseGesturePage* b)
  {
    UpdateWindowData((CWnd*) b, 1);
    LoadMouseGestureSettings(b);
  }

  internal static unsafe AFX_MSGMAP* GetGesturePreviewMessageMap(CMouseGesturePreviewWnd* b) => GetGesturePreviewThisMessageMap();

  /// <summary>
  /// Returns 1 from the erase handler without touching pDC.
  /// </summary>
  internal static unsafe int OnGesturePreviewErase(CMouseGesturePreviewWnd* b, CDC* pDC) => 1;

  /// <summary>
  /// Any mouse-up gives the preview window focus; nFlags and point are ignored.
  /// </summary>
  internal static unsafe void OnGesturePreviewMouseUp(CMouseGesturePreviewWnd* b, uint nFlags, CPoint point) => SetWindowFocus((CWnd*) b);

  /// <summary>
  /// Same factory pattern with 33216 bytes and constructor argument 0.
  /// </summary>
  internal static unsafe CObject* CreateMouseGestureSettingDialog()
  {
    CMouseGestureSettingDialog* block = (CMouseGestureSettingDialog*) @new(33216UL);
    bool constructed = false;
    CMouseGestureSettingDialog* dialog;
    try
    {
      dialog = block != null ? ConstructMouseGestureSettingDialog(block, 0L) : null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) &FreeMemory, (void*) block);
    }
    return (CObject*) dialog;
  }

  internal static unsafe CRuntimeClass* GetMouseGestureSettingClass() => GetRuntimeClassK();

  internal static unsafe AFX_MSGMAP* GetMouseGestureSettingMessageMap(CMouseGestureSettingDialog* b) => GetMouseGestureSettingThisMessageMap();

  /// <summary>
  /// Control setup runs before the setting values are loaded.
  /// </summary>
  internal static unsafe void InitMouseGestureSettingDialog(CMouseGestureSettingDialog* b)
  {
    SetupMouseGestureSettingControls(b);
    LoadMouseGestureSettingValues(b);
  }

  internal static unsafe CRuntimeClass* GetPointMarkerClass() => GetRuntimeClassB();

  internal static unsafe void ReleasePointMarkerButton(CPointMarkerStyleToolbarComboBoxButton* b) => ReleaseFeaturesSettingComboButton((CFeaturesSettingComboBoxButton*) b);

  /// <summary>
  /// Draws nothing for any item number.
  /// </summary>
  internal static unsafe void DrawCellItem(CRcCellsCtrl* b, CDC* pDC, CRect rcItem, int number)
  {
  }

  internal static unsafe AFX_MSGMAP* GetCellsCtrlMessageMap(CRcCellsCtrl* b) => GetCellsCtrlThisMessageMap();

  /// <summary>
  /// Base pre-subclassing runs first, then the window style is modified through ModifyWindowStyle
  /// with the arguments 0, 256, 0.
  /// </summary>
  internal static unsafe void InitCellsCtrl(CRcCellsCtrl* b)
  {
    StaticPreSubclassWindow((CBCGPStatic*) b);
    ModifyWindowStyle((CWnd*) b, 0U, 256U, 0U);
  }

  /// <summary>
  /// The four edit-value setters for popup and toolbar parents ignore their string.
  /// </summary>
  internal static unsafe void SetParentPopupEditValueA(CRcParentPopupMenuButtonPtr* b, NativeHandleWrapper* strEditValue)
  {
  }

  internal static unsafe void SetParentPopupEditValueB(CRcParentPopupMenuButtonPtr* b, NativeHandleWrapper* strEditValue)
  {
  }

  internal static unsafe void SetParentToolbarEditValueA(CRcParentToolbarButtonPtr* b, NativeHandleWrapper* strEditValue)
  {
  }

  internal static unsafe void SetParentToolbarEditValueB(CRcParentToolbarButtonPtr* b, NativeHandleWrapper* strEditValue)
  {
  }

  /// <summary>
  /// Three popup link types release through CloseDelayedPopupDlgLink by pointer cast.
  /// </summary>
  internal static unsafe void ReleaseParentPopupButton(CRcParentPopupMenuButtonPtr* b) => CloseDelayedPopupDlgLink((CBCGPClosePopupDialogImpl*) b);

  internal static unsafe void ReleaseClosePopupImpl(CRcClosePopupDialogImpl* b) => CloseDelayedPopupDlgLink((CBCGPClosePopupDialogImpl*) b);

  internal static unsafe void ReleaseParentToolbarButton(CRcParentToolbarButtonPtr* b) => CloseDelayedPopupDlgLink((CBCGPClosePopupDialogImpl*) b);

  internal static unsafe void ReleaseDlgPopupMenuBar(CRcDlgPopupMenuBar* b) => ReleasePopupMenuBar((CBCGPPopupMenuBar*) b);

  internal static unsafe CRuntimeClass* GetPopupRuntimeClass() => GetRuntimeClassL();

  internal static unsafe AFX_MSGMAP* GetDlgPopupMenuMessageMap(CRcDlgPopupMenu* b) => GetDlgPopupMenuThisMessageMap();

  internal static unsafe void ReleaseStdRange(std.uh* b) => DestroyStdRange(b);

  /// <summary>
  /// The same bound that AllocateAttributeInfos enforces.
  /// </summary>
  internal static unsafe ulong GetStdRangeMax(std.uh* b) => 1152921504606846975;

  /// <summary>
  /// Allocates 16-byte records with the same count bound, zero-count null result and 4096-byte
  /// split as AllocateParamInfoArray.
  /// </summary>
  internal static unsafe VallaTra.AttributeInfo* AllocateAttributeInfos(std.ui* b, ulong _Count)
  {
    if (_Count > 1152921504606846975UL)
      ThrowLengthError();
    ulong num = _Count * 16UL;
    void* voidPtr;
    if (num == 0UL)
      voidPtr = (void*) null;
    else
      voidPtr = num >= 4096UL ? AllocateLargeBlock(num) : @new(num);
    return (VallaTra.AttributeInfo*) voidPtr;
  }

  internal static unsafe CRuntimeClass* GetPopupButtonClassA() => GetRuntimeClassM();

  internal static unsafe AFX_MSGMAP* GetPopupDialogBaseMessageMap(CRcPopupDialogBase* b) => GetPopupDialogBaseThisMessageMap();

  internal static unsafe void OnPopupButtonDialog(CRcPopupMenuButton* b, CRcPopupDialogBase* pDlg)
  {
  }

  internal static unsafe CRuntimeClass* GetPopupButtonClassB() => GetRuntimeClassG();

  internal static unsafe AFX_MSGMAP* GetPopupButtonMessageMap(CRcPopupMenuButton* b) => GetPopupButtonThisMessageMap();

  internal static unsafe int PreTranslatePopupButton(CRcPopupMenuButton* b, tagMSG* pMsg) => ButtonPreTranslateMessage((CBCGPButton*) b, pMsg);

  internal static unsafe void DrawPopupButton(CRcPopupMenuButton* b, CDC* pDC, CRect* rect, uint uiState) => DrawBaseButton((CBCGPButton*) b, pDC, rect, uiState);

  /// <summary>
  /// Only the window is forwarded; the character, repeat count and flags are not passed.
  /// </summary>
  internal static unsafe void OnPopupButtonKeyDown(CRcPopupMenuButton* b, uint nChar, uint nRepCnt, uint nFlags) => WindowOnKeyDown((CWnd*) b);

  /// <summary>
  /// Fills d from the base calculation, always passing 1 instead of bCalcOnly, and returns d so the
  /// result can be used directly.
  /// </summary>
  internal static unsafe CSize* CalcPopupButtonSize(CRcPopupMenuButton* b, CSize* d, int bCalcOnly)
  {
    CalcBaseButtonSize((CBCGPButton*) b, d, 1);
    return d;
  }

  internal static unsafe void OnPopupButtonSetWindow(CRcPopupMenuButton* b, CWnd* pNewWnd) => ButtonOnChangeParentWnd((CBCGPButton*) b, pNewWnd);

  internal static unsafe void OnPopupButtonMouseDown(CRcPopupMenuButton* b, uint nFlags, CPoint point) => ButtonOnLButtonDown((CBCGPButton*) b, nFlags, point);

  internal static unsafe CRuntimeClass* GetPopupButtonClassC() => GetRuntimeClassH();

  /// <summary>
  /// Same factory pattern: 824 bytes, with no animation style and 0.5 passed to the constructor.
  /// </summary>
  internal static unsafe CObject* CreateRadialMenu()
  {
    CRcRadialMenu* block = (CRcRadialMenu*) @new(824UL);
    bool constructed = false;
    CRcRadialMenu* menu;
    try
    {
      menu = block != null ? ConstructRadialMenu(block, CBCGPRadialMenuObject.BCGPRadialMenuAnimationStyle.BCGP_RMAS_NONE, 0.5) : null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) &FreeMemory, (void*) block);
    }
    return (CObject*) menu;
  }

  internal static unsafe CRuntimeClass* GetRadialMenuClassB() => GetRuntimeClassI();

  internal static unsafe AFX_MSGMAP* GetRadialMenuMessageMap(CRcRadialMenu* b) => GetRadialMenuThisMessageMap();

  /// <summary>
  /// Key codes 16 and 17 refresh the radial state first; every key, including those two, then goes
  /// to the base visual-control handler.
  /// </summary>
  internal static unsafe void OnRadialKeyDownA(CRcRadialMenu* b, uint nChar, uint nRepCnt, uint nFlags)
  {
    if (nChar == 16U || nChar == 17U)
      RefreshRadialMenuState(b);
    VisualCtrlOnKeyDown((CBCGPBaseVisualCtrl*) b, nChar, nRepCnt, nFlags);
  }

  /// <summary>
  /// Identical to OnRadialKeyDownA.
  /// </summary>
  internal static unsafe void OnRadialKeyDownB(CRcRadialMenu* b, uint nChar, uint nRepCnt, uint nFlags)
  {
    if (nChar == 16U || nChar == 17U)
      RefreshRadialMenuState(b);
    VisualCtrlOnKeyDown((CBCGPBaseVisualCtrl*) b, nChar, nRepCnt, nFlags);
  }

  /// <summary>
  /// Doubles the base radius, e.g. a base radius of 40 gives 80.
  /// </summary>
  internal static unsafe int GetRadialMenuRadiusDouble(CRcRadialMenu* b) => GetBaseRadialMenuRadius((CBCGPRadialMenu*) b) * 2;

  /// <summary>
  /// Loads SVG resource 457 into image, then replaces one color only when isDarkMode is 0; returns
  /// 1 in both modes.
  /// </summary>
  internal static unsafe int ApplyDarkSvgTheme(CBCGPSVGImage* image, int isDarkMode)
  {
    LoadSvgImage(image, 457U, 0L);
    if (isDarkMode == 0)
      ReplaceSvgImageColor(image, 16777215U, 12349696U);
    return 1;
  }

  /// <summary>
  /// Requires a non-null list holding exactly two images; otherwise it returns 0 and changes
  /// nothing. Dark mode replaces color 0 with 16777215 in both images and light mode does the
  /// reverse, so calls with alternating modes switch the images back and forth.
  /// </summary>
  internal static unsafe int ApplyDarkSvgImageList(CBCGPSVGImageList* imageList, int isDarkMode)
  {
    if (imageList == null || GetSvgImageCount((FixedBlockDelta*) imageList) != 2L)
      return 0;
    if (isDarkMode != 0)
    {
      ReplaceSvgImageColor(*(CBCGPSVGImage**) GetSvgImageAt((FixedBlockDelta*) imageList, 0L), 0U, 16777215U);
      ReplaceSvgImageColor(*(CBCGPSVGImage**) GetSvgImageAt((FixedBlockDelta*) imageList, 1L), 0U, 16777215U);
    }
    else
    {
      ReplaceSvgImageColor(*(CBCGPSVGImage**) GetSvgImageAt((FixedBlockDelta*) imageList, 0L), 16777215U, 0U);
      ReplaceSvgImageColor(*(CBCGPSVGImage**) GetSvgImageAt((FixedBlockDelta*) imageList, 1L), 16777215U, 0U);
    }
    return 1;
  }

  /// <summary>
  /// Changes colors only in dark mode; in light mode the image keeps its loaded colors.
  /// </summary>
  internal static unsafe int ApplyLightSvgTheme(CBCGPSVGImage* image, int isDarkMode)
  {
    if (isDarkMode != 0)
      ReplaceSvgImageColor(image, 16711679U, 13421772U);
    return 1;
  }

  /// <summary>
  /// Same factory pattern with 280 bytes and a constructor that takes no extra arguments.
  /// </summary>
  internal static unsafe CObject* CreateToolbarPopupButton()
  {
    CRcToolbarPopupMenuButton* block = (CRcToolbarPopupMenuButton*) @new(280UL);
    bool constructed = false;
    CRcToolbarPopupMenuButton* button;
    try
    {
      button = block != null ? ConstructToolbarPopupButton(block) : null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        ___CxxCallUnwindDelDtor((delegate*<void*, void>) &FreeMemory, (void*) block);
    }
    return (CObject*) button;
  }

  internal static unsafe CRuntimeClass* GetToolbarPopupClass() => GetRuntimeClassN();

  internal static unsafe void OnToolbarPopupParentWnd(CRcToolbarPopupMenuButton* b, CWnd* pWndParent) => ToolbarButtonOnChangeParentWnd((CBCGPToolbarButton*) b, pWndParent);

  /// <summary>
  /// Always reports the button as enabled.
  /// </summary>
  internal static unsafe int IsToolbarPopupEnabled(CRcToolbarPopupMenuButton* b) => 1;

  internal static unsafe CRuntimeClass* GetRcMessageClassA() => GetRuntimeClassO();

  internal static unsafe CRuntimeClass* GetRcMessageClassB() => GetRuntimeClassP();

  internal static unsafe CRuntimeClass* GetRcMessageClassC() => GetRuntimeClassQ();

  internal static unsafe CRuntimeClass* GetRcMessageClassD() => GetRuntimeClassR();

  internal static unsafe CRuntimeClass* GetRcMessageClassE() => GetRuntimeClassS();

  internal static unsafe CRuntimeClass* GetRcMessageClassF() => GetRuntimeClassT();

  internal static unsafe int GetVS2012ThemeFlag(CRcVisualManagerVS2012* b) => 0;

  internal static unsafe CRuntimeClass* GetVS2012Class() => GetRuntimeClassU();

  /// <summary>
  /// The text color depends only on the dark-mode setting; selection, focus and disabled state are
  /// ignored. When DarkModeColorsSetting reads 1 the result is 16777215; otherwise it is ~16777215
  /// = -16777216, which becomes 4278190080 as a uint.
  /// </summary>
  internal static unsafe uint GetVS2012TreeTextColor(
    CRcVisualManagerVS2012* b,
    CBCGPTreeCtrl* pTreeCtrl,
    int bIsSelected,
    int bIsFocused,
    int bIsDisabled)
  {
    int num = 16777215;
    if (*(int*) DarkModeColorsSetting != 1)
      num = ~num;
    return (uint) num;
  }

  internal static unsafe void DrawVS2012ComboButton(
    CRcVisualManagerVS2012* b,
    CDC* pDC,
    CRect rect,
    int bDisabled,
    int bIsDropped,
    int bIsHighlighted,
    CBCGPToolbarComboBoxButton* pButton)
  {
    // Highlighted buttons get no border drawn; all others are drawn by the base with the highlight
    // argument forced to 0.
    if (bIsHighlighted != 0)
      return;
    DrawBaseComboBorder((CBCGPVisualManagerVS2012*) b, pDC, rect, bDisabled, bIsDropped, 0, pButton);
  }

  /// <summary>
  /// Passes every argument straight to the base progress drawing and returns its result.
  /// </summary>
  internal static unsafe int DrawVS2012Progress(
    CRcVisualManagerVS2012* b,
    CDC* pDC,
    CRect rectProgress,
    CRect rectChunk,
    int bInfiniteMode,
    int bIsVertical,
    int nPos,
    int nMin,
    int nMax)
  {
    return DrawBaseProgress((CBCGPWinXPThemeManager*) b, pDC, rectProgress, rectChunk, bInfiniteMode, bIsVertical, nPos, nMin, nMax);
  }

  internal static unsafe int GetVS2026ThemeFlag(CRcVisualManagerVS2026* b) => 0;

  internal static unsafe CRuntimeClass* GetVS2026Class() => GetRuntimeClassV();

  /// <summary>
  /// Same as the VS2012 version, but the switch is GetDarkModeState: a nonzero state gives 16777215
  /// and zero gives 4278190080.
  /// </summary>
  internal static unsafe uint GetVS2026TreeTextColor(
    CRcVisualManagerVS2026* b,
    CBCGPTreeCtrl* pTreeCtrl,
    int bIsSelected,
    int bIsFocused,
    int bIsDisabled)
  {
    int num = 16777215;
    if (GetDarkModeState() == 0)
      num = ~num;
    return (uint) num;
  }

  internal static unsafe AFX_MSGMAP* GetRecordScriptMessageMap(CRecordScriptManagerDialog* b) => GetRecordScriptThisMessageMap();

  /// <summary>
  /// Ends the dialog with result 100 only when UpdateWindowData(b, 1) returns nonzero; when it
  /// returns 0, the dialog stays open.
  /// </summary>
  internal static unsafe void OnRecordScriptManagerInit(CRecordScriptManagerDialog* b)
  {
    if (UpdateWindowData((CWnd*) b, 1) == 0)
      return;
    EndDialogWithResult((CDialog*) b, 100);
  }

  /// <summary>
  /// Refreshes the script list, then reports 0 through pResult.
  /// </summary>
  internal static unsafe void OnRecordScriptNotifyA(CRecordScriptManagerDialog* b, tagNMHDR* pNMHDR, long* pResult)
  {
    RefreshRecordScriptList(b);
    *pResult = 0L;
  }

  /// <summary>
  /// Updates the script buttons, then reports 0 through pResult.
  /// </summary>
  internal static unsafe void OnRecordScriptNotifyB(CRecordScriptManagerDialog* b, tagNMHDR* pNMHDR, long* pResult)
  {
    UpdateRecordScriptButtons(b);
    *pResult = 0L;
  }
}
