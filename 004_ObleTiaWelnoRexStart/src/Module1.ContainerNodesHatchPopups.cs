internal partial class Module1
{
    /// <summary>
    /// Treats the map handle as a tree header and releases its nodes through FreeTreeHead, so both
    /// entry points end in the same beek call.
    /// </summary>
    internal static unsafe void ClearMapNodes(std.MapHandle* b)
    {
        FreeTreeHead((std.TreeHeader*)b);
    }
    /// <summary>
    /// Casts the untyped pointer to a FolderWatcher and hands it to bedn. It always reports 0 as
    /// its unsigned result, so callers never receive a failure code from here.
    /// </summary>
    internal static unsafe uint ReleaseWatcher(void* p)
    {
        bedn((FolderWatcher*)p);
        return 0u;
    }
    internal static unsafe void ClearListNodes(std.ListHeader* b)
    {
        beem(b);
    }
    internal static unsafe void ClearSetNodes(std.SetHeader* b)
    {
        been(b);
    }
    /// <summary>
    /// Passes one header address to beek both as the list view and as the tree view. The two casts
    /// alias one block of memory, not two separate objects.
    /// </summary>
    internal static unsafe void FreeTreeHead(std.TreeHeader* b)
    {
        beek((std.TreeList*)b, (std.TreeMap*)b);
    }
    /// <summary>
    /// Stores only the node pointer in the iterator's first word and returns the iterator so calls
    /// can chain. _Plist is accepted but not recorded, so the iterator keeps no link back to its
    /// container.
    /// </summary>
    internal static unsafe std.TreeIterator* InitTreeIterator(std.TreeIterator* b, std.TreeNode* _Pnode, std.TreeList* _Plist)
    {
        *(nint*)b = (nint)_Pnode;
        return b;
    }
    /// <summary>
    /// Copy-assignment for the tree: beea runs on the destination before befh copies from _Right.
    /// </summary>
    internal static unsafe std.TreeHeader* AssignTree(std.TreeHeader* b, std.TreeHeader* _Right)
    {
        // The self-assignment check has to come first; without it, beea would act on the source as
        // well before befh reads from it.
        if (b == _Right)
        {
            return b;
        }
        beea(b);
        befh(b, _Right);
        return b;
    }
    /// <summary>
    /// Overwrites the header's first word with the pointer befm returns for the same block.
    /// FindTreeNode later reads that word back as its starting point.
    /// </summary>
    internal static unsafe void ResetTreeHead(std.TreeHeader* b)
    {
        *(nint*)b = (nint)befm((std.TreeMap*)b);
    }
    internal static unsafe void DestroyIndexNodes(std.IndexHeader* b)
    {
        befn((std.IndexNodeBase*)b);
    }
    /// <summary>
    /// Fixed ceiling equal to ulong.MaxValue / 8. At 8 bytes per element, this is the largest count
    /// whose byte size still fits in 64 bits, and AllocatePointerArray uses the same limit.
    /// </summary>
    internal static unsafe ulong GetListMaxSize(std.ListHeader* b)
    {
        return unchecked(2305843009213693951Lu);
    }
    internal static unsafe ulong GetSetMaxSizeBase(std.SetHeader* b)
    {
        return unchecked(2305843009213693951Lu);
    }
    /// <summary>
    /// Ceiling equal to ulong.MaxValue / 40, which matches the 40-byte node size used by
    /// AllocateTreeMapNodes.
    /// </summary>
    internal static unsafe ulong GetTreeMaxSize(std.TreeHeader* b)
    {
        return unchecked(461168601842738790Lu);
    }
    /// <summary>
    /// Starts the lookup from the pointer stored in the header's first word, which ResetTreeHead
    /// writes, and returns whatever node begl yields for _Val.
    /// </summary>
    internal static unsafe std.TreeNode* FindTreeNode(std.TreeHeader* b, ATL.NativeHandleWrapper* _Val)
    {
        return begl((std.TreeMap*)b, *(nint*)b, _Val);
    }
    /// <summary>
    /// Allocates room for _Count pointers at 8 bytes each. The memory is not initialized here.
    /// </summary>
    internal static unsafe void** AllocatePointerArray(std.PointerBuffer* b, ulong _Count)
    {
        // Any count above ulong.MaxValue / 8 would overflow _Count * 8, so such counts go to begt
        // before the multiplication runs.
        if (_Count > unchecked(2305843009213693951Lu))
        {
            begt();
        }
        ulong length = _Count * 8;
        void* result;
        // A byte count of zero returns null without calling any allocator, so an empty buffer
        // comes back as null.
        if (length == 0)
        {
            result = null;
        }
        else if (length >= unchecked(4096Lu))
        {
            // Requests of 4096 bytes or more go to begu and smaller ones go to operator new. For
            // example, _Count = 512 gives 4096 bytes and takes the begu path, while 511 gives 4088
            // bytes and uses new.
            result = begu(length);
        }
        else
        {
            result = @new(length);
        }
        return (void**)result;
    }
    /// <summary>
    /// Applies the same size rules as AllocatePointerArray to an array of WATCH_ITEM pointers: 8
    /// bytes per entry, null for zero, and begu at 4096 bytes and above.
    /// </summary>
    internal static unsafe FolderWatcher.WATCH_ITEM** AllocateWatchItemArray(std.WatchItemBuffer* b, ulong _Count)
    {
        if (_Count > unchecked(2305843009213693951Lu))
        {
            begt();
        }
        ulong length = _Count * 8;
        void* result;
        if (length == 0)
        {
            result = null;
        }
        else if (length >= unchecked(4096Lu))
        {
            result = begu(length);
        }
        else
        {
            result = @new(length);
        }
        return (FolderWatcher.WATCH_ITEM**)result;
    }
    /// <summary>
    /// Allocates tree map nodes at 40 bytes each, guarded by ulong.MaxValue / 40, the value
    /// GetTreeMaxSize reports. With _Count = 102 the size is 4080 bytes and goes to new; with 103
    /// it is 4120 bytes and goes to begu.
    /// </summary>
    internal static unsafe std.TreeNode* AllocateTreeMapNodes(std.TreeMap* b, ulong _Count)
    {
        if (_Count > unchecked(461168601842738790Lu))
        {
            begt();
        }
        ulong length = _Count * 40;
        void* result;
        if (length == 0)
        {
            result = null;
        }
        else if (length >= unchecked(4096Lu))
        {
            result = begu(length);
        }
        else
        {
            result = @new(length);
        }
        return (std.TreeNode*)result;
    }
    /// <summary>
    /// Turns an HRESULT into an MFC exception. The out-of-memory code 0x8007000E raises a memory
    /// exception, and every other value reaches AfxThrowOleException. In this class it is called
    /// only on failure paths.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr == unchecked((int)0x8007000E))
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }
    internal static unsafe void ResetParameterItem(DJ2Command.ParameterItemBase* b)
    {
    }
    /// <summary>
    /// Forwards modifierType to bwuk and ignores b. The result is always 0, whatever bwuk does.
    /// </summary>
    internal static unsafe int ApplyParameterModifier(DJ2Command.ParameterItemBase* b, ATL.NativeHandleWrapper* modifierType)
    {
        bwuk(modifierType);
        return 0;
    }
    /// <summary>
    /// This accessor and the parameter-item methods after it return a constant 0 and never read
    /// their arguments.
    /// </summary>
    internal static unsafe int GetParameterItemFlags(DJ2Command.ParameterItemBase* b)
    {
        return 0;
    }
    internal static unsafe int GetParameterItemCount(DJ2Command.ParameterItemBase* b)
    {
        return 0;
    }
    internal static unsafe int GetParameterItemIndex(DJ2Command.ParameterItemBase* b)
    {
        return 0;
    }
    internal static unsafe int CompareParameterItems(DJ2Command.ParameterItemBase* b, DJ2Command.ParameterItemBase* paramItem)
    {
        return 0;
    }
    internal static unsafe int SwapParameterItems(DJ2Command.ParameterItemBase* b, DJ2Command.ParameterItemBase* paramItem)
    {
        return 0;
    }
    /// <summary>
    /// Returns the message map from behq without consulting b, so every instance gets the same map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetEditListMessageMap(LocationDialog.CCustomEditListBox* b)
    {
        return behq();
    }
    internal static unsafe void ResetEditListBox(LocationDialog.CCustomEditListBox* b)
    {
        behv(b);
    }
    /// <summary>
    /// The base edit-list handler bwvn processes the notification first. Afterwards the control
    /// gets the same behv call that ResetEditListBox makes.
    /// </summary>
    internal static unsafe void HandleEditListNotify(LocationDialog.CCustomEditListBox* b, tagNMHDR* pNMHDR, long* pResult)
    {
        bwvn((CBCGPEditListBox*)b, pNMHDR, pResult);
        behv(b);
    }
    internal static unsafe CRuntimeClass* GetEditListRuntimeClass()
    {
        return bwvj();
    }
    /// <summary>
    /// Narrows nIDTemplate to 16 bits before widening it to ulong, so only the low word of the ID
    /// reaches beih. For example, 0x10065 is passed on as 0x65.
    /// </summary>
    internal static unsafe int CreateDialogFromTemplate(CDialog* b, uint nIDTemplate, CWnd* pParentWnd)
    {
        return beih(b, (ulong)(ushort)nIDTemplate, pParentWnd);
    }
    /// <summary>
    /// The MFC diagnostic, serialization and data-exchange overrides here are empty: they accept
    /// their arguments and do nothing.
    /// </summary>
    internal static unsafe void DumpObject(CObject* b, CDumpContext* dc)
    {
    }
    internal static unsafe void AssertObjectValid(CObject* b)
    {
    }
    internal static unsafe void SerializeObject(CObject* b, CArchive* ar)
    {
    }
    internal static unsafe void ExchangeDialogData(CWnd* b, CDataExchange* pDX)
    {
    }
    internal static unsafe void ReleaseObjectState(CObject* b)
    {
    }
    /// <summary>
    /// Releases p with delete. The factory methods below pass this to ___CxxCallUnwindDelDtor as
    /// the cleanup for a failed construction.
    /// </summary>
    internal static unsafe void FreeMemory(void* p)
    {
        delete(p);
    }
    internal static unsafe CRuntimeClass* GetPageRuntimeClass()
    {
        return bwwo();
    }
    internal static unsafe CRuntimeClass* GetDialogRuntimeClass()
    {
        return bwwn();
    }
    internal static unsafe void InitAddInSettingsDialog(CAddInSettingsDialog* b)
    {
        bwwk((CBCGPDialog*)b);
    }
    internal static unsafe AFX_MSGMAP* GetAddInSettingsMessageMap(CAddInSettingsDialog* b)
    {
        return bejk();
    }
    internal static unsafe void ClearSetBuffer(std.SetBase* b)
    {
        bekd(b);
    }
    internal static unsafe ulong GetSetBaseMaxSize(std.SetBase* b)
    {
        return unchecked(2305843009213693951Lu);
    }
    /// <summary>
    /// Allocates an element buffer with the same 8-bytes-per-element rules: a _Count above
    /// ulong.MaxValue / 8 goes to begt, zero yields null, and 4096 bytes and up go to begu.
    /// </summary>
    internal static unsafe ATL.NativeHandleWrapper* AllocateAtlElements(std.AtlElementBuffer* b, ulong _Count)
    {
        if (_Count > unchecked(2305843009213693951Lu))
        {
            begt();
        }
        ulong length = _Count * 8;
        void* result;
        if (length == 0)
        {
            result = null;
        }
        else if (length >= unchecked(4096Lu))
        {
            result = begu(length);
        }
        else
        {
            result = @new(length);
        }
        return (ATL.NativeHandleWrapper*)result;
    }
    /// <summary>
    /// Comparison callback that returns 1 when bwub reports 0 for the element and the string, and 0
    /// otherwise. If either pointer is null, an invalid-argument exception is raised before
    /// anything is dereferenced.
    /// </summary>
    internal static unsafe int MatchNameKey(ATL.NativeHandleWrapper* pElement1, char** pElement2)
    {
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        // pElement2 points at a string pointer, so one extra dereference is needed to reach the
        // characters being compared.
        char* str = *pElement2;
        return bwub(pElement1, str) == 0 ? 1 : 0;
    }
    internal static unsafe void* AllocateRaw(ulong nSize)
    {
        return @new(nSize);
    }
    internal static unsafe CRuntimeClass* GetToolbarItemRuntimeClass()
    {
        return bhgb();
    }
    /// <summary>
    /// The combo-button resets in this class all delegate to bpbu on the shared
    /// CFeaturesSettingComboBoxButton base.
    /// </summary>
    internal static unsafe void ResetBalloonStyleButton(CBalloonStyleToolbarComboBoxButton* b)
    {
        bpbu((CFeaturesSettingComboBoxButton*)b);
    }
    internal static unsafe void ResetStyleButton(CStyleToolbarComboBoxButton* b)
    {
        bpbu((CFeaturesSettingComboBoxButton*)b);
    }
    internal static unsafe AFX_MSGMAP* GetBalloonTypeMessageMap(CBalloonTypeComboBox* b)
    {
        return (AFX_MSGMAP*)(belf());
    }
    /// <summary>
    /// Window-creation handler. If the base bwwt call returns -1, creation is aborted with -1;
    /// otherwise belj runs on the new window and 0 lets creation continue.
    /// </summary>
    internal static unsafe int CreateBalloonTypeCombo(CBalloonTypeComboBox* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (bwwt((CWnd*)b) == -1)
        {
            return -1;
        }
        belj(b);
        return 0;
    }
    /// <summary>
    /// Runs belj on this combo before handing off to the base bwwx handler.
    /// </summary>
    internal static unsafe void DestroyBalloonTypeCombo(CBalloonTypeComboBox* b)
    {
        belj(b);
        bwwx((CWnd*)b);
    }
    /// <summary>
    /// Reading and writing the caption bar profile settings store nothing and both return 0.
    /// </summary>
    internal static unsafe int ReadCaptionBarSetting(CCaptionBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }
    internal static unsafe int WriteCaptionBarSetting(CCaptionBar* b, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }
    internal static unsafe AFX_MSGMAP* GetCaptionBarMessageMap(CCaptionBar* b)
    {
        return (AFX_MSGMAP*)(belt());
    }
    internal static unsafe AFX_MSGMAP* GetCommandListMessageMap(CCommandListTreeCtrl* b)
    {
        return (AFX_MSGMAP*)(bema());
    }
    /// <summary>
    /// Applies nCode to hItem and then recurses over its children. Only items for which bwxl
    /// returns nonzero are touched; when it returns 0, neither the item nor its subtree is visited.
    /// Recursion depth follows the depth of the tree.
    /// </summary>
    internal static unsafe void ApplyCodeToTreeItems(CCommandListTreeCtrl* b, _TREEITEM* hItem, uint nCode)
    {
        if (bwxl((CBCGPTreeCtrlEx*)b, hItem) != 0)
        {
            bwxk((CBCGPTreeCtrlEx*)b, hItem, nCode);
            // bwxj supplies the first child, and bwxi with flag 1 steps to the next sibling until
            // it returns null.
            _TREEITEM* pItem = bwxj((CBCGPTreeCtrlEx*)b, hItem);
            while (pItem != null)
            {
                ApplyCodeToTreeItems(b, pItem, nCode);
                pItem = bwxi((CBCGPTreeCtrlEx*)b, pItem, 1u);
            }
        }
    }
    /// <summary>
    /// Walks the top-level items from bwxh through bwxi and passes each to ApplyCodeToTreeItems, so
    /// every reachable subtree gets nCode under the same bwxl check.
    /// </summary>
    internal static unsafe void ApplyCodeToAllItems(CCommandListTreeCtrl* b, uint nCode)
    {
        _TREEITEM* pItem = bwxh((CBCGPTreeCtrlEx*)b);
        while (pItem != null)
        {
            ApplyCodeToTreeItems(b, pItem, nCode);
            pItem = bwxi((CBCGPTreeCtrlEx*)b, pItem, 1u);
        }
    }
    internal static unsafe void ClearNodeMap(std.NativeBlock16* b)
    {
        ClearMapHead((std.MapHeader*)b);
    }
    internal static unsafe CRuntimeClass* GetTreeRuntimeClass()
    {
        return bwxr();
    }
    /// <summary>
    /// Reports a fixed entry count of 194 without reading anything from b.
    /// </summary>
    internal static unsafe int GetToolbarTableSize(CommandToolbarTable* b)
    {
        return 194;
    }
    /// <summary>
    /// ReleaseMapBase goes through ClearMapTree, which hands beny the same block as both list and
    /// tree.
    /// </summary>
    internal static unsafe void ReleaseMapBase(std.MapBase* b)
    {
        ClearMapTree((std.MapTreeHeader*)b);
    }
    internal static unsafe void ClearMapTree(std.MapTreeHeader* b)
    {
        beny((std.MapList*)b, (std.MapTree*)b);
    }
    internal static unsafe void ClearMapHead(std.MapHeader* b)
    {
        beob((std.SetList*)b, (std.SetTree*)b);
    }
    /// <summary>
    /// As in InitTreeIterator, only the node pointer is kept and _Plist is dropped.
    /// </summary>
    internal static unsafe std.MapIterator2* InitMapIterator(std.MapIterator2* b, std.MapNode* _Pnode, std.MapList* _Plist)
    {
        *(nint*)b = (nint)_Pnode;
        return b;
    }
    /// <summary>
    /// Stores only the node in the first word; _Plist is not recorded.
    /// </summary>
    internal static unsafe std.SetIterator* InitSetIterator(std.SetIterator* b, std.SetNode* _Pnode, std.SetList* _Plist)
    {
        *(nint*)b = (nint)_Pnode;
        return b;
    }
    /// <summary>
    /// Map copy-assignment with the same shape as AssignTree. A self-assignment returns early;
    /// otherwise beno runs on the destination before beoy copies from _Right.
    /// </summary>
    internal static unsafe std.MapHeader* AssignMap(std.MapHeader* b, std.MapHeader* _Right)
    {
        if (b == _Right)
        {
            return b;
        }
        beno(b);
        beoy(b, _Right);
        return b;
    }
    internal static unsafe void ClearIteratorRange(std.IteratorRange* b)
    {
        bepo((std.IteratorBase*)b);
    }
    /// <summary>
    /// Writes the result of bepn into the header's first word.
    /// </summary>
    internal static unsafe void SetTreeHeadFromNode(std.MapTreeHeader* b)
    {
        *(nint*)b = (nint)bepn((std.MapTree*)b);
    }
    /// <summary>
    /// Writes the result of bepm into the first word. FindMapNode reads that word as the starting
    /// node it passes to beqk.
    /// </summary>
    internal static unsafe void ResetMapHead(std.MapHeader* b)
    {
        *(nint*)b = (nint)bepm((std.SetTree*)b);
    }
    internal static unsafe void ClearTreeRange(std.TreeRange* b)
    {
        bepo((std.IteratorBase*)b);
    }
    /// <summary>
    /// ulong.MaxValue / 32, the same limit AllocateSetNodes applies to its 32-byte nodes.
    /// </summary>
    internal static unsafe ulong GetMapMaxSize(std.MapHeader* b)
    {
        return 576460752303423487ul;
    }
    internal static unsafe std.SetNode* FindMapNode(std.MapHeader* b, uint* _Val)
    {
        return beqk((std.SetTree*)b, *(nint*)b, _Val);
    }
    internal static unsafe void ClearLcTree(std.LcTreeBase* b)
    {
        beqd((std.LeTreeBase*)b);
    }
    /// <summary>
    /// Allocates map nodes at 40 bytes each, limited to ulong.MaxValue / 40, the value
    /// GetMapTreeMaxSize reports. Zero yields null.
    /// </summary>
    internal static unsafe std.MapNode* AllocateMapNodeArray(std.MapTree* b, ulong _Count)
    {
        if (_Count > unchecked(461168601842738790Lu))
        {
            begt();
        }
        ulong length = _Count * 40;
        void* result;
        if (length == 0)
        {
            result = null;
        }
        else if (length >= unchecked(4096Lu))
        {
            result = begu(length);
        }
        else
        {
            result = @new(length);
        }
        return (std.MapNode*)result;
    }
    /// <summary>
    /// Allocates set nodes at 32 bytes each, with ulong.MaxValue / 32 as the largest count that
    /// cannot overflow. 128 nodes make exactly 4096 bytes and take the begu path; 127 nodes make
    /// 4064 bytes and use new.
    /// </summary>
    internal static unsafe std.SetNode* AllocateSetNodes(std.SetTree* b, ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            begt();
        }
        ulong length = _Count * 32;
        void* result;
        if (length == 0)
        {
            result = null;
        }
        else if (length >= unchecked(4096Lu))
        {
            result = begu(length);
        }
        else
        {
            result = @new(length);
        }
        return (std.SetNode*)result;
    }
    internal static unsafe void ClearLfTree(std.LfTreeBase* b)
    {
        beqd((std.LeTreeBase*)b);
    }
    internal static unsafe ulong GetMapTreeMaxSize(std.MapTreeHeader* b)
    {
        return unchecked(461168601842738790Lu);
    }
    /// <summary>
    /// Allocates nBytes with malloc and stores the pointer in the buffer's first word. If malloc
    /// returns null, ThrowIfFailed gets the out-of-memory code and raises a memory exception, so
    /// the store runs only after a successful allocation.
    /// </summary>
    internal static unsafe void AllocateByteBuffer(ATL.ByteBuffer* b, ulong nBytes)
    {
        sbyte* pData = (sbyte*)malloc(nBytes);
        if (pData == null)
        {
            ThrowIfFailed(unchecked((int)0x8007000E));
        }
        *(sbyte**)b = pData;
    }
    /// <summary>
    /// Frees the pointer held in the first word, the counterpart of malloc in AllocateByteBuffer.
    /// The field itself is left unchanged.
    /// </summary>
    internal static unsafe void FreeByteBuffer(ATL.ByteBuffer* b)
    {
        free(*(void**)b);
    }
    /// <summary>
    /// Same pattern as AllocateByteBuffer for a character buffer. nBytes is a byte count, not a
    /// character count.
    /// </summary>
    internal static unsafe void AllocateCharBuffer(ATL.CharBuffer* b, ulong nBytes)
    {
        char* pData = (char*)malloc(nBytes);
        if (pData == null)
        {
            ThrowIfFailed(unchecked((int)0x8007000E));
        }
        *(char**)b = pData;
    }
    /// <summary>
    /// Multiplies two 64-bit values only when the product fits. A zero tLeft returns 0 at once,
    /// which also avoids dividing by zero in the check. Otherwise ulong.MaxValue / tLeft is the
    /// largest tRight that cannot overflow: with tLeft = 3 that limit is 6148914691236517205, so
    /// 6148914691236517206 fails.
    /// </summary>
    internal static ulong MultiplyChecked(ulong tLeft, ulong tRight)
    {
        if (tLeft == 0)
        {
            return 0;
        }
        else if (ulong.MaxValue / tLeft >= tRight)
        {
            return tLeft * tRight;
        }
        else
        {
            // An overflowing product is reported by passing 0x80070216 to ThrowIfFailed, which
            // takes the OLE exception branch rather than the memory one.
            ThrowIfFailed(unchecked((int)0x80070216));
        }
        return default;
    }
    internal static unsafe void FreeCharBuffer(ATL.CharBuffer* b)
    {
        free(*(void**)b);
    }
    /// <summary>
    /// Writes the character count through AfxWriteStringLength, then the raw characters at two
    /// bytes each. A 5-character string writes its length followed by 10 bytes. Returns the archive
    /// so writes can chain.
    /// </summary>
    internal static unsafe CArchive* WriteStringToArchive(CArchive* b, ATL.NativeHandleWrapper* str)
    {
        AfxWriteStringLength(b, (ulong)bwui((ATL.CharBufferView*)str), 1);
        // The byte count length * 2 is cast to uint before it is passed to bwwg.
        uint nSize = (uint)(bwui((ATL.CharBufferView*)str) * 2);
        bwwg(b, (void*)bwue((ATL.CharBufferView*)str), nSize);
        return b;
    }
    internal static unsafe CRuntimeClass* GetRuntimeClassDisplay()
    {
        return bhgb();
    }
    internal static unsafe void ResetDimensionStyleButton(CDimensionStyleToolbarComboBoxButton* b)
    {
        bpbu((CFeaturesSettingComboBoxButton*)b);
    }
    /// <summary>
    /// Factory that allocates 0x448 bytes with new and, when the block is non-null, runs berk on it
    /// to produce the page. A null allocation yields a null result without calling berk.
    /// </summary>
    internal static unsafe CObject* CreateDisplayOptionsPage()
    {
        CDisplayOptionsPage* b = (CDisplayOptionsPage*)@new(0x448);
        try
        {
            CDisplayOptionsPage* result = null;
            if (b != null)
            {
                result = berk(b);
            }
            return (CObject*)result;
        }
        catch
        {
            // If berk throws, the raw block is released through FreeMemory and the exception is
            // rethrown, so a failed construction does not keep the allocation.
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetDisplayOptionsRuntimeClass()
    {
        return bmit();
    }
    internal static unsafe AFX_MSGMAP* GetDisplayOptionsMessageMap(CDisplayOptionsPage* b)
    {
        return berp();
    }
    /// <summary>
    /// The GDI+ wrappers here pass the native handle held in the wrapper's first word to the
    /// matching flat-API delete call.
    /// </summary>
    internal static unsafe void DeletePen(Gdiplus.Pen* b)
    {
        GdipDeletePen(*(nint*)b);
    }
    /// <summary>
    /// Reorders a 0x00BBGGRR value into an opaque ARGB word. Red, green and blue bytes are pulled
    /// out and shifted, and OR-ing with -256 fills the top byte with 0xFF. For rgb = 0x00336699 the
    /// stored value is 0xFF996633. Bits of rgb above the third byte are discarded.
    /// </summary>
    internal static unsafe void SetColorFromRgb(Gdiplus.Color* b, uint rgb)
    {
        *(int*)b = unchecked((((byte)rgb | -256) << 8 | (byte)((ushort)rgb >> 8)) << 8 | (byte)(rgb >> 16));
    }
    /// <summary>
    /// Both free helpers release memory with GdipFree.
    /// </summary>
    internal static unsafe void FreeGdiplusMemory(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }
    internal static unsafe void FreeGdiplusBuffer(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }
    internal static unsafe void DeleteGraphics(Gdiplus.Graphics* b)
    {
        GdipDeleteGraphics(*(nint*)b);
    }
    internal static unsafe CRuntimeClass* GetDxfConverterRuntimeClass()
    {
        return bjez();
    }
    /// <summary>
    /// The command resets in this class delegate to bjfh on the CommandBase part of the command.
    /// </summary>
    internal static unsafe void ResetDxfConverterCommand(DJ2Command.DxfConverterSettingCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetFilePropertyRuntimeClass()
    {
        return bjez();
    }
    internal static unsafe void ResetFilePropertyCommand(DJ2Command.FilePropertyCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe void ClearVariant(ATL.CComVariant* b)
    {
        VariantClear((tagVARIANT*)b);
    }
    internal static unsafe CObject* CreateHatchAreaPointAddCommand()
    {
        // Same factory shape, with a 0x208-byte block and betw as the initializer; on an exception
        // the block is released through FreeMemory and the exception is rethrown.
        DJ2Command.HatchAreaPointAdd2dCommand* b = (DJ2Command.HatchAreaPointAdd2dCommand*)@new(0x208);
        try
        {
            DJ2Command.HatchAreaPointAdd2dCommand* result = null;
            if (b != null)
            {
                result = betw(b);
            }
            return (CObject*)result;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetHatchAreaPointAddClass()
    {
        return bjez();
    }
    internal static unsafe void ResetHatchAreaPointAdd(DJ2Command.HatchAreaPointAdd2dCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    /// <summary>
    /// Runs the shared bjhk step first. Only when it returns nonzero does beui run and 1 come back;
    /// a zero result skips beui and returns 0.
    /// </summary>
    internal static unsafe int TryExecuteHatchAreaPointAdd(DJ2Command.HatchAreaPointAdd2dCommand* b, Draw2dDocument* drawDoc)
    {
        if (bjhk((DJ2Command.CommandBase*)b, drawDoc) != 0)
        {
            beui(b);
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Calls beui unconditionally and then returns the result of CanCommandRedo for the command
    /// base.
    /// </summary>
    internal static unsafe int UndoHatchAreaPointAdd(DJ2Command.HatchAreaPointAdd2dCommand* b)
    {
        beui(b);
        return CanCommandRedo((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetHatchAreaPointAddCommandClass()
    {
        return bjez();
    }
    internal static unsafe void ResetHatchAreaPointDelete(DJ2Command.HatchAreaPointDelete2dCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    /// <summary>
    /// The delete command adds no step of its own and returns bjhk's result directly.
    /// </summary>
    internal static unsafe int ExecuteHatchAreaPointDelete(DJ2Command.HatchAreaPointDelete2dCommand* b, Draw2dDocument* drawDoc)
    {
        return bjhk((DJ2Command.CommandBase*)b, drawDoc);
    }
    internal static unsafe CRuntimeClass* GetHatchAreaPointDeleteClass()
    {
        return bjez();
    }
    internal static unsafe void ResetHollowAreaAdd(DJ2Command.HatchHollowAreaAdd2dCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    /// <summary>
    /// Calls bewf and always reports success with 1.
    /// </summary>
    internal static unsafe int TryExecuteHollowAreaAdd(DJ2Command.HatchHollowAreaAdd2dCommand* b)
    {
        bewf(b);
        return 1;
    }
    internal static unsafe void ExecuteHollowAreaAdd(DJ2Command.HatchHollowAreaAdd2dCommand* b)
    {
        bewf(b);
    }
    internal static unsafe CObject* CreateHollowAreaDeleteCommand()
    {
        // Same factory shape, with a 0x218-byte block and bewn as the initializer.
        DJ2Command.HatchHollowAreaDelete2dCommand* b = (DJ2Command.HatchHollowAreaDelete2dCommand*)@new(0x218);
        try
        {
            DJ2Command.HatchHollowAreaDelete2dCommand* result = null;
            if (b != null)
            {
                result = bewn(b);
            }
            return (CObject*)result;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetHollowAreaDeleteRuntimeClass()
    {
        return bjez();
    }
    internal static unsafe void ClearPointerArray(PointerRecord* b)
    {
        bxdo((CPtrArray*)b);
    }
    /// <summary>
    /// Always returns 1 without inspecting the command.
    /// </summary>
    internal static unsafe int CanUndoHollowAreaDelete(DJ2Command.HatchHollowAreaDelete2dCommand* b)
    {
        return 1;
    }
    internal static unsafe void UndoHollowAreaDelete(DJ2Command.HatchHollowAreaDelete2dCommand* b)
    {
        bexa(b);
    }
    /// <summary>
    /// Uses the same gating as TryExecuteHatchAreaPointAdd, with bewz as the follow-up step after a
    /// nonzero bjhk.
    /// </summary>
    internal static unsafe int TryExecuteHollowAreaDelete(DJ2Command.HatchHollowAreaDelete2dCommand* b, Draw2dDocument* drawDoc)
    {
        if (bjhk((DJ2Command.CommandBase*)b, drawDoc) != 0)
        {
            bewz(b);
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Runs bewz unconditionally and then returns the CanCommandRedo result.
    /// </summary>
    internal static unsafe int ExecuteHollowAreaDeleteUndo(DJ2Command.HatchHollowAreaDelete2dCommand* b)
    {
        bewz(b);
        return CanCommandRedo((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetHollowAreaDeleteCommandClass()
    {
        return bjez();
    }
    internal static unsafe void ResetImageTrimCommand(DJ2Command.ImageTrimCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CObject* CreateImageEditOtherAppsCommand()
    {
        // Same factory shape, with a 0x218-byte block and beyd as the initializer.
        DJ2Command.ImageEditOtherAppsCommand* b = (DJ2Command.ImageEditOtherAppsCommand*)@new(0x218);
        try
        {
            DJ2Command.ImageEditOtherAppsCommand* result = null;
            if (b != null)
            {
                result = beyd(b);
            }
            return (CObject*)result;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetImageEditOtherAppsClass()
    {
        return bjez();
    }
    /// <summary>
    /// Thin wrapper over Win32 DeleteFileW that returns its nonzero-on-success result unchanged.
    /// </summary>
    internal static unsafe int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }
    internal static unsafe void ResetException(CException* b)
    {
    }
    /// <summary>
    /// Bounds-checked copy that returns the same error codes as memcpy_s but copies with memmove,
    /// so overlapping ranges are allowed. A zero _SourceSize returns 0 before either pointer is
    /// checked, even when they are null.
    /// </summary>
    internal static unsafe int CopyMemorySafe(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0)
        {
            return 0;
        }
        // A null destination sets errno to 22 (EINVAL), reports through _invalid_parameter_noinfo
        // and returns 22 without copying; a null source does the same.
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
        // When the destination is smaller than the source, the result is 34 (ERANGE) reported the
        // same way, and nothing is copied. Equal sizes are accepted.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    internal static unsafe CRuntimeClass* GetImageReplaceClass()
    {
        return bjez();
    }
    internal static unsafe void ResetImageReplaceCommand(DJ2Command.ImageReplaceCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetJwConverterClass()
    {
        return bjez();
    }
    internal static unsafe void ResetJwConverterCommand(DJ2Command.JwConverterSettingCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetPdfConverterClass()
    {
        return bjez();
    }
    internal static unsafe void ResetPdfConverterCommand(DJ2Command.PdfConverterSettingCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetPointFileParameterClass()
    {
        return bsrf();
    }
    internal static unsafe int IsPointFileModifierActive(DJ2Command.PointFileParameterModifier* b)
    {
        return 1;
    }
    internal static unsafe CRuntimeClass* GetPrintCommandClass()
    {
        return bjez();
    }
    internal static unsafe void ResetPrintCommand(DJ2Command.PrintCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetPrintSettingCommandClass()
    {
        return bjez();
    }
    internal static unsafe void ResetPrintSettingCommand(DJ2Command.PrintSettingCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    /// <summary>
    /// Copies the value of dny into dne.
    /// </summary>
    internal static void RestoreDefaultName()
    {
        dne = dny;
    }
    internal static unsafe CRuntimeClass* GetRegisterStyleClass()
    {
        return bjez();
    }
    internal static unsafe void ResetRegisterStyleCommand(DJ2Command.RegisterAsStyle2dCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetSxfConverterClass()
    {
        return bjez();
    }
    internal static unsafe void ResetSxfConverterCommand(DJ2Command.SxfConverterSettingCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe void ClearGcPointerArray(FrameRecord* b)
    {
        bxdo((CPtrArray*)b);
    }
    internal static unsafe CRuntimeClass* GetToleranceTextEditClass()
    {
        return bjez();
    }
    internal static unsafe void ResetToleranceTextEdit(DJ2Command.ToleranceTextEdit2dCommand* b)
    {
        bjfh((DJ2Command.CommandBase*)b);
    }
    internal static unsafe CRuntimeClass* GetExportPaperClass()
    {
        return bwvj();
    }
    internal static unsafe AFX_MSGMAP* GetExportPaperMessageMap(CExportDefaultPaperSettingDialog* b)
    {
        return (AFX_MSGMAP*)(bfdw());
    }
    /// <summary>
    /// These three handlers share one path: bwwd(b, 1) is called, and bfdy runs only when it
    /// returns nonzero.
    /// </summary>
    internal static unsafe void RefreshExportPaperPage(CExportDefaultPaperSettingDialog* b)
    {
        if (bwwd((CWnd*)b, 1) != 0)
        {
            bfdy(b);
        }
    }
    internal static unsafe void RefreshExportPaperSize(CExportDefaultPaperSettingDialog* b)
    {
        if (bwwd((CWnd*)b, 1) != 0)
        {
            bfdy(b);
        }
    }
    internal static unsafe void RefreshExportPaperOrientation(CExportDefaultPaperSettingDialog* b)
    {
        if (bwwd((CWnd*)b, 1) != 0)
        {
            bfdy(b);
        }
    }
    /// <summary>
    /// The popup-button drawing and dialog hooks are empty; IsRcToolbarButtonEnabled below always
    /// returns 1.
    /// </summary>
    internal static unsafe void DrawRcToolbarButton(CRcToolbarPopupMenuButton* b, CDC* pDC, CRect* rect)
    {
    }
    internal static unsafe int IsRcToolbarButtonEnabled(CRcToolbarPopupMenuButton* b)
    {
        return 1;
    }
    internal static unsafe void OnRcPopupDialogOpen(CRcToolbarPopupMenuButton* b, CRcPopupDialogBase* pDlg)
    {
    }
    internal static unsafe void OnRcPopupDialogClose(CRcToolbarPopupMenuButton* b, CRcPopupDialogBase* pDlg)
    {
    }
    internal static unsafe void OnRcPopupDialogResult(CRcToolbarPopupMenuButton* b, int bOK)
    {
    }
    internal static unsafe int CanOpenFeatureSettingMenu(CFeatureSettingPopupMenuButton* b, Draw2dDocument* drawDoc)
    {
        return 1;
    }
    internal static unsafe CObject* CreateFeatureSettingPopupButton()
    {
        // Same factory shape, with a 0x168-byte block and bffb as the initializer.
        CFeatureSettingPopupMenuButton* b = (CFeatureSettingPopupMenuButton*)@new(0x168);
        try
        {
            CFeatureSettingPopupMenuButton* result = null;
            if (b != null)
            {
                result = bffb(b);
            }
            return (CObject*)result;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetFeatureSettingPopupClass()
    {
        return bgvw();
    }
    internal static unsafe CRuntimeClass* GetPaletteToolbarClass()
    {
        return bpbp();
    }
    internal static unsafe void ResetFontToolbarButton(CFontToolbarComboBoxButton* b)
    {
        bpbu((CFeaturesSettingComboBoxButton*)b);
    }
    internal static unsafe int HandleFontToolbarNotify(CFontToolbarComboBoxButton* b, int iNotifyCode)
    {
        return bmol((CDJ2ToolbarComboBoxButton*)b, iNotifyCode);
    }
    internal static unsafe CRuntimeClass* GetToolbarComboBoxClass()
    {
        return bhgb();
    }
    internal static unsafe void ResetGeneralStyleButton(CGeneralStyleToolbarComboBoxButton* b)
    {
        bpbu((CFeaturesSettingComboBoxButton*)b);
    }
    internal static unsafe void DeleteMatrix(Gdiplus.Matrix* b)
    {
        GdipDeleteMatrix(*(nint*)b);
    }
    internal static unsafe void DeletePath(Gdiplus.GraphicsPath* b)
    {
        GdipDeletePath(*(nint*)b);
    }
    internal static unsafe AFX_MSGMAP* GetHatchGradientCellsMessageMap(CHatchGradientCellsCtrl* b)
    {
        return (AFX_MSGMAP*)(bfid());
    }
    internal static unsafe CObject* CreateHatchGradientDropDlg()
    {
        // Allocates 0x2490 bytes and passes null as the second argument to bfil.
        CHatchGradientDropDlg* b = (CHatchGradientDropDlg*)@new(0x2490);
        try
        {
            CHatchGradientDropDlg* result = null;
            if (b != null)
            {
                result = bfil(b, null);
            }
            return (CObject*)result;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetHatchGradientDropClass()
    {
        return bgtf();
    }
    internal static unsafe void ResetRcPopupDialogBase(CRcPopupDialogBase* b)
    {
        bxjq((CBCGPScrollDialog*)b);
    }
    internal static unsafe AFX_MSGMAP* GetHatchGradientDropMessageMap(CHatchGradientDropDlg* b)
    {
        return (AFX_MSGMAP*)(bfis());
    }
    /// <summary>
    /// Returns -1 when bxjo on the dialog base returns -1, and 0 otherwise, so the default of -1
    /// stands only on failure.
    /// </summary>
    internal static unsafe int CreateHatchGradientDropWindow(CHatchGradientDropDlg* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        int result = -1;
        if (bxjo((CBCGPDialog*)b, lpCreateStruct) != -1)
        {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Runs this dialog's bfiq step before the base bgtm, so the derived cleanup comes ahead of the
    /// base cleanup.
    /// </summary>
    internal static unsafe void DestroyHatchGradientDropDlg(CHatchGradientDropDlg* b)
    {
        bfiq(b);
        bgtm((CRcPopupDialogBase*)b);
    }
    internal static unsafe AFX_MSGMAP* GetHatchPatternCellsMessageMap(CHatchPatternCellsCtrl* b)
    {
        return (AFX_MSGMAP*)(bfjf());
    }
    internal static unsafe CObject* CreateHatchPatternDropDlg()
    {
        // Same construction as CreateHatchGradientDropDlg, with bfjw as the initializer and null
        // as its second argument.
        CHatchPatternDropDlg* b = (CHatchPatternDropDlg*)@new(0x2490);
        try
        {
            CHatchPatternDropDlg* result = null;
            if (b != null)
            {
                result = bfjw(b, null);
            }
            return (CObject*)result;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetHatchPatternDropClass()
    {
        return bgtf();
    }
    internal static unsafe AFX_MSGMAP* GetHatchPatternDropMessageMap(CHatchPatternDropDlg* b)
    {
        return (AFX_MSGMAP*)(bfkc());
    }
    internal static unsafe int CreateHatchPatternDropWindow(CHatchPatternDropDlg* b, tagCREATESTRUCTW* lpCreateStruct)
    {
        int result = -1;
        if (bxjo((CBCGPDialog*)b, lpCreateStruct) != -1)
        {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Runs bfka, then the base bgtm, in the same derived-then-base order as the gradient dialog.
    /// </summary>
    internal static unsafe void DestroyHatchPatternDropDlg(CHatchPatternDropDlg* b)
    {
        bfka(b);
        bgtm((CRcPopupDialogBase*)b);
    }
    internal static unsafe CRuntimeClass* GetHatchPatternToolbarClass()
    {
        return bhgb();
    }
    internal static unsafe void ResetHatchStyleButton(CHatchStyleToolbarComboBoxButton* b)
    {
        bpbu((CFeaturesSettingComboBoxButton*)b);
    }
    internal static unsafe void ResetHatchPopupBase(CRcPopupDialogBase* b)
    {
    }
    internal static unsafe CObject* CreateHatchTypeDropDlg()
    {
        // At 0x6C40 bytes this is the largest fixed allocation among the factories here; otherwise
        // it follows the same construct-or-free pattern.
        CHatchTypeDropDlg* b = (CHatchTypeDropDlg*)@new(0x6C40);
        try
        {
            CHatchTypeDropDlg* result = null;
            if (b != null)
            {
                result = bflj(b, null);
            }
            return (CObject*)result;
        }
        catch
        {
            ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), b);
            throw;
        }
    }
    internal static unsafe CRuntimeClass* GetHatchTypeDropClass()
    {
        return bgtf();
    }
    internal static unsafe AFX_MSGMAP* GetHatchTypeDropMessageMap(CHatchTypeDropDlg* b)
    {
        return (AFX_MSGMAP*)(bflp());
    }
    /// <summary>
    /// Runs bfln on this dialog and then bgtm on the popup base.
    /// </summary>
    internal static unsafe void DestroyHatchTypeDropDlg(CHatchTypeDropDlg* b)
    {
        bfln(b);
        bgtm((CRcPopupDialogBase*)b);
    }
    /// <summary>
    /// Ignores wParam and lParam, calls bxkb on the dialog base and always returns 0.
    /// </summary>
    internal static unsafe long HandleHatchTypeDialogMessage(CHatchTypeDropDlg* b, ulong wParam, long lParam)
    {
        bxkb((CBCGPDialog*)b);
        return 0;
    }
    internal static unsafe CRuntimeClass* GetHatchTypeToolbarClass()
    {
        return bfey();
    }
    internal static unsafe void ResetHatchTypeButton(CHatchTypeToolbarButton* b)
    {
        bffd((CFeatureSettingPopupMenuButton*)b);
    }
    internal static unsafe void SerializeHatchTypeButton(CHatchTypeToolbarButton* b, CArchive* ar)
    {
        bgwe((CRcToolbarPopupMenuButton*)b, ar);
    }
    /// <summary>
    /// Returns 1 for every notify code.
    /// </summary>
    internal static unsafe int HandleHatchTypeButtonNotify(CHatchTypeToolbarButton* b, int iNotifyCode)
    {
        return 1;
    }
    /// <summary>
    /// Forwards to ClearOfTree, which calls bfnk with the block as both list and tree.
    /// </summary>
    internal static unsafe void ClearOeTree(std.OeTreeBase* b)
    {
        ClearOfTree((std.OfTreeHeader*)b);
    }
    /// <summary>
    /// Calls bflx only when cgjq(bflh(), pDlg) returns non-null, treating that result as the
    /// hatch-type dialog. Otherwise nothing happens, and b is not used.
    /// </summary>
    internal static unsafe void OpenHatchTypeDropDialog(CHatchTypeToolbarButton* b, CRcPopupDialogBase* pDlg)
    {
        CHatchTypeDropDlg* d = (CHatchTypeDropDlg*)cgjq(bflh(), (CObject*)pDlg);
        if (d != null)
        {
            bflx(d);
        }
    }
    internal static unsafe void OnHatchTypeDialogResult(CHatchTypeToolbarButton* b, int bOK)
    {
    }
    internal static unsafe void ClearOfTree(std.OfTreeHeader* b)
    {
        bfnk((std.OjList*)b, (std.OlTree*)b);
    }
    /// <summary>
    /// Keeps only the node pointer; _Plist is ignored.
    /// </summary>
    internal static unsafe std.OmIterator* InitOmIterator(std.OmIterator* b, std.OiNode* _Pnode, std.OjList* _Plist)
    {
        *(nint*)b = (nint)_Pnode;
        return b;
    }
    internal static unsafe void ClearOqTree(std.OqTreeBase* b)
    {
        bfnw((std.OsTree*)b);
    }
    /// <summary>
    /// Writes the result of bfnv into the header's first word.
    /// </summary>
    internal static unsafe void SetOfTreeHead(std.OfTreeHeader* b)
    {
        *(nint*)b = (nint)bfnv((std.OlTree*)b);
    }
    internal static unsafe void ClearOtTree(std.OtTreeBase* b)
    {
        bfnw((std.OsTree*)b);
    }
    /// <summary>
    /// ulong.MaxValue / 32, matching the limit in AllocateOiNodes.
    /// </summary>
    internal static unsafe ulong GetOfMaxSize(std.OfTreeHeader* b)
    {
        return 576460752303423487ul;
    }
    /// <summary>
    /// Allocates nodes at 32 bytes each under the same ulong.MaxValue / 32 guard. For example, 200
    /// nodes make 6400 bytes and go to begu, while 100 nodes make 3200 bytes and go to new.
    /// </summary>
    internal static unsafe std.OiNode* AllocateOiNodes(std.OlTree* b, ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            begt();
        }
        ulong length = _Count * 32;
        void* result;
        if (length == 0)
        {
            result = null;
        }
        else if (length >= unchecked(4096Lu))
        {
            result = begu(length);
        }
        else
        {
            result = @new(length);
        }
        return (std.OiNode*)result;
    }
}
