/*
 * Creates, wires up and forwards calls for the document, views, dialogs, toolbars and commands,
 * each through small static functions that take raw native pointers and hand them on to helper
 * routines. The Create functions all follow one pattern: they get a fixed-size block from @new,
 * build an object in it with a helper routine, and free the block if that routine throws. The
 * other functions pass class descriptors, message maps and command and update handlers straight
 * through, often after casting the pointer to a base type. The static fields avrf, xft and zuk
 * hold state shared by every caller, not per object. The PenHandle helpers keep a GCHandle in the
 * first 8 bytes of a native slot, so they must be called in this order: AllocateHandle, then
 * SetHandleTarget, then Read or Peek, then FreeHandle.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns what bjez returns. GetStyleCommandClass and GetDrawComponentCommandClass also return
    /// bjez, so all three report the same class descriptor pointer.
    /// </summary>
    internal static unsafe CRuntimeClass* GetStyleSettingCommandClass()
    {
        return bjez();
    }

    /// <summary>
    /// Casts the command to its CommandBase pointer and hands it to bjfh. The template and
    /// draw-component init functions do the same step.
    /// </summary>
    internal static unsafe void InitStyleSettingCommand(DJ2Command.StyleSettingCommand* command)
    {
        bjfh((DJ2Command.CommandBase*) command);
    }

    /// <summary>
    /// Empty, so calling it changes nothing in the command.
    /// </summary>
    internal static unsafe void ResetStyleSettingCommand(DJ2Command.StyleSettingCommand* command)
    {
    }

    internal static unsafe CRuntimeClass* GetStyleCommandClass()
    {
        return bjez();
    }

    internal static unsafe void InitTemplateSettingCommand(DJ2Command.TemplateSettingCommand* command)
    {
        bjfh((DJ2Command.CommandBase*) command);
    }

    /// <summary>
    /// Uses bvjy, not the bjez routine that the style and draw-component command getters share.
    /// </summary>
    internal static unsafe CRuntimeClass* GetTemplateSettingClass()
    {
        return bvjy();
    }

    internal static unsafe CObject* CreateDocument()
    {
        CDJ2Doc* document = (CDJ2Doc*) @new(1520ul);
        CDJ2Doc* result;
        bool constructed = false;
        try
        {
            if (document != null)
            {
                result = blpq(document);
            }
            else
            {
                result = null;
            }

            // Set only after the try body has finished, on the null path as well, so the finally
            // block can tell a normal exit from an exception that escaped blpq.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Runs only while an exception is unwinding. It frees the block through
                // FreeMemory, and the exception keeps propagating after the finally block.
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) document);
            }
        }

        // Returns blpq's result, not the raw allocation, typed as the CObject base pointer.
        return (CObject*) result;
    }

    internal static unsafe CRuntimeClass* GetDocumentClass()
    {
        return cajg();
    }

    /// <summary>
    /// The document argument is ignored, so every instance gets the same message map from blpp.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetDocumentMessageMap(CDJ2Doc* document)
    {
        return blpp();
    }

    /// <summary>
    /// Reinterprets the record pointer as a CObArray and passes it to bxfg.
    /// </summary>
    internal static unsafe void DestroyObArray(HandleRecord* record)
    {
        bxfg((CObArray*) record);
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern as CreateDocument, with a 248-byte block. Here buvm
    /// also receives the owning document.
    /// </summary>
    internal static unsafe COleServerItem* CreateServerItem(CDJ2Doc* document)
    {
        CDJ2SrvrItem* item = (CDJ2SrvrItem*) @new(248ul);
        CDJ2SrvrItem* result;
        bool constructed = false;
        try
        {
            if (item != null)
            {
                result = buvm(item, document);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) item);
            }
        }

        return (COleServerItem*) result;
    }

    internal static unsafe void InitDocumentStorage(CDJ2Doc* document, IStorage* lpStorage)
    {
        caig((COleServerDoc*) document, lpStorage);
    }

    /// <summary>
    /// Always calls blrf with the fixed arguments 1 and 0.
    /// </summary>
    internal static unsafe void InitNewDocument(CDJ2Doc* document)
    {
        blrf(document, 1, 0);
    }

    internal static unsafe void SetDocumentRects(CDJ2Doc* document, tagRECT* lpPosRect, tagRECT* lpClipRect)
    {
        cahi((COleServerDoc*) document, lpPosRect, lpClipRect);
    }

    /// <summary>
    /// Empty, so pCmdUI is left untouched.
    /// </summary>
    internal static unsafe void UpdateDocumentCommand(CDJ2Doc* document, CCmdUI* pCmdUI)
    {
    }

    /// <summary>
    /// The document argument is ignored; bpmm is called with no arguments.
    /// </summary>
    internal static unsafe void ReleaseDocumentResources(CDJ2Doc* document)
    {
        bpmm();
    }

    /// <summary>
    /// The five UpdateFeatureState functions have the same body, each forwarding to blqv. They
    /// differ only in the command each one is wired to.
    /// </summary>
    internal static unsafe void UpdateFeatureStateOne(CDJ2Doc* document, CCmdUI* pCmdUI)
    {
        blqv(document, pCmdUI);
    }

    internal static unsafe void UpdateFeatureStateTwo(CDJ2Doc* document, CCmdUI* pCmdUI)
    {
        blqv(document, pCmdUI);
    }

    internal static unsafe void UpdateFeatureStateThree(CDJ2Doc* document, CCmdUI* pCmdUI)
    {
        blqv(document, pCmdUI);
    }

    internal static unsafe void UpdateFeatureStateFour(CDJ2Doc* document, CCmdUI* pCmdUI)
    {
        blqv(document, pCmdUI);
    }

    /// <summary>
    /// Maps a command ID onto a setting by its offset from 34684. Offsets 0 to 6 store settings 1
    /// to 7 in avrf and then call blsn. Offsets 16 to 27, except 19, go to blsk with the raw ID
    /// instead. Every other offset returns with no effect.
    /// </summary>
    internal static unsafe void SetFeatureSettingFromCommand(CDJ2Doc* document, uint nID)
    {
        FeatureSettingType setting;
        // nID is unsigned, so an ID below 34684 wraps to a huge offset and falls to default.
        // Example: 34686 gives offset 2, so setting 3. 34703 gives offset 19, which is not listed,
        // so nothing happens.
        switch (nID - 34684)
        {
            case 0:
            {
                setting = (FeatureSettingType) 1;
                break;
            }

            case 1:
            {
                setting = (FeatureSettingType) 2;
                break;
            }

            case 2:
            {
                setting = (FeatureSettingType) 3;
                break;
            }

            case 3:
            {
                setting = (FeatureSettingType) 4;
                break;
            }

            case 4:
            {
                setting = (FeatureSettingType) 5;
                break;
            }

            case 5:
            {
                setting = (FeatureSettingType) 6;
                break;
            }

            case 6:
            {
                setting = (FeatureSettingType) 7;
                break;
            }

            case 16:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            {
                // The raw nID is passed on and avrf is left unchanged on this path.
                blsk(document, nID);
                return;
            }

            default:
            {
                return;
            }
        }

        // avrf is a static field, so the setting is shared by all documents rather than kept per
        // document. blsn runs after the store, so it sees the new value.
        avrf = setting;
        blsn(document);
    }

    internal static unsafe void UpdateFeatureStateFive(CDJ2Doc* document, CCmdUI* pCmdUI)
    {
        blqv(document, pCmdUI);
    }

    /// <summary>
    /// Works like SetFeatureSettingFromCommand but with base 34692 and no early return. Any ID
    /// outside offsets 0 to 6 keeps the default value 0, which is still stored in avrf before blsn
    /// is called. Example: 34700 gives offset 8, so setting 0.
    /// </summary>
    internal static unsafe void SetFeatureSettingFromMenu(CDJ2Doc* document, uint nID)
    {
        FeatureSettingType setting = default;
        switch (nID - 34692)
        {
            case 0:
            {
                setting = (FeatureSettingType) 1;
                break;
            }

            case 1:
            {
                setting = (FeatureSettingType) 2;
                break;
            }

            case 2:
            {
                setting = (FeatureSettingType) 3;
                break;
            }

            case 3:
            {
                setting = (FeatureSettingType) 4;
                break;
            }

            case 4:
            {
                setting = (FeatureSettingType) 5;
                break;
            }

            case 5:
            {
                setting = (FeatureSettingType) 6;
                break;
            }

            case 6:
            {
                setting = (FeatureSettingType) 7;
                break;
            }
        }

        avrf = setting;
        blsn(document);
    }

    /// <summary>
    /// Each SetFileExtFlagBit function passes bltj a mask with just the one bit its name gives.
    /// Here that is 2^33 = 8589934592; the others are 2^34, 2^40, 2^41, 2^37 and 2^43.
    /// </summary>
    internal static unsafe void SetFileExtFlagBit33(CDJ2Doc* document)
    {
        bltj(document, (FileExtFlags) 8589934592ul);
    }

    internal static unsafe void SetFileExtFlagBit34(CDJ2Doc* document)
    {
        bltj(document, (FileExtFlags) 17179869184ul);
    }

    internal static unsafe void SetFileExtFlagBit40(CDJ2Doc* document)
    {
        bltj(document, (FileExtFlags) 1099511627776ul);
    }

    internal static unsafe void SetFileExtFlagBit41(CDJ2Doc* document)
    {
        bltj(document, (FileExtFlags) 2199023255552ul);
    }

    internal static unsafe void SetFileExtFlagBit37(CDJ2Doc* document)
    {
        bltj(document, (FileExtFlags) 137438953472ul);
    }

    internal static unsafe void SetFileExtFlagBit43(CDJ2Doc* document)
    {
        bltj(document, (FileExtFlags) 8796093022208ul);
    }

    /// <summary>
    /// bluk gets 1 here and 0 in SetDocumentFlagOff; these two functions differ only in that
    /// argument.
    /// </summary>
    internal static unsafe void SetDocumentFlagOn(CDJ2Doc* document)
    {
        bluk(document, 1);
    }

    internal static unsafe void SetDocumentFlagOff(CDJ2Doc* document)
    {
        bluk(document, 0);
    }

    /// <summary>
    /// Swaps the static xft with the given value and returns the old one, so a caller can restore
    /// it afterwards: old = SwapSuppressionFlag(1); then later SwapSuppressionFlag(old).
    /// </summary>
    internal static int SwapSuppressionFlag(int disable)
    {
        int previous = xft;
        xft = disable;
        return previous;
    }

    /// <summary>
    /// Reads the first 8 bytes of the slot as a long and turns them back into the GCHandle that
    /// AllocateHandle stored. It returns the target cast to DocumentClass. A null target gives
    /// null, and a target of another type makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe VallaTra.DocumentClass ReadDocumentHandle(PenHandle* handle)
    {
        IntPtr pointer = new IntPtr(*((long*) handle));
        // A slot that FreeHandle has zeroed cannot be turned back into a GCHandle, so the slot
        // must still hold a live handle.
        GCHandle gcHandle = (GCHandle) pointer;
        return (VallaTra.DocumentClass) gcHandle.Target;
    }

    /// <summary>
    /// Same body as ReadDocumentHandle: it reads the target without changing the slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe VallaTra.DocumentClass PeekDocumentHandle(PenHandle* handle)
    {
        IntPtr pointer = new IntPtr(*((long*) handle));
        GCHandle gcHandle = (GCHandle) pointer;
        return (VallaTra.DocumentClass) gcHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle. The stored handle value stays the same, so other
    /// copies of the slot see the new object. The slot pointer is returned so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe PenHandle* SetHandleTarget(PenHandle* handle, VallaTra.DocumentClass target)
    {
        IntPtr pointer = new IntPtr(*((long*) handle));
        GCHandle gcHandle = (GCHandle) pointer;
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// Frees the handle read from the slot, then zeroes the slot. The zero keeps the freed handle
    /// value from being used again by Read, Peek or SetHandleTarget.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(PenHandle* handle)
    {
        IntPtr pointer = new IntPtr(*((long*) handle));
        GCHandle gcHandle = (GCHandle) pointer;
        gcHandle.Free();
        *((long*) handle) = 0;
    }

    /// <summary>
    /// Makes a normal-type handle with a null target and writes its 64-bit value into the slot. The
    /// handle keeps any target it is later given alive until FreeHandle runs.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe PenHandle* AllocateHandle(PenHandle* handle)
    {
        IntPtr pointer = (IntPtr) GCHandle.Alloc(null);
        *((long*) handle) = pointer.ToInt64();
        return handle;
    }

    /// <summary>
    /// The six OnDocumentEvent handlers are all empty.
    /// </summary>
    internal static unsafe void OnDocumentEventOne(CDocument* document)
    {
    }

    internal static unsafe void OnDocumentEventTwo(CDocument* document)
    {
    }

    internal static unsafe void OnDocumentEventThree(CDocument* document)
    {
    }

    internal static unsafe void OnDocumentEventFour(CDocument* document)
    {
    }

    internal static unsafe void OnDocumentEventFive(CDocument* document)
    {
    }

    internal static unsafe void OnDocumentEventSix(CDocument* document)
    {
    }

    /// <summary>
    /// Adds two unsigned values and checks for overflow before adding, so the sum never wraps.
    /// </summary>
    internal static ulong CheckedAddUInt64(ulong tLeft, ulong tRight)
    {
        ulong sum = default;
        // Example: with tLeft = MaxValue - 5, a tRight of 5 passes and the sum is MaxValue, while
        // a tRight of 6 fails the check.
        if (UInt64.MaxValue - tLeft >= tRight)
        {
            sum = tLeft + tRight;
        }
        else
        {
            // Reports the fixed error code through ThrowIfFailed. If that call returns, the
            // function returns 0, the initial value of sum.
            ThrowIfFailed(-2147024362);
        }

        return sum;
    }

    /// <summary>
    /// Copies bytes with bounds checks, returning 0 on success or an errno value.
    /// </summary>
    internal static unsafe int SafeMemoryCopy2(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // Checked before the pointers, so a zero-length copy succeeds even when both pointers are
        // null.
        if (_SourceSize == 0ul)
        {
            return 0;
        }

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

        // Example: a destination of 8 bytes and a source of 10 sets ERANGE (34) and copies
        // nothing. Equal sizes pass.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }

        // memmove is used, so overlapping source and destination ranges are copied correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe AFX_MSGMAP* GetDoubleEditMessageMap(CDJ2DoubleEdit* edit)
    {
        return blyv();
    }

    /// <summary>
    /// If bwwt returns -1, creation stops with -1. Otherwise bxzw is called with the fixed
    /// arguments 0, 33554432 and 0, and the function returns 0.
    /// </summary>
    internal static unsafe int OnCreateDoubleEdit(CDJ2DoubleEdit* edit, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (bwwt((CWnd*) edit) == -1)
        {
            return -1;
        }

        bxzw((CWnd*) edit, 0u, 33554432u, 0u);
        return 0;
    }

    /// <summary>
    /// The character, repeat count and flags are ignored; only bwwt is called.
    /// </summary>
    internal static unsafe void OnCharDoubleEdit(CDJ2DoubleEdit* edit, uint nChar, uint nRepCnt, uint nFlags)
    {
        bwwt((CWnd*) edit);
    }

    /// <summary>
    /// bwwt runs first, then blzb on the edit.
    /// </summary>
    internal static unsafe void OnKillFocusDoubleEdit(CDJ2DoubleEdit* edit)
    {
        bwwt((CWnd*) edit);
        blzb(edit);
    }

    /// <summary>
    /// Returns 0 only when the parent from bfqv passes the bxcn check against bwvj() and then
    /// bwwd(parent, 1) returns 0. The &amp;&amp; means bwwd is called only if the first check
    /// passes. Every other case returns 1.
    /// </summary>
    internal static unsafe int ValidateDoubleEdit(CDJ2DoubleEdit* edit)
    {
        CWnd* parent = bfqv((CWnd*) edit);
        if (bxcn((CObject*) parent, bwvj()) != 0 && bwwd(parent, 1) == 0)
        {
            return 0;
        }

        return 1;
    }

    internal static unsafe AFX_MSGMAP* GetEditComboMessageMap(CDJ2EditComboBox* comboBox)
    {
        return blzy();
    }

    internal static unsafe int PreTranslateEditCombo(CDJ2EditComboBox* comboBox, tagMSG* pMsg)
    {
        return byam((CWnd*) comboBox, pMsg);
    }

    internal static unsafe CRuntimeClass* GetEditComboClass()
    {
        return byje();
    }

    internal static unsafe AFX_MSGMAP* GetFontComboMessageMap(CDJ2FontComboBox* comboBox)
    {
        return bmao();
    }

    /// <summary>
    /// Calls bzcf on the window first, then bmaq.
    /// </summary>
    internal static unsafe void InitFontCombo(CDJ2FontComboBox* comboBox)
    {
        bzcf((CWnd*) comboBox);
        bmaq(comboBox);
    }

    /// <summary>
    /// Runs bmat, bmaz and bmba in that order.
    /// </summary>
    internal static unsafe void SetupFontCombo(CDJ2FontComboBox* comboBox)
    {
        bmat(comboBox);
        bmaz(comboBox);
        bmba(comboBox);
    }

    internal static unsafe AFX_MSGMAP* GetMessageBoxMessageMap(CDJ2MessageBox* messageBox)
    {
        return bmbq();
    }

    /// <summary>
    /// The three ShowMessageBoxCode functions differ only in the fixed code they pass to byim: 6,
    /// 110 or 7.
    /// </summary>
    internal static unsafe void ShowMessageBoxCode6(CDJ2MessageBox* messageBox)
    {
        byim((CDialog*) messageBox, 6);
    }

    internal static unsafe void ShowMessageBoxCode110(CDJ2MessageBox* messageBox)
    {
        byim((CDialog*) messageBox, 110);
    }

    internal static unsafe void ShowMessageBoxCode7(CDJ2MessageBox* messageBox)
    {
        byim((CDialog*) messageBox, 7);
    }

    internal static unsafe void DismissMessageBox(CDJ2MessageBox* messageBox)
    {
        cajq((CDialog*) messageBox);
    }

    internal static unsafe CDocument* OpenDocumentFile(CDJ2MultiDocTemplate* docTemplate, char* lpszPathName, int bMakeVisible)
    {
        return cajs((CMultiDocTemplate*) docTemplate, lpszPathName, bMakeVisible);
    }

    internal static unsafe CRuntimeClass* GetMultiDocTemplateClass()
    {
        return cajy();
    }

    internal static unsafe CRuntimeClass* GetObjectRuntimeClass()
    {
        return bwvj();
    }

    internal static unsafe AFX_MSGMAP* GetPageSetupMessageMap(CDJ2PageSetupDialog* dialog)
    {
        return bmdd();
    }

    internal static unsafe long DoPageSetupModal(CDJ2PageSetupDialog* dialog)
    {
        return bxgs((CDialog*) dialog);
    }

    /// <summary>
    /// First calls bwuu with 1 on the control that bwut finds for ID 2287, the step every
    /// page-setup handler shares. Then it passes 1 for the control with ID 2278 only when nID is
    /// 2284. Example: 2285 passes 0.
    /// </summary>
    internal static unsafe void ApplyPageSetupOrientation(CDJ2PageSetupDialog* dialog, uint nID)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
        int enable = (nID == 2284u) ? 1 : 0;
        bwuu(bwut((CWnd*) dialog, 2278), enable);
    }

    /// <summary>
    /// SyncPageSetupControl1 to 12 are identical: each looks up control 2287 with bwut and calls
    /// bwuu on it with 1.
    /// </summary>
    internal static unsafe void SyncPageSetupControl1(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    /// <summary>
    /// Controls 2276 and 2277 both get 1 when nID is 2299 and 0 for any other ID, after the shared
    /// step on 2287.
    /// </summary>
    internal static unsafe void ApplyPageSetupMargins(CDJ2PageSetupDialog* dialog, uint nID)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
        int enableSecond;
        int enableFirst = (nID == 2299u) ? 1 : 0;
        bwuu(bwut((CWnd*) dialog, 2276), enableFirst);
        enableSecond = (nID == 2299u) ? 1 : 0;
        bwuu(bwut((CWnd*) dialog, 2277), enableSecond);
    }

    internal static unsafe void SyncPageSetupControl2(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl3(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl4(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl5(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl6(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl7(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl8(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl9(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl10(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl11(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    internal static unsafe void SyncPageSetupControl12(CDJ2PageSetupDialog* dialog)
    {
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    /// <summary>
    /// Calls bwwd on the dialog with 1 before the shared step on control 2287.
    /// </summary>
    internal static unsafe void SyncPageSetupFocus(CDJ2PageSetupDialog* dialog)
    {
        bwwd((CWnd*) dialog, 1);
        bwuu(bwut((CWnd*) dialog, 2287), 1);
    }

    /// <summary>
    /// The extra bwwd and 2287 steps run only when bwxt on the scroll bar returns 2338. The call to
    /// bwxs always runs afterwards, with the original arguments.
    /// </summary>
    internal static unsafe void OnPageSetupVScroll(CDJ2PageSetupDialog* dialog, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
    {
        if (bwxt((CWnd*) pScrollBar) == 2338)
        {
            bwwd((CWnd*) dialog, 1);
            bwuu(bwut((CWnd*) dialog, 2287), 1);
        }

        bwxs((CWnd*) dialog, nSBCode, nPos, pScrollBar);
    }

    internal static unsafe void OnPageSetupDrawItem(CDJ2PageSetupDialog* dialog, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        bwxu((CWnd*) dialog, nIDCtl, lpDrawItemStruct);
    }

    internal static unsafe CRuntimeClass* GetPageSetupClass()
    {
        return bybk();
    }

    internal static unsafe void ResetCommandPopupMenu(CDJ2CommandPopupMenuBar* menuBar)
    {
        bybm((CBCGPPopupMenuBar*) menuBar);
    }

    internal static unsafe CRuntimeClass* GetCommandPopupClass()
    {
        return bzju();
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern, with a 7264-byte block built by bmfl.
    /// </summary>
    internal static unsafe CObject* CreatePreviewView()
    {
        CDJ2PreviewView* view = (CDJ2PreviewView*) @new(7264ul);
        CDJ2PreviewView* result;
        bool constructed = false;
        try
        {
            if (view != null)
            {
                result = bmfl(view);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) view);
            }
        }

        return (CObject*) result;
    }

    internal static unsafe CRuntimeClass* GetPreviewViewClass()
    {
        return byvz();
    }

    internal static unsafe AFX_MSGMAP* GetPreviewMessageMap(CDJ2PreviewView* view)
    {
        return bmfp();
    }

    internal static unsafe void InitZoomToolbarComboButton(CPreviewZoomToolbarComboBoxButton* button)
    {
        byiu((CBCGPToolbarComboBoxButton*) button);
    }

    internal static unsafe void OnPreviewActivate(CDJ2PreviewView* view, int bActivate, CView* pActivateView, CView* pDeactiveView)
    {
    }

    /// <summary>
    /// Returns 0 without doing any drawing.
    /// </summary>
    internal static unsafe int OnPreviewEraseBkgnd(CDJ2PreviewView* view, CDC* pDC)
    {
        return 0;
    }

    internal static unsafe int PreTranslatePreview(CDJ2PreviewView* view, tagMSG* pMsg)
    {
        return byam((CWnd*) view, pMsg);
    }

    /// <summary>
    /// Forwards to camo after casting the view to CScrollView.
    /// </summary>
    internal static unsafe int OnPreviewMouseWheel(CDJ2PreviewView* view, uint nFlags, short zDelta, CPoint pt)
    {
        return camo((CScrollView*) view, nFlags, zDelta, pt);
    }

    internal static unsafe int OnPreviewPrintView(CDJ2PreviewView* view, CView* pPrintView)
    {
        return camk((CPreviewView*) view, pPrintView);
    }

    internal static unsafe void OnPreviewUpdateCommand(CDJ2PreviewView* view, CCmdUI* pCmdUI)
    {
    }

    /// <summary>
    /// Returns bwvj, the same descriptor that GetObjectRuntimeClass returns.
    /// </summary>
    internal static unsafe CRuntimeClass* GetPreviewBaseClass()
    {
        return bwvj();
    }

    internal static unsafe AFX_MSGMAP* GetPrintDialogMessageMap(CDJ2PrintDialog* dialog)
    {
        return bmht();
    }

    internal static unsafe long DoPrintDialogModal(CDJ2PrintDialog* dialog)
    {
        return bxgs((CDialog*) dialog);
    }

    internal static unsafe void InitPrintDialog(CDJ2PrintDialog* dialog)
    {
        bwwt((CWnd*) dialog);
    }

    internal static unsafe CRuntimeClass* GetPropertyPageClass()
    {
        return canh();
    }

    internal static unsafe void OnPropertyPageDataExchange(CDJ2PropertyPage* page, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* GetPropertyPageMessageMap(CDJ2PropertyPage* page)
    {
        return bmja();
    }

    internal static unsafe void OnTabViewActivate(CRcBCGPTabView* tabView, CView* pView)
    {
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    internal static unsafe int IsTabViewBusy(CRcBCGPTabView* tabView)
    {
        return 0;
    }

    internal static unsafe CRuntimeClass* GetTabViewClass()
    {
        return btgm();
    }

    internal static unsafe AFX_MSGMAP* GetTabViewMessageMap(CDJ2TabView* view)
    {
        return bmjn();
    }

    internal static unsafe int OnTabViewEraseBkgnd(CDJ2TabView* view, CDC* pDC)
    {
        return 0;
    }

    /// <summary>
    /// Each ExecuteTabAction and UpdateTabAction function first checks bjlw(view). Only when it is
    /// nonzero does it call its routine on the object from bmlk(view). When the check fails, pCmdUI
    /// is left unchanged.
    /// </summary>
    internal static unsafe void ExecuteTabActionFirst(CDJ2TabView* view)
    {
        if (bjlw(view) != 0)
        {
            bmtb(bmlk(view));
        }
    }

    internal static unsafe void ExecuteTabActionSecond(CDJ2TabView* view)
    {
        if (bjlw(view) != 0)
        {
            bmtc(bmlk(view));
        }
    }

    internal static unsafe void UpdateTabActionFirst(CDJ2TabView* view, CCmdUI* pCmdUI)
    {
        if (bjlw(view) != 0)
        {
            bmte(bmlk(view), pCmdUI);
        }
    }

    internal static unsafe void UpdateTabActionSecond(CDJ2TabView* view, CCmdUI* pCmdUI)
    {
        if (bjlw(view) != 0)
        {
            bmtf(bmlk(view), pCmdUI);
        }
    }

    internal static unsafe void UpdateTabActionThird(CDJ2TabView* view, CCmdUI* pCmdUI)
    {
        if (bjlw(view) != 0)
        {
            bmth(bmlk(view), pCmdUI);
        }
    }

    internal static unsafe void UpdateTabActionFourth(CDJ2TabView* view, CCmdUI* pCmdUI)
    {
        if (bjlw(view) != 0)
        {
            bmti(bmlk(view), pCmdUI);
        }
    }

    internal static unsafe void ExecuteTabActionThird(CDJ2TabView* view)
    {
        if (bjlw(view) != 0)
        {
            bmrj(bmlk(view));
        }
    }

    internal static unsafe void ExecuteTabActionFourth(CDJ2TabView* view)
    {
        if (bjlw(view) != 0)
        {
            bmrm(bmlk(view));
        }
    }

    internal static unsafe void ExecuteTabActionFifth(CDJ2TabView* view)
    {
        if (bjlw(view) != 0)
        {
            bmro(bmlk(view));
        }
    }

    internal static unsafe void PrintTabView(CDJ2TabView* view, CDC* pDC, CPrintInfo* pInfo, tagPOINT point, CPreviewView* pView)
    {
        canr((CView*) view, pDC, pInfo, point, pView);
    }

    /// <summary>
    /// Tests the feature with bxge, byxb and byxc in that order. The first test that passes decides
    /// which typed routine gets the cast pointer and supplies the return value. If none passes, it
    /// returns 0.
    /// </summary>
    internal static unsafe int DispatchDrawingFeature(CDJ2TabView* view, DrawingFeatureBase* drawing)
    {
        if (bxge(drawing) != 0)
        {
            return bmlb(view, (Paper2dFeature*) drawing);
        }

        if (byxb(drawing) != 0)
        {
            return bmlc(view, (PartDrawing2dFeature*) drawing);
        }

        if (byxc(drawing) != 0)
        {
            return bmld(view, (DrawComponent2dFeatureDefine*) drawing);
        }

        return 0;
    }

    /// <summary>
    /// bmlj's result is discarded here, unlike in LayoutPaperFeature. byxc decides whether bmlg or
    /// bmlf handles the part. A 0 from the one chosen returns 0; otherwise the result is 1.
    /// </summary>
    internal static unsafe int ProcessDrawingPart(CDJ2TabView* view, DrawingFeatureBase* part)
    {
        bmlj(view, part);
        if (byxc(part) != 0)
        {
            if (bmlg(view, part) == 0)
            {
                return 0;
            }
        }
        else if (bmlf(view, part) == 0)
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// bmlj gives an index, and -1 returns 0 without touching the layout. Otherwise bmtl applies
    /// the layout to what bmli returns, and btha gets that index. Example: an index of 2 leads to
    /// btha(view, 2).
    /// </summary>
    internal static unsafe int LayoutPaperFeature(CDJ2TabView* view, Paper2dFeature* paper, PartDrawingLayout* layout)
    {
        int index = bmlj(view, (DrawingFeatureBase*) paper);
        if (index == -1)
        {
            return 0;
        }

        bmtl(bmli(view, (DrawingFeatureBase*) paper), layout);
        btha((CRcBCGPTabView*) view, index);
        return 1;
    }

    /// <summary>
    /// If bmlt gives null, nothing is done and the color is dropped.
    /// </summary>
    internal static unsafe void SetLayerTableBackColor(CDJ2TabView* view, uint backColor)
    {
        CLayerTableView* layerTable = bmlt(view);
        if (layerTable != null)
        {
            bqop(layerTable, backColor);
        }
    }

    /// <summary>
    /// wp and lp are ignored; bmmu runs and the result is always 0.
    /// </summary>
    internal static unsafe long OnTabViewMessage(CDJ2TabView* view, ulong wp, long lp)
    {
        bmmu(view);
        return 0;
    }

    internal static unsafe CRuntimeClass* GetToolBarClass()
    {
        return byiy();
    }

    internal static unsafe AFX_MSGMAP* GetToolBarMessageMap(CDJ2ToolBar* toolBar)
    {
        return bmnt();
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern, with a 528-byte block built by bmoe.
    /// </summary>
    internal static unsafe CObject* CreateToolbarComboButton()
    {
        CDJ2ToolbarComboBoxButton* button = (CDJ2ToolbarComboBoxButton*) @new(528ul);
        CDJ2ToolbarComboBoxButton* result;
        bool constructed = false;
        try
        {
            if (button != null)
            {
                result = bmoe(button);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) button);
            }
        }

        return (CObject*) result;
    }

    internal static unsafe CRuntimeClass* GetCustomizeClass()
    {
        return caor();
    }

    internal static unsafe CRuntimeClass* GetMenuBarClass()
    {
        return bxyr();
    }

    internal static unsafe AFX_MSGMAP* GetCustomizeMessageMap(CDJ2ToolbarCustomizeDialog* dialog)
    {
        return bmox();
    }

    /// <summary>
    /// Always returns 1; OnPropertySheetInit below always returns 0.
    /// </summary>
    internal static unsafe int ValidatePropertySheet(CPropertySheet* sheet)
    {
        return 1;
    }

    internal static unsafe int OnPropertySheetInit(CPropertySheet* sheet, HWND__* hWnd)
    {
        return 0;
    }

    internal static unsafe CRuntimeClass* GetMenuButtonClass2()
    {
        return cagq();
    }

    /// <summary>
    /// When bybc() is nonzero, it returns 0 and capd is never called.
    /// </summary>
    internal static unsafe int OnMenuButtonShowPopup(CDJ2ToolbarMenuButton* button, CWnd* pWnd, int bDelay)
    {
        if (bybc() != 0)
        {
            return 0;
        }

        return capd((CBCGPToolbarMenuButton*) button, pWnd, bDelay);
    }

    internal static unsafe void SerializeMenuButton(CDJ2ToolbarMenuButton* button, CArchive* ar)
    {
        bzlm((CBCGPToolbarMenuButton*) button, ar);
    }

    /// <summary>
    /// Returns 1 only if the toolbar passes bxcn against byiy, the descriptor GetToolBarClass also
    /// returns, and its frame from bywf is either null or fails bxcn against bybk. bybk is the
    /// descriptor GetPageSetupClass returns. Anything that is not a toolbar returns 0.
    /// </summary>
    internal static unsafe int IsMenuButtonInToolbar(CDJ2ToolbarMenuButton* button, CBCGPToolBar* pToolbar)
    {
        if (bxcn((CObject*) pToolbar, byiy()) != 0)
        {
            CFrameWnd* frame = bywf((CWnd*) pToolbar);
            if (frame != null && bxcn((CObject*) frame, bybk()) != 0)
            {
                return 0;
            }

            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Always returns 1, whatever item is passed.
    /// </summary>
    internal static unsafe int CanSelectTreeItem(CDJ2TreeCtrl* tree, _TREEITEM* hItem)
    {
        return 1;
    }

    internal static unsafe AFX_MSGMAP* GetTreeMessageMap(CDJ2TreeCtrl* tree)
    {
        return bmqa();
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern, with a 296-byte block built by bmre.
    /// </summary>
    internal static unsafe CObject* CreateDocumentView()
    {
        CDJ2View* view = (CDJ2View*) @new(296ul);
        CDJ2View* result;
        bool constructed = false;
        try
        {
            if (view != null)
            {
                result = bmre(view);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) view);
            }
        }

        return (CObject*) result;
    }

    internal static unsafe CRuntimeClass* GetDocumentViewClass()
    {
        return blkb();
    }

    internal static unsafe AFX_MSGMAP* GetViewMessageMap(CDJ2View* view)
    {
        return bmrd();
    }

    internal static unsafe int OnViewEraseBkgnd(CDJ2View* view, CDC* pDC)
    {
        return 0;
    }

    /// <summary>
    /// Looks up child 59648 of the frame with bwut and casts it to the preview view type without
    /// checking it. That pointer goes to bmgi, and the function always returns 0.
    /// </summary>
    internal static unsafe int ForwardPreviewFrame(CFrameWnd* pFrameWnd)
    {
        bmgi((CDJ2PreviewView*) bwut((CWnd*) pFrameWnd, 59648));
        return 0;
    }

    internal static unsafe void OnViewPrintEmpty(CDJ2View* view, CDC* pDC, CPrintInfo* pInfo)
    {
    }

    internal static unsafe void OnViewPrepareDC(CDJ2View* view, CDC* pDC, CPrintInfo* pInfo)
    {
        carb((CView*) view, pDC, pInfo);
    }

    internal static unsafe int PreTranslateView(CDJ2View* view, tagMSG* pMsg)
    {
        return byam((CWnd*) view, pMsg);
    }

    internal static unsafe int ScrollViewBy(CDJ2View* view, CSize sizeScroll, int bDoScroll)
    {
        return capv((CView*) view, sizeScroll, bDoScroll);
    }

    /// <summary>
    /// Always returns 0 and never scrolls.
    /// </summary>
    internal static unsafe int OnViewScrollIdle(CDJ2View* view, CPoint ptCenter, int lDelta)
    {
        return 0;
    }

    internal static unsafe CRuntimeClass* GetScrollViewClass()
    {
        return cart();
    }

    internal static unsafe CRuntimeClass* GetDocPropsClass()
    {
        return btmr();
    }

    internal static unsafe AFX_MSGMAP* GetDocPropsMessageMap(CDocumentPropertiesPropertySheet* sheet)
    {
        return bmvp();
    }

    internal static unsafe long DoDocPropsModal(CDocumentPropertiesPropertySheet* sheet)
    {
        return bzxz((CPropertySheet*) sheet);
    }

    /// <summary>
    /// caot's result is stored in the static zuk before bzcf runs, so the sheet initialized most
    /// recently replaces the value for all callers.
    /// </summary>
    internal static unsafe void InitDocPropsSheet(CDocumentPropertiesPropertySheet* sheet)
    {
        zuk = caot((CPropertySheet*) sheet);
        bzcf((CWnd*) sheet);
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern, with a 112-byte block built by bfyi.
    /// </summary>
    internal static unsafe CObject* CreateDoubleParameterItem()
    {
        DJ2Command.DoubleParameterItem* item = (DJ2Command.DoubleParameterItem*) @new(112ul);
        DJ2Command.DoubleParameterItem* result;
        bool constructed = false;
        try
        {
            if (item != null)
            {
                result = bfyi(item);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) item);
            }
        }

        return (CObject*) result;
    }

    internal static unsafe CRuntimeClass* GetDoubleParameterClass()
    {
        return bsjf();
    }

    /// <summary>
    /// Snaps values smaller than 1e-7 in magnitude to exactly 0 before calling bsdr, so -3e-9 is
    /// formatted as 0. NaN fails the comparison and is passed through as is. The two -1 arguments
    /// are always fixed.
    /// </summary>
    internal static unsafe int FormatLengthValue(double value, ATL.NativeHandleWrapper* @string, LengthUnitFormatType type, int inchAreaText)
    {
        double rounded;
        if (Math.Abs(value) < 1e-7)
        {
            rounded = 0;
        }
        else
        {
            rounded = value;
        }

        return bsdr(rounded, @string, type, -1, -1, inchAreaText);
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern, with a 520-byte block built by bmwk.
    /// </summary>
    internal static unsafe CObject* CreateDrawComponentCommand()
    {
        DJ2Command.DrawComponent2dCommand* command = (DJ2Command.DrawComponent2dCommand*) @new(520ul);
        DJ2Command.DrawComponent2dCommand* result;
        bool constructed = false;
        try
        {
            if (command != null)
            {
                result = bmwk(command);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) command);
            }
        }

        return (CObject*) result;
    }

    internal static unsafe CRuntimeClass* GetDrawComponentCommandClass()
    {
        return bjez();
    }

    internal static unsafe void InitDrawComponentCommand(DJ2Command.DrawComponent2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*) command);
    }

    /// <summary>
    /// The three ExecuteDrawComponent functions first run their CommandBase routine and only then
    /// call bmwy(command, 1).
    /// </summary>
    internal static unsafe void ExecuteDrawComponentDoc(DJ2Command.DrawComponent2dCommand* command, Draw2dDocument* drawDoc)
    {
        bjhq((DJ2Command.CommandBase*) command, drawDoc);
        bmwy(command, 1);
    }

    internal static unsafe void ExecuteDrawComponentPlain(DJ2Command.DrawComponent2dCommand* command)
    {
        bjht((DJ2Command.CommandBase*) command);
        bmwy(command, 1);
    }

    internal static unsafe void ExecuteDrawComponentFeature(DJ2Command.DrawComponent2dCommand* command, DrawingFeatureBase* drawing, Paper2dFeature* paper)
    {
        bjhr((DJ2Command.CommandBase*) command, drawing, paper);
        bmwy(command, 1);
    }

    /// <summary>
    /// Same allocate-construct-or-free pattern, with a 72-byte block built by bmwz.
    /// </summary>
    internal static unsafe CObject* CreateDrawComponentFeatureProperty()
    {
        DJ2Command.DrawComponent2dFeatureProperty* property = (DJ2Command.DrawComponent2dFeatureProperty*) @new(72ul);
        DJ2Command.DrawComponent2dFeatureProperty* result;
        bool constructed = false;
        try
        {
            if (property != null)
            {
                result = bmwz(property);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) property);
            }
        }

        return (CObject*) result;
    }

    internal static unsafe CRuntimeClass* GetDrawComponentPropertyClass()
    {
        return bunc();
    }

    internal static unsafe AFX_MSGMAP* GetDrawComponentBarMessageMap(CDrawComponentBar* bar)
    {
        return bmxn();
    }

    internal static unsafe void ReleaseStdBuffer(std.StdVectorBase* vector)
    {
        bnav(vector);
    }

    /// <summary>
    /// Ignores the vector and returns 2^61 - 1, the largest count that, times 8 bytes, still fits
    /// in 64 bits (2^64 - 8).
    /// </summary>
    internal static unsafe ulong GetMaxStdSize(std.StdVectorBase* vector)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Counts above 2^61 - 1 go to begt first, which keeps the size calculation below from
    /// overflowing. The allocator argument is not used.
    /// </summary>
    internal static unsafe CDrawComponentBar.ComboInfo** AllocateComboInfoArray(std.StdAllocator* allocator, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            begt();
        }

        // The count is scaled by 8, the size of one pointer element. Example: 10 elements need 80
        // bytes.
        ulong size = _Count * 8;
        void* memory;
        // Zero elements give null. Sizes of 4096 bytes or more go to begu, smaller ones to @new.
        // Example: 600 elements make 4800 bytes and use begu, while 10 elements make 80 bytes and
        // use @new.
        if (size == 0ul)
        {
            memory = null;
        }
        else if (size >= 4096ul)
        {
            memory = begu(size);
        }
        else
        {
            memory = @new(size);
        }

        return (CDrawComponentBar.ComboInfo**) memory;
    }

    internal static unsafe void OnDrawComponentWindowPosChanged(CWnd* wnd, tagWINDOWPOS* lpwndpos)
    {
        bwwt(wnd);
    }

    internal static unsafe AFX_MSGMAP* GetCommandListMessageMap(CDrawComponentCommandListCtrl* listCtrl)
    {
        return bncg();
    }

    /// <summary>
    /// Calls bxzw with the fixed arguments 0, 512 and 0 before bnec sets up the list.
    /// </summary>
    internal static unsafe void OnCommandListCreate(CDrawComponentCommandListCtrl* listCtrl)
    {
        bxzw((CWnd*) listCtrl, 0u, 512u, 0u);
        bnec((CDrawComponentListCtrl*) listCtrl);
    }

    /// <summary>
    /// Returns a character's digit value in the given base, or -1 if it is not a digit there. The
    /// parser argument is unused.
    /// </summary>
    internal static unsafe int ParseDigitChar(std.StdNumberParser* parser, [MarshalAs(UnmanagedType.U2)] char _Ch, int _Base)
    {
        // Base 8 accepts only '0' to '7', so '8' returns -1.
        if (_Base == 8)
        {
            if (_Ch >= '0' && _Ch <= '7')
            {
                return _Ch - '0';
            }

            return -1;
        }

        // Any base other than 8 accepts all ten decimal digits, so with base 2 the character '5'
        // returns 5.
        if (_Ch >= '0' && _Ch <= '9')
        {
            return _Ch - '0';
        }

        // Letters count only in base 16; in any other base they return -1 here.
        if (_Base != 16)
        {
            return -1;
        }

        // Lower and upper case are handled alike. Example: 'C' gives 'C' - 'A' + 10 = 12.
        if (_Ch >= 'a' && _Ch <= 'f')
        {
            return _Ch - 'a' + 10;
        }

        if (_Ch >= 'A' && _Ch <= 'F')
        {
            return _Ch - 'A' + 10;
        }

        return -1;
    }
}
