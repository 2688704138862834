internal unsafe partial class Module1 {
    internal static CRuntimeClass* GetChamferRuntimeClass() {
        return bunc();
    }
    
    internal static CRuntimeClass* GetCircleRuntimeClass() {
        return bjez();
    }
    
    internal static void InitChamfer2dCommand(DJ2Command.Chamfer2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    /// <summary>
    /// Copies the current value of oiu into oia and overwrites oia outright. Unlike the flag
    /// setters below, it returns no previous value, so the earlier oia cannot be put back
    /// afterwards.
    /// </summary>
    internal static void RestoreDefaultSetting() {
        oia = oiu;
    }
    
    internal static CRuntimeClass* GetChangeFeatureRuntimeClass() {
        return bjez();
    }
    
    internal static void InitChangeFeatureSetting2dCommand(DJ2Command.ChangeFeatureSetting2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetChangeImageRuntimeClass() {
        return bjez();
    }
    
    internal static void InitChangeImageFeatureSetting2dCommand(DJ2Command.ChangeImageFeatureSetting2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetChangeOleRuntimeClass() {
        return bjez();
    }
    
    internal static void InitChangeOleObjectFeatureSetting2dCommand(DJ2Command.ChangeOleObjectFeatureSetting2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetChildFrameRuntimeClass() {
        return bywm();
    }
    
    internal static AFX_MSGMAP* GetChildFrameMessageMap(CChildFrame* frame) {
        return bimq();
    }
    
    /// <summary>
    /// Normalises bywj's result so that any nonzero value becomes 1 and zero stays 0. Callers can
    /// therefore compare the result against 1.
    /// </summary>
    internal static int OnChildFrameCreate(CChildFrame* frame, tagCREATESTRUCTW* cs) {
        return bywj((CBCGPMDIChildWnd*) frame, cs) != 0 ? 1 : 0;
    }
    
    /// <summary>
    /// Passes the frame as a CWnd to bwwt. OnColorCellsLButtonDown makes the same call for its
    /// control.
    /// </summary>
    internal static void ChildFrameCleanup(CChildFrame* frame) {
        bwwt((CWnd*) frame);
    }
    
    /// <summary>
    /// ouf is set to 1 only while bywg runs and then restored from tmp. A value set by
    /// SetActivateDisable or SwapActivateCloseFlags, which write the same field, is therefore still
    /// in force afterwards. Example: ouf is 0 before, 1 during bywg and 0 again after.
    /// </summary>
    internal static void ActivateChildFrameSilently(CChildFrame* frame) {
        int tmp = ouf;
        ouf = 1;
        bywg((CBCGPMDIChildWnd*) frame);
        ouf = tmp;
    }
    
    internal static void ChildFrameUpdateTitle(CChildFrame* frame, int bAddToTitle) {
        bywd((CBCGPMDIChildWnd*) frame, bAddToTitle);
    }
    
    internal static void ChildFrameShowWindow(CChildFrame* frame, int nCmdShow) {
        bywc((CBCGPMDIChildWnd*) frame, nCmdShow);
    }
    
    /// <summary>
    /// Returns the previous oud so the caller can restore it later, e.g. int old =
    /// SetUpdateDisable(1); ... SetUpdateDisable(old);.
    /// </summary>
    internal static int SetUpdateDisable(int disable) {
        int lastFlag = oud;
        oud = disable;
        return lastFlag;
    }
    
    /// <summary>
    /// Sets both flags at once and packs the previous ones into one value, with the close flag in
    /// the high 16 bits and the activate flag in the low 16 bits. Example: with ouf 1 and oue 0
    /// beforehand the result is 0x00000001; with ouf 0 and oue 1 it is 0x00010000.
    /// </summary>
    internal static uint SwapActivateCloseFlags(int activateDisable, int closeDisable) {
        int activateFlag = ouf;
        int closeFlag = oue;
        
        ouf = activateDisable;
        oue = closeDisable;
        
        // Each old flag is cut to 16 bits before packing. Without the (ushort) cast, a negative
        // activate flag such as -1 would set every bit and wipe out the close half.
        return (uint) (ushort) (closeFlag) << 16 | (ushort) (activateFlag);
    }
    
    /// <summary>
    /// Reverses the packing: the low 16 bits become the activate flag and the high 16 bits the
    /// close flag. Passing back what SwapActivateCloseFlags returned restores the earlier flags and
    /// returns the packed pair that was in force. Restored values lie in 0..65535, so an earlier -1
    /// comes back as 65535.
    /// </summary>
    internal static uint UnpackActivateCloseFlags(uint disable) {
        return SwapActivateCloseFlags((int) ((ushort) (disable)), (int) ((ushort) (disable >> 16)));
    }
    
    /// <summary>
    /// Uses the same save-and-return pattern as SetUpdateDisable, but on ouf, which
    /// ActivateChildFrameSilently and SwapActivateCloseFlags also write.
    /// </summary>
    internal static int SetActivateDisable(int disable) {
        int activateFlag = ouf;
        ouf = disable;
        return activateFlag;
    }
    
    /// <summary>
    /// Sets oue alone and returns its old value. SwapActivateCloseFlags writes the same field.
    /// </summary>
    internal static int SetCloseDisable(int disable) {
        int closeFlag = oue;
        oue = disable;
        return closeFlag;
    }
    
    /// <summary>
    /// Reports 0 for every window passed in.
    /// </summary>
    internal static int IsMdiChildHandled(CMDIChildWnd* window) {
        return 0;
    }
    
    internal static CRuntimeClass* GetMdiChildRuntimeClass() {
        return bjez();
    }
    
    internal static void InitCircle2dCommand(DJ2Command.Circle2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CObject* CreateCircle2dFeatureProperty() {
        DJ2Command.Circle2dFeatureProperty* property = (DJ2Command.Circle2dFeatureProperty*) @new(72UL);
        bool constructed = false;
        DJ2Command.Circle2dFeatureProperty* result;
        try {
            result = property != null ? bint(property) : null;
            constructed = true;
        } finally {
            if (!constructed)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) property);
        }
        return (CObject*) result;
    }
    
    internal static CRuntimeClass* GetCircleFeatureRuntimeClass() {
        return bunc();
    }
    
    internal static CRuntimeClass* GetCircleOf2PointRuntimeClass() {
        return bjez();
    }
    
    internal static void InitCircleOf2Point2dCommand(DJ2Command.CircleOf2Point2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetCircleOf2TangentRuntimeClass() {
        return bjez();
    }
    
    internal static void InitCircleOf2Tangent2dCommand(DJ2Command.CircleOf2Tangent2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetCircleOf3PointRuntimeClass() {
        return bjez();
    }
    
    internal static void InitCircleOf3Point2dCommand(DJ2Command.CircleOf3Point2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetCircleOf3TangentRuntimeClass() {
        return bjez();
    }
    
    internal static void InitCircleOf3Tangent2dCommand(DJ2Command.CircleOf3Tangent2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetCircleOfTangentRuntimeClass() {
        return bjez();
    }
    
    internal static void InitCircleOfTangent2dCommand(DJ2Command.CircleOfTangent2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    internal static CRuntimeClass* GetClipboardCopyRuntimeClass() {
        return bjez();
    }
    
    internal static void InitClipboardCopy2dCommand(DJ2Command.ClipboardCopy2dCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }

    /// <summary>
    /// Forwards the same address to InitStdTreeBase, so the iterator's leading bytes are set up as
    /// a tree base. InitStdIteratorWrapper does the same with the list base.
    /// </summary>
    internal static void InitStdIteratorBase(std.StdIteratorBase* iterator) {
        InitStdTreeBase((std.StdTreeBase*) iterator);
    }
    
    internal static void InitStdIteratorWrapper(std.StdIteratorWrapper* wrapper) {
        InitStdListBase((std.StdListBase*) wrapper);
    }
    
    /// <summary>
    /// One pointer is passed both as the list head and as its allocator, so biqv sees one object at
    /// one address in two roles.
    /// </summary>
    internal static void InitStdListBase(std.StdListBase* list) {
        biqv((std.StdListHead*) list, (std.StdListAllocator*) list);
    }
    
    /// <summary>
    /// Follows the same one-address, two-roles pattern as InitStdListBase, here handing the tree to
    /// biqx.
    /// </summary>
    internal static void InitStdTreeBase(std.StdTreeBase* tree) {
        biqx((std.xs*) tree, (std.StdTreeAllocator*) tree);
    }
    
    /// <summary>
    /// Stores node in the iterator's first pointer-sized field. It returns the same iterator
    /// pointer so the call can be used as an expression.
    /// </summary>
    internal static std.StdListIterator* ConstructStdIterator(std.StdListIterator* iterator, std.StdListNode* node, std.StdListHead* list) {
        *(std.StdListNode**) iterator = node;
        return iterator;
    }
    
    internal static void DestroyStdNodeA(std.StdNodeA* node) {
        birs((std.StdNodeBase*) node);
    }
    
    /// <summary>
    /// Overwrites the list's first 8 bytes with the pointer birp returns for the list's allocator
    /// view. Whatever those bytes held before is not released here.
    /// </summary>
    internal static void AssignStdListHead(std.StdListBase* list) {
        *(long*) list = (long) birp((std.StdListAllocator*) list);
    }
    
    /// <summary>
    /// Works like AssignStdListHead, writing birq's result for the tree's allocator view into the
    /// tree's first 8 bytes.
    /// </summary>
    internal static void AssignStdTreeHead(std.StdTreeBase* tree) {
        *(long*) tree = (long) birq((std.StdTreeAllocator*) tree);
    }
    
    internal static void DestroyStdNodeB(std.yd* node) {
        birs((std.StdNodeBase*) node);
    }
    
    internal static void DestroyStdNodeC(std.ye* node) {
        biry((std.yf*) node);
    }
    
    /// <summary>
    /// 576460752303423487 is ulong.MaxValue / 32 rounded down, the largest count whose 32-byte
    /// nodes fit in a ulong byte total. AllocateStdListNodes checks the same bound.
    /// </summary>
    internal static ulong GetStdListMaxSize(std.StdListBase* list) {
        return 576460752303423487UL;
    }
    
    internal static void DestroyStdNodeD(std.yg* node) {
        biry((std.yf*) node);
    }
    
    internal static std.StdListNode* AllocateStdListNodes(std.StdListAllocator* allocator, ulong _Count) {
        if (_Count > 576460752303423487UL) {
            begt();
        }
        ulong _Size = _Count * 32UL;
        void* _Ptr = _Size == 0UL ? null : _Size >= 4096UL ? begu(_Size) : @new(_Size);
        return (std.StdListNode*) _Ptr;
    }
    
    internal static std.StdTreeNodeBlock* AllocateStdTreeNodes(std.StdTreeAllocator* allocator, ulong _Count) {
        if (_Count > 461168601842738790UL) {
            begt();
        }
        ulong _Size = _Count * 40UL;
        void* _Ptr = _Size == 0UL ? null : _Size >= 4096UL ? begu(_Size) : @new(_Size);
        return (std.StdTreeNodeBlock*) _Ptr;
    }
    
    /// <summary>
    /// Matches the bound AllocateStdTreeNodes checks. GetStdVectorMaxSize reports the same 40-byte
    /// limit.
    /// </summary>
    internal static ulong GetStdTreeMaxSize(std.StdTreeBase* tree) {
        return 461168601842738790UL;
    }
    
    /// <summary>
    /// Uses the same construct-or-free pattern as CreateCircle2dFeatureProperty with a 584-byte
    /// block built by bisk. If bisk throws, FreeMemory releases the block; a null block yields
    /// null.
    /// </summary>
    internal static CObject* CreateClipboardPaste2dProperty() {
        DJ2Command.ClipboardPaste2dCommand* command = (DJ2Command.ClipboardPaste2dCommand*) @new(584UL);
        bool constructed = false;
        DJ2Command.ClipboardPaste2dCommand* result;
        try {
            result = command != null ? bisk(command) : null;
            constructed = true;
        } finally {
            if (!constructed)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) command);
        }
        return (CObject*) result;
    }
    
    internal static CRuntimeClass* GetClipboardPasteRuntimeClass() {
        return bjez();
    }
    
    /// <summary>
    /// Forwards to InitStdVectorBase, which, like the list and tree initialisers, hands biul one
    /// address as both the vector and its allocator.
    /// </summary>
    internal static void DestroyStdVectorBase(std.yk* vector) {
        InitStdVectorBase((std.StdVectorBase2*) vector);
    }
    
    internal static void InitStdVectorBase(std.StdVectorBase2* vector) {
        biul((std.gf*) vector, (std.StdVectorAllocator*) vector);
    }
    
    internal static void DestroyStdVectorProxy(std.gi* proxy) {
        bivk((std.gk*) proxy);
    }
    
    /// <summary>
    /// Follows the list and tree head pattern: bivj's pointer for the allocator view replaces the
    /// vector's first 8 bytes.
    /// </summary>
    internal static void AssignStdVectorHead(std.StdVectorBase2* vector) {
        *(long*) vector = (long) bivj((std.StdVectorAllocator*) vector);
    }
    
    internal static void DestroyStdVectorProxyB(std.gm* proxy) {
        bivk((std.gk*) proxy);
    }
    
    internal static ulong GetStdVectorMaxSize(std.StdVectorBase2* vector) {
        return 461168601842738790UL;
    }
    
    internal static std.StdVectorItems* AllocateStdVectorItems(std.StdVectorAllocator* allocator, ulong _Count) {
        if (_Count > 461168601842738790UL) {
            begt();
        }
        ulong _Size = _Count * 40UL;
        void* _Ptr = _Size == 0UL ? null : _Size >= 4096UL ? begu(_Size) : @new(_Size);
        return (std.StdVectorItems*) _Ptr;
    }
    
    /// <summary>
    /// Allocates one block for nMax elements of cbElement bytes plus an 8-byte link and pushes it
    /// onto the front of the chain at *head. Both overflow checks and a failed malloc return null
    /// before *head is touched. Example: nMax 10 and cbElement 16 give 160 + 8 = 168 bytes.
    /// </summary>
    internal static ATL.CAtlPlex* AllocateAtlPlexBlock(ATL.CAtlPlex** head, ulong nMax, ulong cbElement) {
        ulong nAllocSize;
        if (nMax == 0UL) {
            nAllocSize = 0UL;
        } else {
            // Division detects overflow without performing it, since nMax * cbElement exceeds
            // ulong.MaxValue exactly when ulong.MaxValue / nMax < cbElement. The nMax == 0 branch
            // comes first so the division never has a zero divisor.
            if (ulong.MaxValue / nMax < cbElement) {
                return null;
            }
            nAllocSize = nMax * cbElement;
        }
        // Checks there is headroom for the 8-byte link that precedes the element storage, so the
        // addition on the next line cannot wrap.
        if (ulong.MaxValue - nAllocSize < 8UL) {
            return null;
        }
        nAllocSize += 8UL;
        ATL.CAtlPlex* p = (ATL.CAtlPlex*) malloc(nAllocSize);
        if (p == null) {
            return null;
        }
        *(ATL.CAtlPlex**) p = *head;
        *head = p;
        // The block's first 8 bytes now hold the previous head and *head points at the new block.
        // The chain therefore runs newest first, linked through that first field.
        return p;
    }
    
    internal static void ReleaseOleDataObject(COleDataObject* dataObject) {
        bzar(dataObject);
    }
    
    internal static CRuntimeClass* GetOleClientRuntimeClass() {
        return bzbo();
    }
    
    internal static int GetItemExtentSize(CDJ2CntrItem* item, CSize sizeExtent) {
        return bzbd((COleClientItem*) item, sizeExtent);
    }
    
    internal static void OnItemActivate(CDJ2CntrItem* item) {
        bzba((COleClientItem*) item);
    }
    
    internal static void SetItemMenuWidths(CDJ2CntrItem* item, CMenu* pMenuShared, tagOleMenuGroupWidths* lpMenuWidths) {
        bzay((COleClientItem*) item, pMenuShared, lpMenuWidths);
    }
    
    internal static void SetItemMenuDescriptor(CDJ2CntrItem* item, CMenu* pMenuShared, void* holemenu, HWND__* hwndActiveObject) {
        bzax((COleClientItem*) item, pMenuShared, holemenu, hwndActiveObject);
    }
    
    /// <summary>
    /// Unlike the OLE wrappers above, which view the item as a COleClientItem, this one passes it
    /// to bzav as a CDJ2OleClientItem.
    /// </summary>
    internal static void SerializeOleClientItem(CDJ2CntrItem* item, CArchive* ar) {
        bzav((CDJ2OleClientItem*) item, ar);
    }
    
    internal static AFX_MSGMAP* GetColorCellsMessageMap(CColorCellsCtrl* control) {
        return biww();
    }
    
    internal static void InitColorCellsControl(CColorCellsCtrl* control) {
        bwwx((CWnd*) control);
        bxzw((CWnd*) control, 0u, 256u, 0u);
    }
    
    internal static void OnColorCellsLButtonDown(CColorCellsCtrl* control, uint nFlags, CPoint point) {
        bwwt((CWnd*) control);
    }
    
    /// <summary>
    /// Follows the same construct-or-free pattern as the other factories, here with a 112-byte
    /// block built by biya.
    /// </summary>
    internal static CObject* CreateColorParameterProperty() {
        DJ2Command.ColorParameterItem* item = (DJ2Command.ColorParameterItem*) @new(112UL);
        bool constructed = false;
        DJ2Command.ColorParameterItem* result;
        try {
            result = item != null ? biya(item) : null;
            constructed = true;
        } finally {
            if (!constructed)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>) (&FreeMemory), (void*) item);
        }
        return (CObject*) result;
    }
    
    internal static CRuntimeClass* GetColorParameterRuntimeClass() {
        return bsjf();
    }
    
    internal static CRuntimeClass* GetColorSettingRuntimeClass() {
        return bjez();
    }
    
    internal static void InitColorSettingCommand(DJ2Command.ColorSettingCommand* command) {
        bjfh((DJ2Command.CommandBase*) command);
    }
    
    /// <summary>
    /// The body is empty, so the call has no effect on the command.
    /// </summary>
    internal static void NoOpColorSettingCommand(DJ2Command.ColorSettingCommand* command) {
    }
    
    internal static AFX_MSGMAP* GetColorSettingMessageMap(CColorSettingDialog* dialog) {
        return biyy();
    }
    
    /// <summary>
    /// Applies the same flg to fourteen child controls, each found by numeric ID through bwut and
    /// passed to bwuu. A control missing from this list is not affected by the call.
    /// </summary>
    internal static void SetColorSettingControlsEnabled(CColorSettingDialog* dialog, int flg) {
        bwuu(bwut((CWnd*) dialog, 2303), flg);
        bwuu(bwut((CWnd*) dialog, 2304), flg);
        bwuu(bwut((CWnd*) dialog, 2290), flg);
        bwuu(bwut((CWnd*) dialog, 2287), flg);
        bwuu(bwut((CWnd*) dialog, 2289), flg);
        bwuu(bwut((CWnd*) dialog, 2291), flg);
        bwuu(bwut((CWnd*) dialog, 2288), flg);
        bwuu(bwut((CWnd*) dialog, 2292), flg);
        bwuu(bwut((CWnd*) dialog, 2284), flg);
        bwuu(bwut((CWnd*) dialog, 2294), flg);
        bwuu(bwut((CWnd*) dialog, 2286), flg);
        bwuu(bwut((CWnd*) dialog, 2295), flg);
        bwuu(bwut((CWnd*) dialog, 2293), flg);
        bwuu(bwut((CWnd*) dialog, 2296), flg);
    }
    
    /// <summary>
    /// Only the low 16 bits of nIDResource survive the (ushort) cast. That value serves as the
    /// integer-resource name for both AfxFindResourceHandle and LoadMenuW, with 4 passed as the
    /// type argument. The loaded handle then goes to bzcy together with the menu object.
    /// </summary>
    internal static int LoadMenuResource(CMenu* menu, uint nIDResource) {
        long res = (uint) (ushort) nIDResource;
        return bzcy(menu, LoadMenuW(AfxFindResourceHandle(res, 4L), res));
    }
    
    internal static CRuntimeClass* GetColorToolbarRuntimeClass() {
        return bpbp();
    }
    
    internal static void InitColorToolbarComboButton(CColorToolbarComboBoxButton* button) {
        bpbu((CFeaturesSettingComboBoxButton*) button);
    }
    
    /// <summary>
    /// Returns bmol's result for the button's CDJ2ToolbarComboBoxButton view unchanged.
    /// </summary>
    internal static int OnColorToolbarNotify(CColorToolbarComboBoxButton* button, int iNotifyCode) {
        return bmol((CDJ2ToolbarComboBoxButton*) button, iNotifyCode);
    }
    
    /// <summary>
    /// Both docking-bar handlers here are empty, so redraw and update requests have no effect on
    /// the bar.
    /// </summary>
    internal static void OnDockingBarRedraw(CRcDockingControlBar* bar, int bRedraw) {
    }
    
    internal static void OnDockingBarUpdate(CRcDockingControlBar* bar) {
    }
    
    internal static AFX_MSGMAP* GetCommandBarMessageMap(CCommandBar* bar) {
        return bjbi();
    }
    
    /// <summary>
    /// Runs bjcu, then bjdx, then bzdk on the docking-bar view of the same object, in that order.
    /// </summary>
    internal static void InitCommandBar(CCommandBar* bar) {
        bjcu(bar);
        bjdx(bar);
        bzdk((CBCGPDockingControlBar*) bar);
    }
    
    internal static int PreTranslateCommandBarMessage(CCommandBar* bar, tagMSG* pMsg) {
        return bzdj((CBCGPDockingControlBar*) bar, pMsg);
    }
    
    internal static int EraseCommandBarBackground(CCommandBar* bar, CDC* pDC) {
        return bzdh((CBCGPBaseControlBar*) bar, pDC);
    }
    
    /// <summary>
    /// Takes the index passed to bjda from bjdr, whereas GetCommandBarZeroIndex passes 0 directly.
    /// </summary>
    internal static int GetCommandBarDefaultIndex(CCommandBar* bar) {
        return bjda(bar, bjdr(bar));
    }
    
    internal static int GetCommandBarZeroIndex(CCommandBar* bar) {
        return bjda(bar, 0);
    }
    
    /// <summary>
    /// Returns 0 for every paramIndex without consulting the bar.
    /// </summary>
    internal static int GetCommandBarParamIndex(CCommandBar* bar, int paramIndex) {
        return 0;
    }
    
    internal static void SetCommandBarId(CCommandBar* bar, uint nID) {
    }
    
    /// <summary>
    /// Each Destroy...Array or Destroy...List method here reinterprets its record type as CObArray
    /// or CObList at the same address and hands it to bxfg or bzle. The record's storage must
    /// therefore be laid out as that collection.
    /// </summary>
    internal static void DestroyObjectArrayHandle(MapRecord* array) {
        bxfg((CObArray*) array);
    }
    
    internal static CRuntimeClass* GetCommandRuntimeClassA() {
        return bwxr();
    }
    
    internal static void DestroyPointArrayHandle(ListRecord* array) {
        bxfg((CObArray*) array);
    }
    
    internal static void DestroyByteArrayHandle(QueueRecord* array) {
        bxfg((CObArray*) array);
    }
    
    /// <summary>
    /// bjfq maps the parameter ID to an index, and -1 means no match. On -1, bjfv is skipped and 0
    /// is returned; otherwise bjfv's result is returned as is.
    /// </summary>
    internal static int TrySetCommandParameter(DJ2Command.CommandBase* command, int paramID, DJ2Command.ParameterItemBase* paramItem) {
        int index = bjfq(command, paramID);
        return index != -1 ? bjfv(command, index, paramItem) : 0;
    }
    
    /// <summary>
    /// Fetches the modifier through cgjp, whereas GetCommandParameterType and
    /// GetCommandParameterIndex use bjgv. A null modifier yields 0.
    /// </summary>
    internal static int GetCommandModifierValue(DJ2Command.CommandBase* command, int paramIndex) {
        DJ2Command.ParameterModifierBase* modifier = cgjp(command);
        return modifier == null ? 0 : bsko(modifier, paramIndex);
    }
    
    /// <summary>
    /// A null modifier yields default(CommandParameterType), the enum's zero value.
    /// </summary>
    internal static DJ2Command.CommandParameterType GetCommandParameterType(DJ2Command.CommandBase* command) {
        DJ2Command.ParameterModifierBase* modifier = bjgv(command);
        return modifier == null ? default(DJ2Command.CommandParameterType) : bjew(modifier);
    }
    
    /// <summary>
    /// This and the following hooks supply fixed base behaviour: reset, mouse move, commit and
    /// child notification do nothing. Enabled, parameter setting, item selection, undo and redo all
    /// answer 1, and every parameter reports state value 2.
    /// </summary>
    internal static void ResetCommandState(DJ2Command.CommandBase* command) {
    }
    
    internal static int IsCommandEnabled(DJ2Command.CommandBase* command) {
        return 1;
    }
    
    internal static void OnCommandMouseMove(DJ2Command.CommandBase* command, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags) {
    }
    
    internal static int CanSetCommandParameter(DJ2Command.CommandBase* command, int paramIndex, DJ2Command.ParameterItemBase* paramItem) {
        return 1;
    }
    
    internal static DJ2Command.CommandState GetCommandParameterState(DJ2Command.CommandBase* command, int paramIndex) {
        return (DJ2Command.CommandState) 2;
    }
    
    internal static void CommitCommand(DJ2Command.CommandBase* command) {
    }
    
    internal static int CanSelectCommandItem(DJ2Command.CommandBase* command, int paramIndex, int itemIndex) {
        return 1;
    }
    
    internal static int CanCommandUndo(DJ2Command.CommandBase* command) {
        return 1;
    }
    
    internal static int CanCommandRedo(DJ2Command.CommandBase* command) {
        return 1;
    }
    
    internal static void OnChildCommandNotify(DJ2Command.CommandBase* command, DJ2Command.CommandBase* childCommand, long lParam) {
    }
    
    /// <summary>
    /// Returns -1 when there is no modifier and bski's index otherwise.
    /// GetCommandCurrentParameterType relies on the same -1 meaning no index.
    /// </summary>
    internal static int GetCommandParameterIndex(DJ2Command.CommandBase* command) {
        DJ2Command.ParameterModifierBase* modifier = bjgv(command);
        return modifier == null ? -1 : bski(modifier);
    }
    
    /// <summary>
    /// Two guards run in order: a null modifier, then bski returning -1. Either one gives the
    /// enum's zero value, and only a real index reaches bjex.
    /// </summary>
    internal static DJ2Command.CommandParameterType GetCommandCurrentParameterType(DJ2Command.CommandBase* command) {
        DJ2Command.ParameterModifierBase* modifier = bjgv(command);
        if (modifier == null) {
            return default(DJ2Command.CommandParameterType);
        }
        int paramIndex = bski(modifier);
        return paramIndex == -1 ? default(DJ2Command.CommandParameterType) : bjex(modifier, paramIndex);
    }
    
    [System.Security.SecuritySafeCritical]
    internal static VallaTra.CommandClass GetCommandClassTarget(TimerSlot* p) {
        var u = new System.IntPtr(*(void * *)(p));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        return (VallaTra.CommandClass) h.Target;
    }
    
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static TimerSlot* SetCommandClassTarget(TimerSlot* p, VallaTra.CommandClass t) {
        var u = new System.IntPtr(*(void * *)(p));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        h.Target = t;
        return p;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCritical]
    internal static void FreeCommandClassHandle(TimerSlot* p) {
        var u = new System.IntPtr(*(void * *)(p));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        h.Free();
        *(void * *)(p) = default(void *);
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static TimerSlot* CopyCommandClassHandle(TimerSlot* p, TimerSlot* r) {
        var u = new System.IntPtr(*(void * *)(r));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        System.IntPtr u2 = default(System.IntPtr);
        u2 = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(h.Target);
        *(void * *)(p) = u2.ToPointer();
        return p;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecuritySafeCriticalAttribute]
    internal static TimerSlot* AllocateCommandClassHandle(TimerSlot* p) {
        System.IntPtr u = default(System.IntPtr);
        u = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(default(object));
        *(void * *)(p) = u.ToPointer();
        return p;
    }
    
    internal static void DestroyStdStringBase(std.StdStringBase* text) {
        bjjs(text);
    }
    
    /// <summary>
    /// 4611686018427387903 is ulong.MaxValue / 4 rounded down, matching the 4-byte units
    /// AllocateStdStringBuffer multiplies by.
    /// </summary>
    internal static ulong GetStdStringMaxSize(std.StdStringBase* text) {
        return 4611686018427387903UL;
    }
    
    internal static int* AllocateStdStringBuffer(std.StdStringBuffer* buffer, ulong _Count) {
        if (_Count > 4611686018427387903UL) {
            begt();
        }
        ulong _Size = _Count * 4UL;
        void* _Ptr = _Size == 0UL ? null : _Size >= 4096UL ? begu(_Size) : @new(_Size);
        return (int*) _Ptr;
    }
    
    /// <summary>
    /// Copies with memmove, so overlapping regions are allowed. A zero _SourceSize returns 0 before
    /// the pointers are examined, so null pointers pass when nothing is copied. Next, a null
    /// destination or source gives EINVAL, and then a destination smaller than the source gives
    /// ERANGE. Each error sets errno, calls _invalid_parameter_noinfo and returns the code without
    /// copying. Example: an 8-byte destination and a 16-byte source return 34 and nothing is
    /// written.
    /// </summary>
    internal static int CopyMemorySecure(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize) {
        const int EINVAL = 22;
        const int ERANGE = 34;
        if (_SourceSize == 0) {
            return 0;
        }
        if (_Destination == null) {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (_Source == null) {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (_DestinationSize < _SourceSize) {
            *_errno() = ERANGE;
            _invalid_parameter_noinfo();
            return ERANGE;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    internal static AFX_MSGMAP* GetCommandComboMessageMap(CCommandComboBox* comboBox) {
        return bjkr();
    }
    
    /// <summary>
    /// Runs the same checks in the same order with the same results as CopyMemorySecure.
    /// </summary>
    internal static int CopyMemorySecureChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize) {
        const int EINVAL = 22;
        const int ERANGE = 34;
        if (_SourceSize == 0) {
            return 0;
        }
        if (_Destination == null) {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (_Source == null) {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (_DestinationSize < _SourceSize) {
            *_errno() = ERANGE;
            _invalid_parameter_noinfo();
            return ERANGE;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    internal static CRuntimeClass* GetCommandComboRuntimeClass() {
        return bwxr();
    }
    
    internal static void ReleaseTextContainer(TextContainer* container) {
        bzhg((Text2dFeature*) container);
    }
    
    internal static void DestroyObjectListA(ValueRecord* list) {
        bzle((CObList*) list);
    }
    
    internal static void DestroyObjectListB(HandleRecord2* list) {
        bzle((CObList*) list);
    }
    
    internal static void DestroyMapWordToPtr(ItemRecord* map) {
        bzlb((CMapWordToPtr*) map);
    }
    
    internal static CRuntimeClass* GetCommandBarRuntimeClass() {
        return bwxr();
    }
    
    internal static void DestroyObjectListC(SlotRecord* list) {
        bzle((CObList*) list);
    }
    
    internal static void DestroyObjectArrayB(BufferRecord* array) {
        bxfg((CObArray*) array);
    }
    
    internal static void DestroyObjectListD(NodeRecord* list) {
        bzle((CObList*) list);
    }
    
    internal static void DestroyObjectListE(ScreenRecord* list) {
        bzle((CObList*) list);
    }
    
    internal static void DestroyObjectListF(ThreadRecord* list) {
        bzle((CObList*) list);
    }
    
    /// <summary>
    /// With no active command from bfyc, the result is the enum's zero value. Otherwise bjhc
    /// chooses the source: nonzero uses the modifier-based GetCommandParameterType, while zero asks
    /// bjfk on the command itself.
    /// </summary>
    internal static DJ2Command.CommandParameterType GetActiveCommandParameterType(DJ2Command.CommandManager* manager) {
        DJ2Command.CommandBase* cmd = bfyc(manager);
        return cmd == null ? default(DJ2Command.CommandParameterType) : bjhc(cmd) != 0 ? GetCommandParameterType(cmd) : bjfk(cmd);
    }
    
    /// <summary>
    /// Returns -1 both when no command is active and when bjhc reports 0, so the result alone
    /// cannot tell those cases apart. Only otherwise does bjhd supply the index.
    /// </summary>
    internal static int GetActiveCommandParameterIndex(DJ2Command.CommandManager* manager) {
        DJ2Command.CommandBase* cmd = bfyc(manager);
        return cmd == null ? -1 : bjhc(cmd) == 0 ? -1 : bjhd(cmd);
    }
    
    /// <summary>
    /// Only menu resource 221 does work, handing the popup to bjrk. 219 and 220 are listed but do
    /// nothing, as does every other ID.
    /// </summary>
    internal static void OnCommandMenuPopup(DJ2Command.CommandManager* manager, uint uiMenuResId, CBCGPPopupMenu* pMenuPopup) {
        switch (uiMenuResId) {
        case 219u:
        case 220u:
            break;
        case 221u:
            bjrk(manager, pMenuPopup);
            break;
        }
    }
    
    /// <summary>
    /// Each SetActiveParameter... method fetches the command with bjav, whereas the getters use
    /// bfyc, and returns 0 when there is none. Otherwise the manager, command and remaining
    /// arguments go unchanged to the matching setter, whose result is returned.
    /// </summary>
    internal static int SetActiveParameterItem(DJ2Command.CommandManager* manager, int paramIndex, DJ2Command.ParameterItemBase* paramItem, int next, int recording) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjts(manager, cmd, paramIndex, paramItem, next, recording);
    }
    
    internal static int SetActiveParameterLength(DJ2Command.CommandManager* manager, int paramIndex, double length, int next, int recording) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjtu(manager, cmd, paramIndex, length, next, recording);
    }
    
    internal static int SetActiveParameterAngle(DJ2Command.CommandManager* manager, int paramIndex, DJ2Command.AngleParameterItem* paramItem, int next) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjtw(manager, cmd, paramIndex, paramItem, next);
    }
    
    internal static int SetActiveParameterIndex(DJ2Command.CommandManager* manager, int paramIndex, int index, int next, int recording) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjty(manager, cmd, paramIndex, index, next, recording);
    }
    
    internal static int SetActiveParameterRecording(DJ2Command.CommandManager* manager, int paramIndex, int recording) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjud(manager, cmd, paramIndex, recording);
    }
    
    internal static int SetActiveParameterDefine(DJ2Command.CommandManager* manager, int paramIndex, int defineID, int next, int recording) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjuh(manager, cmd, paramIndex, defineID, next, recording);
    }
    
    internal static int SetActiveParameterDrawing(DJ2Command.CommandManager* manager, int paramIndex, DJ2Command.DrawingParameterItem* paramItem, int next) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjui(manager, cmd, paramIndex, paramItem, next);
    }
    
    internal static int SetActiveParameterNext(DJ2Command.CommandManager* manager, int paramIndex, int next, int recording) {
        DJ2Command.CommandBase* cmd = bjav(manager);
        return cmd == null ? 0 : bjup(manager, cmd, paramIndex, next, recording);
    }
    
    /// <summary>
    /// Returns bjhc's value for the command from bfyc, or 0 when there is none.
    /// </summary>
    internal static int GetActiveCommandState(DJ2Command.CommandManager* manager) {
        DJ2Command.CommandBase* cmd = bfyc(manager);
        return cmd != null ? bjhc(cmd) : 0;
    }
    
    /// <summary>
    /// The window from AfxGetMainWnd is cast to CMainFrame without checking its type. brpg
    /// therefore runs only after a null test and a nonzero result from bxcn with brkj(); any other
    /// window is left alone.
    /// </summary>
    internal static void ShowMainFrameProgress(DJ2Command.CommandManager* manager) {
        CMainFrame* mainFrame = (CMainFrame*) AfxGetMainWnd();
        if (mainFrame != null && bxcn((CObject*) mainFrame, brkj()) != 0) {
            brpg(mainFrame);
        }
    }
    
    /// <summary>
    /// Uses the same guard as ShowMainFrameProgress. It returns 1 after calling brpb with the fixed
    /// arguments shown and 0 when the guard rejects the window, so callers can tell whether brpb
    /// ran.
    /// </summary>
    internal static int StartMainFrameProgress(DJ2Command.CommandManager* manager) {
        CMainFrame* mainFrame = (CMainFrame*) AfxGetMainWnd();
        if (mainFrame != null && bxcn((CObject*) mainFrame, brkj()) != 0) {
            brpb(mainFrame, 0, default(NotifyProgressInfo.ProgressAnimationType), 0, 0, 100, 0, 1);
            return 1;
        }
        return 0;
    }
    
    /// <summary>
    /// A nonzero showMsgBox shows an AfxMessageBox with the given type and does nothing for a null
    /// message. Zero sends the message, null included, to the main frame through brpa, provided a
    /// main window exists.
    /// </summary>
    internal static void ShowCommandMessage(DJ2Command.CommandManager* manager, char* message, uint type, int showMsgBox) {
        if (showMsgBox != 0) {
            if (message != null) {
                AfxMessageBox(message, type, 0u);
            }
        }else {
            CMainFrame* mainFrame = (CMainFrame*) AfxGetMainWnd();
            if (mainFrame != null) {
                brpa(mainFrame, message, 3000u, uint.MaxValue, uint.MaxValue);
            }
        }
    }
    
    /// <summary>
    /// Builds a two-bit mask: bit 0 for the key read into ctrlPressed and bit 1 for shiftPressed.
    /// The 0x8000 bit of GetAsyncKeyState is set while the key is down. Examples: Ctrl alone gives
    /// 1, Shift alone 2, both 3, and neither 0.
    /// </summary>
    internal static uint GetModifierKeyState(DJ2Command.CommandManager* manager) {
        uint state = 0;
        int ctrlPressed = (ushort) GetAsyncKeyState(17) & 0x8000;
        int shiftPressed = (ushort) GetAsyncKeyState(16) & 0x8000;
        
        if (ctrlPressed != 0) {
            if (shiftPressed == 0) {
                state = 1;
            } else {
                state = 3;
            }
        } else {
            if (shiftPressed != 0) {
                state = 2;
            }
        }
        return state;
    }
    
    internal static void OnCommandWindowFocus(DJ2Command.CommandManager* manager, CWnd* pWnd) {
    }
    
    internal static void DestroyStdZuBase(std.AllocatorInfo* info) {
        bjzj(info);
    }
    
    /// <summary>
    /// Reads *_Val once and passes the value to __std_find_trivial_4, which scans the 4-byte
    /// elements of [_First, _Last).
    /// </summary>
    internal static uint* FindUintInRange(uint* _First, uint* _Last, uint* _Val) {
        uint val = *_Val;
        return (uint*) __std_find_trivial_4((void*) _First, (void*) _Last, val);
    }
    
    /// <summary>
    /// Returns cgjq's result for the class and object unchanged.
    /// </summary>
    internal static CObject* AfxDynamicDownCast(CRuntimeClass* pClass, CObject* pObject) {
        return cgjq(pClass, pObject);
    }
    
    internal static CRuntimeClass* GetCommandManagerRuntimeClass() {
        return bwxr();
    }
    
    [System.Security.SecuritySafeCritical]
    internal static VallaTra.CommandParameterGroupClass GetCommandParameterGroupClass(FontKey* p) {
        var u = new System.IntPtr(*(void * *)(p));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        return (VallaTra.CommandParameterGroupClass) h.Target;
    }
    
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static FontKey* SetCommandParameterGroupClass(FontKey* p, VallaTra.CommandParameterGroupClass t) {
        var u = new System.IntPtr(*(void * *)(p));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        h.Target = t;
        return p;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCritical]
    internal static void FreeCommandParameterGroupHandle(FontKey* p) {
        var u = new System.IntPtr(*(void * *)(p));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        h.Free();
        *(void * *)(p) = default(void *);
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static FontKey* CopyCommandParameterGroupHandle(FontKey* p, FontKey* r) {
        var u = new System.IntPtr(*(void * *)(r));
        var h = (System.Runtime.InteropServices.GCHandle) u;
        System.IntPtr u2 = default(System.IntPtr);
        u2 = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(h.Target);
        *(void * *)(p) = u2.ToPointer();
        return p;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecuritySafeCriticalAttribute]
    internal static FontKey* AllocateCommandParameterGroupHandle(FontKey* p) {
        System.IntPtr u = default(System.IntPtr);
        u = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(default(object));
        *(void * *)(p) = u.ToPointer();
        return p;
    }
    
    internal static CRuntimeClass* GetToolBarRuntimeClass() {
        return bsyp();
    }
    
    /// <summary>
    /// Both state methods return 0 without reading the profile name, index or ID.
    /// GetToolBarStateCount likewise reports 0.
    /// </summary>
    internal static int SaveToolBarState(CCommandToolBar* toolBar, char* lpszProfileName, int nIndex, uint uiID) {
        return 0;
    }
    
    internal static int LoadToolBarState(CCommandToolBar* toolBar, char* lpszProfileName, int nIndex, uint uiID) {
        return 0;
    }
    
    internal static int GetToolBarStateCount(CCommandToolBar* toolBar) {
        return 0;
    }
    
    internal static CRuntimeClass* GetCommandToolBarRuntimeClass() {
        return byiy();
    }
    
    internal static AFX_MSGMAP* GetCommandToolBarMessageMap(CCommandToolBar* toolBar) {
        return bkbf();
    }
    
    /// <summary>
    /// Follows the MFC OnCreate convention. A -1 from the base creation in bzlh is passed straight
    /// back and bkbk is skipped; otherwise bkbk runs with 0 and the method returns 0 for success.
    /// </summary>
    internal static int OnCommandToolBarCreate(CCommandToolBar* toolBar, tagCREATESTRUCTW* lpCreateStruct) {
        if (bzlh((CBCGPToolBar*) toolBar, lpCreateStruct) == -1) {
            return -1;
        }
        bkbk(toolBar, 0);
        return 0;
    }
}
