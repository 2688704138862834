/*
 * Bridges native MFC-style objects and managed helpers. Per-class getters return runtime-class and
 * message-map entries, and UI handlers forward changes to shared feature-setting and preview
 * routines. Factory functions allocate fixed-size native blocks and construct objects in them, and
 * text-store methods answer COM calls with fixed results. Managed objects are reached from native
 * structs through GCHandle values kept in their first eight bytes: Alloc stores a handle with no
 * target, Set fills it, Get reads it and Free releases it and zeroes the slot. The add-in and
 * script wrappers read the integration object through that slot and return 0, null or an empty
 * result when it holds nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using DJ2Command;
using Gdiplus;
using VallaTra;
using ObleTia.WelnoRex;
using VstaIntegration;

internal partial class Module1
{
    #region TextSettingPage
    /// <summary>
    /// pThis is not read, so every instance gets the same message map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetTextSettingMessageMap(CTextSettingPage* pThis)
    {
        return GetThisMessageMap_CTextSettingPage();
    }

    internal static unsafe void ApplyTextSettingFontStyle(CTextSettingPage* pThis)
    {
        // Each Apply handler in this region follows one pattern: report the change with the ID of
        // the control that changed, then redraw the text preview.
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2164);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingFontSize(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2161);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingColor(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2162);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingSpacing(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2163);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingHeight(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2079);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingWidth(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2080);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingAngle(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2081);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingOffset(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2082);
        UpdateTextSettingPreview(pThis);
    }

    internal static unsafe void ApplyTextSettingDefault(CTextSettingPage* pThis)
    {
        // Unlike the other handlers, this only marks the page modified with flag 1 and does not
        // redraw the preview.
        SetFeatureSettingModified((CFeatureSettingPropertyPage*)pThis, 1);
    }

    /// <summary>
    /// Empty body: the message is accepted and nothing changes.
    /// </summary>
    internal static unsafe void HandleTextSettingEmpty(CTextSettingPage* pThis)
    {
    }

    internal static unsafe void ApplyTextSettingBorder(CTextSettingPage* pThis)
    {
        OnFeatureSettingChanged((CFeatureSettingPropertyPage*)pThis, 2087);
        UpdateTextSettingPreview(pThis);
    }

    internal static void SyncAxisDefault()
    {
        // Assigns the stored default to the current axis setting; the feature, link, bax and draw
        // sync methods below use the same pattern for their own settings.
        axisSetting = axisSettingDefault;
    }
    #endregion

    #region Tolerance2dCommand
    internal static unsafe CRuntimeClass* GetToleranceCommandRuntimeClass()
    {
        // Returns the shared base command's runtime class rather than one of its own, so a runtime
        // class check sees this command as a CommandBase.
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void CompleteTolerance2dCommand(Tolerance2dCommand* pThis)
    {
        // The pointer is cast to CommandBase, which relies on the base part sitting at the start
        // of the tolerance command object.
        CompleteCommand((CommandBase*)pThis);
    }

    internal static void SyncFeatureDefaults()
    {
        featureSetting = featureSettingDefault;
    }

    internal static unsafe CObject* CreateTolerance2dFeatureProperty()
    {
        // Reserves a 72-byte block; this size must match what the constructor fills in.
        Tolerance2dFeatureProperty* pObject = (Tolerance2dFeatureProperty*)AllocateMemory(72uL);
        bool bConstructed = false;
        try
        {
            Tolerance2dFeatureProperty* pReturn = null;
            // A null block skips construction, so the factory then returns null instead of
            // throwing.
            if (pObject != null)
            {
                pReturn = ConstructTolerance2dFeatureProperty(pObject);
            }

            // The flag is set only after the constructor returns. If the constructor throws, the
            // finally block sees false and releases the block through the unwind helper, so a
            // failed construction does not leak memory.
            bConstructed = true;
            return (CObject*)pReturn;
        }
        finally
        {
            if (!bConstructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&FreeMemory, pObject);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetToleranceFeaturePropertyRuntimeClass()
    {
        return GetFeaturePropertyRuntimeClass();
    }
    #endregion

    #region TextStore
    /// <summary>
    /// Reports the insertion range exactly as requested and returns S_OK (0), so the store accepts
    /// an insert at the asked position; cch is not read.
    /// </summary>
    internal static unsafe int EchoTextInsertRange(TextStore* pThis, int acpInsertStart, int acpInsertEnd, uint cch, int* pacpResultStart, int* pacpResultEnd)
    {
        *pacpResultStart = acpInsertStart;
        *pacpResultEnd = acpInsertEnd;
        return 0;
    }

    internal static unsafe int GetTextDataObjectUnsupported(TextStore* pThis, int acpStart, int acpEnd, IDataObject** ppDataObject)
    {
        // -2147467263 is the COM HRESULT E_NOTIMPL (0x80004001). This method and the others in
        // this region that return it write no output parameter.
        return -2147467263;
    }

    internal static unsafe int GetTextServiceUnsupported(TextStore* pThis, int acpPos, _GUID* rguidService, _GUID* riid, IUnknown** ppunk)
    {
        return -2147467263;
    }

    internal static unsafe int HandleTextChangeUnsupported(TextStore* pThis, uint dwFlags, int acpStart, int acpEnd, IDataObject* pDataObject, TS_TEXTCHANGE* pChange)
    {
        return -2147467263;
    }

    internal static unsafe int RequestAttributeFilterUnsupported(TextStore* pThis, int acpPos, uint cFilterAttrs, _GUID* paFilterAttrs, uint dwFlags)
    {
        return -2147467263;
    }

    internal static unsafe int ReportNoAttributeMatch(TextStore* pThis, int acpStart, int acpHalt, uint cFilterAttrs, _GUID* paFilterAttrs, uint dwFlags, int* pacpNext, int* pfFound, int* plFoundOffset)
    {
        *pacpNext = 0;
        *pfFound = 0;
        *plFoundOffset = 0;
        return 0;
    }

    internal static unsafe int GetViewCount(TextStore* pThis, uint* pvcView)
    {
        *pvcView = 0u;
        return 0;
    }

    internal static unsafe int GetAcpFromPointUnsupported(TextStore* pThis, uint vcView, tagPOINT* pt, uint dwFlags, int* pacp)
    {
        return -2147467263;
    }

    internal static unsafe int GetInsertableUnsupported(TextStore* pThis, _GUID* pguidService, tagFORMATETC* pFormatEtc, int* pfInsertable)
    {
        return -2147467263;
    }

    internal static unsafe int InsertDataObjectUnsupported(TextStore* pThis, uint dwFlags, IDataObject* pDataObject, int* pacpStart, int* pacpEnd, TS_TEXTCHANGE* pChange)
    {
        return -2147467263;
    }
    #endregion

    #region PointedArrowSettingDialog
    internal static unsafe CRuntimeClass* GetPointedArrowRuntimeClass()
    {
        // The dialog reports the shared setting-dialog runtime class.
        return GetSettingDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetPointedArrowMessageMap(CPointedArrowSettingDialog* pThis)
    {
        return GetThisMessageMap_CPointedArrowSettingDialog();
    }

    internal static unsafe void OnPointedArrowShown(CPointedArrowSettingDialog* pThis)
    {
        // UpdateData with 1 copies control values into the dialog's members and validates them.
        // The preview is redrawn only when that succeeds, so a failed validation leaves the old
        // preview in place.
        if (UpdateData((CWnd*)pThis, 1) != 0)
        {
            UpdatePointedArrowPreview(pThis);
        }
    }

    internal static unsafe void OnPointedArrowHidden(CPointedArrowSettingDialog* pThis)
    {
        // The same validation gate applies here, but the preview is closed instead of redrawn.
        if (UpdateData((CWnd*)pThis, 1) != 0)
        {
            ClosePointedArrowPreview(pThis);
        }
    }

    /// <summary>
    /// Empty body: initialisation adds nothing here.
    /// </summary>
    internal static unsafe void OnPointedArrowInit(CPointedArrowSettingDialog* pThis)
    {
    }

    internal static unsafe void OnPointedArrowReset(CPointedArrowSettingDialog* pThis)
    {
        // Resets the check state for control 2212 before redrawing, so the preview shows the reset
        // value.
        ResetPointedArrowCheck(pThis, 2212);
        UpdatePointedArrowPreview(pThis);
    }

    internal static void SyncLinkDefaults()
    {
        // Same default-copy pattern, applied to the link setting.
        linkSetting = linkSettingDefault;
    }
    #endregion

    #region ToleranceEditDialog
    internal static unsafe CRuntimeClass* GetToleranceEditRuntimeClass()
    {
        return GetDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetToleranceEditMessageMap(CToleranceEditDialog* pThis)
    {
        return GetThisMessageMap_CToleranceEditDialog();
    }

    internal static unsafe void UpdateFocusState(CToleranceEditDialog* pThis)
    {
        // Looks up control 2489 on this dialog; if the dialog has no such control, nothing is
        // called.
        CWnd* pActiveEdit = GetDlgItem((CWnd*)pThis, 2489);
        if (pActiveEdit != null)
        {
            // The flag is 1 when the window that has keyboard focus is that control, and 0
            // otherwise. OnChangeToleranceEdit receives that flag.
            int iIsFocus = (FromHandle(GetFocus()) == pActiveEdit ? 1 : 0);
            OnChangeToleranceEdit(pThis, iIsFocus);
        }
    }

    internal static unsafe void SetPrecisionFromCommand(CToleranceEditDialog* pThis, uint nID)
    {
        int iItemType = 0;
        // Maps command IDs by their offset from 2480: offsets 0 to 2 select type 0, 3 to 5 select
        // type 2, and 6 to 9 select type 3. For example, nID 2485 gives offset 5 and type 2. Any
        // other ID, including one below 2480 that gives a negative offset, keeps the initial type
        // 0, so OnDefTolerance is still called.
        switch ((int)nID - 2480)
        {
        case 0:
        case 1:
        case 2:
            iItemType = 0;
            break;
        case 3:
        case 4:
        case 5:
            iItemType = 2;
            break;
        case 6:
        case 7:
        case 8:
        case 9:
            iItemType = 3;
            break;
        }

        OnDefTolerance(pThis, iItemType);
    }

    internal static unsafe void RemoveTrailingBackslash(CToleranceEditDialog* pThis, NativeHandleWrapper* text)
    {
        CharBufferView* pView = (CharBufferView*)text;
        // Empty text returns at once, so the last-character read below never runs on an empty
        // string.
        if (IsStringEmpty(pView))
        {
            return;
        }

        int iLength = GetStringLength(pView);
        // Only text whose last character is a backslash can change.
        if (GetStringChar(pView, iLength - 1) != '\\')
        {
            return;
        }

        // When the whole text is a single backslash, this block is skipped and that backslash is
        // deleted.
        if (iLength > 1)
        {
            // iCount starts at 2 and rises once for each further backslash before the last one, so
            // it ends as the run length plus one. For "a" followed by two backslashes, the loop
            // finds one more, iCount becomes 3 (odd), and the text is kept.
            int iCount = 2;
            // Always true here, because iLength is already known to be above 1.
            if (2 <= iLength)
            {
                int iPosition = iLength - 2;
                while (GetStringChar(pView, iPosition) == '\\')
                {
                    iCount++;
                    iPosition--;
                    // Stops once every character has been counted, so an all-backslash string
                    // never reads index -1. With three backslashes, iCount reaches 4, which is
                    // above 3, so the loop ends; 4 is even and the last backslash is deleted.
                    if (iCount > iLength) break;
                }
            }

            // An even run of trailing backslashes is an escaped pair and stays.
            if ((iCount & 1) != 0) return;
        }

        // Removes only the final character, which turns an odd run into an even one. For example,
        // "a" followed by one backslash becomes "a".
        DeleteStringChars(text, iLength - 1, 1);
    }
    #endregion

    #region ToleranceParameterItem
    internal static unsafe CObject* CreateToleranceParameterItem()
    {
        // Same allocate, construct and release-on-throw pattern as the tolerance property, with a
        // 112-byte block.
        ToleranceParameterItem* pObject = (ToleranceParameterItem*)AllocateMemory(112uL);
        bool bConstructed = false;
        try
        {
            ToleranceParameterItem* pReturn = null;
            if (pObject != null)
            {
                pReturn = ConstructToleranceParameterItem(pObject);
            }

            bConstructed = true;
            return (CObject*)pReturn;
        }
        finally
        {
            if (!bConstructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&FreeMemory, pObject);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetParameterItemRuntimeClass2()
    {
        // Reports the shared parameter-item base class.
        return GetParameterItemBaseRuntimeClass();
    }
    #endregion

    #region TreeDialog
    internal static unsafe CObject* CreateTreeDialog()
    {
        // Uses the same pattern with a 6704-byte block. The dialog is constructed with a null
        // argument and 0, and the block is released if construction throws.
        CTreeDialog* pObject = (CTreeDialog*)AllocateMemory(6704uL);
        bool bConstructed = false;
        try
        {
            CTreeDialog* pReturn = null;
            if (pObject != null)
            {
                pReturn = ConstructTreeDialog(pObject, null, 0);
            }

            bConstructed = true;
            return (CObject*)pReturn;
        }
        finally
        {
            if (!bConstructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&FreeMemory, pObject);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetTreeDialogRuntimeClass()
    {
        // The tree dialog reports the plain dialog runtime class.
        return GetDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetTreeMessageMap(CTreeDialog* pThis)
    {
        return GetThisMessageMap_CTreeDialog();
    }
    #endregion

    #region Trim2dCommand
    internal static unsafe CRuntimeClass* GetTrim2dRuntimeClass()
    {
        // Trim2d uses the same base runtime class and completion path as the tolerance command.
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void CompleteTrim2dCommand(Trim2dCommand* pThis)
    {
        CompleteCommand((CommandBase*)pThis);
    }
    #endregion

    #region TsfManager
    /// <summary>
    /// Empty body: calling it leaves every field as it was.
    /// </summary>
    internal static unsafe void ResetTsfManagerState(TsfManager* pThis)
    {
    }
    #endregion

    #region UndoCommand
    internal static unsafe CRuntimeClass* GetUndoRuntimeClass()
    {
        // The undo command shares the base command runtime class and completion routine.
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void CompleteUndoCommand(UndoCommand* pThis)
    {
        CompleteCommand((CommandBase*)pThis);
    }

    /// <summary>
    /// Empty body: nothing is released here.
    /// </summary>
    internal static unsafe void ReleaseUndoCommand(UndoCommand* pThis)
    {
    }
    #endregion

    #region UserDefinedHatchPatternListCtrl
    internal static unsafe CRuntimeClass* GetCustomHatchRuntimeClass()
    {
        // The list control reports the shared list-control runtime class.
        return GetListCtrlRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetHatchListMessageMap(CUserDefinedHatchPatternListCtrl* pThis)
    {
        return GetThisMessageMap_CUserDefinedHatchPatternListCtrl();
    }
    #endregion

    #region UserDefinedPropertiesPropertyPage
    internal static unsafe CRuntimeClass* GetRegisterPanelRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetPropertiesPageMessageMap(CUserDefinedPropertiesPropertyPage* pThis)
    {
        return GetThisMessageMap_CUserDefinedPropertiesPropertyPage();
    }

    internal static unsafe void OnPropertiesPageNotify(CUserDefinedPropertiesPropertyPage* pThis, tagNMHDR* pNMHDR, long* pResult)
    {
        // Appends from the list view whatever notification arrived, because pNMHDR is not read.
        // *pResult is set to 0 afterward.
        AppendListPropertyFromListView(pThis);
        *pResult = 0L;
    }
    #endregion

    #region UserDefinedPropertyDialog
    internal static unsafe CRuntimeClass* GetPropertyDialogRuntimeClass()
    {
        return GetDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetPropertyDialogMessageMap(CUserDefinedPropertyDialog* pThis)
    {
        return GetThisMessageMap_CUserDefinedPropertyDialog();
    }

    /// <summary>
    /// Empty body: the dialog keeps its current state.
    /// </summary>
    internal static unsafe void ResetPropertyDialog(CUserDefinedPropertyDialog* pThis)
    {
    }
    #endregion

    #region UserOrigin2dCommand
    internal static unsafe CRuntimeClass* GetOriginCommandRuntimeClass()
    {
        // The user-origin command also reports the shared base command class.
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void CompleteUserOriginCommand(UserOrigin2dCommand* pThis)
    {
        CompleteCommand((CommandBase*)pThis);
    }

    /// <summary>
    /// Empty body: mouse moves during this command have no effect.
    /// </summary>
    internal static unsafe void OnUserOriginMouseMove(UserOrigin2dCommand* pThis, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }
    #endregion

    #region UserRegisterPropertyPage
    internal static unsafe CRuntimeClass* GetRegisterPageRuntimeClass()
    {
        // The register, dialog, upgrade, start and control getters in this region all return the
        // shared property-page class, so the runtime class alone cannot tell these pages apart.
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe CRuntimeClass* GetRegisterDialogRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe CObject* CreateRegisterPropertyPage()
    {
        // 392-byte block, with the same construct-or-release pattern as the other factories.
        CUserRegisterPropertyPage* pObject = (CUserRegisterPropertyPage*)AllocateMemory(392uL);
        bool bConstructed = false;
        try
        {
            CUserRegisterPropertyPage* pReturn = null;
            if (pObject != null)
            {
                pReturn = ConstructUserRegisterPropertyPage(pObject);
            }

            bConstructed = true;
            return (CObject*)pReturn;
        }
        finally
        {
            if (!bConstructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&FreeMemory, pObject);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetUpgradeRegisterRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetRegisterPageMessageMap(CUserRegisterPropertyPage* pThis)
    {
        return GetThisMessageMap_CUserRegisterPropertyPage();
    }

    internal static unsafe int GetRegisterPageStatus(CUserRegisterPropertyPage* pThis)
    {
        // The page status comes from the shared property-page query; the start and upgrade pages
        // below use the same query.
        return QueryPropertyPageStatus((CPropertyPage*)pThis);
    }

    internal static unsafe CRuntimeClass* GetRegisterSheetRuntimeClass()
    {
        return GetPropertySheetRuntimeClass();
    }

    internal static unsafe int GetRegisterSheetResult(CUserRegisterPropertySheet* pThis)
    {
        // The sheet result comes from the shared property-sheet query.
        return QueryPropertySheetResult((CPropertySheet*)pThis);
    }

    internal static unsafe CRuntimeClass* GetStartRegisterRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe int GetStartPageStatus(CUserRegisterStartPropertyPage* pThis)
    {
        return QueryPropertyPageStatus((CPropertyPage*)pThis);
    }

    internal static unsafe CRuntimeClass* GetRegisterControlRuntimeClass()
    {
        return GetPropertyPageRuntimeClass();
    }

    internal static unsafe int GetUpgradePageStatus(CUserRegisterUpgradePropertyPage* pThis)
    {
        return QueryPropertyPageStatus((CPropertyPage*)pThis);
    }

    internal static unsafe CRuntimeClass* GetUpgradeSheetRuntimeClass()
    {
        // The upgrade sheet reports its own base class getter instead of the property-page one.
        return GetUpgradeSheetBaseRuntimeClass();
    }
    #endregion

    #region Allocator
    internal static unsafe ulong GetAllocatorMaxSize(std.AllocatorInfo* pThis)
    {
        // 2305843009213693951 is 2^61 - 1, the largest element count whose byte size, at 8 bytes
        // per element, still fits in 64 bits.
        return 2305843009213693951uL;
    }

    internal static unsafe RcGeXY* AllocateRcGeXYArray(std.ArrayAllocator* pThis, ulong count)
    {
        // Counts above that limit go to ThrowArrayTooLong, so the multiplication below cannot
        // wrap; 2^61 elements would need 2^64 bytes.
        if (count > 2305843009213693951uL)
        {
            ThrowArrayTooLong();
        }

        // Each RcGeXY element takes 8 bytes.
        ulong size = count * 8uL;
        void* pBlock;
        if (size == 0uL)
        {
            // Zero elements give a null pointer and no allocation, so callers must accept null for
            // an empty array.
            pBlock = null;
        }
        else if (size >= 4096uL)
        {
            // Blocks of 4096 bytes or more (512 elements and up) use the large-block allocator,
            // and smaller ones use the ordinary allocator. For example, 511 elements need 4088
            // bytes and take the ordinary path.
            pBlock = AllocateLargeBlock(size);
        }
        else
        {
            pBlock = AllocateMemory(size);
        }

        return (RcGeXY*)pBlock;
    }
    #endregion

    #region ViewControlManagerDialog
    internal static unsafe AFX_MSGMAP* GetViewManagerMessageMap(CViewControlManagerDialog* pThis)
    {
        return GetThisMessageMap_CViewControlManagerDialog();
    }

    internal static unsafe void ShowViewManagerFrame(CViewControlManagerDialog* pThis)
    {
        if (UpdateData((CWnd*)pThis, 1) != 0)
        {
            // After successful data exchange, the dialog ends with result 100; a failed validation
            // keeps it open.
            EndDialog((CDialog*)pThis, 100);
        }
    }

    internal static unsafe void OnViewManagerNotify(CViewControlManagerDialog* pThis, tagNMHDR* pNMHDR, long* pResult)
    {
        // Refreshes the list whatever notification arrived and sets *pResult to 0.
        RefreshViewManagerList(pThis);
        *pResult = 0L;
    }

    internal static unsafe CRuntimeClass* GetViewManagerRuntimeClass()
    {
        return GetDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetViewSettingMessageMap(CViewControlSettingDialog* pThis)
    {
        return GetThisMessageMap_CViewControlSettingDialog();
    }

    internal static void SyncBaxDefault()
    {
        // Same default-copy pattern, applied to the bax setting.
        baxSetting = baxSettingDefault;
    }
    #endregion

    #region RcLibraryHookup
    internal static unsafe VstaRunTimeIntegration GetAddInIntegration(RcLibraryHookup* pThis)
    {
        // Reads the integration object from the handle stored at the start of the hookup; the
        // result is null while no object has been set.
        return GetIntegrationObjectAlt((MenuKey*)pThis);
    }

    internal static unsafe void ShutdownAddIns(RcLibraryHookup* pThis)
    {
        // The script runtime is ended and the integration object disconnected, in that order, only
        // when an object is present. Temporary image shapes are deleted in either case.
        if (GetIntegrationObjectAlt((MenuKey*)pThis) != null)
        {
            EndScriptRunTime(pThis);
            // Uses the non-Alt getter, which reads the same handle slot as the Alt getter.
            GetIntegrationObject((MenuKey*)pThis).Disconnect();
        }

        ShapeClass.DeleteTemporaryImageShapes();
    }

    internal static unsafe int LoadAddInAt(RcLibraryHookup* pThis, int index)
    {
        // Every wrapper from here on checks for the integration object first and returns 0 without
        // calling it when the slot holds none. Boolean results become 1 or 0 for native callers.
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        // The add-in is loaded with a null AppDomain argument.
        return GetIntegrationObjectAlt((MenuKey*)pThis).LoadAddIn((AppDomain)null, index) ? 1 : 0;
    }

    internal static unsafe int UnloadAddInAt(RcLibraryHookup* pThis, int index)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).UnloadAddIn(index) ? 1 : 0;
    }

    internal static unsafe int AddAddInFromDir(RcLibraryHookup* pThis, string addinDir)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        // Passes false as the second argument and returns AddAddIn's integer as it is, not as a
        // 0/1 flag.
        return GetIntegrationObjectAlt((MenuKey*)pThis).AddAddIn(addinDir, false);
    }

    internal static unsafe int DeleteAddInAt(RcLibraryHookup* pThis, int index)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).DeleteAddIn(index) ? 1 : 0;
    }

    internal static unsafe int UpdateAddInFromDir(RcLibraryHookup* pThis, int index, string sourceDir)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).UpdateAddIn(index, sourceDir) ? 1 : 0;
    }

    internal static unsafe int GetAddInCount(RcLibraryHookup* pThis)
    {
        int iAddInCount = 0;
        // The count stays 0 when there is no integration object.
        VstaRunTimeIntegration pAddIns = GetIntegrationObjectAlt((MenuKey*)pThis);
        if (pAddIns != null)
            iAddInCount = pAddIns.AddInCount;
        return iAddInCount;
    }

    /// <summary>
    /// Returns 1 only when there are no add-ins, no scripts and no script window state; if any one
    /// of them is present, the result is 0. Both locals read the same handle slot.
    /// </summary>
    internal static unsafe int IsAddInEnvironmentEmpty(RcLibraryHookup* pThis)
    {
        VstaRunTimeIntegration pScriptIntegration = GetIntegrationObjectAlt((MenuKey*)pThis);
        VstaRunTimeIntegration pAddIns = GetIntegrationObjectAlt((MenuKey*)pThis);
        if (pAddIns == null || pAddIns.AddInCount <= 0)
        {
            // GetScriptCount reads the handle again and gives 0 when there is no integration
            // object.
            if (GetScriptCount(pThis) <= 0)
            {
                // Without an integration object, this point is reached only after both counts were
                // 0, so the result is 1.
                if (pScriptIntegration == null || pScriptIntegration.Scripting.IsScriptWindowStateEmpty)
                    return 1;
            }
        }

        return 0;
    }

    internal static unsafe int AddScriptFromDir(RcLibraryHookup* pThis, string scriptDir)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        // AddScript's integer result is returned as it is.
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.AddScript(scriptDir);
    }

    internal static unsafe int DeleteScriptAt(RcLibraryHookup* pThis, int index)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.DeleteScript(index) ? 1 : 0;
    }

    internal static unsafe int UpdateScriptAt(RcLibraryHookup* pThis, int index)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.UpdateScript(index) ? 1 : 0;
    }

    internal static unsafe int RunScriptMenuAt(RcLibraryHookup* pThis, int index)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.RunScriptMenu(index) ? 1 : 0;
    }

    internal static unsafe int RunScriptFile(RcLibraryHookup* pThis, string scriptFilePath)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.RunScriptFile(scriptFilePath) ? 1 : 0;
    }

    internal static unsafe int StartStepScriptFile(RcLibraryHookup* pThis, string scriptFilePath, ref string scriptCode, ref int endPos)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        // On success, scriptCode and endPos receive the start call's outputs. With no integration
        // object, both keep the values passed in and 0 is returned.
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.StartRunStepScriptFile(scriptFilePath, out scriptCode, out endPos) ? 1 : 0;
    }

    internal static unsafe int RunNextStepScript(RcLibraryHookup* pThis, [MarshalAs(UnmanagedType.U1)] bool runToEnd, ref string scriptCode, ref int endPos)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        // runToEnd is passed through, and the step outputs are written to the same two ref
        // parameters as in the start call.
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.RunNextStepScriptFile(runToEnd, out scriptCode, out endPos) ? 1 : 0;
    }

    internal static unsafe int EndStepScript(RcLibraryHookup* pThis)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        // The end call yields no result, so 1 is returned whenever an integration object exists.
        GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.EndRunStepScriptFile();
        return 1;
    }

    internal static unsafe int IsStepScriptRunning(RcLibraryHookup* pThis)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.IsRunningStepScriptFile() ? 1 : 0;
    }

    internal static unsafe int SetScriptComment(RcLibraryHookup* pThis, string scriptCode, string comment, ref string newScriptCode)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        // newScriptCode is written only when an integration object exists; otherwise it keeps the
        // caller's value.
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.SetScriptFileComment(scriptCode, comment, out newScriptCode) ? 1 : 0;
    }

    internal static unsafe string GetScriptComment(RcLibraryHookup* pThis, string scriptCode)
    {
        // Returns an empty string, not null, when there is no integration object. The path getters
        // below return null in that case instead.
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return string.Empty;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.GetScriptFileComment(scriptCode);
    }

    internal static unsafe int RunEventScript(RcLibraryHookup* pThis, string eventName, object sender, EventArgs e)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.RunEventScript(eventName, sender, e) ? 1 : 0;
    }

    internal static unsafe int RunWindowScript(RcLibraryHookup* pThis, string scriptCode, ScriptResult result)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.RunWindowScript(scriptCode, result) ? 1 : 0;
    }

    internal static unsafe int ResetWindowScript(RcLibraryHookup* pThis)
    {
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return 0;
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.ResetWindowScript() ? 1 : 0;
    }

    internal static unsafe IEnumerable<ScriptIntelliSenseData> GetIntelliSenseItems(RcLibraryHookup* pThis, string scriptCode, int position)
    {
        // A new empty array lets callers enumerate the result without a null check.
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return new ScriptIntelliSenseData[0];
        return GetIntegrationObjectAlt((MenuKey*)pThis).Scripting.GetIntelliSenseDataListAsync(scriptCode, position);
    }

    internal static unsafe int GetScriptCount(RcLibraryHookup* pThis)
    {
        int iScriptCount = 0;
        VstaRunTimeIntegration pScriptIntegration = GetIntegrationObjectAlt((MenuKey*)pThis);
        if (pScriptIntegration != null)
            iScriptCount = pScriptIntegration.Scripting.ScriptCount;
        return iScriptCount;
    }

    internal static unsafe int GetScriptMenuCount(RcLibraryHookup* pThis)
    {
        int iScriptMenuCount = 0;
        VstaRunTimeIntegration pScriptIntegration = GetIntegrationObjectAlt((MenuKey*)pThis);
        if (pScriptIntegration != null)
            iScriptMenuCount = pScriptIntegration.Scripting.ScriptMenuCount;
        return iScriptMenuCount;
    }

    internal static unsafe List<string> GetAddInPaths(RcLibraryHookup* pThis)
    {
        // Returns null, not an empty list, when there is no integration object.
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return null;
        List<string> pAddInPaths = GetIntegrationObjectAlt((MenuKey*)pThis).AddInPaths;
        return pAddInPaths;
    }

    internal static unsafe List<string> GetScriptPaths(RcLibraryHookup* pThis)
    {
        // Same null result as the add-in path getter when there is no integration object.
        if (GetIntegrationObjectAlt((MenuKey*)pThis) == null)
            return null;
        List<string> pScriptPaths = GetIntegrationObjectAlt((MenuKey*)pThis).ScriptPaths;
        return pScriptPaths;
    }

    internal static unsafe int AddDefaultAddInPath(RcLibraryHookup* pThis, List<string> addinPathList)
    {
        string pPath = "ObleTia CAD\\AddIns";
        // Appends a fixed subfolder under the user's personal documents folder. addinPathList must
        // not be null, and the method returns 1 whenever the append completes.
        addinPathList.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), pPath));
        return 1;
    }

    internal static unsafe int FindScriptIndexById(RcLibraryHookup* pThis, int id)
    {
        // IDs outside 0 to 499 give -1 at once, before any lookup.
        if (id < 0 || id > 499)
            return -1;

        string pLocation = GetScriptLocationById(pThis, id);
        // An ID with no recorded location also gives -1.
        if (pLocation == null)
            return -1;

        int iScriptMenuCount = GetScriptMenuCount(pThis);
        // Scans menu entries in order, and the first entry whose Location equals the ID's location
        // by string value wins. For example, if entries 2 and 5 share the location, 2 is returned;
        // no match gives -1.
        for (int iPosition = 0; iPosition < iScriptMenuCount; iPosition++)
        {
            ScriptInfo info = GetScriptMenuInfo(pThis, iPosition);
            if (pLocation == info.Location)
                return iPosition;
        }

        return -1;
    }

    #region GCHandle 래퍼
    /// <summary>핸들(GCHandle)로 부터 리스트를 반환</summary>
    [SecuritySafeCritical]
    internal static unsafe List<RcLibraryHookup.ScriptUniqueNameInfo> GetScriptNameList(CursorHandle* pointer)
    {
        // The struct's first 8 bytes hold the GCHandle value as a 64-bit integer. It is turned
        // back into a handle, and its target is cast to the list type, which gives null while no
        // list has been set.
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        return (List<RcLibraryHookup.ScriptUniqueNameInfo>)gcHandle.Target;
    }

    /// <summary>핸들(GCHandle)로 부터 리스트를 반환</summary>
    [SecuritySafeCritical]
    internal static unsafe List<RcLibraryHookup.ScriptUniqueNameInfo> GetScriptNameListHandle(CursorHandle* pointer)
    {
        // Same read as the getter above, through the same slot.
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        return (List<RcLibraryHookup.ScriptUniqueNameInfo>)gcHandle.Target;
    }

    /// <summary>리스트를 관리 대상 GCHandle에 할당</summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe CursorHandle* SetScriptNameList(CursorHandle* pointer, List<RcLibraryHookup.ScriptUniqueNameInfo> list)
    {
        // The handle must already exist in the slot; only its target is replaced, and the slot
        // value stays the same.
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        gcHandle.Target = list;
        return pointer;
    }

    /// <summary>리스트에 대한 GCHandle 해제</summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeScriptNameList(CursorHandle* pointer)
    {
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        // Frees the handle and then writes 0 to the slot, so the slot holds 0 until the next
        // allocation.
        gcHandle.Free();
        *(long*)pointer = 0L;
    }

    /// <summary>리스트에 대한 관리 대상 GCHandle 할당</summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe CursorHandle* AllocScriptNameList(CursorHandle* pointer)
    {
        // Allocates a normal handle with no target, so Get returns null until Set runs. Any target
        // set later stays reachable until Free.
        GCHandle gcHandle = GCHandle.Alloc(null);
        IntPtr nativeAddress = (IntPtr)gcHandle;
        *(long*)pointer = (long)nativeAddress;
        return pointer;
    }

    /// <summary>핸들(GCHandle)로 부터 ApplicationClass를 반환</summary>
    [SecuritySafeCritical]
    internal static unsafe ApplicationClass GetApplicationObject(MarkerHandle* pointer)
    {
        // The application object uses the same slot scheme as the script name list.
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        return (ApplicationClass)gcHandle.Target;
    }

    /// <summary>핸들(GCHandle)로 부터 ApplicationClass를 반환</summary>
    [SecuritySafeCritical]
    internal static unsafe ApplicationClass GetApplicationObjectAlt(MarkerHandle* pointer)
    {
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        return (ApplicationClass)gcHandle.Target;
    }

    /// <summary>ApplicationClass 할당</summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe MarkerHandle* SetApplicationObject(MarkerHandle* pointer, ApplicationClass appClass)
    {
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        // Replaces only the target; the handle in the slot is unchanged.
        gcHandle.Target = appClass;
        return pointer;
    }

    /// <summary>ApplicationClass GCHandle 해제</summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeApplicationHandle(MarkerHandle* pointer)
    {
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        // Releases the application handle and zeroes the slot, matching the list version.
        gcHandle.Free();
        *(long*)pointer = 0L;
    }

    /// <summary>ApplicationClass GCHandle 할당</summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe MarkerHandle* AllocApplicationHandle(MarkerHandle* pointer)
    {
        // Starts with an empty target, the same as the list allocation.
        GCHandle gcHandle = GCHandle.Alloc(null);
        IntPtr nativeAddress = (IntPtr)gcHandle;
        *(long*)pointer = (long)nativeAddress;
        return pointer;
    }

    /// <summary>핸들(GCHandle)로 부터 VstaRunTimeIntegration을 반환</summary>
    [SecuritySafeCritical]
    internal static unsafe VstaRunTimeIntegration GetIntegrationObject(MenuKey* pointer)
    {
        // The add-in and script wrappers read this same slot through the Alt getter.
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        return (VstaRunTimeIntegration)gcHandle.Target;
    }

    /// <summary>핸들(GCHandle)로 부터 VstaRunTimeIntegration을 반환</summary>
    [SecuritySafeCritical]
    internal static unsafe VstaRunTimeIntegration GetIntegrationObjectAlt(MenuKey* pointer)
    {
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        return (VstaRunTimeIntegration)gcHandle.Target;
    }

    /// <summary>VstaRunTimeIntegration을 관리 대상 GCHandle에 할당</summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe MenuKey* SetIntegrationObject(MenuKey* pointer, VstaRunTimeIntegration integration)
    {
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        // Replaces the integration object that every hookup wrapper reads.
        gcHandle.Target = integration;
        return pointer;
    }

    /// <summary>VstaRunTimeIntegration GCHandle 해제</summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeIntegrationHandle(MenuKey* pointer)
    {
        IntPtr nativeAddress = new IntPtr(*(long*)pointer);
        GCHandle gcHandle = (GCHandle)nativeAddress;
        // After this call the slot holds 0 until AllocIntegrationHandle runs again.
        gcHandle.Free();
        *(long*)pointer = 0L;
    }

    /// <summary>VstaRunTimeIntegration GCHandle 할당</summary>
    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe MenuKey* AllocIntegrationHandle(MenuKey* pointer)
    {
        // Until SetIntegrationObject runs, the wrappers see null and return their empty results.
        GCHandle gcHandle = GCHandle.Alloc(null);
        IntPtr nativeAddress = (IntPtr)gcHandle;
        *(long*)pointer = (long)nativeAddress;
        return pointer;
    }
    #endregion
    #endregion

    #region DrawGroupShape
    internal static void SyncDrawDefault()
    {
        // Same default-copy pattern, applied to the draw setting.
        drawSetting = drawSettingDefault;
    }
    #endregion

    #region GDI+ & Helper Utilities
    internal static unsafe void DisposeImageAttributes(Gdiplus.ImageAttributes* imgAttributes)
    {
        // Reads the native image-attributes handle from the object's first 8 bytes and passes it
        // to GDI+ to dispose.
        GdipDisposeImageAttributes(*(long*)imgAttributes);
    }
    #endregion

    #region Module load & startup state
    /// <summary>
    /// Throws a ModuleLoadExceptionHandlerException holding both the primary and the nested exception.
    /// </summary>
    internal static void ThrowModuleLoadHandlerError(Exception innerException, Exception nestedException)
    {
        // Always throws, so control never returns to the caller.
        throw new c.ModuleLoadExceptionHandlerException(
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException, nestedException
        );
    }

    /// <summary>
    /// Creates a new ModuleLoadException exception without an inner exception.
    /// </summary>
    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new c.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Creates a new ModuleLoadException exception and stores the inner exception.
    /// </summary>
    internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
    {
        throw new c.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds a delegate to the module uninitializer.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        // The handler is run by the module uninitializer when the module unloads.
        c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Reason values 0 and 1 are Win32's DLL_PROCESS_DETACH and DLL_PROCESS_ATTACH. While the
        // native DllMain reason is one of these, managed code is reported unsafe; any other value
        // gives true.
        switch (__scrt_native_dllmain_reason)
        {
            case 0u:
            case 1u:
                return false;
            default:
                return true;
        }
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveMarker(void* cookie)
    {
        // Keeps a boxed int.MaxValue alive. The cookie is not read, and the result is always 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunManagedStartup()
    {
        // True in two cases: in the default domain before default-domain startup has begun, or
        // when native startup is allowed, has not begun and its state is still uninitialized. For
        // example, a started default domain still gives true if the native conditions hold.
        bool isManaged = (IsDefaultDomain() && !DefaultDomainStarted) ||
                         (IsNativeStartupAllowed() && !NativeStartupStarted &&
                          __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
        return isManaged;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsManagedStartupComplete()
    {
        return ManagedStartupComplete;
    }

    internal static void ResetStartupCounter()
    {
        // Clears the exit registration count to 0.
        ExitRegistered = 0;
    }

    internal static void ResetStartupFlag()
    {
        UnloadFlag = 0;
    }

    internal static void ClearStartupState()
    {
        StartupInProgress = false;
    }

    internal static void ResetProgressState()
    {
        // The three progress resets below each set one field back to NotStarted.
        ProgressState = c.Progress.NotStarted;
    }

    internal static void ResetProgressLevel()
    {
        ProgressLevel = c.Progress.NotStarted;
    }

    internal static void ResetProgressMode()
    {
        ProgressMode = c.Progress.NotStarted;
    }
    #endregion
}
