/*
 * Glue code for native window, toolbar, dialog and drawing-command objects. Most routines are thin
 * forwarders: they cast a typed object pointer to a base type and pass it to a shared routine.
 * Several CObject factories allocate a fixed-size block with @new, run a constructor on it, and
 * free the block if the constructor throws. The main-frame handlers pass window and command
 * messages on to frame-window routines, and brsq turns a VisualStyle value into a visual-manager
 * style plus a manager class. The ImageKey routines keep a GCHandle in the key's first eight bytes
 * and must be called in order: allocate, set, read, then free.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Maps a command ID to a table-view extent mode: 37275 selects WidthFit and 37276 selects
    /// ColumnWidthFit. Any other ID is ignored and bqoq is not called.
    /// </summary>
    internal static unsafe void bqno(CLayerTableView* b, uint nID)
    {
        if (nID == 37275)
        {
            bqoq(b, TableViewExtentMode.TableViewExtentMode_WidthFit);
        }
        else if (nID == 37276)
        {
            bqoq(b, TableViewExtentMode.TableViewExtentMode_ColumnWidthFit);
        }
    }

    /// <summary>
    /// Forwards to bqoy with a fixed argument of 1.
    /// </summary>
    internal static unsafe void bqoh(CLayerTableView* b) => bqoy(b, 1);

    /// <summary>
    /// Message-style handler that ignores wp and lp, always calls bqpf with 1.0, and always reports
    /// 0 to its caller.
    /// </summary>
    internal static unsafe long bqph(CLayerTableView* b, ulong wp, long lp)
    {
        bqpf(b, 1.0);
        return 0;
    }

    /// <summary>
    /// This stub and the next two return 0 without touching the toolbar or the profile name,
    /// whatever arguments are passed.
    /// </summary>
    internal static unsafe int bqpr(CLayerTableViewToolBar* b, char* lpszProfileName, int nIndex, uint uiID) => 0;

    internal static unsafe int bqps(CLayerTableViewToolBar* b, char* lpszProfileName, int nIndex, uint uiID) => 0;

    internal static unsafe int bqpt(CLayerTableViewToolBar* b) => 0;

    internal static unsafe CRuntimeClass* bqpv() => byiy();

    internal static unsafe AFX_MSGMAP* bqqb(CLayerTableViewToolBar* b) => bqqc();

    /// <summary>
    /// The pTarget argument is not used. The frame passed on is the one bfqv derives from the
    /// toolbar's own window.
    /// </summary>
    internal static unsafe void bqqd(CLayerTableViewToolBar* b, CFrameWnd* pTarget, int bDisableIfNoHndler) => bzlg((CBCGPToolBar*)b, (CFrameWnd*)bfqv((CWnd*)b), bDisableIfNoHndler);

    /// <summary>
    /// Same stubs as the table-view toolbar above, for the layer toolbar: each returns 0.
    /// </summary>
    internal static unsafe int bqqf(CLayerToolBar* b, char* lpszProfileName, int nIndex, uint uiID) => 0;

    internal static unsafe int bqqg(CLayerToolBar* b, char* lpszProfileName, int nIndex, uint uiID) => 0;

    internal static unsafe int bqqh(CLayerToolBar* b) => 0;

    /// <summary>
    /// Accepts a ratio but changes nothing.
    /// </summary>
    internal static unsafe void bqqi(CLayerSearchToolbarComboBoxButton* b, double ratio)
    {
    }

    internal static unsafe CRuntimeClass* bqql() => byiy();

    internal static unsafe AFX_MSGMAP* bqqq(CLayerToolBar* b) => bqqr();

    internal static unsafe CObject* bqqu()
    {
        CLayerSearchToolbarComboBoxButton* b = (CLayerSearchToolbarComboBoxButton*)@new(528UL);
        CLayerSearchToolbarComboBoxButton* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = bqqz(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            // Only reached with constructed still false when the constructor call threw. A null
            // allocation sets the flag first, so nothing is freed in that case.
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* bqqv() => bmob();

    /// <summary>
    /// Copies settings from src by treating this button as its combo-box base type.
    /// </summary>
    internal static unsafe void bqrb(CLayerSearchToolbarComboBoxButton* b, CBCGPToolbarButton* src) => bmoh((CDJ2ToolbarComboBoxButton*)b, src);

    internal static unsafe AFX_MSGMAP* bqrk(CLayerTreeCtrl* b) => bqrl();

    internal static unsafe void bqsb(CLayerTreeCtrl* b) => bqse(b);

    /// <summary>
    /// A null tree item returns null at once, without calling cavg.
    /// </summary>
    internal static unsafe LayerFeature* bqsp(CLayerTreeCtrl* b, _TREEITEM* hItem) => hItem != null ? cavg((CTreeCtrl*)b, hItem) : null;

    /// <summary>
    /// Both pWnd and pos are ignored. Only the window itself is passed to bwwt.
    /// </summary>
    internal static unsafe void bqtz(CWnd* b, CWnd* pWnd, CPoint pos) => bwwt(b);

    /// <summary>
    /// 512-byte factory. If bquh throws, the block is freed. If allocation returns null, null is
    /// returned.
    /// </summary>
    internal static unsafe CObject* bqud()
    {
        DJ2Command.Lead2dCommand* b = (DJ2Command.Lead2dCommand*)@new(512UL);
        DJ2Command.Lead2dCommand* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = bquh(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* bque() => bjez();

    /// <summary>
    /// 80-byte factory that builds its object with bquw and uses the same cleanup rule.
    /// </summary>
    internal static unsafe CObject* bqva()
    {
        DJ2Command.Lead2dFeatureProperty* b = (DJ2Command.Lead2dFeatureProperty*)@new(80UL);
        DJ2Command.Lead2dFeatureProperty* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = bquw(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* bqvb() => bunc();

    internal static unsafe CRuntimeClass* bqvi() => btum();

    /// <summary>
    /// The block here is much larger, 44048 bytes. Allocation, construction and cleanup on failure
    /// work as in the other factories.
    /// </summary>
    internal static unsafe CObject* bqvw()
    {
        CLeadSettingPage* b = (CLeadSettingPage*)@new(44048UL);
        CLeadSettingPage* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = bqvz(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* bqvx() => boxj();

    internal static unsafe AFX_MSGMAP* bqwd(CLeadSettingPage* b) => bqwe();

    /// <summary>
    /// This handler and the three after it each pass a different fixed ID (2114, 2164, 2073, 2072)
    /// to boxr. Each then calls bqwv, so the page refreshes after every change.
    /// </summary>
    internal static unsafe void bqww(CLeadSettingPage* b)
    {
        boxr((CFeatureSettingPropertyPage*)b, 2114);
        bqwv(b);
    }

    internal static unsafe void bqwx(CLeadSettingPage* b)
    {
        boxr((CFeatureSettingPropertyPage*)b, 2164);
        bqwv(b);
    }

    internal static unsafe void bqwy(CLeadSettingPage* b)
    {
        boxr((CFeatureSettingPropertyPage*)b, 2073);
        bqwv(b);
    }

    internal static unsafe void bqwz(CLeadSettingPage* b)
    {
        boxr((CFeatureSettingPropertyPage*)b, 2072);
        bqwv(b);
    }

    /// <summary>
    /// Only acts when bwwd(…, 1) returns nonzero. On that path, bqwv runs before boxq(…, 0), so the
    /// refresh comes before the page is told the new state. A zero result leaves the page
    /// unchanged.
    /// </summary>
    internal static unsafe void bqxb(CLeadSettingPage* b)
    {
        if (bwwd((CWnd*)b, 1) != 0)
        {
            bqwv(b);
            boxq((CFeatureSettingPropertyPage*)b, 0);
        }
    }

    /// <summary>
    /// Passes 1 where bqxb passes 0, and skips the bwwd check and the bqwv refresh.
    /// </summary>
    internal static unsafe void bqxf(CLeadSettingPage* b) => boxq((CFeatureSettingPropertyPage*)b, 1);

    internal static unsafe void bqxi(CLeadSettingPage* b)
    {
    }

    internal static unsafe CRuntimeClass* bqxl() => bqyf();

    /// <summary>
    /// Forwards to the length-modifier base routine through a pointer cast; there is no extra logic
    /// of its own.
    /// </summary>
    internal static unsafe void bqxp(DJ2Command.LengthOf2PointParameterModifier* b) => bqyj((DJ2Command.LengthParameterModifierBase*)b);

    internal static unsafe CRuntimeClass* bqxw() => bmvx();

    internal static unsafe CRuntimeClass* bqye() => bsjr();

    /// <summary>
    /// Reads the first eight bytes of the key as a GCHandle value and returns its target cast to
    /// the client type. It expects bqzf to have stored a handle first. After bqze zeroes the slot,
    /// converting the zero value throws InvalidOperationException. A target of another type throws
    /// InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe RcLicenseService.LicenseServiceClient bqzb(ImageKey* b)
    {
        nint num = new IntPtr(*(long*)b);
        GCHandle gCHandle = (GCHandle)num;
        return (RcLicenseService.LicenseServiceClient)gCHandle.Target;
    }

    /// <summary>
    /// Identical to bqzb: it reads the same handle slot and returns the same target.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe RcLicenseService.LicenseServiceClient bqzc(ImageKey* b)
    {
        nint num = new IntPtr(*(long*)b);
        GCHandle gCHandle = (GCHandle)num;
        return (RcLicenseService.LicenseServiceClient)gCHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the handle already stored in the key and returns the same key pointer
    /// so calls can be chained. The handle must have been allocated by bqzf and not yet freed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ImageKey* bqzd(ImageKey* b, RcLicenseService.LicenseServiceClient t)
    {
        nint num = new IntPtr(*(long*)b);
        GCHandle gCHandle = (GCHandle)num;
        gCHandle.Target = t;
        return b;
    }

    /// <summary>
    /// Frees the handle, then writes zero into the slot. The zero makes later reads fail at the
    /// conversion rather than reaching a freed handle. A second call on a zeroed key throws at the
    /// conversion.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void bqze(ImageKey* b)
    {
        nint num = new IntPtr(*(long*)b);
        GCHandle gCHandle = (GCHandle)num;
        gCHandle.Free();
        *(long*)b = 0L;
    }

    /// <summary>
    /// Allocates a normal handle with a null target and stores its value in the key's first eight
    /// bytes. This must run before bqzd, bqzb or bqzc. Calling it again on a live key overwrites
    /// the slot without freeing the earlier handle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ImageKey* bqzf(ImageKey* b)
    {
        IntPtr intPtr = (nint)GCHandle.Alloc(null);
        *(long*)b = (long)intPtr.ToPointer();
        return b;
    }

    internal static unsafe CRuntimeClass* bqzo() => bjez();

    internal static unsafe void bqzs(DJ2Command.Line2dCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    /// <summary>
    /// 72-byte factory that builds its object with bqzx and frees the block if construction throws.
    /// </summary>
    internal static unsafe CObject* braa()
    {
        DJ2Command.Line2dFeatureProperty* b = (DJ2Command.Line2dFeatureProperty*)@new(72UL);
        DJ2Command.Line2dFeatureProperty* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = bqzx(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* brab() => bunc();

    /// <summary>
    /// Copies the value of akhu into akha; no other state is touched.
    /// </summary>
    internal static void bras() => akha = akhu;

    /// <summary>
    /// 504-byte factory that builds its object with brbe.
    /// </summary>
    internal static unsafe CObject* brba()
    {
        DJ2Command.LinearDimension2dCommand* b = (DJ2Command.LinearDimension2dCommand*)@new(504UL);
        DJ2Command.LinearDimension2dCommand* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = brbe(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* brbb() => bjez();

    /// <summary>
    /// Copies akql into akpr, like bras does for its own pair of fields.
    /// </summary>
    internal static void brck() => akpr = akql;

    /// <summary>
    /// 72-byte factory that builds its object with brbw.
    /// </summary>
    internal static unsafe CObject* brcs()
    {
        DJ2Command.LinearDimension2dFeatureProperty* b = (DJ2Command.LinearDimension2dFeatureProperty*)@new(72UL);
        DJ2Command.LinearDimension2dFeatureProperty* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = brbw(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* brct() => bunc();

    internal static unsafe AFX_MSGMAP* brdb(CLineCapComboBox* b) => brdc();

    /// <summary>
    /// Create handler. When bwwt returns -1, it returns -1 at once and brdf is skipped, so the
    /// combo is not filled when base creation fails. Otherwise it calls brdf and returns 0.
    /// </summary>
    internal static unsafe int brdd(CLineCapComboBox* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (bwwt((CWnd*)b) == -1)
        {
            return -1;
        }

        brdf(b);
        return 0;
    }

    /// <summary>
    /// Calls brdf before bwwx, so the combo's own work runs ahead of the base routine.
    /// </summary>
    internal static unsafe void brde(CLineCapComboBox* b)
    {
        brdf(b);
        bwwx((CWnd*)b);
    }

    internal static unsafe AFX_MSGMAP* brdp(CLineHatchPatternSettingDialog* b) => brdq();

    internal static unsafe AFX_MSGMAP* bren(CLineJoinComboBox* b) => breo();

    /// <summary>
    /// Same create handling as brdd, for the join combo: -1 from bwwt is passed up and brer is
    /// skipped.
    /// </summary>
    internal static unsafe int brep(CLineJoinComboBox* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (bwwt((CWnd*)b) == -1)
        {
            return -1;
        }

        brer(b);
        return 0;
    }

    /// <summary>
    /// Calls brer, then bwwx, in the same order as brde.
    /// </summary>
    internal static unsafe void breq(CLineJoinComboBox* b)
    {
        brer(b);
        bwwx((CWnd*)b);
    }

    /// <summary>
    /// 104-byte factory that builds its object with brfc.
    /// </summary>
    internal static unsafe CObject* brfd()
    {
        DJ2Command.LineTypeParameterItem* b = (DJ2Command.LineTypeParameterItem*)@new(104UL);
        DJ2Command.LineTypeParameterItem* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = brfc(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* brfe() => bsjf();

    internal static unsafe CRuntimeClass* brfk() => bjez();

    internal static unsafe void brfo(DJ2Command.LineTypeSettingCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    internal static unsafe void brfp(DJ2Command.LineTypeSettingCommand* b)
    {
    }

    internal static unsafe AFX_MSGMAP* brfw(CLineTypeSettingDialog* b) => brfx();

    /// <summary>
    /// Calls bwul only when bwwd(…, 1) returns nonzero. A zero result leaves the dialog open.
    /// </summary>
    internal static unsafe void brgn(CLineTypeSettingDialog* b)
    {
        if (bwwd((CWnd*)b, 1) != 0)
        {
            bwul((CDialog*)b);
        }
    }

    internal static unsafe CRuntimeClass* brgv() => bpbp();

    internal static unsafe void brha(CLineTypeToolbarComboBoxButton* b) => bpbu((CFeaturesSettingComboBoxButton*)b);

    internal static unsafe int brhd(CLineTypeToolbarComboBoxButton* b, int iNotifyCode) => bmol((CDJ2ToolbarComboBoxButton*)b, iNotifyCode);

    /// <summary>
    /// 120-byte factory that builds its object with brhs.
    /// </summary>
    internal static unsafe CObject* brht()
    {
        DJ2Command.LineWidthParameterItem* b = (DJ2Command.LineWidthParameterItem*)@new(120UL);
        DJ2Command.LineWidthParameterItem* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = brhs(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* brhu() => bsjf();

    internal static unsafe CRuntimeClass* bria() => bjez();

    internal static unsafe void brie(DJ2Command.LineWidthSettingCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    internal static unsafe void brif(DJ2Command.LineWidthSettingCommand* b)
    {
    }

    internal static unsafe AFX_MSGMAP* brim(CLineWidthSettingDialog* b) => brin();

    internal static unsafe void brit(CLineWidthSettingDialog* b)
    {
    }

    internal static unsafe CRuntimeClass* briz() => bpbp();

    internal static unsafe void brje(CLineWidthToolbarComboBoxButton* b) => bpbu((CFeaturesSettingComboBoxButton*)b);

    internal static unsafe int brjh(CLineWidthToolbarComboBoxButton* b, int iNotifyCode) => bmol((CDJ2ToolbarComboBoxButton*)b, iNotifyCode);

    /// <summary>
    /// 144-byte factory. It constructs with bfys, a constructor name shared with no other factory
    /// in this file.
    /// </summary>
    internal static unsafe CObject* brjp()
    {
        DJ2Command.ListParameterItem* b = (DJ2Command.ListParameterItem*)@new(144UL);
        DJ2Command.ListParameterItem* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = bfys(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* brjq() => bsjf();

    internal static unsafe CRuntimeClass* brki() => bxxb();

    internal static unsafe void brkn(CRibbonStatusBar* b) => cbwa((CBCGPRibbonStatusBar*)b);

    internal static unsafe void brko(VectorProxy2* b) => brvg((VectorStorage*)b);

    internal static unsafe void brkp(StateRecord* b) => bxfg((CObArray*)b);

    internal static unsafe AFX_MSGMAP* brks(CMainFrame* b) => brkt();

    /// <summary>
    /// This and the following main-frame routines cast the frame to a base frame type and forward
    /// their arguments unchanged.
    /// </summary>
    internal static unsafe void brkz(CMainFrame* b, int bEnable) => cbvi((CBCGPMDIFrameWnd*)b, bEnable);

    internal static unsafe void brlf(CMainFrame* b, int bPreview, CPrintPreviewState* pState) => cbvd((CBCGPMDIFrameWnd*)b, bPreview, pState);

    internal static unsafe int brlg(CMainFrame* b, tagHELPINFO* pHelpInfo) => cakx((CWnd*)b, pHelpInfo);

    internal static unsafe void brlh(CMainFrame* b) => cbvc((CFrameWnd*)b);

    internal static unsafe int brll(CMainFrame* b, uint nID, int nCode, void* pExtra, AFX_CMDHANDLERINFO* pHandlerInfo) => cbuy((CBCGPMDIFrameWnd*)b, nID, nCode, pExtra, pHandlerInfo);

    internal static unsafe long brlq(CMainFrame* b, ulong wParam, long __unnamed001) => cbut((CBCGPMDIFrameWnd*)b, wParam, __unnamed001);

    internal static unsafe void brlr(CMainFrame* b, uint nID, NativeHandleWrapper* rMessage) => cbus((CBCGPMDIFrameWnd*)b, nID, rMessage);

    internal static unsafe void brlv(CMainFrame* b, CMenu* pPopupMenu, uint nIndex, int bSysMenu) => cbuj((CFrameWnd*)b, pPopupMenu, nIndex, bSysMenu);

    /// <summary>
    /// Ignores both arguments and always returns 0.
    /// </summary>
    internal static unsafe long brlw(CMainFrame* b, ulong A_0, long A_1) => 0L;

    internal static unsafe void brly(CTextStyleToolbarComboBoxButton* b) => bpbu((CFeaturesSettingComboBoxButton*)b);

    /// <summary>
    /// Checks pBar against the runtime class returned by byiy. When cgjq yields null, it returns 1
    /// without calling brma. Otherwise it returns whatever brma decides for the popup and bar.
    /// </summary>
    internal static unsafe int brlz(CMainFrame* b, CBCGPPopupMenu* pMenuPopup, CBCGPControlBar* pBar)
    {
        if (cgjq(byiy(), (CObject*)pBar) == null)
        {
            return 1;
        }

        return brma(pMenuPopup, pBar);
    }

    internal static unsafe void brmc(CMainFrame* b, CWnd* pWnd, CPoint point) => cbui((CBCGPMDIFrameWnd*)b, pWnd, point);

    /// <summary>
    /// Passes wp and lp to cbuh. A zero result is returned as-is and cbvo is skipped. A nonzero
    /// result is first handed to cbvo with fixed arguments, then returned unchanged.
    /// </summary>
    internal static unsafe long brmd(CMainFrame* b, ulong wp, long lp)
    {
        long num = cbuh((CBCGPMDIFrameWnd*)b, wp, lp);
        if (num == 0L)
        {
            return 0;
        }

        cbvo(num, 1, 34664U, 34664U, 1, CBCGPToolBar.CustomizeButtonStyle.CustomizeButtonStyle__Default);
        return num;
    }

    /// <summary>
    /// Looks up a docking bar by nID. If none is found, nothing happens. Otherwise brqq is called
    /// with both flags set to 1.
    /// </summary>
    internal static unsafe void brna(CMainFrame* b, uint nID)
    {
        CBCGPDockingControlBar* ptr = bruq(b, nID);
        if (ptr != null)
        {
            brqq(b, ptr, 1, 1);
        }
    }

    internal static unsafe void brom(CMainFrame* b) => bror(b);

    internal static unsafe void brrj(CMainFrame* b, uint nItemID, uint nFlags, HMENU__* hSysMenu) => cbsa((CFrameWnd*)b, nItemID, nFlags, hSysMenu);

    /// <summary>
    /// Clears the int at bedd, then switches the visual manager. Each branch first sets a style
    /// variant (cbrv, cbrt, cbrs or cbrr) where the family has one, and then passes a manager class
    /// to cbru.
    /// </summary>
    internal static unsafe void brsq(VisualStyle visualStyle)
    {
        *(int*)bedd = 0;
        switch (visualStyle)
        {
            // All four Office2003 values share one manager class (bgxb) and differ only in the
            // 2007 style passed to cbrv. Luna reaches cbrv through the inner default.
            case VisualStyle.Office2003_OliveGreen:
            case VisualStyle.Office2003_Silver:
            case VisualStyle.Office2003_Aqua:
            case VisualStyle.Office2003_Luna:
                switch (visualStyle)
                {
                    case VisualStyle.Office2003_OliveGreen:
                        cbrv(CBCGPVisualManager2007.Style.CBCGPVisualManager2007_OliveGreen, 0L);
                        break;
                    case VisualStyle.Office2003_Silver:
                        cbrv(CBCGPVisualManager2007.Style.CBCGPVisualManager2007_Silver, 0L);
                        break;
                    case VisualStyle.Office2003_Aqua:
                        cbrv(CBCGPVisualManager2007.Style.CBCGPVisualManager2007_Aqua, 0L);
                        break;
                    default:
                        cbrv(CBCGPVisualManager2007.Style.CBCGPVisualManager2007_Luna, 0L);
                        break;
                }

                cbru(bgxb());
                break;
            case VisualStyle.VisualStudio2005:
                cbru(bmuw());
                break;
            case VisualStyle.VisualStudio2008:
                cbru(bgyn());
                break;
            case VisualStyle.Office2007_LunaBlue:
                cbru(bgxv());
                break;
            case VisualStyle.Office2007_ObsidianBlack:
                cbru(bgye());
                break;
            case VisualStyle.Office2007_Aqua:
                cbru(bgyw());
                break;
            // The three Office2010 values set a 2010 style through cbrt and then use bgxl. Silver
            // is chosen by the inner default.
            case VisualStyle.Office2010_Blue:
            case VisualStyle.Office2010_Black:
            case VisualStyle.Office2010_Silver:
                switch (visualStyle)
                {
                    case VisualStyle.Office2010_Blue:
                        cbrt(CBCGPVisualManager2010.Style.CBCGPVisualManager2010_Blue, 0L);
                        break;
                    case VisualStyle.Office2010_Black:
                        cbrt(CBCGPVisualManager2010.Style.CBCGPVisualManager2010_Black, 0L);
                        break;
                    default:
                        cbrt(CBCGPVisualManager2010.Style.CBCGPVisualManager2010_Silver, 0L);
                        break;
                }

                cbru(bgxl());
                break;
            case VisualStyle.VisualStudio2012_Light:
                cbrs(CBCGPVisualManagerVS2012.Style.CBCGPVisualManagerVS2012_Light);
                cbru(bgzh());
                break;
            // These thirteen values all use the bhab manager class. The inner switch picks a style
            // by position in this list, so the style names do not follow the enum names. For
            // example, VisualStudio2015_Light selects Light_2019 and VisualStudio2022_Light
            // selects Blue_Gray.
            case VisualStyle.VisualStudio2013_Light:
            case VisualStyle.VisualStudio2013_Dark:
            case VisualStyle.VisualStudio2015_Light:
            case VisualStyle.VisualStudio2015_Dark:
            case VisualStyle.VisualStudio2015_Blue:
            case VisualStyle.VisualStudio2017_Light:
            case VisualStyle.VisualStudio2017_Dark:
            case VisualStyle.VisualStudio2017_Blue:
            case VisualStyle.VisualStudio2018_Light:
            case VisualStyle.VisualStudio2019_Dark:
            case VisualStyle.VisualStudio2019_Light:
            case VisualStyle.VisualStudio2019_DarkGray:
            case VisualStyle.VisualStudio2022_Light:
                switch (visualStyle)
                {
                    case VisualStyle.VisualStudio2013_Light:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Light);
                        break;
                    case VisualStyle.VisualStudio2013_Dark:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Dark);
                        break;
                    case VisualStyle.VisualStudio2015_Light:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Light_2019);
                        break;
                    case VisualStyle.VisualStudio2015_Dark:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Dark_2019);
                        break;
                    case VisualStyle.VisualStudio2015_Blue:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Blue_2019);
                        break;
                    case VisualStyle.VisualStudio2017_Light:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Light_2022);
                        break;
                    case VisualStyle.VisualStudio2017_Dark:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Dark_2022);
                        break;
                    case VisualStyle.VisualStudio2017_Blue:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Blue_2022);
                        break;
                    case VisualStyle.VisualStudio2018_Light:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Light_2026);
                        break;
                    case VisualStyle.VisualStudio2019_Dark:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Dark_2026);
                        break;
                    case VisualStyle.VisualStudio2019_Light:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Light_Gray);
                        break;
                    case VisualStyle.VisualStudio2019_DarkGray:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Dark_Gray);
                        break;
                    case VisualStyle.VisualStudio2022_Light:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Blue_Gray);
                        break;
                    default:
                        cbrr(CBCGPVisualManagerVS2026.Style.CBCGPVisualManagerVS2026_Dark);
                        break;
                }

                cbru(bhab());
                break;
            // Any value not listed above falls back to the same VS2012 Light style and bgzh class
            // as VisualStudio2012_Light.
            default:
                cbrs(CBCGPVisualManagerVS2012.Style.CBCGPVisualManagerVS2012_Light);
                cbru(bgzh());
                break;
        }
    }

    /// <summary>
    /// Takes the base handler's result from cbrd, runs brot afterwards, and returns the saved
    /// result, so brot cannot change what the caller sees.
    /// </summary>
    internal static unsafe long brsw(CMainFrame* b, ulong wp, long lp)
    {
        long result = cbrd((CBCGPMDIFrameWnd*)b, wp, lp);
        brot(b);
        return result;
    }

    /// <summary>
    /// Four IDs drive two routines: 34896 and 34897 call cbqy with 0 and 1, while 34898 and 34899
    /// call cbqx with 1 and 0. Any other ID does nothing.
    /// </summary>
    internal static unsafe void brtg(CMainFrame* b, uint nID)
    {
        switch (nID)
        {
            case 34896:
                cbqy((CBCGPMDIFrameWnd*)b, 0);
                break;
            case 34897:
                cbqy((CBCGPMDIFrameWnd*)b, 1);
                break;
            case 34898:
                cbqx((CBCGPMDIFrameWnd*)b, 1);
                break;
            case 34899:
                cbqx((CBCGPMDIFrameWnd*)b, 0);
                break;
        }
    }

    internal static unsafe void brti(CMainFrame* b)
    {
    }

    /// <summary>
    /// This handler and the next two ignore their parameters and always return 0.
    /// </summary>
    internal static unsafe long brua(CMainFrame* b, ulong wParam, long lParam) => 0L;

    internal static unsafe long brub(CMainFrame* b, ulong wParam, long lParam) => 0L;

    internal static unsafe long bruc(CMainFrame* b, ulong wParam, long lParam) => 0L;

    /// <summary>
    /// Passes the same pointer as both the allocator base and the allocator.
    /// </summary>
    internal static unsafe void brvg(VectorStorage* b) => brvm((VectorAllocatorBase*)b, (VectorAllocator2*)b);

    /// <summary>
    /// Stores brvz's result in the first eight bytes of the storage.
    /// </summary>
    internal static unsafe void brvw(VectorStorage* b) => *(long*)b = brvz((VectorAllocator2*)b);

    internal static unsafe void brwa(VectorWrapper* b) => brwe((VectorBuffer3*)b);

    internal static unsafe void brwd(VectorBufferWrapper* b) => brwe((VectorBuffer3*)b);

    internal static unsafe VectorElementPointer* brwi(VectorAllocator2* b, ulong _Count)
    {
        if (_Count > 384307168202282325L)
        {
            begt();
        }

        ulong num = _Count * 48;
        void* memory = num == 0L ? null : ((num >= 4096) ? begu(num) : @new(num));
        return (VectorElementPointer*)memory;
    }

    /// <summary>
    /// Returns the same element limit that brwi checks, so callers can test a size before calling
    /// brwi.
    /// </summary>
    internal static unsafe ulong brwj(VectorStorage* b) => 384307168202282325L;

    /// <summary>
    /// Searches [_First, _Last) for the value *_Val by handing the range to __std_find_trivial_4, a
    /// 4-byte search. The value is reinterpreted as uint, so negative ints are matched bit for bit.
    /// </summary>
    internal static unsafe int* brwl(int* _First, int* _Last, int* _Val)
    {
        int num = *_Val;
        byte b = (byte)((int.MinValue <= num && num <= int.MaxValue) ? 1 : 0);
        if (b == 0)
        {
            return _Last;
        }

        int val = num;
        return (int*)__std_find_trivial_4((void*)_First, (void*)_Last, (uint)val);
    }

    internal static unsafe CRuntimeClass* brwu() => bjez();

    internal static unsafe void brwy(DJ2Command.MeasureAngle2dCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    /// <summary>
    /// Always returns 1, whatever brxi does.
    /// </summary>
    internal static unsafe int brxa(DJ2Command.MeasureAngle2dCommand* b)
    {
        brxi(b);
        return 1;
    }

    /// <summary>
    /// 520-byte factory that builds its object with brxo.
    /// </summary>
    internal static unsafe CObject* brxk()
    {
        DJ2Command.MeasureArea2dCommand* b = (DJ2Command.MeasureArea2dCommand*)@new(520UL);
        DJ2Command.MeasureArea2dCommand* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = brxo(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* brxl() => bjez();

    /// <summary>
    /// Always returns 1 after calling bryc.
    /// </summary>
    internal static unsafe int brxs(DJ2Command.MeasureArea2dCommand* b)
    {
        bryc(b);
        return 1;
    }

    internal static unsafe void brxt(DJ2Command.MeasureArea2dCommand* b)
    {
    }

    internal static unsafe CRuntimeClass* bryf() => bjez();

    internal static unsafe void bryj(DJ2Command.MeasureCoordinates2dCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    /// <summary>
    /// Mouse handler that ignores every argument.
    /// </summary>
    internal static unsafe void bryl(DJ2Command.MeasureCoordinates2dCommand* b, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    internal static unsafe CRuntimeClass* bryq() => bjez();

    /// <summary>
    /// Always returns 1 after calling brze.
    /// </summary>
    internal static unsafe int bryw(DJ2Command.MeasureLength2dCommand* b)
    {
        brze(b);
        return 1;
    }

    internal static unsafe AFX_MSGMAP* brzj(CMeasureResultDialog* b) => brzk();

    /// <summary>
    /// Notification handler: it calls brzn and then writes 0 to *pResult. pNMHDR is not read, and
    /// pResult must not be null.
    /// </summary>
    internal static unsafe void brzp(CMeasureResultDialog* b, tagNMHDR* pNMHDR, long* pResult)
    {
        brzn(b);
        *pResult = 0L;
    }

    /// <summary>
    /// The result of bwwd is discarded, so brzm runs whether or not bwwd succeeds.
    /// </summary>
    internal static unsafe void brzs(CMeasureResultDialog* b)
    {
        bwwd((CWnd*)b, 1);
        brzm(b);
    }

    /// <summary>
    /// Same shape as brzp: it calls bsac, then sets *pResult to 0.
    /// </summary>
    internal static unsafe void bsad(CMeasureResultDialog* b, tagNMHDR* pNMHDR, long* pResult)
    {
        bsac(b);
        *pResult = 0L;
    }

    internal static unsafe CRuntimeClass* bsaj() => bsrf();

    internal static unsafe void bsan(DJ2Command.MiddlePointOf2PointParameterModifier* b) => bsrj((DJ2Command.PointParameterModifierBase*)b);

    internal static unsafe CRuntimeClass* bsau() => bjez();

    internal static unsafe void bsay(DJ2Command.Move2dCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    internal static unsafe CRuntimeClass* bsbl() => bjez();

    internal static unsafe void bsbp(DJ2Command.MoveCut2dCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    internal static unsafe CRuntimeClass* bsbz() => bjez();

    internal static unsafe void bscd(DJ2Command.MoveMirror2dCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    internal static unsafe CRuntimeClass* bscm() => bjez();

    internal static unsafe void bscq(DJ2Command.MultiLine2dCommand* b) => bjfh((DJ2Command.CommandBase*)b);

    /// <summary>
    /// 664-byte factory that builds its object with bgrz.
    /// </summary>
    internal static unsafe CObject* bscy()
    {
        DJ2Command.MultiParameterItem* b = (DJ2Command.MultiParameterItem*)@new(664UL);
        DJ2Command.MultiParameterItem* result;
        bool constructed = false;
        try
        {
            if (b != null)
            {
                result = bgrz(b);
                constructed = true;
                return (CObject*)result;
            }

            result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)b);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* bscz() => bsjf();

    /// <summary>
    /// Parses a string into an int using the shared unit anju. The last flag is 1 only when the
    /// format anjz is Architectural or Fractional, and 0 for every other format.
    /// </summary>
    internal static unsafe int bsdp(NativeHandleWrapper* @string, int* value) => cbxf(@string, value, anju, (anjz != LengthUnitFormatType.Architectural && anjz != LengthUnitFormatType.Fractional) ? 0 : 1);

    /// <summary>
    /// Same as bsdp, but parses into a double through bycw.
    /// </summary>
    internal static unsafe int bsdq(NativeHandleWrapper* @string, double* value) => bycw(@string, value, anju, (anjz != LengthUnitFormatType.Architectural && anjz != LengthUnitFormatType.Fractional) ? 0 : 1);

    /// <summary>
    /// Formats a length, replacing out-of-range arguments with shared defaults. A type of -1 uses
    /// anjz, and a negative precision uses anjy. For visibleZeroFlg, a positive value means 1, zero
    /// means 0, and a negative value uses anjv. For example, (1.5, s, -1, -1, -1, 0) formats 1.5
    /// with anjz, anjy and anjv. The three trailing 1 arguments to cajk are fixed.
    /// </summary>
    internal static unsafe int bsdr(double value, NativeHandleWrapper* @string, LengthUnitFormatType type, int precision, int visibleZeroFlg, int inchAreaText)
    {
        LengthUnitFormatType lengthUnitFormatType = ((type != (LengthUnitFormatType)(-1)) ? type : anjz);
        int num = ((precision >= 0) ? precision : anjy);
        int num2 = ((visibleZeroFlg > 0) ? 1 : 0);
        int num3 = ((visibleZeroFlg >= 0) ? num2 : anjv);
        return cajk(value, @string, lengthUnitFormatType, num, num3, 1, 1, 1, inchAreaText);
    }

    /// <summary>
    /// Parses an angle from the string through cbxe. Unlike the length parsers, no shared unit
    /// settings are passed.
    /// </summary>
    internal static unsafe int bsds(NativeHandleWrapper* @string, double* angle) => cbxe(@string, angle);
}
