/*
 * Static helpers that work on native objects through raw pointers. They cover drawing-component
 * controls, DXF converter dialogs and pages, 2D drawing commands and feature-selection property
 * pages, plus low-level container allocation and release routines. The methods keep no state of
 * their own: each works only on the pointers it is given and passes them, often cast to a base
 * type, on to other routines. Each Create method allocates a fixed-size block with @new and
 * constructs the object in place; if construction throws, it passes the block and FreeMemory to
 * ___CxxCallUnwindDelDtor. All Allocate methods except AllocateByteStorage first check a count
 * limit and multiply by the element size; every Allocate method returns null for zero bytes, uses
 * begu for 4096 bytes or more and @new below that. Many dialog and page handlers run their
 * follow-up call only when bwwd, called with 1, returns nonzero.
 */
using System.Windows.Forms;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns the message map pointer that bndz produces; self is never read, so the result does
    /// not depend on which list control asks.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetDrawComponentListCtrlMessageMap(CDrawComponentListCtrl* self)
    {
        return bndz();
    }

    /// <summary>
    /// Only self, viewed as a CWnd, reaches bwwt; the window-position data in lpwndpos is neither
    /// read nor passed on.
    /// </summary>
    internal static unsafe void ForwardWindowPosChanged(CDrawComponentListCtrl* self, tagWINDOWPOS* lpwndpos)
    {
        bwwt((CWnd*)(self));
    }

    /// <summary>
    /// The body is empty, so nothing in the allocator is released here; the three disposers that
    /// follow are empty in the same way.
    /// </summary>
    internal static unsafe void DisposeChunkAllocator(ChunkAllocator* self)
    {
    }

    internal static unsafe void DisposeChunkIterator(ChunkIterator* self)
    {
    }

    internal static unsafe void DisposeChunkBufferTraits(ChunkBufferTraits* self)
    {
    }

    internal static unsafe void DisposeSmallBufferTraits(SmallBufferTraits* self)
    {
    }

    /// <summary>
    /// Passes self straight to bnjq without a null check of its own.
    /// </summary>
    internal static unsafe void ReleaseLargeBuffer(LargeBuffer* self)
    {
        bnjq(self);
    }

    /// <summary>
    /// Treats the adapter as a VectorBuffer and releases it through the same bnly call that
    /// ReleaseVectorBuffer and ReleaseProxyBuffer use.
    /// </summary>
    internal static unsafe void ReleaseLargeBufferAdapter(LargeBufferAdapter* self)
    {
        bnly((VectorBuffer*)self);
    }

    /// <summary>
    /// Constant limit that is one less than the values GetCharSequenceMaxSize and
    /// GetSetStorageMaxSize return; nothing in self is read.
    /// </summary>
    internal static unsafe ulong GetBufferPointerMaxSize(BufferPointer* self)
    {
        return (9223372036854775806);
    }

    internal static unsafe BufferPointer* MoveAssignBufferPointer(BufferPointer* self, BufferPointer* _Right)
    {
        // Aliasing guard: when self and _Right are the same object, neither bnhy nor bnic runs, so
        // self is never passed as both target and source.
        if (self == _Right)
        {
            return self;
        }

        // bnhy is applied to self before bnic receives _Right, so whatever bnhy does to self's
        // current contents happens before anything is taken from _Right; self is returned so
        // assignments can chain.
        bnhy(self);
        bnic(self, _Right);
        return self;
    }

    /// <summary>
    /// Equals the count limit checked in AllocateCharStorage, so any size up to this value passes
    /// that check.
    /// </summary>
    internal static unsafe ulong GetCharSequenceMaxSize(CharSequence* self)
    {
        return (9223372036854775807);
    }

    /// <summary>
    /// The handle's first 8 bytes hold the address of a TreeHead, or 0 when the handle holds
    /// nothing.
    /// </summary>
    internal static unsafe void FreeNodeHandle(NodeHandle* self)
    {
        TreeHead* head;
        ulong address = (ulong)(*(long*)(self));
        // A zero address means the handle is empty, and the call then does nothing at all.
        if (address != 0)
        {
            head = (TreeHead*)(address);
            // The head's first field goes to bncy together with 0 and is cleared afterwards, so
            // the head no longer refers to what it held; self itself still holds the head's
            // address.
            bncy(*(long*)(head), 0);
            *(long*)(head) = 0;
        }
    }

    /// <summary>
    /// Only _Parg is stored, in self's first 8 bytes; _Pstring is accepted but never read, and self
    /// is returned for chaining.
    /// </summary>
    internal static unsafe StringView* InitStringViewFromPointer(StringView* self, char* _Parg, std._Container_base0* _Pstring)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Searches the half-open range [_First, _Last) for the 16-bit value *_Val, comparing raw code
    /// units, and returns the pointer that __std_find_trivial_2 yields.
    /// </summary>
    internal static unsafe char* FindCharInRange(char* _First, char* _Last, ushort* _Val)
    {
        ushort value = *(_Val);
        int inRange;
        if (value > (65535))
        {
            inRange = 0;
        }
        else
        {
            inRange = 1;
        }

        if ((byte)inRange == 0)
        {
            return _Last;
        }

        ushort target = value;
        // Both bounds are cast to void* for the helper, and the pointer it returns is cast back to
        // char*, so the result is expressed in the same pointer type as the range.
        return (char*)(__std_find_trivial_2((void*)(_First), (void*)(_Last), target));
    }

    /// <summary>
    /// The same bnly release used for adapters and proxy buffers, applied here to self directly.
    /// </summary>
    internal static unsafe void ReleaseVectorBuffer(VectorBuffer* self)
    {
        bnly(self);
    }

    /// <summary>
    /// Allocates uninitialised storage for _Count 2-byte chars; nothing is written into the block.
    /// </summary>
    internal static unsafe char* AllocateCharStorage(CharStorage* self, ulong _Count)
    {
        // 9223372036854775807 is the largest count whose byte size still fits in 64 bits
        // (9223372036854775807 * 2 = 18446744073709551614); a larger count reaches begt before the
        // multiply.
        if (_Count > (9223372036854775807))
        {
            begt();
        }

        // Each char takes 2 bytes, e.g. _Count 100 gives byteCount 200.
        ulong byteCount = _Count * 2;
        void* memory;
        // A zero-byte request skips both allocators, so an empty request yields null rather than a
        // block.
        if (byteCount == 0)
        {
            memory = null;
        }
        else if (byteCount >= 4096)
        {
            memory = begu(byteCount);
        }
        else
        {
            memory = @new(byteCount);
        }

        return (char*)(memory);
    }

    internal static unsafe sbyte* AllocateByteStorage(ByteStorage* self, ulong _Count)
    {
        void* memory;
        if (_Count == 0)
        {
            memory = null;
        }
        else if (_Count >= 4096)
        {
            memory = begu(_Count);
        }
        else
        {
            memory = @new(_Count);
        }

        return (sbyte*)(memory);
    }

    /// <summary>
    /// Forwards to bnne, the same routine ReleaseListHandle calls with the pointer a ListHandle
    /// holds.
    /// </summary>
    internal static unsafe void ClearSetStorage(SetStorage* self)
    {
        bnne(self);
    }

    /// <summary>
    /// Allocates an 80-byte block, builds a head node in it via bnou with node type _Nil and
    /// default flags, then hands the node to bnkp.
    /// </summary>
    internal static unsafe void AttachHeadNodeToTree(TreeHead* self)
    {
        HeadNode* node;
        HeadNode* memory = (HeadNode*)(@new(80));
        // When @new returns null, bnou is skipped but bnkp still runs and receives null.
        if (memory != null)
        {
            node = bnou(memory, std._Node_type._Nil, default(std._Node_flags));
        }
        else
        {
            node = null;
        }

        bnkp(self, (std._Node_base*)(node));
    }

    /// <summary>
    /// Same steps as AttachHeadNodeToTree, but uses a 48-byte block built by bnot, which takes only
    /// flags and no node type.
    /// </summary>
    internal static unsafe void AttachLeafNodeToTree(TreeHead* self)
    {
        LeafNode* node;
        LeafNode* memory = (LeafNode*)(@new(48));
        if (memory != null)
        {
            node = bnot(memory, default(std._Node_flags));
        }
        else
        {
            node = null;
        }

        bnkp(self, (std._Node_base*)(node));
    }

    /// <summary>
    /// Empty disposer; nothing in the map storage is released here, and the same holds for
    /// DisposeMapIterator.
    /// </summary>
    internal static unsafe void DisposeMapStorage(MapStorage* self)
    {
    }

    internal static unsafe void DisposeMapIterator(MapIterator* self)
    {
    }

    /// <summary>
    /// Same constant as GetLargeBufferMaxSize; 1152921504606846975 is also the count limit
    /// AllocateGroupEntries checks for 16-byte entries.
    /// </summary>
    internal static unsafe ulong GetListStorageMaxSize(ListStorage* self)
    {
        return (1152921504606846975);
    }

    internal static unsafe ulong GetLargeBufferMaxSize(LargeBuffer* self)
    {
        return (1152921504606846975);
    }

    internal static unsafe void DisposeListIterator(ListIterator* self)
    {
    }

    /// <summary>
    /// The handle's first 8 bytes are a pointer: 0 means empty and nothing is called, otherwise the
    /// pointer goes to bnne as a SetStorage. The handle keeps its pointer value afterwards.
    /// </summary>
    internal static unsafe void ReleaseListHandle(ListHandle* self)
    {
        ulong pointer = (ulong)(*(long*)(self));
        if (pointer != 0)
        {
            bnne((SetStorage*)pointer);
        }
    }

    /// <summary>
    /// Same shape as ReleaseListHandle, but the nonzero pointer is passed to bnjp as a raw 64-bit
    /// value.
    /// </summary>
    internal static unsafe void ReleaseDequeHandle(DequeHandle* self)
    {
        ulong pointer = (ulong)(*(long*)(self));
        if (pointer != 0)
        {
            bnjp(pointer);
        }
    }

    /// <summary>
    /// Allocates uninitialised storage for _Count 16-byte GroupEntry records.
    /// </summary>
    internal static unsafe GroupEntry* AllocateGroupEntries(GroupStorage* self, ulong _Count)
    {
        // 1152921504606846975 * 16 = 18446744073709551600 still fits in 64 bits while one more
        // entry would not, so any larger count reaches begt before the multiply.
        if (_Count > (1152921504606846975))
        {
            begt();
        }

        // For example, 256 entries give 4096 bytes and go to begu, while 255 entries give 4080
        // bytes and go to @new.
        ulong byteCount = _Count * 16;
        void* memory;
        if (byteCount == 0)
        {
            memory = null;
        }
        else if (byteCount >= 4096)
        {
            memory = begu(byteCount);
        }
        else
        {
            memory = @new(byteCount);
        }

        return (GroupEntry*)(memory);
    }

    /// <summary>
    /// Returns a constant; self is not read.
    /// </summary>
    internal static unsafe ulong GetLoopStorageMaxSize(LoopStorage* self)
    {
        return (768614336404564650);
    }

    /// <summary>
    /// Same scheme as AllocateGroupEntries: 16 bytes per _Loop_vals_t, count limit
    /// 1152921504606846975, null for 0 bytes, and begu from 4096 bytes up.
    /// </summary>
    internal static unsafe std._Loop_vals_t* AllocateLoopValues(LoopValues* self, ulong _Count)
    {
        if (_Count > (1152921504606846975))
        {
            begt();
        }

        ulong byteCount = _Count * 16;
        void* memory;
        if (byteCount == 0)
        {
            memory = null;
        }
        else if (byteCount >= 4096)
        {
            memory = begu(byteCount);
        }
        else
        {
            memory = @new(byteCount);
        }

        return (std._Loop_vals_t*)(memory);
    }

    /// <summary>
    /// Equals the count limit in AllocateUintStorage, where 4611686018427387903 * 4 =
    /// 18446744073709551612 is the last product that fits in 64 bits.
    /// </summary>
    internal static unsafe ulong GetVectorBufferMaxSize(VectorBuffer* self)
    {
        return (4611686018427387903);
    }

    /// <summary>
    /// Moves the pointer held in _Right's first 8 bytes into self and leaves _Right holding 0.
    /// </summary>
    internal static unsafe UniqueHandle* MoveUniqueHandle(UniqueHandle* self, UniqueHandle* _Right)
    {
        // The pointer is read before the slot is cleared, which matters when self and _Right are
        // the same handle: the pointer is saved, the slot zeroed, then written back, so the handle
        // keeps it.
        std._Node_assert* owned = (std._Node_assert*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)owned;
        return self;
    }

    internal static unsafe void DisposeRangeNode(RangeNode* self)
    {
    }

    internal static unsafe ulong GetSetStorageMaxSize(SetStorage* self)
    {
        return (9223372036854775807);
    }

    /// <summary>
    /// Allocates uninitialised storage for _Count 24-byte EntryRecord values.
    /// </summary>
    internal static unsafe EntryRecord* AllocateEntryStorage(EntryStorage* self, ulong _Count)
    {
        // 768614336404564650 * 24 = 18446744073709551600 is the largest multiple of 24 that fits
        // in 64 bits, so larger counts reach begt before the multiply.
        if (_Count > (768614336404564650))
        {
            begt();
        }

        // For example, 170 records give 4080 bytes and use @new, while 171 records give 4104 bytes
        // and use begu.
        ulong byteCount = _Count * 24;
        void* memory;
        if (byteCount == 0)
        {
            memory = null;
        }
        else if (byteCount >= 4096)
        {
            memory = begu(byteCount);
        }
        else
        {
            memory = @new(byteCount);
        }

        return (EntryRecord*)(memory);
    }

    /// <summary>
    /// The first 8 bytes of self hold a pointer; 0 skips the release, and any other value is
    /// released through bnly as a VectorBuffer.
    /// </summary>
    internal static unsafe void ReleaseProxyBuffer(ProxyBuffer* self)
    {
        ulong pointer = (ulong)(*(long*)(self));
        if (pointer != 0)
        {
            bnly((VectorBuffer*)pointer);
        }
    }

    internal static unsafe uint* AllocateUintStorage(UintStorage* self, ulong _Count)
    {
        if (_Count > (4611686018427387903))
        {
            begt();
        }

        ulong byteCount = _Count * 4;
        void* memory;
        if (byteCount == 0)
        {
            memory = null;
        }
        else if (byteCount >= 4096)
        {
            memory = begu(byteCount);
        }
        else
        {
            memory = @new(byteCount);
        }

        return (uint*)(memory);
    }

    /// <summary>
    /// Uses the same bsjf call as GetDrawingParameterItemRuntimeClass and the feature parameter
    /// item getters.
    /// </summary>
    internal static unsafe CRuntimeClass* GetDrawComponentRegisterRuntimeClass()
    {
        return bsjf();
    }

    /// <summary>
    /// bjez also backs the runtime-class getters for the group, drawing, setting and elliptical-arc
    /// commands and for the DXF save page.
    /// </summary>
    internal static unsafe CRuntimeClass* GetDrawComponentRegisterBaseRuntimeClass()
    {
        return bjez();
    }

    /// <summary>
    /// Initialises the command through its CommandBase view; every Initialize…Command method here
    /// makes this same bjfh call.
    /// </summary>
    internal static unsafe void InitializeDrawComponentRegisterCommand(DJ2Command.DrawComponentRegisterCommand* self)
    {
        bjfh((DJ2Command.CommandBase*)(self));
    }

    /// <summary>
    /// Nothing is read or written and the result is always 0; SaveToolBarState and GetToolBarFlags
    /// below behave the same way.
    /// </summary>
    internal static unsafe int LoadToolBarState(CDrawComponentToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static unsafe int SaveToolBarState(CDrawComponentToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static unsafe int GetToolBarFlags(CDrawComponentToolBar* self)
    {
        return 0;
    }

    /// <summary>
    /// Empty; the ratio is discarded.
    /// </summary>
    internal static unsafe void SetComboBoxRatio(CDrawComponentSearchToolbarComboBoxButton* self, double ratio)
    {
    }

    internal static unsafe CRuntimeClass* GetSearchComboButtonRuntimeClass()
    {
        return byiy();
    }

    internal static unsafe AFX_MSGMAP* GetDrawComponentToolBarMessageMap(CDrawComponentToolBar* self)
    {
        return bnsf();
    }

    internal static unsafe CObject* CreateDrawComponentSearchComboButton()
    {
        CDrawComponentSearchToolbarComboBoxButton* memory, result;
        memory = (CDrawComponentSearchToolbarComboBoxButton*)(@new(528));
        // constructed stays false only when bnsn throws; the finally block then passes FreeMemory
        // and the block to ___CxxCallUnwindDelDtor, and the exception still propagates to the
        // caller.
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bnsn(memory);
                constructed = true;
            }
            else
            {
                // A null block skips construction and yields null; constructed is set anyway, so
                // the finally block does nothing.
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetDrawComponentSearchComboButtonRuntimeClass()
    {
        return bmob();
    }

    /// <summary>
    /// bmoh sees self as its CDJ2ToolbarComboBoxButton base and copies from src through that view.
    /// </summary>
    internal static unsafe void CopyFromToolbarButton(CDrawComponentSearchToolbarComboBoxButton* self, CBCGPToolbarButton* src)
    {
        bmoh((CDJ2ToolbarComboBoxButton*)(self), src);
    }

    internal static unsafe CRuntimeClass* GetDrawComponentSearchToolbarRuntimeClass()
    {
        return bwxr();
    }

    /// <summary>
    /// Empty; the archive is neither read nor written.
    /// </summary>
    internal static unsafe void SerializeDrawEnvironment(DrawEnvironment* self, CArchive* archive)
    {
    }

    internal static unsafe CRuntimeClass* GetDrawGroup2dCommandRuntimeClass()
    {
        return bjez();
    }

    internal static unsafe void InitializeDrawGroup2dCommand(DJ2Command.DrawGroup2dCommand* self)
    {
        bjfh((DJ2Command.CommandBase*)(self));
    }

    /// <summary>
    /// Same allocate, construct and unwind pattern as CreateDrawComponentSearchComboButton, with a
    /// 72-byte block constructed by bntt.
    /// </summary>
    internal static unsafe CObject* CreateDrawGroup2dFeatureProperty()
    {
        DJ2Command.DrawGroup2dFeatureProperty* memory;
        DJ2Command.DrawGroup2dFeatureProperty* result;
        memory = (DJ2Command.DrawGroup2dFeatureProperty*)(@new(72));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bntt(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetDrawGroup2dFeaturePropertyRuntimeClass()
    {
        return bunc();
    }

    /// <summary>
    /// One unsigned compare accepts paramID 1 to 8: paramID - 1 becomes 0..7 for those, while
    /// paramID 0 becomes 4294967295 and paramID 9 becomes 8, both above 7.
    /// </summary>
    internal static unsafe int DispatchGroupFeatureParameter(DJ2Command.DrawGroup2dFeatureProperty* self, int paramID, DJ2Command.ParameterItemBase* paramItem)
    {
        if ((uint)(paramID - 1) <= 7u)
        {
            return bunh((DJ2Command.ShapeFeaturePropertyBase*)(self), paramID, paramItem);
        }

        // Any other ID returns 0 without calling bunh.
        return 0;
    }

    internal static unsafe CRuntimeClass* GetDrawing2dCommandRuntimeClass()
    {
        return bjez();
    }

    internal static unsafe void InitializeDrawing2dCommand(DJ2Command.Drawing2dCommand* self)
    {
        bjfh((DJ2Command.CommandBase*)(self));
    }

    internal static unsafe CRuntimeClass* GetDrawingBarRuntimeClass()
    {
        return btkx();
    }

    internal static unsafe AFX_MSGMAP* GetDrawingBarMessageMap(CDrawingBar* self)
    {
        return bnuy();
    }

    /// <summary>
    /// bnwn runs on the drawing bar first and bzdk on its CBCGPDockingControlBar base afterwards,
    /// in that order.
    /// </summary>
    internal static unsafe void RecalcDrawingBarLayout(CDrawingBar* self)
    {
        bnwn(self);
        bzdk((CBCGPDockingControlBar*)(self));
    }

    /// <summary>
    /// Passes the flags and point unchanged to bzdg through the docking-bar base.
    /// </summary>
    internal static unsafe void ForwardDrawingBarMouseEvent(CDrawingBar* self, uint nFlags, CPoint point)
    {
        bzdg((CBCGPDockingControlBar*)(self), nFlags, point);
    }

    internal static unsafe CRuntimeClass* GetDrawingComboBoxRuntimeClass()
    {
        return bpen();
    }

    internal static unsafe AFX_MSGMAP* GetDrawingComboBoxMessageMap(CDrawingComboBox* self)
    {
        return bnwz();
    }

    /// <summary>
    /// Empty; the measure structure is left as the caller filled it.
    /// </summary>
    internal static unsafe void MeasureDrawingComboItem(CDrawingComboBox* self, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
    }

    internal static unsafe void ForwardComboKeyDown(CDrawingComboBox* self, uint nChar, uint nRepCnt, uint nFlags)
    {
        cavd((CBCGPComboBox*)(self), nChar, nRepCnt, nFlags);
    }

    /// <summary>
    /// Calls bnxp or bnxo depending on whether bnxq returns nonzero, then in either case passes the
    /// original flags and point to OnFlatComboLButtonUp.
    /// </summary>
    internal static unsafe void HandleComboLButtonDown(CDrawingComboBox* self, uint nFlags, CPoint point)
    {
        if (bnxq(self) != 0)
        {
            bnxp(self);
        }
        else
        {
            bnxo(self);
        }

        OnFlatComboLButtonUp((CFlatComboBox*)(self), nFlags, point);
    }

    /// <summary>
    /// Ignores wParam and lParam and returns 0.
    /// </summary>
    internal static unsafe long ReturnZeroComboMessage(CDrawingComboBox* self, ulong wParam, long lParam)
    {
        return 0;
    }

    internal static unsafe AFX_MSGMAP* GetDrawingCommandTreeMessageMap(CDrawingCommandTreeCtrl* self)
    {
        return bnxw();
    }

    internal static unsafe AFX_MSGMAP* GetDrawingDropDownTreeMessageMap(CDrawingDropDownTreeCtrl* self)
    {
        return bnyq();
    }

    /// <summary>
    /// result starts at -1 and becomes ~(-1) = 0 only when bobm returns anything other than -1, so
    /// the method returns 0 or -1 whatever other value bobm produces.
    /// </summary>
    internal static unsafe int CreateDropDownTreeWindow(CDrawingDropDownTreeCtrl* self, tagCREATESTRUCTW* lpCreateStruct)
    {
        int result = -1;
        if (bobm((CDrawingTreeCtrl*)(self), lpCreateStruct) != -1)
        {
            result = ~result;
        }

        return result;
    }

    /// <summary>
    /// Passes the create structure unchanged to bobn through the tree-control base.
    /// </summary>
    internal static unsafe int ForwardDropDownTreeCreate(CDrawingDropDownTreeCtrl* self, tagCREATESTRUCTW* cs)
    {
        return bobn((CDrawingTreeCtrl*)(self), cs);
    }

    /// <summary>
    /// Empty handlers; this one and the next two do nothing with the flags or point.
    /// </summary>
    internal static unsafe void HandleDropDownTreeLButtonUp(CDrawingDropDownTreeCtrl* self, uint nFlags, CPoint point)
    {
    }

    internal static unsafe void HandleDropDownTreeMouseMove(CDrawingDropDownTreeCtrl* self, uint nFlags, CPoint point)
    {
    }

    internal static unsafe void HandleDropDownTreeRButtonUp(CDrawingDropDownTreeCtrl* self, uint nFlags, CPoint point)
    {
    }

    internal static unsafe CRuntimeClass* GetDrawingDropDownTreeRuntimeClass()
    {
        return bolh();
    }

    /// <summary>
    /// Same factory pattern with a 120-byte block constructed by bjmj.
    /// </summary>
    internal static unsafe CObject* CreateDrawingParameterItem()
    {
        DJ2Command.DrawingParameterItem* memory;
        DJ2Command.DrawingParameterItem* result;
        memory = (DJ2Command.DrawingParameterItem*)(@new(120));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bjmj(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetDrawingParameterItemRuntimeClass()
    {
        return bsjf();
    }

    internal static unsafe AFX_MSGMAP* GetDrawingSortDialogMessageMap(CDrawingSortDialog* self)
    {
        return boah();
    }

    /// <summary>
    /// Forwards to boao with no checks of its own.
    /// </summary>
    internal static unsafe void ForwardDrawingSortDialogInit(CDrawingSortDialog* self)
    {
        boao(self);
    }

    /// <summary>
    /// Returns 0 without touching the profile; the save and flag methods that follow do the same.
    /// </summary>
    internal static unsafe int LoadDrawingToolBarState(CDrawingToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static unsafe int SaveDrawingToolBarState(CDrawingToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static unsafe int GetDrawingToolBarFlags(CDrawingToolBar* self)
    {
        return 0;
    }

    internal static unsafe CRuntimeClass* GetDrawingToolBarRuntimeClass()
    {
        return byiy();
    }

    internal static unsafe AFX_MSGMAP* GetDrawingToolBarMessageMap(CDrawingToolBar* self)
    {
        return bobc();
    }

    internal static unsafe AFX_MSGMAP* GetDrawingTreeMessageMap(CDrawingTreeCtrl* self)
    {
        return bobl();
    }

    /// <summary>
    /// bobz runs on the drawing tree first and cawb on its CBCGPTreeCtrl base afterwards.
    /// </summary>
    internal static unsafe void ResetDrawingTreeCtrl(CDrawingTreeCtrl* self)
    {
        bobz(self);
        cawb((CBCGPTreeCtrl*)(self));
    }

    internal static unsafe CRuntimeClass* GetDrawSettingCommandRuntimeClass()
    {
        return bjez();
    }

    internal static unsafe void InitializeDrawSettingCommand(DJ2Command.DrawSettingCommand* self)
    {
        bjfh((DJ2Command.CommandBase*)(self));
    }

    internal static unsafe AFX_MSGMAP* GetDrawSettingDialogMessageMap(CDrawSettingDialog* self)
    {
        return bodr();
    }

    /// <summary>
    /// bwul is reached only when bwwd, called with 1, returns nonzero; otherwise the method returns
    /// without further calls.
    /// </summary>
    internal static unsafe void CloseDrawSettingDialogIfOk(CDrawSettingDialog* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bwul((CDialog*)(self));
        }
    }

    internal static unsafe CRuntimeClass* GetDxfOpenBlockDialogRuntimeClass()
    {
        return bwvj();
    }

    internal static unsafe AFX_MSGMAP* GetDxfOpenBlockDialogMessageMap(CDxfConverterOpenBlockSettingDialog* self)
    {
        return boen();
    }

    internal static unsafe void CloseDxfOpenBlockDialogIfOk(CDxfConverterOpenBlockSettingDialog* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bwul((CDialog*)(self));
        }
    }

    /// <summary>
    /// Uses the same bwwd gate as CloseDxfOpenBlockDialogIfOk, but follows it with boep instead of
    /// bwul.
    /// </summary>
    internal static unsafe void ApplyDxfOpenBlockSettings(CDxfConverterOpenBlockSettingDialog* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            boep(self);
        }
    }

    internal static unsafe CRuntimeClass* GetDxfOpenBlockDialogBaseRuntimeClass()
    {
        return bwvj();
    }

    internal static unsafe AFX_MSGMAP* GetDxfOpenPaperDialogMessageMap(CDxfConverterOpenPaperSettingDialog* self)
    {
        return bofa();
    }

    /// <summary>
    /// This method and the two after it have identical bodies: bofc runs only after bwwd(self, 1)
    /// returns nonzero.
    /// </summary>
    internal static unsafe void ApplyDxfOpenPaperSettings(CDxfConverterOpenPaperSettingDialog* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bofc(self);
        }
    }

    internal static unsafe void ApplyDxfOpenPaperSettingsAlt(CDxfConverterOpenPaperSettingDialog* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bofc(self);
        }
    }

    internal static unsafe void ApplyDxfOpenPaperSettingsSecond(CDxfConverterOpenPaperSettingDialog* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bofc(self);
        }
    }

    internal static unsafe void CloseDxfOpenPaperDialogIfOk(CDxfConverterOpenPaperSettingDialog* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bwul((CDialog*)(self));
        }
    }

    internal static unsafe CRuntimeClass* GetDxfOpenPaperDialogRuntimeClass()
    {
        return canh();
    }

    internal static unsafe AFX_MSGMAP* GetDxfOpenSettingPageMessageMap(CDxfConverterOpenSettingPropertyPage* self)
    {
        return bofz();
    }

    /// <summary>
    /// The Apply…Page methods of this page all run bogd behind the same bwwd(self, 1) gate.
    /// </summary>
    internal static unsafe void ApplyDxfOpenSettingPage(CDxfConverterOpenSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bogd(self);
        }
    }

    internal static unsafe void ApplyDxfOpenSettingPageAlt(CDxfConverterOpenSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bogd(self);
        }
    }

    internal static unsafe void ApplyDxfOpenSettingPageSecond(CDxfConverterOpenSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bogd(self);
        }
    }

    internal static unsafe void ApplyDxfOpenSettingPageThird(CDxfConverterOpenSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bogd(self);
        }
    }

    /// <summary>
    /// Unlike the Apply variants, calls bogd directly without checking bwwd first.
    /// </summary>
    internal static unsafe void ForwardDxfOpenSettingPage(CDxfConverterOpenSettingPropertyPage* self)
    {
        bogd(self);
    }

    internal static unsafe void CloseDxfOpenSettingPageIfOk(CDxfConverterOpenSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bwul((CDialog*)(self));
        }
    }

    internal static unsafe void ApplyDxfOpenSettingPageFourth(CDxfConverterOpenSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bogd(self);
        }
    }

    internal static unsafe CRuntimeClass* GetDxfOpenSettingPageRuntimeClass()
    {
        return canh();
    }

    internal static unsafe AFX_MSGMAP* GetDxfSaveSettingPageMessageMap(CDxfConverterSaveSettingPropertyPage* self)
    {
        return bogz();
    }

    /// <summary>
    /// The save page's Apply methods run bohd only when bwwd(self, 1) returns nonzero.
    /// </summary>
    internal static unsafe void ApplyDxfSaveSettingPage(CDxfConverterSaveSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bohd(self);
        }
    }

    internal static unsafe void ApplyDxfSaveSettingPageAlt(CDxfConverterSaveSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bohd(self);
        }
    }

    internal static unsafe void CloseDxfSaveSettingPageIfOk(CDxfConverterSaveSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bwul((CDialog*)(self));
        }
    }

    internal static unsafe void ApplyDxfSaveSettingPageSecond(CDxfConverterSaveSettingPropertyPage* self)
    {
        if (bwwd((CWnd*)(self), 1) != 0)
        {
            bohd(self);
        }
    }

    internal static unsafe CRuntimeClass* GetDxfSaveSettingPageRuntimeClass()
    {
        return bjez();
    }

    internal static unsafe void InitializeEllipse2dCommand(DJ2Command.Ellipse2dCommand* self)
    {
        bjfh((DJ2Command.CommandBase*)(self));
    }

    internal static unsafe CObject* CreateEllipse2dFeatureProperty()
    {
        DJ2Command.Ellipse2dFeatureProperty* memory;
        DJ2Command.Ellipse2dFeatureProperty* result;
        memory = (DJ2Command.Ellipse2dFeatureProperty*)(@new(72));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bohv(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetEllipse2dFeaturePropertyRuntimeClass()
    {
        return bunc();
    }

    internal static unsafe CRuntimeClass* GetEllipseArc2dCommandRuntimeClass()
    {
        return bjez();
    }

    internal static unsafe void InitializeEllipseArc2dCommand(DJ2Command.EllipseArc2dCommand* self)
    {
        bjfh((DJ2Command.CommandBase*)(self));
    }

    internal static unsafe CObject* CreateEllipseArc2dFeatureProperty()
    {
        DJ2Command.EllipseArc2dFeatureProperty* memory;
        DJ2Command.EllipseArc2dFeatureProperty* result;
        memory = (DJ2Command.EllipseArc2dFeatureProperty*)(@new(72));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = boip(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetEllipseArc2dFeaturePropertyRuntimeClass()
    {
        return bunc();
    }

    internal static unsafe CRuntimeClass* GetFeatureAngleModifierRuntimeClass()
    {
        return bhsk();
    }

    /// <summary>
    /// Releases the modifier through its AngleParameterModifierBase view using bhso.
    /// </summary>
    internal static unsafe void ReleaseFeatureAngleModifier(DJ2Command.FeatureAngleParameterModifier* self)
    {
        bhso((DJ2Command.AngleParameterModifierBase*)(self));
    }

    /// <summary>
    /// Empty; none of the pixel, world or local mouse points are read.
    /// </summary>
    internal static unsafe void HandleFeatureAngleMouseInput(DJ2Command.FeatureAngleParameterModifier* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    /// <summary>
    /// Same factory pattern with a 208-byte block constructed by bfcz.
    /// </summary>
    internal static unsafe CObject* CreateFeatureGroupParameterItem()
    {
        DJ2Command.FeatureGroupParameterItem* memory;
        DJ2Command.FeatureGroupParameterItem* result;
        memory = (DJ2Command.FeatureGroupParameterItem*)(@new(208));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bfcz(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureGroupParameterRuntimeClass()
    {
        return bsjf();
    }

    internal static unsafe CRuntimeClass* GetFeatureLengthModifierRuntimeClass()
    {
        return bqyf();
    }

    /// <summary>
    /// Releases through the LengthParameterModifierBase view using bqyj.
    /// </summary>
    internal static unsafe void ReleaseFeatureLengthModifier(DJ2Command.FeatureLengthParameterModifier* self)
    {
        bqyj((DJ2Command.LengthParameterModifierBase*)(self));
    }

    internal static unsafe void HandleFeatureLengthMouseInput(DJ2Command.FeatureLengthParameterModifier* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    /// <summary>
    /// Same factory pattern with a 184-byte block constructed by bjen.
    /// </summary>
    internal static unsafe CObject* CreateFeatureListParameterItem()
    {
        DJ2Command.FeatureListParameterItem* memory;
        DJ2Command.FeatureListParameterItem* result;
        memory = (DJ2Command.FeatureListParameterItem*)(@new(184));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bjen(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureListParameterRuntimeClass()
    {
        return bsjf();
    }

    /// <summary>
    /// Same factory pattern with a 136-byte block constructed by betk.
    /// </summary>
    internal static unsafe CObject* CreateFeatureParameterItem()
    {
        DJ2Command.FeatureParameterItem* memory;
        DJ2Command.FeatureParameterItem* result;
        memory = (DJ2Command.FeatureParameterItem*)(@new(136));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = betk(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureParameterRuntimeClass()
    {
        return bsjf();
    }

    /// <summary>
    /// Same factory pattern with a 48-byte block constructed by bfzx.
    /// </summary>
    internal static unsafe CObject* CreateFeaturePropertyBase()
    {
        DJ2Command.FeaturePropertyBase* memory;
        DJ2Command.FeaturePropertyBase* result;
        memory = (DJ2Command.FeaturePropertyBase*)(@new(48));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bfzx(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeaturePropertyBaseRuntimeClass()
    {
        return bwxr();
    }

    internal static unsafe AFX_MSGMAP* GetFeaturePropertyListMessageMap(CFeaturePropertyListCtrl* self)
    {
        return bomw();
    }

    internal static unsafe void ResetFeaturePropertyListCtrl(CFeaturePropertyListCtrl* self)
    {
    }

    /// <summary>
    /// Forwards the point and tool-info structure to btbb through the CPropertyListCtrl base and
    /// returns its result unchanged.
    /// </summary>
    internal static unsafe long ReadFeatureListToolInfo(CFeaturePropertyListCtrl* self, CPoint point, tagTOOLINFOW* pTI)
    {
        return btbb((CPropertyListCtrl*)(self), point, pTI);
    }

    internal static unsafe CRuntimeClass* GetRelativeAngleModifierRuntimeClass()
    {
        return bhsk();
    }

    /// <summary>
    /// Uses the same bhso release as ReleaseFeatureAngleModifier.
    /// </summary>
    internal static unsafe void ReleaseRelativeAngleModifier(DJ2Command.FeatureRelativeAngleParameterModifier* self)
    {
        bhso((DJ2Command.AngleParameterModifierBase*)(self));
    }

    internal static unsafe void HandleRelativeAngleMouseInput(DJ2Command.FeatureRelativeAngleParameterModifier* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    /// <summary>
    /// Same factory pattern with a 936-byte block constructed by bono.
    /// </summary>
    internal static unsafe CObject* CreateFeatureSelectionAttributePage()
    {
        CFeatureSelectionAttributePropertyPage* memory, result;
        memory = (CFeatureSelectionAttributePropertyPage*)(@new(936));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bono(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureSelectionAttributeRuntimeClass()
    {
        return canh();
    }

    internal static unsafe void ExchangeAttributePageData(CFeatureSelectionAttributePropertyPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* GetAttributePageMessageMap(CFeatureSelectionAttributePropertyPage* self)
    {
        return bont();
    }

    internal static unsafe void ResetAttributePage(CFeatureSelectionAttributePropertyPage* self)
    {
    }

    internal static unsafe void ClearAttributeList(AttributeList* self)
    {
        booq(self);
    }

    /// <summary>
    /// Equals the count limit checked in AllocateAttributeInfos.
    /// </summary>
    internal static unsafe ulong GetAttributeListMaxSize(AttributeList* self)
    {
        return (576460752303423487);
    }

    internal static unsafe CFeatureSelectionAttributePropertyPage.AttributeInfo* AllocateAttributeInfos(AttributeStorage* self, ulong _Count)
    {
        if (_Count > (576460752303423487))
        {
            begt();
        }

        ulong byteCount = _Count * 32;
        void* memory;
        if (byteCount == 0)
        {
            memory = null;
        }
        else if (byteCount >= 4096)
        {
            memory = begu(byteCount);
        }
        else
        {
            memory = @new(byteCount);
        }

        return (CFeatureSelectionAttributePropertyPage.AttributeInfo*)(memory);
    }

    /// <summary>
    /// Same factory pattern with a 2504-byte block constructed by bopn.
    /// </summary>
    internal static unsafe CObject* CreateFeatureSelectionColorPage()
    {
        CFeatureSelectionColorPropertyPage* memory, result;
        memory = (CFeatureSelectionColorPropertyPage*)(@new(2504));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bopn(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureSelectionColorRuntimeClass()
    {
        return canh();
    }

    internal static unsafe AFX_MSGMAP* GetColorPageMessageMap(CFeatureSelectionColorPropertyPage* self)
    {
        return bops();
    }

    internal static unsafe void InitializeColorPage(CFeatureSelectionColorPropertyPage* self)
    {
        bopy(self);
    }

    /// <summary>
    /// Same factory pattern with a 1544-byte block constructed by boqf.
    /// </summary>
    internal static unsafe CObject* CreateFeatureSelectionDrawingPage()
    {
        CFeatureSelectionDrawingPropertyPage* memory, result;
        memory = (CFeatureSelectionDrawingPropertyPage*)(@new(1544));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = boqf(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureSelectionDrawingRuntimeClass()
    {
        return canh();
    }

    internal static unsafe AFX_MSGMAP* GetDrawingPageMessageMap(CFeatureSelectionDrawingPropertyPage* self)
    {
        return boqk();
    }

    internal static unsafe void InitializeDrawingPage(CFeatureSelectionDrawingPropertyPage* self)
    {
        boqq(self);
    }

    internal static unsafe AFX_MSGMAP* GetSelectionFeatureTreeMessageMap(CSelectionFeatureTreeCtrl* self)
    {
        return boqv();
    }

    /// <summary>
    /// Calls bxzw on the CWnd view with arguments 0, 291 and 0 before cawc runs on the
    /// CBCGPTreeCtrl base; the two calls stay in that order.
    /// </summary>
    internal static unsafe void InitializeSelectionFeatureTree(CSelectionFeatureTreeCtrl* self)
    {
        bxzw((CWnd*)(self), 0u, 291u, 0u);
        cawc((CBCGPTreeCtrl*)(self));
    }

    /// <summary>
    /// Same factory pattern with a 1400-byte block constructed by borb.
    /// </summary>
    internal static unsafe CObject* CreateFeatureSelectionFeaturePage()
    {
        CFeatureSelectionFeaturePropertyPage* memory, result;
        memory = (CFeatureSelectionFeaturePropertyPage*)(@new(1400));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = borb(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureSelectionFeatureRuntimeClass()
    {
        return canh();
    }

    internal static unsafe AFX_MSGMAP* GetFeaturePageMessageMap(CFeatureSelectionFeaturePropertyPage* self)
    {
        return borg();
    }

    internal static unsafe void InitializeFeaturePage(CFeatureSelectionFeaturePropertyPage* self)
    {
        boro(self);
    }

    /// <summary>
    /// Same factory pattern with a 1592-byte block constructed by bort.
    /// </summary>
    internal static unsafe CObject* CreateFeatureSelectionLayerPage()
    {
        CFeatureSelectionLayerPropertyPage* memory, result;
        memory = (CFeatureSelectionLayerPropertyPage*)(@new(1592));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bort(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureSelectionLayerRuntimeClass()
    {
        return canh();
    }

    internal static unsafe AFX_MSGMAP* GetLayerPageMessageMap(CFeatureSelectionLayerPropertyPage* self)
    {
        return bory();
    }

    internal static unsafe void InitializeLayerPage(CFeatureSelectionLayerPropertyPage* self)
    {
        bosf(self);
    }

    /// <summary>
    /// Same factory pattern with a 2496-byte block constructed by bosj.
    /// </summary>
    internal static unsafe CObject* CreateFeatureSelectionLineTypePage()
    {
        CFeatureSelectionLineTypePropertyPage* memory, result;
        memory = (CFeatureSelectionLineTypePropertyPage*)(@new(2496));
        var constructed = false;
        try
        {
            if (memory != null)
            {
                result = bosj(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&FreeMemory, memory);
            }
        }

        return (CObject*)(result);
    }

    internal static unsafe CRuntimeClass* GetFeatureSelectionLineTypeRuntimeClass()
    {
        return canh();
    }

    internal static unsafe AFX_MSGMAP* GetLineTypePageMessageMap(CFeatureSelectionLineTypePropertyPage* self)
    {
        return boso();
    }

    /// <summary>
    /// Forwards to bosu with no checks of its own.
    /// </summary>
    internal static unsafe void InitializeLineTypePage(CFeatureSelectionLineTypePropertyPage* self)
    {
        bosu(self);
    }
}
