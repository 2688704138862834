internal partial class Module1
{
    /// <summary>
    /// Passes bzlg a frame that bfqv works out from the toolbar's own window. The caller's
    /// bDisableIfNoHndler flag goes through unchanged.
    /// </summary>
    internal static unsafe void UpdateToolBarCommandState(CCommandToolBar* toolBar, CFrameWnd* pTarget, int bDisableIfNoHndler)
    {
        bzlg((CBCGPToolBar*)toolBar, (CFrameWnd*)bfqv((CWnd*)toolBar), bDisableIfNoHndler);
    }

    /// <summary>
    /// Returns 0 whatever button is passed; the pointer is never read.
    /// </summary>
    internal static unsafe int GetMenuButtonKind(CDJ2ToolbarMenuButton* button)
    {
        return 0;
    }

    /// <summary>
    /// Takes its result from the parameterless bmpk call, so no button instance is needed.
    /// </summary>
    internal static unsafe CRuntimeClass* GetMenuButtonClass()
    {
        return bmpk();
    }

    /// <summary>
    /// The button is reinterpreted as a CDJ2ToolbarMenuButton before bmpp, so its memory must begin
    /// with that layout. Serialize and Copy below reinterpret it as CBCGPToolbarMenuButton instead.
    /// </summary>
    internal static unsafe void DestroyMenuButton(CCommandToolbarMenuButton* button)
    {
        bmpp((CDJ2ToolbarMenuButton*)button);
    }

    internal static unsafe void SerializeMenuButton(CCommandToolbarMenuButton* button, CArchive* ar)
    {
        bzlm((CBCGPToolbarMenuButton*)button, ar);
    }

    /// <summary>
    /// src is handed to bzli as it is, so it may be any CBCGPToolbarButton; only the destination is
    /// reinterpreted.
    /// </summary>
    internal static unsafe void CopyMenuButtonFrom(CCommandToolbarMenuButton* button, CBCGPToolbarButton* src)
    {
        bzli((CBCGPToolbarMenuButton*)button, src);
    }

    internal static unsafe CRuntimeClass* GetMenuButtonBaseClass()
    {
        return bwvj();
    }

    /// <summary>
    /// The dialog pointer is not read. The map comes from the parameterless bkci call, so any
    /// dialog, even null, yields the same result.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetConstValueMessageMap(CConstValueSettingDialog* dialog)
    {
        return bkci();
    }

    /// <summary>
    /// Copies with memmove, so overlapping ranges are allowed, after checks in a fixed order. A
    /// zero size succeeds first. Then a null destination, a null source and a too small destination
    /// each set errno, call the CRT invalid parameter handler and return that errno code without
    /// copying.
    /// </summary>
    internal unsafe static int SafeCopyBufferChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // Tested before the pointer checks, so a zero-length copy with null pointers returns 0 and
        // writes nothing.
        if (_SourceSize == 0UL)
        {
            return 0;
        }
        // A null destination with a nonzero size gives EINVAL, 22. errno is set before
        // _invalid_parameter_noinfo so the code is in place even if that handler returns.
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
        // Example: a 16-byte source into an 8-byte destination sets errno to ERANGE, 34, and
        // returns 34. The destination is left untouched, because no partial copy is made.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // Reached only when every check has passed. _DestinationSize only bounds the copy; exactly
        // _SourceSize bytes move.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Overwrites the static rqy with the current value of rrs. The other Reset*State methods
    /// follow the same single-assignment pattern for their own pairs of fields.
    /// </summary>
    internal unsafe static void ResetRqyState()
    {
        rqy = rrs;
    }
    
    /// <summary>
    /// Returns the same parameterless bjez() result as every other command class getter in this
    /// class, so these getters do not give the commands distinct runtime classes.
    /// </summary>
    internal static unsafe CRuntimeClass* GetAngularCommandClass()
    {
        return bjez();
    }

    /// <summary>
    /// The command is reinterpreted as DJ2Command.CommandBase and handed to bjfh. Each Execute*
    /// method here uses this same call, so every command type must begin with the CommandBase
    /// layout.
    /// </summary>
    internal static unsafe void ExecuteContinueAngularDimension(DJ2Command.ContinueAngularDimension2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    internal unsafe static void ResetYState()
    {
        rys = rzm;
    }

    internal unsafe static CObject* CreateContinueLinearDimensionCommand()
    {
        DJ2Command.ContinueLinearDimension2dCommand* ptr = (DJ2Command.ContinueLinearDimension2dCommand*)@new(504UL);
        // Stays false only if bkfh throws, which is the only case in which the finally block
        // releases the block.
        bool constructed = false;
        DJ2Command.ContinueLinearDimension2dCommand* result;
        try
        {
            // A null allocation skips bkfh and yields a null result. constructed still becomes
            // true, so nothing is freed for a null pointer.
            if (ptr != null)
            {
                result = bkfh(ptr);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            // When bkfh throws, ___CxxCallUnwindDelDtor receives the block together with
            // FreeMemory, so the raw memory is handed back while the exception continues to the
            // caller.
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        // The other Create* methods use the same allocate, construct and release-on-throw pattern,
        // each with its own size and init call.
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetLinearCommandClass()
    {
        return bjez();
    }
    
    /// <summary>
    /// Calls bkge and then bkgf with the same setting and registryVersion. The second argument is 0
    /// here and 1 in SaveAcadConvSettings; that is the only difference between the two.
    /// </summary>
    internal static unsafe void LoadAcadConvSettings(ACadConvSetting* setting, uint registryVersion)
    {
        bkge(setting, 0, registryVersion);
        bkgf(setting, 0, registryVersion);
    }

    internal static unsafe void SaveAcadConvSettings(ACadConvSetting* setting, uint registryVersion)
    {
        bkge(setting, 1, registryVersion);
        bkgf(setting, 1, registryVersion);
    }

    /// <summary>
    /// Same shape as the ACadConv pair: bkgs then bkgt, with 0 here and 1 in SaveSxfSettings.
    /// </summary>
    internal static unsafe void LoadSxfSettings(SXFSetting* setting, uint registryVersion)
    {
        bkgs(setting, 0, registryVersion);
        bkgt(setting, 0, registryVersion);
    }

    internal static unsafe void SaveSxfSettings(SXFSetting* setting, uint registryVersion)
    {
        bkgs(setting, 1, registryVersion);
        bkgt(setting, 1, registryVersion);
    }

    /// <summary>
    /// bkgu then bkgv, with 0 here and 1 in SaveJwSettings; otherwise the pair is identical.
    /// </summary>
    internal static unsafe void LoadJwSettings(JWSetting* setting, uint registryVersion)
    {
        bkgu(setting, 0, registryVersion);
        bkgv(setting, 0, registryVersion);
    }

    internal static unsafe void SaveJwSettings(JWSetting* setting, uint registryVersion)
    {
        bkgu(setting, 1, registryVersion);
        bkgv(setting, 1, registryVersion);
    }

    /// <summary>
    /// Unlike the other setting pairs, this goes through a single call, bkgw, with 0 here and 1 in
    /// SavePdfSettings.
    /// </summary>
    internal static unsafe void LoadPdfSettings(PdfSetting* setting, uint registryVersion)
    {
        bkgw(setting, 0, registryVersion);
    }

    internal static unsafe void SavePdfSettings(PdfSetting* setting, uint registryVersion)
    {
        bkgw(setting, 1, registryVersion);
    }

    /// <summary>
    /// Reads or writes one int under strEntry in strSection. On load, a value still held under
    /// strOldEntry is read, written under strEntry, and then strOldEntry goes to btrh.
    /// </summary>
    internal unsafe static void TransferIntRegistryValue(RegistryManager* registry, int save, NativeHandleWrapper* strSection, NativeHandleWrapper* strEntry, NativeHandleWrapper* strOldEntry, int* value)
    {
        uint migratedValue;
        int hasOldEntry = 0;
        int defaultValue;
        int oldDefaultValue;
        // btrk is queried only when bwuj returns false for strOldEntry. Otherwise hasOldEntry
        // stays 0 and the method is a plain read or write of strEntry.
        if (!bwuj((CharBufferView*)strOldEntry))
        {
            hasOldEntry = btrk(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strOldEntry));
        }
        // A nonzero save writes *value under strEntry and ignores hasOldEntry, so the save path
        // makes no call with strOldEntry after the btrk query.
        if (save != 0)
        {
            int currentValue = *value;
            btrb(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strEntry), currentValue);
        }
        else if (hasOldEntry != 0)
        {
            // The caller's current *value is passed to btre as its last argument, and btre's
            // result becomes the new *value.
            oldDefaultValue = *value;
            migratedValue = btre(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strOldEntry), oldDefaultValue);
            *value = (int)migratedValue;
            // The value is written under strEntry before btrh is called on strOldEntry. This keeps
            // the read, the rewrite and the btrh call in that order.
            btrb(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strEntry), (int)migratedValue);
            btrh(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strOldEntry));
        }
        else
        {
            // Plain load: btre gets strEntry and the current *value, and its uint result is cast
            // back to int. An unchecked cast keeps the bit pattern, so a stored -1 comes back as
            // -1.
            defaultValue = *value;
            *value = (int)btre(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strEntry), defaultValue);
        }
    }

    /// <summary>
    /// Same three-way flow as TransferIntRegistryValue. Here btri and btrj take the value by
    /// pointer, so the double is read and written through the caller's storage instead of being
    /// returned.
    /// </summary>
    internal unsafe static void TransferDoubleRegistryValue(RegistryManager* registry, int save, NativeHandleWrapper* strSection, NativeHandleWrapper* strEntry, NativeHandleWrapper* strOldEntry, double* value)
    {
        int hasOldEntry = 0;
        if (!bwuj((CharBufferView*)strOldEntry))
        {
            hasOldEntry = btrk(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strOldEntry));
        }
        if (save != 0)
        {
            btri(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strEntry), value);
        }
        else if (hasOldEntry != 0)
        {
            // Load with an old entry: btrj fills *value from strOldEntry, btri stores that same
            // *value under strEntry, and btrh on strOldEntry comes last.
            btrj(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strOldEntry), value);
            btri(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strEntry), value);
            btrh(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strOldEntry));
        }
        else
        {
            btrj(registry, bwue((CharBufferView*)strSection), bwue((CharBufferView*)strEntry), value);
        }
    }
    internal static unsafe void ResetSlxState()
    {
        slx = smr;
    }

    /// <summary>
    /// Shares the bjez() result with the other command class getters.
    /// </summary>
    internal static unsafe CRuntimeClass* GetCopyFeatureClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteCopyFeatureSetting(DJ2Command.CopyFeatureSetting2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    /// <summary>
    /// Allocates 1088 bytes and runs bkih on them. The block is released through FreeMemory only if
    /// bkih throws, and a null allocation returns null.
    /// </summary>
    internal static unsafe CObject* CreateCursorOptionsPage()
    {
        CCursorOptionsPage* ptr = (CCursorOptionsPage*)@new(1088UL);
        bool constructed = false;
        CCursorOptionsPage* result;
        try
        {
            if (ptr != null)
            {
                result = bkih(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Returns bmit(), not the boxj() that the dimension setting page getters return.
    /// </summary>
    internal static unsafe CRuntimeClass* GetCursorOptionsPageClass()
    {
        return bmit();
    }
    
    internal static unsafe AFX_MSGMAP* GetCursorOptionsMessageMap(CCursorOptionsPage* page)
    {
        return bkim();
    }



    internal static unsafe CRuntimeClass* GetCursorSetupClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteCustomCommand(DJ2Command.CustomCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    internal static unsafe CRuntimeClass* GetDeleteCommandClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteDelete2dCommand(DJ2Command.Delete2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }
    internal static unsafe void ResetSyfState()
    {
        syf = syz;
    }

    internal static unsafe CRuntimeClass* GetDimensionCommandClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteDiameterDimensionCommand(DJ2Command.DiameterDimension2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    internal unsafe static void ResetTftState()
    {
        tft = tgn;
    }

    /// <summary>
    /// A 72-byte block initialised by bkku. If bkku throws, the block is released before the
    /// exception leaves.
    /// </summary>
    internal unsafe static CObject* CreateDiameterDimensionFeatureProperty()
    {
        DJ2Command.DiameterDimension2dFeatureProperty* ptr = (DJ2Command.DiameterDimension2dFeatureProperty*)@new(72UL);
        bool constructed = false;
        DJ2Command.DiameterDimension2dFeatureProperty* result;
        try
        {
            if (ptr != null)
            {
                result = bkku(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }
    
    /// <summary>
    /// Returns bunc(), which is neither the command getter bjez() nor the page getter boxj().
    /// </summary>
    internal static unsafe CRuntimeClass* GetDiameterPropertyClass()
    {
        return bunc();
    }

    internal unsafe static void ResetTohState()
    {
        toh = tpb;
    }

    /// <summary>
    /// A 2720-byte block initialised by bkmu, with the same null and throw handling as the other
    /// Create* methods.
    /// </summary>
    internal unsafe static CObject* CreateDimensionAddTextPage()
    {
        CDimensionAddTextSettingPage* ptr = (CDimensionAddTextSettingPage*)@new(2720UL);
        bool constructed = false;
        CDimensionAddTextSettingPage* result;
        try
        {
            if (ptr != null)
            {
                result = bkmu(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    /// <summary>
    /// Each setting page class getter in this class returns boxj(): add text, auto, color line,
    /// dimension setting, text and tolerance.
    /// </summary>
    internal static unsafe CRuntimeClass* GetSettingPageClass()
    {
        return boxj();
    }
    
    internal static unsafe AFX_MSGMAP* GetDimensionAddTextMessageMap(CDimensionAddTextSettingPage* page)
    {
        return bkmz();
    }

    /// <summary>
    /// Acts only when bwwd on the page with 1 returns nonzero; then bknw runs before boxq with 0.
    /// The next three methods and UpdateDimensionAddTextStyle have exactly this body.
    /// </summary>
    internal static unsafe void RefreshDimensionAddTextPage(CDimensionAddTextSettingPage* page)
    {
        // When bwwd returns 0, neither bknw nor boxq runs, so the page is left as it was.
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bknw(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void ApplyDimensionAddTextUpdate(CDimensionAddTextSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bknw(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void SyncDimensionAddTextUi(CDimensionAddTextSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bknw(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void ReloadDimensionAddTextValues(CDimensionAddTextSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bknw(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }
    /// <summary>
    /// Passes 1 to boxq where the refresh paths pass 0, with no bwwd check and no bknw call first.
    /// </summary>
    internal static unsafe void DisableDimensionAddTextPage(CDimensionAddTextSettingPage* page)
    {
        boxq((CFeatureSettingPropertyPage*)page, 1);
    }

    internal static unsafe void UpdateDimensionAddTextStyle(CDimensionAddTextSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bknw(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    /// <summary>
    /// Empty body; calling it has no effect.
    /// </summary>
    internal static unsafe void InitDimensionAddTextPage(CDimensionAddTextSettingPage* page)
    {
    }

    internal static unsafe void ResetTxlState()
    {
        txl = tyf;
    }

    /// <summary>
    /// Empty body; nothing is set up here.
    /// </summary>
    internal static unsafe void OnFeatureSettingPageInit(CFeatureSettingPropertyPage* page)
    {
    }

    /// <summary>
    /// A 424-byte block initialised by bkpg, with the same release-on-throw handling.
    /// </summary>
    internal static unsafe CObject* CreateDimensionAutoPage()
    {
        CDimensionAutoSettingPage* ptr = (CDimensionAutoSettingPage*)@new(424UL);
        bool constructed = false;
        CDimensionAutoSettingPage* result;
        try
        {
            if (ptr != null)
            {
                result = bkpg(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetDimensionAutoPageClass()
    {
        return boxj();
    }
    
    internal static unsafe AFX_MSGMAP* GetDimensionAutoMessageMap(CDimensionAutoSettingPage* page)
    {
        return bkpl();
    }

    /// <summary>
    /// Passes 2601 to boxr and then calls bkpp, without the bwwd check the refresh methods use.
    /// ApplyDimensionAutoHeaderAlt differs only in passing 2602.
    /// </summary>
    internal static unsafe void ApplyDimensionAutoHeader(CDimensionAutoSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2601);
        bkpp(page);
    }

    internal static unsafe void ApplyDimensionAutoHeaderAlt(CDimensionAutoSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2602);
        bkpp(page);
    }

    /// <summary>
    /// When bwwd returns nonzero, bkpx runs with 0 and then boxq with 0. ApplyDimensionAutoValues
    /// and SyncDimensionAutoUi have the same body.
    /// </summary>
    internal static unsafe void RefreshDimensionAutoPage(CDimensionAutoSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkpx(page, 0);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void ApplyDimensionAutoValues(CDimensionAutoSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkpx(page, 0);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void SyncDimensionAutoUi(CDimensionAutoSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkpx(page, 0);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    /// <summary>
    /// Unlike the three methods above, boxq is not called after bkpx.
    /// </summary>
    internal static unsafe void ReloadDimensionAutoValues(CDimensionAutoSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkpx(page, 0);
        }
    }

    /// <summary>
    /// Calls bkpx with 0 without any bwwd guard, so it runs whatever bwwd would report.
    /// </summary>
    internal static unsafe void UpdateDimensionAutoLayout(CDimensionAutoSettingPage* page)
    {
        bkpx(page, 0);
    }

    internal unsafe static void ResetUexState()
    {
        uex = ufr;
    }

    /// <summary>
    /// 47496 bytes, the largest block allocated in this class, initialised by bkqx.
    /// </summary>
    internal unsafe static CObject* CreateDimensionColorLinePage()
    {
        CDimensionColorLineSettingPage* ptr = (CDimensionColorLineSettingPage*)@new(47496UL);
        bool constructed = false;
        CDimensionColorLineSettingPage* result;
        try
        {
            if (ptr != null)
            {
                result = bkqx(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetDimensionColorLineClass()
    {
        return boxj();
    }
    
    internal static unsafe AFX_MSGMAP* GetDimensionColorLineMessageMap(CDimensionColorLineSettingPage* page)
    {
        return bkrc();
    }

    /// <summary>
    /// Each ApplyColorLine* method passes its own number to boxr (2155, 2153, 2179 or 2154) and
    /// then calls bkrj. Only that number differs between them.
    /// </summary>
    internal static unsafe void ApplyColorLineFirst(CDimensionColorLineSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2155);
        bkrj(page);
    }

    internal static unsafe void ApplyColorLineSecond(CDimensionColorLineSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2153);
        bkrj(page);
    }

    internal static unsafe void ApplyColorLineThird(CDimensionColorLineSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2179);
        bkrj(page);
    }

    internal static unsafe void ApplyColorLineFourth(CDimensionColorLineSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2154);
        bkrj(page);
    }
    internal static unsafe void ResetUngState()
    {
        ung = uoa;
    }

    /// <summary>
    /// A 14984-byte block initialised by bksq, released through FreeMemory only if bksq throws.
    /// </summary>
    internal static unsafe CObject* CreateDimensionSettingPage()
    {
        CDimensionSettingPage* ptr = (CDimensionSettingPage*)@new(14984UL);
        bool constructed = false;
        CDimensionSettingPage* result;
        try
        {
            if (ptr != null)
            {
                result = bksq(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetDimensionSettingPageClass()
    {
        return boxj();
    }
    
    internal static unsafe AFX_MSGMAP* GetDimensionSettingMessageMap(CDimensionSettingPage* page)
    {
        return bksv();
    }

    /// <summary>
    /// The eight ApplyDimensionSetting* methods share this body and differ only in the number given
    /// to boxr before bktj, which is 2085 here.
    /// </summary>
    internal static unsafe void ApplyDimensionSettingFirst(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2085);
        bktj(page);
    }

    internal static unsafe void ApplyDimensionSettingSecond(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2086);
        bktj(page);
    }

    internal static unsafe void ApplyDimensionSettingThird(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2136);
        bktj(page);
    }

    internal static unsafe void ApplyDimensionSettingFourth(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2137);
        bktj(page);
    }

    internal static unsafe void ApplyDimensionSettingFifth(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2168);
        bktj(page);
    }

    internal static unsafe void ApplyDimensionSettingSixth(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2169);
        bktj(page);
    }

    internal static unsafe void ApplyDimensionSettingSeventh(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2170);
        bktj(page);
    }

    internal static unsafe void ApplyDimensionSettingEighth(CDimensionSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2205);
        bktj(page);
    }

    /// <summary>
    /// Calls boxq with 1 and no guard, like the Disable* methods of the other pages.
    /// </summary>
    internal static unsafe void DisableDimensionSettingPage(CDimensionSettingPage* page)
    {
        boxq((CFeatureSettingPropertyPage*)page, 1);
    }

    /// <summary>
    /// Runs bktj and then boxq with 0, only when bwwd returns nonzero. The same bktj also follows
    /// every boxr call in the Apply methods above.
    /// </summary>
    internal static unsafe void RefreshDimensionSettingPage(CDimensionSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bktj(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    /// <summary>
    /// lParam1 must point at a Feature2dList, because it is reinterpreted as one before the feature
    /// is given to bxch with 1.
    /// </summary>
    internal static unsafe int CollectFeatureCallback(DrawingFeatureBase* drawing, Feature2dBase* feature, void* lParam1, void* lParam2, Feature2dBase* parentFeature, uint featureSubType)
    {
        bxch((Feature2dList*)lParam1, feature, 1);
        // Returns 1 whatever bxch did.
        return 1;
    }

    internal unsafe static void InitDimensionSettingPage(CDimensionSettingPage* page)
    {
    }

    internal unsafe static void ResetUwkState()
    {
        uwk = uxe;
    }

    /// <summary>
    /// A 12424-byte block initialised by bkuz.
    /// </summary>
    internal unsafe static CObject* CreateDimensionTextPage()
    {
        CDimensionTextSettingPage* ptr = (CDimensionTextSettingPage*)@new(12424UL);
        bool constructed = false;
        CDimensionTextSettingPage* result;
        try
        {
            if (ptr != null)
            {
                result = bkuz(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetDimensionTextPageClass()
    {
        return boxj();
    }
    
    internal static unsafe AFX_MSGMAP* GetDimensionTextMessageMap(CDimensionTextSettingPage* page)
    {
        return bkve();
    }

    /// <summary>
    /// The nine ApplyDimensionText* methods pass different numbers to boxr, 2164 here, and all
    /// finish with bkvp.
    /// </summary>
    internal static unsafe void ApplyDimensionTextFirst(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2164);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextSecond(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2608);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextThird(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2143);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextFourth(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2206);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextFifth(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2139);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextSixth(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2207);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextSeventh(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2208);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextEighth(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2209);
        bkvp(page);
    }

    internal static unsafe void ApplyDimensionTextNinth(CDimensionTextSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2210);
        bkvp(page);
    }

    /// <summary>
    /// RefreshDimensionTextPageA, B and C have identical bodies: bkvp then boxq with 0, when bwwd
    /// returns nonzero.
    /// </summary>
    internal static unsafe void RefreshDimensionTextPageA(CDimensionTextSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkvp(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void RefreshDimensionTextPageB(CDimensionTextSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkvp(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void DisableDimensionTextPage(CDimensionTextSettingPage* page)
    {
        boxq((CFeatureSettingPropertyPage*)page, 1);
    }

    internal static unsafe void RefreshDimensionTextPageC(CDimensionTextSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkvp(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void InitDimensionTextPage(CDimensionTextSettingPage* page)
    {
    }

    internal unsafe static void ResetVfqState()
    {
        vfq = vgk;
    }

    /// <summary>
    /// A 3136-byte block initialised by bkxh.
    /// </summary>
    internal unsafe static CObject* CreateDimensionTolerancePage()
    {
        CDimensionToleranceSettingPage* ptr = (CDimensionToleranceSettingPage*)@new(3136UL);
        bool constructed = false;
        CDimensionToleranceSettingPage* result;
        try
        {
            if (ptr != null)
            {
                result = bkxh(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetDimensionToleranceClass()
    {
        return boxj();
    }
    
    internal static unsafe AFX_MSGMAP* GetDimensionToleranceMessageMap(CDimensionToleranceSettingPage* page)
    {
        return bkxm();
    }

    /// <summary>
    /// Each ApplyTolerance* method calls boxr with its own number, 2191 here, then bkxv. The
    /// numbers do not rise with the method names: Fourth passes 2217 while Fifth passes 2212.
    /// </summary>
    internal static unsafe void ApplyToleranceFirst(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2191);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceSecond(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2200);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceThird(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2211);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceFourth(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2217);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceFifth(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2212);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceSixth(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2213);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceSeventh(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2214);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceEighth(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2215);
        bkxv(page);
    }

    internal static unsafe void ApplyToleranceNinth(CDimensionToleranceSettingPage* page)
    {
        boxr((CFeatureSettingPropertyPage*)page, 2216);
        bkxv(page);
    }

    internal static unsafe void RefreshTolerancePageA(CDimensionToleranceSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkxv(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    /// <summary>
    /// DisableTolerancePageA and DisableTolerancePageB have the same body, boxq with 1.
    /// </summary>
    internal static unsafe void DisableTolerancePageA(CDimensionToleranceSettingPage* page)
    {
        boxq((CFeatureSettingPropertyPage*)page, 1);
    }

    internal static unsafe void DisableTolerancePageB(CDimensionToleranceSettingPage* page)
    {
        boxq((CFeatureSettingPropertyPage*)page, 1);
    }

    /// <summary>
    /// Same guard and calls as RefreshTolerancePageA.
    /// </summary>
    internal static unsafe void RefreshTolerancePageB(CDimensionToleranceSettingPage* page)
    {
        if (bwwd((CWnd*)page, 1) != 0)
        {
            bkxv(page);
            boxq((CFeatureSettingPropertyPage*)page, 0);
        }
    }

    internal static unsafe void InitTolerancePage(CDimensionToleranceSettingPage* page)
    {
    }
    internal static unsafe CRuntimeClass* GetDisplayCommandClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteDisplayOrderCommand(DJ2Command.DisplayOrder2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    internal static unsafe CRuntimeClass* GetDivideCommandClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteDivideCommand(DJ2Command.Divide2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    internal static unsafe CRuntimeClass* GetDivisionMarkerClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteDivisionMarkerCommand(DJ2Command.DivisionPointMarker2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }
    /// <summary>
    /// The app pointer is not read; the map comes from blal().
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetAppMessageMap(CDJ2App* app)
    {
        return blal();
    }

    /// <summary>
    /// The server is reinterpreted as its COleObjectFactory base before caaq.
    /// </summary>
    internal static unsafe void RegisterOleFactory(COleTemplateServer* server)
    {
        caaq((COleObjectFactory*)server);
    }

    /// <summary>
    /// Each of the three SetFileExtensionFlag methods passes blbj a different FileExtFlags value:
    /// Bit32 here, Bit39 in B and Bit35 in C.
    /// </summary>
    internal static unsafe void SetFileExtensionFlagA(CDJ2App* app)
    {
        blbj(app, FileExtFlags.Bit32);
    }

    internal static unsafe void SetFileExtensionFlagB(CDJ2App* app)
    {
        blbj(app, FileExtFlags.Bit39);
    }
     
    internal static unsafe void SetFileExtensionFlagC(CDJ2App* app)
    {
        blbj(app, FileExtFlags.Bit35);
    }

    internal static unsafe void InitAppA(CDJ2App* app)
    {
    }

    internal static unsafe void InitAppB(CDJ2App* app)
    {
    }

    /// <summary>
    /// Calls CreateMutexW asking for initial ownership of the name in vzw. Returns 1 only when
    /// GetLastError then reports 183, ERROR_ALREADY_EXISTS; success and any other error both give
    /// 0.
    /// </summary>
    internal static unsafe int CreateSingleInstanceMutex(CDJ2App* app)
    {
        CreateMutexW(null, 1, vzw);
        // Read straight after CreateMutexW, because later API calls may overwrite the thread's
        // last error value.
        uint lastError = GetLastError();
        int result = 0;
        if (lastError == 0U)
        {
            result = 0;
        }
        else
        {
            int alreadyExists;
            // Any other nonzero error, 5 for example, leaves result at its initial 0, the same
            // return as success.
            if (lastError != 183U)
            {
                alreadyExists = result;
            }
            else
            {
                alreadyExists = 1;
            }
            result = alreadyExists;
        }
        return result;
    }

    /// <summary>
    /// Sets *becy to 1 for the length of bzwp and then restores the value it held before, not 0, so
    /// an outer caller that had already set it finds it unchanged.
    /// </summary>
    internal static unsafe int RunWorkspaceFrame(CDJ2App* app, CFrameWnd* pFrame)
    {
        int previousValue = *becy;
        *becy = 1;
        int result = bzwp((CBCGPWorkspace*)app, pFrame);
        *becy = previousValue;
        return result;
    }

    /// <summary>
    /// Passes the exception information to blgx and returns 1. When used as a structured exception
    /// filter, 1 is EXCEPTION_EXECUTE_HANDLER.
    /// </summary>
    internal static unsafe int HandleUnhandledException(_EXCEPTION_POINTERS* pExceptionPointers)
    {
        blgx(pExceptionPointers);
        return 1;
    }

    internal static unsafe void ReleaseAavInstance(ATL.aav* instance)
    {
        blia(instance);
    }

    internal static unsafe void ReserveNoOp(void* owner, NativeHandleWrapper* item)
    {
    }

    /// <summary>
    /// Orders three elements with at most three bwub comparisons. A negative bwub result triggers
    /// blim on that pair.
    /// </summary>
    internal static unsafe void SortThreeElements(NativeHandleWrapper* _First, NativeHandleWrapper* _Mid, NativeHandleWrapper* _Last, ElementPredicate _Pred)
    {
        if (bwub(_Mid, bwue((CharBufferView*)_First)) < 0)
        {
            blim(_Mid, _First);
        }
        // Once the last two are exchanged, the new middle may sort before the first, so the first
        // pair is compared again only inside this branch. Example, treating blim as an exchange:
        // keys C, A, B become A, C, B, then B before C gives A, B, C, and the recheck moves
        // nothing.
        if (bwub(_Last, bwue((CharBufferView*)_Mid)) < 0)
        {
            blim(_Last, _Mid);
            if (bwub(_Mid, bwue((CharBufferView*)_First)) < 0)
            {
                blim(_Mid, _First);
            }
        }
    }

    /// <summary>
    /// Returns the fixed value 5000 for any app.
    /// </summary>
    internal static unsafe uint GetDefaultIdleTimeout(CWinApp* app)
    {
        return 5000U;
    }

    /// <summary>
    /// Returns null for any app; GetDefaultAppFlags likewise returns 0.
    /// </summary>
    internal static unsafe void* GetNullTemplateHandle(CWinApp* app)
    {
        return null;
    }
    
    internal static unsafe uint GetDefaultAppFlags(CWinApp* app)
    {
        return 0U;
    }

    /// <summary>
    /// Frees pBuff only when it differs from the fixed buffer, because the fixed buffer is not a
    /// heap block and must not reach free. A null pBuff that differs still reaches free, which
    /// accepts null.
    /// </summary>
    internal static unsafe void FreeFixedBuffer(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        if (pBuff != pszFixedBuffer)
        {
            free(pBuff);
        }
    }

    /// <summary>
    /// Returns E_INVALIDARG, 0x80070057, when cchDest is 0 or larger than cchMax, and S_OK, 0,
    /// otherwise. A cchDest equal to cchMax passes.
    /// </summary>
    internal static unsafe int ValidateBufferSize(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int result = 0;
        if (cchDest == 0UL || cchDest > cchMax)
        {
            result = -2147024809;
        }
        return result;
    }

    /// <summary>
    /// Turns the thread's last Win32 error into an HRESULT, as HRESULT_FROM_WIN32 does, and hands
    /// it to ThrowIfFailed.
    /// </summary>
    internal static void ThrowLastWin32Error()
    {
        uint lastError = GetLastError();
        uint hresult;
        // Values that are 0 or already negative as an int pass through unchanged. So 0 stays 0,
        // and an existing failure HRESULT is not wrapped twice.
        if ((int)lastError <= 0)
        {
            hresult = lastError;
        }
        else
        {
            // Keeps the low 16 bits and adds 0x80070000, the failure bit with the Win32 facility.
            // Error 5 becomes 0x80070005.
            hresult = ((lastError & 65535U) | 2147942400U);
        }
        ThrowIfFailed((int)hresult);
    }

    /// <summary>
    /// Reads the first 8 bytes of the FontFamily object as the native handle for
    /// GdipDeleteFontFamily, so the handle must sit at offset 0.
    /// </summary>
    internal static unsafe void DeleteGdiFontFamily(Gdiplus.FontFamily* fontFamily)
    {
        GdipDeleteFontFamily(*(long*)fontFamily);
    }

    /// <summary>
    /// Same checks and return codes as SafeCopyBufferChecked: 0 for an empty copy, 22 for a null
    /// pointer, 34 when the destination is too small, and 0 after a successful memmove.
    /// </summary>
    internal unsafe static int SafeCopyBuffer(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0UL)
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
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe void HandleViewNotifyNoOp(CDJ2BaseView* view, NotifyInfoBase* info)
    {
    }
 
    /// <summary>
    /// Returns cabe(), a getter used by nothing else in this class.
    /// </summary>
    internal static unsafe CRuntimeClass* GetViewRuntimeClass()
    {
        return cabe();
    }
    
    internal static unsafe AFX_MSGMAP* GetComboEditMessageMap(CDJ2ComboEdit* edit)
    {
        return blkm();
    }

    /// <summary>
    /// A 96-byte block initialised by blku, released through FreeMemory only if blku throws.
    /// </summary>
    internal static unsafe CObject* CreateFontParameterItem()
    {
        DJ2Command.FontParameterItem* ptr = (DJ2Command.FontParameterItem*)@new(96UL);
        bool constructed = false;
        DJ2Command.FontParameterItem* result;
        try
        {
            if (ptr != null)
            {
                result = blku(ptr);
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
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)ptr);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* GetFontParameterClass()
    {
        return bsjf();
    }

    internal static unsafe CRuntimeClass* GetJoinCommandClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteJoinCommand(DJ2Command.Join2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    internal static unsafe CRuntimeClass* GetPointArrayAddClass()
    {
        return bjez();
    }
    
    internal static unsafe void ExecutePointArrayAdd(DJ2Command.PointArrayAdd2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }

    internal static unsafe CRuntimeClass* GetPointArrayDeleteClass()
    {
        return bjez();
    }

    internal static unsafe void ExecutePointArrayDelete(DJ2Command.PointArrayDelete2dCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }
    /// <summary>
    /// Dispatches on the feature type from bwya to one of four routines, each given pointArray. The
    /// feature is reinterpreted as the matching type, and a return of 1 means a routine ran.
    /// </summary>
    internal static unsafe int ApplyFeatureToPointArray(Feature2dBase* feature, RcArrayOfGePnt2d* pointArray)
    {
        FeatureType featureType = bwya(feature);
        if (featureType != FeatureType.PolylineLike)
        {
            if (featureType != FeatureType.Spline)
            {
                if (featureType != FeatureType.WeldingLead)
                {
                    if (featureType != FeatureType.LeadAndBalloon)
                    {
                        // Any other type returns 0 and leaves pointArray to no routine.
                        return 0;
                    }
                    byqt((Balloon2dFeature*)feature, pointArray);
                    return 1;
                }
                cabh((Lead2dFeature*)feature, pointArray);
                return 1;
            }
            bwys((BSplineCurve2dFeature*)feature, pointArray);
            return 1;
        }
        bwyx((Polyline2dFeature*)feature, pointArray);
        return 1;
    }

    /// <summary>
    /// Compares the point count from blmt with a minimum for each type. Only the four types that
    /// ApplyFeatureToPointArray handles can return 1.
    /// </summary>
    internal static unsafe int HasMinimumPoints(Feature2dBase* feature)
    {
        FeatureType featureType;
        int pointCount = blmt(feature);
        featureType = bwya(feature);
        if (featureType == FeatureType.Spline)
        {
            // Splines need at least 5 points: 4 gives 0 and 5 gives 1.
            return pointCount >= 5 ? 1 : 0;
        }
        switch (featureType)
        {
        case FeatureType.PolylineLike:
        case FeatureType.WeldingLead:
            // Polyline-like and welding lead features need 3 points, lead-and-balloon features 2.
            // A welding lead with 2 points gives 0, while a lead-and-balloon with 2 gives 1.
            return pointCount >= 3 ? 1 : 0;
        case FeatureType.LeadAndBalloon:
            return pointCount >= 2 ? 1 : 0;
        default:
            return 0;
        }
    }

    internal static unsafe CRuntimeClass* GetScaleModifierClass()
    {
        return blnk();
    }

    /// <summary>
    /// The modifier is reinterpreted as ScaleParameterModifierBase before blno.
    /// </summary>
    internal static unsafe void ApplyScaleOf2LineModifier(DJ2Command.ScaleOf2LineParameterModifier* modifier)
    {
        blno((DJ2Command.ScaleParameterModifierBase*)modifier);
    }

    /// <summary>
    /// Returns bsjr(), which differs from the bjez() that GetSnapshotClass below returns.
    /// </summary>
    internal static unsafe CRuntimeClass* GetSnapClass()
    {
        return bsjr();
    }
    
    internal static unsafe CRuntimeClass* GetSnapshotClass()
    {
        return bjez();
    }

    internal static unsafe void ExecuteSnapshotCommand(DJ2Command.SnapshotCommand* command)
    {
        bjfh((DJ2Command.CommandBase*)command);
    }
}
