internal unsafe partial class Module1
{
    internal static CRuntimeClass* GetRibbonStatusBarClass()
    {
        return GetBCGPRibbonStatusBarClass();
    }

    internal static CRuntimeClass* GetRibbonStatusBarPaneClass()
    {
        return GetBCGPRibbonStatusBarPaneClass();
    }

    /// <summary>
    /// The status bar argument is not read: the map comes from a getter that takes no arguments, so
    /// every status bar instance gets the same message map.
    /// </summary>
    internal static AFX_MSGMAP* GetRibbonStatusBarMessageMap(CRibbonStatusBar* b)
    {
        return GetRibbonStatusBarThisMessageMap();
    }

    /// <summary>
    /// The wrapper reinterprets the pointer as CBCGPRibbonStatusBar* and returns the BCGP loader's
    /// result unchanged. Profile name, index and ID pass through as given, and the save wrapper
    /// below has the same shape.
    /// </summary>
    internal static int LoadRibbonStatusBarProfile(CRibbonStatusBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return LoadBCGPRibbonStatusBarState((CBCGPRibbonStatusBar*)b, lpszProfileName, nIndex, uiID);
    }

    internal static int SaveRibbonStatusBarProfile(CRibbonStatusBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return SaveBCGPRibbonStatusBarState((CBCGPRibbonStatusBar*)b, lpszProfileName, nIndex, uiID);
    }

    /// <summary>
    /// Empty handler, so pane notifications are accepted and dropped without changing the pane.
    /// </summary>
    internal static void OnRibbonStatusBarPaneNotify(CRibbonStatusBarPane* b, NotifyInfoBase* info)
    {
    }

    internal static CRuntimeClass* GetRibbonStatusBarPaneRuntimeClass()
    {
        return GetBCGPRibbonStatusBarPaneRuntimeClass();
    }

    /// <summary>
    /// Measuring is handed to the BCGP pane with the same device context, and the uint it returns
    /// is passed back directly.
    /// </summary>
    internal static uint MeasureRibbonStatusBarPaneContent(CRibbonStatusBarPane* b, CDC* pDC)
    {
        return MeasureBCGPRibbonStatusBarPane((CBCGPRibbonStatusBarPane*)b, pDC);
    }

    internal static CRuntimeClass* GetCommandBaseRuntimeClass()
    {
        return GetCommandBaseClass();
    }

    /// <summary>
    /// Running this command is the base command's run logic on the same object, reached by casting
    /// to CommandBase*. Nothing specific to this command happens here.
    /// </summary>
    internal static void RunRotateArrangeCopy2dCommand(DJ2Command.RotateArrangeCopy2dCommand* b)
    {
        RunCommandBase((DJ2Command.CommandBase*)b);
    }

    /// <summary>
    /// Mouse moves while this command is active are ignored: no preview, state change or redraw
    /// comes from this handler.
    /// </summary>
    internal static void OnRotateArrangeCopy2dMouseMove(DJ2Command.RotateArrangeCopy2dCommand* b, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    /// <summary>
    /// Restores the shared static fallbackState by assigning defaultFallbackState. Readers of
    /// fallbackState see the default until something assigns it again.
    /// </summary>
    internal static void ResetFallbackState()
    {
        fallbackState = defaultFallbackState;
    }

    internal static CRuntimeClass* GetCommandBaseTypeInfo()
    {
        return GetCommandBaseClass();
    }

    internal static void RunSaveFeatureSetting2dCommand(DJ2Command.SaveFeatureSetting2dCommand* b)
    {
        RunCommandBase((DJ2Command.CommandBase*)b);
    }

    /// <summary>
    /// Every Create method in this file uses the same factory steps. It asks AllocateMemory for a
    /// fixed byte count, runs the constructor only when the block is non-null, and returns the
    /// object as CObject*. If the allocation returns null, the result is null and no constructor
    /// runs.
    /// </summary>
    internal static CObject* CreateScaleParameterItem()
    {
        var item = (DJ2Command.ScaleParameterItem*)AllocateMemory(120ul);
        bool constructed = false;
        DJ2Command.ScaleParameterItem* result;
        // If the constructor throws, constructed stays false, and the finally block frees the raw
        // block through ___CxxCallUnwindDelDtor with FreeMemory, so a failed construction leaks
        // nothing. On success the finally block does nothing and the caller owns the object.
        try
        {
            result = item != null ? ConstructScaleParameterItem(item) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, item);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetFeaturePropertyRuntimeClass()
    {
        return GetParameterItemBaseClass();
    }

    internal static AFX_MSGMAP* GetScriptBarMessageMap(CScriptBar* b)
    {
        return GetScriptBarThisMessageMap();
    }

    /// <summary>
    /// Background erasing goes to the base control bar, and its result decides whether the
    /// background counts as erased.
    /// </summary>
    internal static int EraseScriptBarBackground(CScriptBar* b, CDC* pDC)
    {
        return EraseBaseControlBarBackground((CBCGPBaseControlBar*)b, pDC);
    }

    internal static long HandleScriptBarWindowMessage(CScriptBar* b, ulong wParam, long lParam)
    {
        return HandleBaseControlBarMessage((CBCGPBaseControlBar*)b, wParam, lParam);
    }

    /// <summary>
    /// The message and the pResult out-pointer go to the CWnd-level forwarder, so pResult is filled
    /// by that call, not here.
    /// </summary>
    internal static int ForwardScriptBarMessage(CScriptBar* b, ulong wParam, long lParam, long* pResult)
    {
        return ForwardWndMessage((CWnd*)b, wParam, lParam, pResult);
    }

    internal static CRuntimeClass* GetScriptBarRuntimeClass()
    {
        return GetScriptBarBaseClass();
    }

    internal static AFX_MSGMAP* GetScriptEditCtrlMessageMap(CScriptEditCtrl* b)
    {
        return GetScriptEditCtrlThisMessageMap();
    }

    /// <summary>
    /// A row of -1 means the caret's current row and is replaced by GetEditCtrlCurrentRow before
    /// scrolling. For example, -1 with the caret on row 12 scrolls to row 12. Every other value,
    /// including other negatives, passes straight through, and the remaining ScrollEditCtrlToRow
    /// arguments are fixed constants.
    /// </summary>
    internal static int ScrollScriptEditToRow(CScriptEditCtrl* b, int nCurrRow)
    {
        if (nCurrRow == -1)
        {
            nCurrRow = GetEditCtrlCurrentRow((CBCGPEditCtrl*)b);
        }
        return ScrollEditCtrlToRow((CBCGPEditCtrl*)b, nCurrRow, 524288u, 0L, 1, 0u);
    }

    internal static CRuntimeClass* GetSearchBarClass()
    {
        return GetSearchBarBaseClass();
    }

    internal static AFX_MSGMAP* GetSearchBarMessageMap(CSearchBar* b)
    {
        return GetSearchBarThisMessageMap();
    }

    /// <summary>
    /// Same allocate, construct or free steps as CreateScaleParameterItem, with a request of 150848
    /// bytes. A failed allocation yields null rather than a partly built view.
    /// </summary>
    internal static CObject* CreateSearchFormView()
    {
        var view = (CSearchFormView*)AllocateMemory(150848ul);
        bool constructed = false;
        CSearchFormView* result;
        try
        {
            result = view != null ? ConstructSearchFormView(view) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, view);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetSearchFormViewClass()
    {
        return GetSearchFormViewBaseClass();
    }

    internal static void UpdateSearchFormCustomizeButton(CSearchFormViewCustomizeButton* b)
    {
        UpdateButton((CBCGPButton*)b);
    }

    internal static AFX_MSGMAP* GetSearchFormViewMessageMap(CSearchFormView* b)
    {
        return GetSearchFormViewThisMessageMap();
    }

    /// <summary>
    /// Default size handling runs first, so the window has its new size before LayoutSearchFormView
    /// positions the controls. nType, cx and cy are not read here; the layout works from the window
    /// itself.
    /// </summary>
    internal static void OnSearchFormViewSize(CSearchFormView* b, uint nType, int cx, int cy)
    {
        CallWndDefault((CWnd*)b);
        LayoutSearchFormView(b);
    }

    /// <summary>
    /// The activation result is whatever default processing returns, cast to int, with no extra
    /// focus handling.
    /// </summary>
    internal static int OnSearchFormViewMouseActivate(CSearchFormView* b, CWnd* pDesktopWnd, uint nHitTest, uint message)
    {
        return (int)CallWndDefault((CWnd*)b);
    }

    internal static void RefreshSearchFormView(CSearchFormView* b)
    {
        // Reloading comes before the control update, so the controls are refreshed with flag 1
        // from freshly reloaded data.
        ReloadSearchFormView(b);
        UpdateSearchFormViewControls(b, 1);
    }

    internal static long HandleSearchFormViewCommand(CSearchFormView* b, ulong wParam, long lParam)
    {
        return CallWndDefault((CWnd*)b);
    }

    /// <summary>
    /// The accessibility methods cast the form view to CWnd and forward, so hit testing writes its
    /// answer into pvarChild through the CWnd helper.
    /// </summary>
    internal static int GetAccessibleChildAtPoint(CFormView* b, int xLeft, int yTop, tagVARIANT* pvarChild)
    {
        return HitTestWndAccessible((CWnd*)b, xLeft, yTop, pvarChild);
    }

    internal static int GetAccessibleChildLocation(CFormView* b, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight, tagVARIANT varChild)
    {
        // The callee takes the arguments in another order: varChild moves to second place, and the
        // four out-pointers follow in their original order.
        return GetWndAccessibleLocation((CWnd*)b, varChild, pxLeft, pyTop, pcxWidth, pcyHeight);
    }

    internal static int GetAccessibleChildName(CFormView* b, tagVARIANT varChild, char** pszName)
    {
        return GetWndAccessibleName((CWnd*)b, varChild, pszName);
    }

    internal static int GetAccessibleChildDispatch(CFormView* b, tagVARIANT varChild, IDispatch** ppdispChild)
    {
        return GetWndAccessibleChild((CWnd*)b, varChild, ppdispChild);
    }

    /// <summary>
    /// The child count is written through pcountChildren, which must be non-null, and the method
    /// returns 0 whatever the count is. Callers read the count only from the out-parameter.
    /// </summary>
    internal static int GetAccessibleChildCount(CFormView* b, int* pcountChildren)
    {
        *pcountChildren = GetWndAccessibleChildCount((CWnd*)b);
        return 0;
    }

    internal static CRuntimeClass* GetFormViewRuntimeClass()
    {
        return GetFormViewClass();
    }

    /// <summary>
    /// Loading, saving and validating this toolbar all report 0 without touching the profile, so
    /// nothing is restored or stored for this bar.
    /// </summary>
    internal static int LoadSearchToolBarState(CSearchToolBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static int SaveSearchToolBarState(CSearchToolBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static int ValidateSearchToolBar(CSearchToolBar* b)
    {
        return 0;
    }

    internal static CRuntimeClass* GetSearchToolBarClass()
    {
        return GetToolBarClass();
    }

    internal static AFX_MSGMAP* GetSearchToolBarMessageMap(CSearchToolBar* b)
    {
        return GetSearchToolBarThisMessageMap();
    }

    /// <summary>
    /// pTarget is ignored. The command UI is updated against the toolbar's own parent frame, found
    /// by GetWndParentFrame, and the caller's disable flag is passed through.
    /// </summary>
    internal static void UpdateSearchToolBarCommandUI(CSearchToolBar* b, CFrameWnd* pTarget, int bDisableIfNoHndler)
    {
        UpdateToolBarCommandUI((CBCGPToolBar*)b, (CFrameWnd*)GetWndParentFrame((CWnd*)b), bDisableIfNoHndler);
    }

    internal static AFX_MSGMAP* GetSelectArrowComboBoxMessageMap(CSelectArrowComboBox* b)
    {
        return GetSelectArrowComboBoxThisMessageMap();
    }

    /// <summary>
    /// Default creation runs first. A result of -1 means creation failed; it is returned as is and
    /// FillSelectArrowComboBox is skipped, so only a created window gets filled. Success returns 0.
    /// </summary>
    internal static int OnSelectArrowComboBoxCreate(CSelectArrowComboBox* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        if ((int)CallWndDefault((CWnd*)b) == -1)
        {
            return -1;
        }
        FillSelectArrowComboBox(b);
        return 0;
    }

    internal static void ResetSelectArrowComboBox(CSelectArrowComboBox* b)
    {
        // The list is refilled before the base handler runs, so the base handler sees the new
        // items.
        FillSelectArrowComboBox(b);
        CallWndBaseHandler((CWnd*)b);
    }

    internal static void OnSelectArrowComboBoxMeasureItem(CSelectArrowComboBox* b, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
    }

    internal static CRuntimeClass* GetSelectArrowComboBoxClass()
    {
        return GetFlatComboBoxClass();
    }

    internal static AFX_MSGMAP* GetSelectColorComboBoxMessageMap(CSelectColorComboBox* b)
    {
        return GetSelectColorComboBoxThisMessageMap();
    }

    internal static void OnSelectColorComboBoxKillFocus(CSelectColorComboBox* b, CWnd* pOldWnd)
    {
        // Losing focus is handled by the flat combo box logic; pOldWnd is not passed on.
        OnFlatComboBoxKillFocus((CFlatComboBox*)b);
    }

    internal static CObject* CreateSelectColorWnd()
    {
        var wnd = (CSelectColorWnd*)AllocateMemory(720ul);
        bool constructed = false;
        CSelectColorWnd* result;
        try
        {
            // The constructor is called with two zero arguments after a 720-byte request,
            // following the same free-on-throw steps.
            result = wnd != null ? ConstructSelectColorWnd(wnd, 0, 0) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, wnd);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetSelectColorWndClass()
    {
        return GetWndClass();
    }

    internal static AFX_MSGMAP* GetSelectColorWndMessageMap(CSelectColorWnd* b)
    {
        return GetSelectColorWndThisMessageMap();
    }

    internal static void OnSelectColorWndSetFocus(CSelectColorWnd* b, CWnd* pNewWnd)
    {
        CallWndDefault((CWnd*)b);
    }

    internal static void OnSelectColorWndSize(CSelectColorWnd* b, uint nType, int cx, int cy)
    {
        CallWndDefault((CWnd*)b);
    }

    internal static CObject* CreateSelectCurrentColorComboBox()
    {
        var comboBox = (CSelectCurrentColorComboBox*)AllocateMemory(6768ul);
        bool constructed = false;
        CSelectCurrentColorComboBox* result;
        try
        {
            result = comboBox != null ? ConstructSelectCurrentColorComboBox(comboBox) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, comboBox);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetSelectCurrentColorComboBoxClass()
    {
        return GetSelectColorComboBoxClass();
    }

    internal static AFX_MSGMAP* GetSelectCurrentColorComboBoxMessageMap(CSelectCurrentColorComboBox* b)
    {
        return GetSelectCurrentColorComboBoxThisMessageMap();
    }

    internal static CRuntimeClass* GetColorPaletteClass()
    {
        return GetColorPaletteBaseClass();
    }

    internal static CRuntimeClass* GetMenuButtonClass3()
    {
        return GetMenuButtonBaseClass();
    }

    internal static CRuntimeClass* GetCommandBaseInfoForSelection()
    {
        return GetCommandBaseClass();
    }

    internal static void RunSelectionFilterCommand(DJ2Command.SelectionFilterCommand* b)
    {
        RunCommandBase((DJ2Command.CommandBase*)b);
    }

    /// <summary>
    /// Cancelling the selection filter command does nothing here, so no cleanup runs on cancel.
    /// </summary>
    internal static void OnSelectionFilterCommandCancel(DJ2Command.SelectionFilterCommand* b)
    {
    }

    internal static CObject* CreateSelectionOptionsPage()
    {
        var page = (CSelectionOptionsPage*)AllocateMemory(920ul);
        bool constructed = false;
        CSelectionOptionsPage* result;
        try
        {
            result = page != null ? ConstructSelectionOptionsPage(page) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, page);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetSelectionOptionsPageClass()
    {
        return GetOptionsPageBaseClass();
    }

    internal static AFX_MSGMAP* GetSelectionOptionsPageMessageMap(CSelectionOptionsPage* b)
    {
        return GetSelectionOptionsPageThisMessageMap();
    }

    /// <summary>
    /// A control command and page activation do the same work: exchange data with flag 1, then
    /// refresh the controls without condition. nID is not read.
    /// </summary>
    internal static void OnSelectionOptionsPageCommand(CSelectionOptionsPage* b, uint nID)
    {
        UpdateWndData((CWnd*)b, 1);
        UpdateSelectionOptionsPageControls(b);
    }

    internal static void OnSelectionOptionsPageActivate(CSelectionOptionsPage* b)
    {
        UpdateWndData((CWnd*)b, 1);
        UpdateSelectionOptionsPageControls(b);
    }

    internal static void OnSelectionOptionsPageKillActive(CSelectionOptionsPage* b)
    {
        // The kill-active path refreshes the controls only when UpdateWndData returns nonzero. A
        // failed exchange leaves the controls as they were.
        if (UpdateWndData((CWnd*)b, 1) != 0)
        {
            UpdateSelectionOptionsPageControls(b);
        }
    }

    internal static CRuntimeClass* GetSelectLineTypeComboBoxClass()
    {
        return GetFlatComboBoxClass();
    }

    internal static AFX_MSGMAP* GetSelectLineTypeComboBoxMessageMap(CSelectLineTypeComboBox* b)
    {
        return GetSelectLineTypeComboBoxThisMessageMap();
    }

    internal static void OnSelectLineTypeMeasureItem(CSelectLineTypeComboBox* b, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
    }

    internal static CRuntimeClass* GetSelectLineWidthComboBoxClass()
    {
        return GetFlatComboBoxClass();
    }

    internal static AFX_MSGMAP* GetSelectLineWidthComboBoxMessageMap(CSelectLineWidthComboBox* b)
    {
        return GetSelectLineWidthComboBoxThisMessageMap();
    }

    internal static AFX_MSGMAP* GetSelectToleranceComboBoxMessageMap(CSelectToleranceComboBox* b)
    {
        return GetSelectToleranceComboBoxThisMessageMap();
    }

    internal static int OnSelectToleranceComboBoxCreate(CSelectToleranceComboBox* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        // Same create rule as the arrow combo box: -1 from default creation is passed back, and
        // the list is filled only after success.
        if ((int)CallWndDefault((CWnd*)b) == -1)
        {
            return -1;
        }
        FillSelectToleranceComboBox(b);
        return 0;
    }

    internal static void ResetSelectToleranceComboBox(CSelectToleranceComboBox* b)
    {
        FillSelectToleranceComboBox(b);
        CallWndBaseHandler((CWnd*)b);
    }

    internal static AFX_MSGMAP* GetSelectUserColorWndMessageMap(CSelectUserColorWnd* b)
    {
        return GetSelectUserColorWndThisMessageMap();
    }

    internal static void OnSelectUserColorWndLButtonUp(CSelectUserColorWnd* b, uint nFlags, CPoint point)
    {
        // Default button-up handling runs before SelectUserColorAt, which receives the same flags
        // and click point.
        CallWndDefault((CWnd*)b);
        SelectUserColorAt(b, nFlags, point);
    }

    /// <summary>
    /// Always reports enabled (1), whatever the item's state.
    /// </summary>
    internal static int IsSettingParameterItemEnabled(DJ2Command.SettingParameterItem* b)
    {
        return 1;
    }

    internal static CRuntimeClass* GetSettingParameterItemClass()
    {
        return GetParameterItemBaseClass();
    }

    /// <summary>
    /// paramItem is treated as a SettingParameterItem, so callers pass that type. The copy result
    /// is not checked, and the method always returns 1.
    /// </summary>
    internal static int CopySettingParameterItem(DJ2Command.SettingParameterItem* b, DJ2Command.ParameterItemBase* paramItem)
    {
        CopySettingParameterItemFrom(b, (DJ2Command.SettingParameterItem*)paramItem);
        return 1;
    }

    internal static CRuntimeClass* GetShapeFeatureClass()
    {
        return GetFeatureBaseClass();
    }

    /// <summary>
    /// Parameter IDs 1 to 4 count as relevant and anything else does not. For example, 4 gives 1,
    /// while 5 or 0 gives 0.
    /// </summary>
    internal static int IsShapeFeatureParamRelevant(DJ2Command.ShapeFeaturePropertyBase* b, int paramID)
    {
        switch (paramID)
        {
            case 1:
            case 2:
            case 3:
            case 4:
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// Only IDs 1 to 3 count as extended, so ID 4 is relevant to the shape feature but not
    /// extended.
    /// </summary>
    internal static int IsShapeFeatureExtendedParam(DJ2Command.ShapeFeaturePropertyBase* b, int paramID)
    {
        switch (paramID)
        {
            case 1:
            case 2:
            case 3:
                return 1;
        }
        return 0;
    }

    internal static AFX_MSGMAP* GetShapeHatchDialogMessageMap(CShapeHatchPatternSettingDialog* b)
    {
        return GetShapeHatchDialogThisMessageMap();
    }

    internal static CRuntimeClass* GetShapeHatchDialogClass()
    {
        return GetSearchBarBaseClass();
    }

    internal static AFX_MSGMAP* GetSkyViewBarMessageMap(CSkyViewBar* b)
    {
        return GetSkyViewBarThisMessageMap();
    }

    internal static void ShowSkyViewBar(CSkyViewBar* b, int bShow, int bDelay, int bActivate)
    {
        // All three flags (show, delay, activate) go unchanged to the docking control bar's show
        // routine.
        ShowDockingControlBar((CRcDockingControlBar*)b, bShow, bDelay, bActivate);
    }

    internal static CRuntimeClass* GetSkyViewBarClass()
    {
        return GetWndClass();
    }

    internal static AFX_MSGMAP* GetSkyViewBarWndMessageMap(CSkyViewBarWnd* b)
    {
        return GetSkyViewBarWndThisMessageMap();
    }

    internal static void OnSkyViewBarWndLButtonDown(CSkyViewBarWnd* b, uint nFlags, CPoint point)
    {
        // On button down the sky view handler always runs first and default handling always
        // follows. Its return value is not used here.
        HandleSkyViewBarWndMouse(b);
        CallWndDefault((CWnd*)b);
    }

    internal static void OnSkyViewBarWndLButtonUp(CSkyViewBarWnd* b, uint nFlags, CPoint point)
    {
        // On button up, default handling runs only when HandleSkyViewBarWndMouse returns 0. A
        // nonzero result means the click was consumed.
        if (HandleSkyViewBarWndMouse(b) == 0)
        {
            CallWndDefault((CWnd*)b);
        }
    }

    internal static int OnSkyViewBarWndMouseActivate(CSkyViewBarWnd* b, CWnd* pDesktopWnd, uint nHitTest, uint message)
    {
        // Focus is set before default processing, so the window already has focus when the
        // activation result is computed and returned.
        SetWndFocus((CWnd*)b);
        return (int)CallWndDefault((CWnd*)b);
    }

    internal static void OnSkyViewBarWndKeyDown(CSkyViewBarWnd* b, uint nChar, uint nRepCnt, uint nFlags)
    {
        CallWndDefault((CWnd*)b);
    }

    internal static void RefreshSkyViewBarWnd(CSkyViewBarWnd* b)
    {
        // The window's own update runs before default handling.
        UpdateSkyViewBarWnd(b);
        CallWndDefault((CWnd*)b);
    }

    /// <summary>
    /// As with the search toolbar, load, save and validate for this toolbar are stubs that return
    /// 0.
    /// </summary>
    internal static int LoadSkyViewToolBarState(CSkyViewToolBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static int SaveSkyViewToolBarState(CSkyViewToolBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static int ValidateSkyViewToolBar(CSkyViewToolBar* b)
    {
        return 0;
    }

    internal static CRuntimeClass* GetSkyViewToolBarClass()
    {
        return GetToolBarClass();
    }

    internal static void UpdateSkyViewToolBarCommandUI(CSkyViewToolBar* b, CFrameWnd* pTarget, int bDisableIfNoHndler)
    {
        // Same parent-frame redirection as the search toolbar: pTarget is ignored, and only the
        // disable flag is forwarded.
        UpdateToolBarCommandUI((CBCGPToolBar*)b, (CFrameWnd*)GetWndParentFrame((CWnd*)b), bDisableIfNoHndler);
    }

    internal static CObject* CreateSnapAppearanceOptionsPage()
    {
        var page = (CSnapAppearanceOptionsPage*)AllocateMemory(880ul);
        bool constructed = false;
        CSnapAppearanceOptionsPage* result;
        try
        {
            result = page != null ? ConstructSnapAppearanceOptionsPage(page) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, page);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetSnapAppearanceOptionsPageClass()
    {
        return GetOptionsPageBaseClass();
    }

    internal static AFX_MSGMAP* GetSnapAppearanceOptionsPageMessageMap(CSnapAppearanceOptionsPage* b)
    {
        return GetSnapAppearanceOptionsPageThisMessageMap();
    }

    /// <summary>
    /// Bounds-checked copy that returns an error code, 0 on success. The checks run in order: empty
    /// copy, null pointers, then capacity.
    /// </summary>
    internal static int CopyMemorySafe4(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        // A zero-length copy succeeds before any pointer check, so null pointers with sourceSize 0
        // return 0.
        if (sourceSize == 0ul)
        {
            return 0;
        }
        // A null pointer on either side sets errno to 22 and calls the invalid-parameter handler.
        // If that handler returns, 22 is also the result.
        if (destination == null || source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Capacity is checked in bytes. For example, destinationSize 8 with sourceSize 16 sets
        // errno and returns 34, while equal sizes pass.
        if (destinationSize < sourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove is used, so overlapping source and destination ranges still copy correctly;
        // exactly sourceSize bytes move.
        memmove(destination, source, sourceSize);
        return 0;
    }

    internal static CObject* CreateSnapOptionsPage()
    {
        var page = (CSnapOptionsPage*)AllocateMemory(7368ul);
        bool constructed = false;
        CSnapOptionsPage* result;
        try
        {
            result = page != null ? ConstructSnapOptionsPage(page) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, page);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetSnapOptionsPageClass()
    {
        return GetOptionsPageBaseClass();
    }

    internal static AFX_MSGMAP* GetSnapOptionsPageMessageMap(CSnapOptionsPage* b)
    {
        return GetSnapOptionsPageThisMessageMap();
    }

    internal static void OnSnapOptionsPageMeasureItem(CSnapOptionsPage* b, int nIDCtl, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        // The control ID and measure struct go to the CWnd-level measure handling, which fills
        // lpMeasureItemStruct.
        OnWndMeasureItem((CWnd*)b, nIDCtl, lpMeasureItemStruct);
    }

    internal static AFX_MSGMAP* GetSplashWndMessageMap(CSplashWnd* b)
    {
        return GetSplashWndThisMessageMap();
    }

    internal static void SetPendingEnableFlag(int enable)
    {
        // Any int is stored in the static pendingEnableFlag without checking; later readers of
        // that field see it.
        pendingEnableFlag = enable;
    }

    internal static CRuntimeClass* GetSplashWndClass()
    {
        return GetSplashWndBaseClass();
    }

    /// <summary>
    /// Scales an item size in place, keeping its aspect ratio, in two phases: first fit within max,
    /// then raise toward min. The second phase works on the output of the first. min and max are
    /// not checked against each other, and the method always returns 1.
    /// </summary>
    internal static int ClampServerItemSize(CDJ2SrvrItem* b, double* sizeX, double* sizeY, double min, double max)
    {
        double width = *sizeX;
        // If either side exceeds max, the larger side becomes max and the other is divided by the
        // same ratio. For example, 200x100 with max 100 gives ratio 2 and becomes 100x50, and
        // 80x300 becomes about 26.7x100.
        if (width > max || *sizeY > max)
        {
            double height = *sizeY;
            if (width >= height)
            {
                double ratio = width / max;
                // The positive-ratio guard skips scaling when the ratio is zero, negative or NaN,
                // so no division by such a value happens.
                if (ratio > 0d)
                {
                    *sizeX = max;
                    *sizeY = *sizeY / ratio;
                }
            }
            else
            {
                double ratio = height / max;
                if (ratio > 0d)
                {
                    *sizeY = max;
                    *sizeX = *sizeX / ratio;
                }
            }
        }

        // Both sides are read again because the max phase may have changed them.
        width = *sizeX;
        double currentHeight = *sizeY;
        // When both sides are below min, the larger one is raised to min. For example, 20x10 with
        // min 50 gives ratio 0.4 and becomes 50x25.
        if (width < min && currentHeight < min)
        {
            if (width <= currentHeight)
            {
                double ratio = currentHeight / min;
                if (ratio > 0d)
                {
                    *sizeY = min;
                    *sizeX = *sizeX / ratio;
                }
            }
            else
            {
                double ratio = width / min;
                if (ratio > 0d)
                {
                    *sizeX = min;
                    *sizeY = *sizeY / ratio;
                }
            }
        }
        else if (width < min || currentHeight < min)
        {
            // When only one side is below min, that side is raised to min only if the ratio
            // exceeds 0.5. For example, 40x200 with min 50 gives ratio 0.8 and becomes 50x250,
            // while 20x200 gives 0.4 and stays unchanged. Ties between width and height go to the
            // width branch.
            if (width <= currentHeight)
            {
                double ratio = width / min;
                if (ratio > 0.5)
                {
                    *sizeX = min;
                    *sizeY = *sizeY / ratio;
                }
            }
            else
            {
                double ratio = currentHeight / min;
                if (ratio > 0.5)
                {
                    *sizeY = min;
                    *sizeX = *sizeX / ratio;
                }
            }
        }
        return 1;
    }

    internal static int GetServerItemExtent(CDJ2SrvrItem* b, tagDVASPECT nDrawAspect, CSize* size)
    {
        return GetOleServerItemExtent((COleServerItem*)b, nDrawAspect, size);
    }

    /// <summary>
    /// Always returns 1 without reading pDC or rSize, so callers are always told drawing is
    /// possible.
    /// </summary>
    internal static int IsServerItemDrawable(CDJ2SrvrItem* b, CDC* pDC, CSize* rSize)
    {
        return 1;
    }

    /// <summary>
    /// Registers RunExitCleanup with _atexit_m, so it runs during managed process exit. Each call
    /// adds another registration.
    /// </summary>
    internal static void RegisterExitCleanup()
    {
        _atexit_m(&RunExitCleanup);
    }

    internal static CRuntimeClass* GetCommandBaseTypeClass()
    {
        return GetCommandBaseClass();
    }

    internal static void RunStretch2dCommand(DJ2Command.Stretch2dCommand* b)
    {
        RunCommandBase((DJ2Command.CommandBase*)b);
    }

    internal static AFX_MSGMAP* GetStyleSettingDialogMessageMap(CStyleSettingDialog* b)
    {
        return GetStyleSettingDialogThisMessageMap();
    }

    internal static void OnStyleSettingNotify(CStyleSettingDialog* b, tagNMHDR* pNMHDR, long* pResult)
    {
        // The dialog is refreshed first, then the notification result is set to 0. The
        // selection-change handler below has the same shape.
        RefreshStyleSettingDialog(b);
        *pResult = 0L;
    }

    internal static void OnStyleSettingSelChanged(CStyleSettingDialog* b, tagNMHDR* pNMHDR, long* pResult)
    {
        UpdateStyleSettingSelection(b);
        *pResult = 0L;
    }

    /// <summary>
    /// The output array is emptied first, so it ends up empty when there is no document or no style
    /// collection. SetStringArraySize is called with size 0 and -1.
    /// </summary>
    internal static void FillStyleNameList(CStyleSettingDialog* b, CStringArray* styleNameList)
    {
        SetStringArraySize(styleNameList, 0L, -1L);
        Draw2dDocument* document = GetStyleSettingDocument(b);
        if (document != null)
        {
            // The static styleSettingKind field selects which style collection is read, so dialogs
            // share that choice. Names are collected with flag 1.
            FeatureSettingStylesBase* styles = GetFeatureSettingStyles(document, styleSettingKind);
            if (styles != null)
            {
                GetFeatureSettingStyleNames(styles, styleNameList, 1);
            }
        }
    }

    internal static CRuntimeClass* GetStyleSettingPageClass()
    {
        return GetPropertyPageBaseClass();
    }

    internal static int OnSummaryInfoPageSetActive(CSummaryInfoPropertyPage* b)
    {
        // The dialog is prepared for activation before the data exchange with flag 0. The method
        // always returns 1, so activation is never refused here.
        PrepareDialogActivation((CDialog*)b);
        UpdateWndData((CWnd*)b, 0);
        return 1;
    }

    internal static void OnSummaryInfoPageKillActive(CSummaryInfoPropertyPage* b)
    {
        // The exchange with flag 1 runs before the base property page's kill-active handling.
        UpdateWndData((CWnd*)b, 1);
        OnPropertyPageKillActive((CPropertyPage*)b);
    }

    internal static CRuntimeClass* GetSummaryInfoPageClass()
    {
        return GetPropertyPageBaseClass();
    }

    internal static AFX_MSGMAP* GetSxfOpenSettingPageMessageMap(CSxfConverterOpenSettingPropertyPage* b)
    {
        return GetSxfOpenSettingPageThisMessageMap();
    }

    internal static int OnSxfOpenSettingPageSetActive(CSxfConverterOpenSettingPropertyPage* b)
    {
        PrepareDialogActivation((CDialog*)b);
        UpdateWndData((CWnd*)b, 0);
        // Page settings are loaded after the flag-0 exchange and the activation step. Activation
        // always returns 1.
        LoadSxfOpenSettingPage(b);
        return 1;
    }

    internal static void RefreshSxfOpenSettingPage(CSxfConverterOpenSettingPropertyPage* b)
    {
        LoadSxfOpenSettingPage(b);
    }

    internal static void OnSxfOpenSettingPageKillActive(CSxfConverterOpenSettingPropertyPage* b)
    {
        // OnDialogOK runs only when the flag-1 exchange returns nonzero, so a failed exchange
        // skips it. The same rule appears in the other kill-active handlers below.
        if (UpdateWndData((CWnd*)b, 1) != 0)
        {
            OnDialogOK((CDialog*)b);
        }
    }

    internal static CRuntimeClass* GetSxfOpenSettingPageClass()
    {
        return GetPropertyPageBaseClass();
    }

    internal static AFX_MSGMAP* GetSxfSaveSettingPageMessageMap(CSxfConverterSaveSettingPropertyPage* b)
    {
        return GetSxfSaveSettingPageThisMessageMap();
    }

    internal static void OnSxfSaveSettingPageKillActive(CSxfConverterSaveSettingPropertyPage* b)
    {
        if (UpdateWndData((CWnd*)b, 1) != 0)
        {
            OnDialogOK((CDialog*)b);
        }
    }

    internal static void OnSxfSaveSettingPageApply(CSxfConverterSaveSettingPropertyPage* b)
    {
        // Settings are saved only after a successful flag-1 exchange; otherwise applying does
        // nothing.
        if (UpdateWndData((CWnd*)b, 1) != 0)
        {
            SaveSxfSaveSettingPage(b);
        }
    }

    internal static CRuntimeClass* GetSxfDrawingAttributeDialogClass()
    {
        return GetDialogClass();
    }

    internal static void OnSxfDrawingAttributeDialogKillActive(CSxfDrawingAttributeDialog* b)
    {
        if (UpdateWndData((CWnd*)b, 1) != 0)
        {
            OnDialogOK((CDialog*)b);
        }
    }

    internal static AFX_MSGMAP* GetTabViewSortDialogMessageMap(CTabViewSortDialog* b)
    {
        return GetTabViewSortDialogThisMessageMap();
    }

    internal static void RefreshTabViewSortDialog(CTabViewSortDialog* b)
    {
        // The refresh is handed straight to UpdateTabViewSortDialog.
        UpdateTabViewSortDialog(b);
    }

    internal static CRuntimeClass* GetTangentRuntimeClass()
    {
        return GetCommandBaseClass();
    }

    internal static void RunTangent2Line2dCommand(DJ2Command.Tangent2Line2dCommand* b)
    {
        RunCommandBase((DJ2Command.CommandBase*)b);
    }

    internal static CRuntimeClass* GetTangentLineRuntimeClass()
    {
        return GetCommandBaseClass();
    }

    internal static void RunTangentLine2dCommand(DJ2Command.TangentLine2dCommand* b)
    {
        RunCommandBase((DJ2Command.CommandBase*)b);
    }

    internal static CObject* CreateText2dCommand()
    {
        var command = (DJ2Command.Text2dCommand*)AllocateMemory(512ul);
        bool constructed = false;
        DJ2Command.Text2dCommand* result;
        try
        {
            // A 512-byte request for the text command follows the same construct-or-free steps.
            result = command != null ? ConstructText2dCommand(command) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, command);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetText2dCommandClass()
    {
        return GetCommandBaseClass();
    }

    internal static CObject* CreateText2dFeatureProperty()
    {
        var property = (DJ2Command.Text2dFeatureProperty*)AllocateMemory(72ul);
        bool constructed = false;
        DJ2Command.Text2dFeatureProperty* result;
        try
        {
            // The feature property requests only 72 bytes and uses the same pattern.
            result = property != null ? ConstructText2dFeatureProperty(property) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, property);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetText2dFeaturePropertyClass()
    {
        return GetShapeFeaturePropertyBaseClass();
    }

    internal static CRuntimeClass* GetTextCommandRuntimeClass()
    {
        return GetCommandBaseClass();
    }

    internal static void RunTextEdit2dCommand(DJ2Command.TextEdit2dCommand* b)
    {
        RunCommandBase((DJ2Command.CommandBase*)b);
    }

    internal static AFX_MSGMAP* GetTemplateSettingDialogMessageMap(CTemplateSettingDialog* b)
    {
        return GetTemplateSettingDialogThisMessageMap();
    }

    /// <summary>
    /// Validate, load and save for this toolbar all return 0 without side effects. The save
    /// overload here takes only the toolbar.
    /// </summary>
    internal static int ValidateTemporaryCommandToolBar(CTemporaryCommandToolBar* b)
    {
        return 0;
    }

    internal static int LoadTemporaryCommandToolBarState(CTemporaryCommandToolBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static int SaveTemporaryCommandToolBarState(CTemporaryCommandToolBar* b)
    {
        return 0;
    }

    internal static AFX_MSGMAP* GetTemporaryCommandToolBarMessageMap(CTemporaryCommandToolBar* b)
    {
        return GetTemporaryCommandToolBarThisMessageMap();
    }

    /// <summary>
    /// Resetting the manager does nothing here.
    /// </summary>
    internal static void ResetTemporaryToolbarManager(TemporaryToolbarManager* b)
    {
    }

    internal static AFX_MSGMAP* GetTextEditDialogMessageMap(CTextEditDialog* b)
    {
        return GetTextEditDialogThisMessageMap();
    }

    internal static void OnTextEditDialogCreate(CTextEditDialog* b)
    {
        // Forwards to the two-argument overload with 1 as the second argument.
        OnTextEditDialogCreate(b, 1);
    }

    /// <summary>
    /// Showing and hiding both only run the data exchange with flag 1, and visibility is not
    /// changed here.
    /// </summary>
    internal static void ShowTextEditDialog(CTextEditDialog* b)
    {
        UpdateWndData((CWnd*)b, 1);
    }

    internal static void OnTextEditDialogSize(CTextEditDialog* b, uint nType, int cx, int cy)
    {
        // As with the search form view, default size handling runs before LayoutTextEditDialog.
        CallWndDefault((CWnd*)b);
        LayoutTextEditDialog(b);
    }

    internal static void HideTextEditDialog(CTextEditDialog* b)
    {
        UpdateWndData((CWnd*)b, 1);
    }

    /// <summary>
    /// Empty paint handler, so nothing is drawn here.
    /// </summary>
    internal static void OnTextEditDialogPaint(CTextEditDialog* b)
    {
    }

    internal static CObject* CreateTextParameterItem()
    {
        var item = (DJ2Command.TextParameterItem*)AllocateMemory(112ul);
        bool constructed = false;
        DJ2Command.TextParameterItem* result;
        try
        {
            result = item != null ? ConstructTextParameterItem(item) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, item);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetTextParameterItemClass()
    {
        return GetParameterItemBaseClass();
    }

    /// <summary>
    /// Forwards count with a third argument of 0; the backward wrapper below does the same.
    /// </summary>
    internal static void MoveTextEditorForward(TextEditor* b, uint count)
    {
        MoveTextEditorForward(b, count, 0);
    }

    internal static void MoveTextEditorBackward(TextEditor* b, uint count)
    {
        MoveTextEditorBackward(b, count, 0);
    }

    internal static CObject* CreateTextHeightToolbarComboBoxButton()
    {
        var button = (CTextHeightToolbarComboBoxButton*)AllocateMemory(616ul);
        bool constructed = false;
        CTextHeightToolbarComboBoxButton* result;
        try
        {
            result = button != null ? ConstructTextHeightToolbarComboBoxButton(button) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, button);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetTextHeightToolbarButtonClass()
    {
        return GetFeaturesSettingComboBoxButtonClass();
    }

    internal static void SerializeTextHeightToolbarButton(CTextHeightToolbarComboBoxButton* b, CArchive* ar)
    {
        SerializeToolbarComboBoxButton((CDJ2ToolbarComboBoxButton*)b, ar);
    }

    internal static int AddTextHeightToolbarButtonMenu(CTextHeightToolbarComboBoxButton* b, CMenu* pPopup)
    {
        return AddToolbarComboBoxButtonMenu((CDJ2ToolbarComboBoxButton*)b, pPopup);
    }

    /// <summary>
    /// Items are updated with flag 1, and the method always returns 1.
    /// </summary>
    internal static int UpdateTextHeightToolbarButton(CTextHeightToolbarComboBoxButton* b)
    {
        UpdateTextHeightItems(b, 1);
        return 1;
    }

    internal static void CopyTextHeightToolbarButton(CTextHeightToolbarComboBoxButton* b, CBCGPToolbarButton* src)
    {
        CopyFeaturesSettingComboBoxButton((CFeaturesSettingComboBoxButton*)b, src);
    }

    /// <summary>
    /// Each item's data is freed as an 8-byte block before the items are removed, because after
    /// RemoveAll the data can no longer be reached by index. For example, 3 items give three
    /// FreeSizedMemory calls and then one removal; 0 items give only the removal. The count is read
    /// once, before the loop.
    /// </summary>
    internal static void ClearTextHeightToolbarItems(CTextHeightToolbarComboBoxButton* b)
    {
        long count = GetComboBoxButtonItemCount((CBCGPToolbarComboBoxButton*)b);
        for (int index = 0; index < count; index++)
        {
            FreeSizedMemory(GetComboBoxButtonItemData((CBCGPToolbarComboBoxButton*)b, index), 8ul);
        }
        RemoveAllComboBoxButtonItems((CBCGPToolbarComboBoxButton*)b);
    }

    internal static void DeallocateDoubleBuffer(DoubleAllocatorBase* b)
    {
        ReleaseDoubleBuffer(b);
    }

    /// <summary>
    /// 2305843009213693951 is 2^61−1, which is ulong.MaxValue / 8: the largest count of 8-byte
    /// doubles whose byte size fits in 64 bits. AllocateDoubleBuffer checks against the same limit.
    /// </summary>
    internal static ulong GetDoubleAllocatorMaxSize(DoubleAllocatorBase* b)
    {
        return 2305843009213693951ul;
    }

    internal static double* AllocateDoubleBuffer(DoubleAllocator* b, ulong count)
    {
        // Counts above the limit go to ThrowBadArrayNewLength before any multiplication.
        if (count > 2305843009213693951ul)
        {
            ThrowBadArrayNewLength();
        }
        // Within the limit the product cannot overflow: the largest count gives 2^64−8 bytes.
        ulong byteCount = count * 8ul;
        // A count of 0 gives 0 bytes and returns null without allocating.
        if (byteCount == 0ul)
        {
            return null;
        }
        // Blocks of 4096 bytes or more use the aligned allocator. For example, 512 doubles make
        // 4096 bytes and go aligned, while 3 doubles make 24 bytes and use AllocateMemory.
        return (double*)(byteCount >= 4096ul ? AllocateAlignedMemory(byteCount) : AllocateMemory(byteCount));
    }

    internal static CObject* CreateTextInputCtrl()
    {
        var ctrl = (CTextInputCtrl*)AllocateMemory(2192ul);
        bool constructed = false;
        CTextInputCtrl* result;
        try
        {
            result = ctrl != null ? ConstructTextInputCtrl(ctrl) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, ctrl);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetTextInputCtrlClass()
    {
        return GetWndClass();
    }

    internal static AFX_MSGMAP* GetTextInputCtrlMessageMap(CTextInputCtrl* b)
    {
        return GetTextInputCtrlThisMessageMap();
    }

    internal static int OnTextInputCtrlEraseBkgnd(CTextInputCtrl* b, CDC* pDC)
    {
        // Returns 1 without painting; for a Win32 erase-background message, nonzero reports the
        // background as already erased.
        return 1;
    }

    internal static void OnTextInputCtrlSetFocus(CTextInputCtrl* b, CWnd* pNewWnd)
    {
        CallWndDefault((CWnd*)b);
    }

    internal static void ResetTextInputCtrl(CTextInputCtrl* b)
    {
        // Resetting clears the control's content through ClearTextInputCtrl.
        ClearTextInputCtrl(b);
    }

    internal static CObject* CreateTextSettingPage()
    {
        // The text setting page requests 30584 bytes and follows the same free-on-throw
        // construction.
        var page = (CTextSettingPage*)AllocateMemory(30584ul);
        bool constructed = false;
        CTextSettingPage* result;
        try
        {
            result = page != null ? ConstructTextSettingPage(page) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, page);
            }
        }
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetTextSettingPageClass()
    {
        return GetTextSettingPageBaseClass();
    }
}
