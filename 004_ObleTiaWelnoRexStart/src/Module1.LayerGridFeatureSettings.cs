internal partial class Module1
{
	/// <summary>
	/// Largest element count that AllocateVectorBuffer and GetVectorMaxSize accept. It is the
	/// highest count whose byte size, count times 8, still fits in a ulong: 2305843009213693951 * 8
	/// = 18446744073709551608.
	/// </summary>
	private const ulong MaxVectorElementCount = 2305843009213693951ul;
	private const ulong LargeAllocationThreshold = 4096ul;

	private static unsafe CObject* CreateNativeObject<T>(ulong size, delegate*<T*, T*> construct) where T : unmanaged
	{
		T* memory = (T*)@new(size);
		bool constructed = false;
		try
		{
			// construct receives the uninitialized block and returns the object pointer, which is
			// passed through as the result.
			T* created = memory != null ? construct(memory) : null;
			// This is set only after construct has returned. An exception thrown inside construct
			// therefore leaves it false, and the finally block frees the memory.
			constructed = true;
			return (CObject*)created;
		}
		finally
		{
			if (!constructed)
			{
				// Reached only when construct threw. The block is released with FreeMemory so the
				// failed allocation does not stay behind. The exception then continues out of this
				// method.
				___CxxCallUnwindDelDtor(&FreeMemory, memory);
			}
		}
	}

	// 太さ設定画面
	internal static unsafe CObject* CreateLineWidthPage()
	{
		// A 2464-byte block is built by ConstructLineWidthPage. The other Create* methods below
		// follow the same pattern, each with its own size and constructor.
		return CreateNativeObject<CFeatureSelectionLineWidthPropertyPage>(2464ul, &ConstructLineWidthPage);
	}

	internal static unsafe CRuntimeClass* GetLineWidthPageClass()
	{
		return GetPropertyPageBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetLineWidthPageMessageMap(CFeatureSelectionLineWidthPropertyPage* page)
	{
		// The page argument is not used. The same message map comes back for every instance, as
		// with the other Get*MessageMap methods in this class.
		return LineWidthPageMessageMap();
	}

	internal static unsafe void InitLineWidthPage(CFeatureSelectionLineWidthPropertyPage* page)
	{
		InitLineWidthPageControls(page);
	}

	internal static unsafe CRuntimeClass* GetLineWidthSheetClass()
	{
		return GetPropertySheetBaseClass();
	}

	// 選択機能のプロパティシート
	internal static unsafe AFX_MSGMAP* GetSelectionSheetMessageMap(CFeatureSelectionPropertySheet* sheet)
	{
		return SelectionSheetMessageMap();
	}

	internal static unsafe long GetSelectionSheetPages(CFeatureSelectionPropertySheet* sheet)
	{
		// The selection sheet is reinterpreted as a plain CPropertySheet. The page query is
		// delegated to the generic sheet helper.
		return GetPropertySheetPages((CPropertySheet*)sheet);
	}

	internal static unsafe CObject* CreateSequenceListParameter()
	{
		return CreateNativeObject<DJ2Command.FeatureSequenceListParameterItem>(144ul, &ConstructSequenceListParameter);
	}

	internal static unsafe CRuntimeClass* GetSequenceListParameterClass()
	{
		return GetParameterItemBaseClass();
	}

	internal static unsafe CObject* CreateSequenceParameter()
	{
		return CreateNativeObject<DJ2Command.FeatureSequenceParameterItem>(176ul, &ConstructSequenceParameter);
	}

	internal static unsafe CRuntimeClass* GetSequenceParameterClass()
	{
		return GetParameterItemBaseClass();
	}

	internal static void ResetSettingHandler()
	{
		// Restores the shared settingHandler field to defaultSettingHandler. The later Reset*
		// methods do the same for commandHandler and settingsState.
		settingHandler = defaultSettingHandler;
	}

	internal static unsafe CRuntimeClass* GetFeatureSettingCommandClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteFeatureSettingCommand(DJ2Command.FeatureSettingCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static void ResetCommandHandler()
	{
		commandHandler = defaultCommandHandler;
	}

	/// <summary>
	/// The body is empty, so calling this releases nothing for the page.
	/// </summary>
	internal static unsafe void ReleaseFeatureSettingPage(CFeatureSettingPropertyPage* page)
	{
	}

	internal static unsafe CObject* CreateFeatureSettingPage()
	{
		return CreateNativeObject<CFeatureSettingPropertyPage>(392ul, &ConstructFeatureSettingPage);
	}

	internal static unsafe CRuntimeClass* GetFeatureSettingPageClass()
	{
		return GetOptionsPageBaseClass();
	}

	internal static void ResetSettingsState()
	{
		settingsState = defaultSettingsState;
	}

	// 機能設定ダイアログ
	internal static unsafe CObject* CreateFeatureSettingTreeDialog()
	{
		// This uses the same allocate, construct and free-on-throw pattern as CreateNativeObject,
		// but inline. It cannot use that helper because ConstructFeatureSettingTreeDialog takes
		// arguments beyond the memory pointer, and a delegate*<T*, T*> cannot carry them.
		CFeatureSettingTreeDialog* memory = (CFeatureSettingTreeDialog*)@new(13208ul);
		bool constructed = false;
		try
		{
			// The dialog is built with a null first argument, -1, the default page type and
			// Command mode. It is only constructed when @new returned non-null.
			CFeatureSettingTreeDialog* dialog = memory != null
				? ConstructFeatureSettingTreeDialog(memory, null, -1, default(FeatureSettingPageType), CFeatureSettingTreeDialog.DialogMode.Command)
				: null;
			constructed = true;
			return (CObject*)dialog;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&FreeMemory, memory);
			}
		}
	}

	internal static unsafe CRuntimeClass* GetFeatureSettingTreeDialogClass()
	{
		return GetTreeDialogBaseClass();
	}

	internal static unsafe void ExchangeTreeDialogData(CFeatureSettingTreeDialog* dialog, CDataExchange* pDX)
	{
		TreeDialogDoDataExchange((CTreeDialog*)dialog, pDX);
	}

	internal static unsafe AFX_MSGMAP* GetTreeDialogMessageMap(CFeatureSettingTreeDialog* dialog)
	{
		return TreeDialogMessageMap();
	}

	// 画面に設定値をセットする
	internal static unsafe void ShowSettingEditor(CFeatureSettingTreeDialog* dialog, FeatureSettingBase* setting)
	{
		// The runtime type is tested in a fixed order, and only the first matching branch runs. If
		// none of the seven kinds match, the method returns without touching the dialog. If one
		// setting class derives from another, whichever is tested earlier here takes the object.
		if (IsKindOf((CObject*)setting, GetGeneralFeatureSettingClass()) != 0)
		{
			ShowGeneralFeatureSetting(dialog, (GeneralFeatureSetting*)setting);
		}
		else if (IsKindOf((CObject*)setting, GetPointMarkerSettingClass()) != 0)
		{
			ShowPointMarkerSetting(dialog, (PointMarkerSetting*)setting);
		}
		else if (IsKindOf((CObject*)setting, GetTextSettingClass()) != 0)
		{
			ShowTextSetting(dialog, (TextSetting*)setting);
		}
		else if (IsKindOf((CObject*)setting, GetLeadSettingClass()) != 0)
		{
			ShowLeadSetting(dialog, (LeadSetting*)setting);
		}
		else if (IsKindOf((CObject*)setting, GetBalloonSettingClass()) != 0)
		{
			ShowBalloonSetting(dialog, (BalloonSetting*)setting);
		}
		else if (IsKindOf((CObject*)setting, GetDimensionSettingClass()) != 0)
		{
			ShowDimensionSetting(dialog, (DimensionSetting*)setting);
		}
		else if (IsKindOf((CObject*)setting, GetHatchSettingClass()) != 0)
		{
			ShowHatchSetting(dialog, (HatchSetting*)setting);
		}
	}

	internal static unsafe void ShowSettingStylesEditor(CFeatureSettingTreeDialog* dialog, FeatureSettingStylesBase* settingStyles)
	{
		// Dispatch is by the styles type tag, not by runtime class. Single-text styles go to the
		// text editor and multi-text styles go to the balloon editor. Any tag not listed leaves
		// the dialog unchanged.
		switch (GetStylesType(settingStyles))
		{
		case FeatureSettingStylesType.EnumGeneral:
			ShowGeneralFeatureSettingStyles(dialog, (GeneralFeatureSettingStyles*)settingStyles);
			break;
		case FeatureSettingStylesType.EnumMarker:
			ShowPointMarkerSettingStyles(dialog, (PointMarkerSettingStyles*)settingStyles);
			break;
		case FeatureSettingStylesType.EnumSingleText:
			ShowTextSettingStyles(dialog, (TextSettingStyles*)settingStyles);
			break;
		case FeatureSettingStylesType.EnumMultiText:
			ShowBalloonSettingStyles(dialog, (BalloonSettingStyles*)settingStyles);
			break;
		case FeatureSettingStylesType.EnumLead:
			ShowLeadSettingStyles(dialog, (LeadSettingStyles*)settingStyles);
			break;
		case FeatureSettingStylesType.EnumDimension:
			ShowDimensionSettingStyles(dialog, (DimensionSettingStyles*)settingStyles);
			break;
		case FeatureSettingStylesType.EnumHatch:
			ShowHatchSettingStyles(dialog, (HatchSettingStyles*)settingStyles);
			break;
		}
	}

	/// <summary>
	/// Returns 1 for the six listed page types (line, arc, arrow, border, hole, output frame) and 0
	/// for any other. For example, EnumArc gives 1, and default(FeatureSettingPageType) gives 1
	/// only if its zero value is one of these six.
	/// </summary>
	internal static int IsStylePageType(FeatureSettingPageType type)
	{
		switch (type)
		{
		case FeatureSettingPageType.EnumLine:
		case FeatureSettingPageType.EnumArc:
		case FeatureSettingPageType.EnumArrow:
		case FeatureSettingPageType.EnumBorder:
		case FeatureSettingPageType.EnumHole:
		case FeatureSettingPageType.EnumOutputFrame:
			return 1;
		}
		return 0;
	}

	internal static unsafe int IsComboButtonVisible(CFeaturesSettingComboBoxButton* button)
	{
		// Reports visible for every button, and the argument is ignored. CanComboButtonApply and
		// the other validity checks below likewise return 1 unconditionally.
		return 1;
	}

	internal static unsafe int CanComboButtonApply(CFeaturesSettingComboBoxButton* button, Draw2dDocument* drawDoc)
	{
		return 1;
	}

	internal static unsafe CObject* CreateFeaturesComboBoxButton()
	{
		return CreateNativeObject<CFeaturesSettingComboBoxButton>(608ul, &ConstructFeaturesComboBoxButton);
	}

	internal static unsafe CRuntimeClass* GetFeaturesComboBoxButtonClass()
	{
		return GetComboBoxButtonBaseClass();
	}

	internal static unsafe CRuntimeClass* GetLayerTreeRuntimeClass()
	{
		return GetPropertySheetBaseClass();
	}

	internal static unsafe CRuntimeClass* GetOptionsRuntimeClass()
	{
		return GetPropertyPageBaseClass();
	}

	internal static unsafe int IsFilePathParameterValid(DJ2Command.FilePathParameterItem* item)
	{
		return 1;
	}

	internal static unsafe CRuntimeClass* GetParameterItemClass()
	{
		return GetParameterItemBaseClass();
	}

	internal static unsafe CRuntimeClass* GetFileSaveOptionsClass()
	{
		return GetOptionsPageBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetFileSaveOptionsMessageMap(CFileSaveOptionsPage* page)
	{
		return FileSaveOptionsMessageMap();
	}

	internal static unsafe CRuntimeClass* GetCommandClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteFillet2dCommand(DJ2Command.Fillet2dCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static unsafe CRuntimeClass* GetFlatComboBoxClass()
	{
		return GetComboBoxBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetFlatComboMessageMap(CFlatComboBox* comboBox)
	{
		return FlatComboMessageMap();
	}

	internal static unsafe void OnFlatComboInit(CFlatComboBox* comboBox)
	{
	}

	internal static unsafe void OnFlatComboLButtonDown(CFlatComboBox* comboBox, uint nFlags, CPoint point)
	{
		ComboBoxOnLButtonDown((CBCGPComboBox*)comboBox, nFlags, point);
	}

	internal static unsafe void OnFlatComboLButtonUp(CFlatComboBox* comboBox, uint nFlags, CPoint point)
	{
		ComboBoxOnLButtonUp((CBCGPComboBox*)comboBox, nFlags, point);
	}

	internal static unsafe void OnFlatComboMouseMove(CFlatComboBox* comboBox, uint nFlags, CPoint point)
	{
		CallDefault((CWnd*)comboBox);
	}

	internal static unsafe void OnFlatComboTimer(CFlatComboBox* comboBox, ulong nIDEvent)
	{
		CallDefault((CWnd*)comboBox);
	}

	internal static unsafe CObject* CreateGeneralFeatureSettingPage()
	{
		return CreateNativeObject<CGeneralFeatureSettingPage>(20560ul, &ConstructGeneralFeatureSettingPage);
	}

	internal static unsafe CRuntimeClass* GetGeneralFeatureSettingPageClass()
	{
		return GetFeatureSettingPageBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetGeneralFeatureMessageMap(CGeneralFeatureSettingPage* page)
	{
		return GeneralFeatureMessageMap();
	}

	internal static unsafe CObject* CreateGeneralOptionsPage()
	{
		return CreateNativeObject<CGeneralOptionsPage>(7656ul, &ConstructGeneralOptionsPage);
	}

	internal static unsafe CRuntimeClass* GetGeneralOptionsPageClass()
	{
		return GetOptionsPageBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetGeneralOptionsMessageMap(CGeneralOptionsPage* page)
	{
		return GeneralOptionsMessageMap();
	}

	internal static unsafe void OnGeneralOptionsHScroll(CGeneralOptionsPage* page, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		// Scroll bars are told apart by dialog control ID. GetDlgCtrlID is evaluated again for the
		// second comparison.
		if (GetDlgCtrlID((CWnd*)pScrollBar) == 2321)
		{
			// UpdateData with 1 copies the control values into the page's members first, so the
			// following handler reads the current scroll state. Its return value is ignored here.
			UpdateData((CWnd*)page, 1);
			OnGeneralOptionsFirstScroll(page);
		}
		else if (GetDlgCtrlID((CWnd*)pScrollBar) == 2323)
		{
			UpdateData((CWnd*)page, 1);
			OnGeneralOptionsSecondScroll(page);
		}
		// The base handler runs for every scroll bar, including those with neither ID, and always
		// after any page-specific handling.
		BaseOnHScroll((CWnd*)page, nSBCode, nPos, pScrollBar);
	}

	internal static unsafe CObject* CreateGridCtrl()
	{
		return CreateNativeObject<CGridCtrl>(464ul, &ConstructGridCtrl);
	}

	internal static unsafe CRuntimeClass* GetGridCtrlClass()
	{
		return GetGridCtrlBaseClass();
	}

	internal static unsafe void ClearObArrayA(TokenRecord* records)
	{
		RemoveAllObjects((CObArray*)records);
	}

	internal static unsafe void ClearObArrayB(ScopeRecord* records)
	{
		RemoveAllObjects((CObArray*)records);
	}

	internal static unsafe AFX_MSGMAP* GetGridCtrlMessageMap(CGridCtrl* grid)
	{
		return GridCtrlMessageMap();
	}

	internal static unsafe int OnGridCtrlCreate(CGridCtrl* grid, tagCREATESTRUCTW* lpCreateStruct)
	{
		// The default creation processing runs first. A result of -1 is passed straight back,
		// which under the OnCreate convention aborts window creation, so InitGridCtrl never runs
		// on a failed window.
		if ((int)CallDefault((CWnd*)grid) == -1)
		{
			return -1;
		}
		// Grid initialization happens only after the window exists. EnableWindowOption follows it,
		// and 0 then reports success.
		InitGridCtrl(grid);
		EnableWindowOption((CWnd*)grid, 1);
		return 0;
	}

	internal static unsafe void OnGridCtrlDestroy(CGridCtrl* grid)
	{
		// The grid's own resources are released before the base OnDestroy runs.
		ReleaseGridCtrlResources(grid);
		BaseOnDestroy((CWnd*)grid);
	}

	internal static unsafe void OnGridCtrlSize(CGridCtrl* grid, uint nType, int cx, int cy)
	{
		// After default sizing, the layout is recomputed before the scroll bars are updated. That
		// order lets the scroll bar update see the new layout.
		CallDefault((CWnd*)grid);
		RecalcGridLayout(grid);
		UpdateGridScrollBars(grid);
	}

	internal static unsafe void OnGridCtrlSetFocus(CGridCtrl* grid, CWnd* pOldWnd)
	{
		BaseOnSetFocus((CWnd*)grid, pOldWnd);
		OnGridFocusChanged(grid);
	}

	internal static unsafe uint GetGridCtrlStyle(CGridCtrl* grid)
	{
		// The same style value, 129, is returned for every grid. The grid argument is not read.
		return 129u;
	}

	internal static unsafe void OnGridCtrlKeyDown(CGridCtrl* grid, uint nChar, uint nRepCnt, uint nFlags)
	{
		CallDefault((CWnd*)grid);
	}

	internal static unsafe void OnGridCtrlIdle(CGridCtrl* grid)
	{
	}

	internal static unsafe long OnGridCtrlUserMessage(CGridCtrl* grid, ulong wParam, long lParam)
	{
		// Any user message, whatever its wParam and lParam, forces a redraw with both flags set to
		// 1 and returns 0.
		RedrawGrid(grid, 1, 1);
		return 0L;
	}

	internal static unsafe void OnGridCellEditStart(CGridCtrl* grid, int row, int column, GridEditType editType, CWnd* wnd)
	{
	}

	internal static unsafe void DisposeRegion(Gdiplus.Region* region)
	{
		// The first 8 bytes of the Region object are read as the native GDI+ region handle and
		// passed to GdipDeleteRegion. The Region struct's own memory is not released here.
		GdipDeleteRegion(*(long*)region);
	}

	internal static unsafe void ClearObArrayC(CursorRecord* records)
	{
		RemoveAllObjects((CObArray*)records);
	}

	internal static unsafe int CanEditGridRow(GridRowItem* item, int row, int column, GridEditType editType, CWnd* wnd)
	{
		return 1;
	}

	internal static unsafe CRuntimeClass* GetGridSettingCommandClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteGridSettingCommand(DJ2Command.GridSettingCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static unsafe AFX_MSGMAP* GetGridSettingMessageMap(CGridSettingDialog* dialog)
	{
		return GridSettingMessageMap();
	}

	internal static unsafe void OnGridSettingOk(CGridSettingDialog* dialog)
	{
		// The setting is applied only when UpdateData succeeds. On a validation failure the method
		// returns and nothing is applied. Apply and the command handler below behave the same way.
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			ApplyGridSetting(dialog);
		}
	}

	internal static unsafe void OnGridSettingApply(CGridSettingDialog* dialog)
	{
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			ApplyGridSetting(dialog);
		}
	}

	internal static unsafe void OnGridSettingCancel100(CGridSettingDialog* dialog)
	{
		// The dialog closes with result 100 only after the controls validate. If UpdateData fails,
		// the dialog stays open. The next handler is identical except that it ends with 101.
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			EndDialog((CDialog*)dialog, 100);
		}
	}

	internal static unsafe void OnGridSettingCancel101(CGridSettingDialog* dialog)
	{
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			EndDialog((CDialog*)dialog, 101);
		}
	}

	internal static unsafe void OnGridSettingCommand(CGridSettingDialog* dialog, uint nID)
	{
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			ApplyGridSetting(dialog);
		}
	}

	internal static unsafe CObject* CreateHatch2dCommand()
	{
		return CreateNativeObject<DJ2Command.Hatch2dCommand>(552ul, &ConstructHatch2dCommand);
	}

	internal static unsafe CRuntimeClass* GetHatch2dCommandClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ClearPtrArray(ContextRecord* records)
	{
		RemoveAllPointers((CPtrArray*)records);
	}

	internal static unsafe void InitHatch2dCommand(DJ2Command.Hatch2dCommand* command)
	{
		// The hatch command is initialized in three steps: parameters, then properties, then
		// regions.
		InitHatchParameters(command);
		InitHatchProperties(command);
		InitHatchRegions(command);
	}

	internal static unsafe void ReleaseVectorProxy(std.VectorProxy* proxy)
	{
		ReleaseVector(proxy);
	}

	internal static unsafe ulong GetVectorMaxSize(std.VectorProxy* proxy)
	{
		// The proxy is ignored. Every vector reports the same limit as MaxVectorElementCount.
		return MaxVectorElementCount;
	}

	internal static unsafe std.VectorBuffer2* AllocateVectorBuffer(std.VectorAllocator* allocator, ulong _Count)
	{
		// Counts above the limit go to ThrowVectorTooLong before any multiplication. This keeps
		// _Count * 8 below ulong overflow.
		if (_Count > MaxVectorElementCount)
		{
			ThrowVectorTooLong();
		}
		// Each element occupies 8 bytes. For example, _Count 3 gives 24 bytes.
		ulong byteCount = _Count * 8ul;
		void* memory;
		// A zero count allocates nothing and returns a null buffer.
		if (byteCount == 0ul)
		{
			memory = null;
		}
		else if (byteCount >= LargeAllocationThreshold)
		{
			memory = AllocateAligned(byteCount);
		}
		else
		{
			memory = @new(byteCount);
		}
		return (std.VectorBuffer2*)memory;
	}

	internal static unsafe std.VectorBuffer2* MoveVectorBuffer(std.VectorBuffer2* target, std.VectorBuffer2* _Right)
	{
		// The first pointer-sized slot of each buffer is treated as a HatchRegionData pointer. It
		// is taken from _Right, _Right is set to null, and the pointer is stored into target,
		// which transfers ownership. Whatever pointer target held before is overwritten, not
		// released. If target and _Right are the same, the pointer is read, cleared and then
		// written back, so the result is unchanged.
		RcRegionTool.HatchRegionData* data = *(RcRegionTool.HatchRegionData**)_Right;
		*(RcRegionTool.HatchRegionData**)_Right = null;
		*(RcRegionTool.HatchRegionData**)target = data;
		return target;
	}

	internal static unsafe CObject* CreateHatch2dFeatureProperty()
	{
		return CreateNativeObject<DJ2Command.Hatch2dFeatureProperty>(72ul, &ConstructHatch2dFeatureProperty);
	}

	internal static unsafe CRuntimeClass* GetHatch2dFeaturePropertyClass()
	{
		return GetFeaturePropertyBaseClass();
	}

	internal static unsafe CRuntimeClass* GetHatchPatternCommandClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteHatchPattern2dCommand(DJ2Command.HatchPattern2dCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static unsafe CRuntimeClass* GetHatchPatternSettingClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteHatchPatternSetting(DJ2Command.HatchPatternSettingCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static unsafe void ReleaseHatchPatternSetting(DJ2Command.HatchPatternSettingCommand* command)
	{
	}

	internal static unsafe AFX_MSGMAP* GetHatchPatternTableMessageMap(CHatchPatternTableDialog* dialog)
	{
		return HatchPatternTableMessageMap();
	}

	internal static unsafe void OnHatchPatternTableNotify(CHatchPatternTableDialog* dialog, tagNMHDR* pNMHDR, long* pResult)
	{
		// The selection handler runs first, and the notification is then marked as handled with a
		// result of 0.
		OnHatchPatternSelected(dialog);
		*pResult = 0L;
	}

	internal static unsafe void OnHatchPatternTableCommand(CHatchPatternTableDialog* dialog)
	{
		EndDialog((CDialog*)dialog, 100);
	}

	internal static unsafe AFX_MSGMAP* GetRcSliderMessageMap(CRcSliderCtrl* slider)
	{
		return RcSliderMessageMap();
	}

	internal static unsafe CObject* CreateHatchSettingPage()
	{
		return CreateNativeObject<CHatchSettingPage>(37032ul, &ConstructHatchSettingPage);
	}

	internal static unsafe CRuntimeClass* GetHatchSettingPageClass()
	{
		return GetFeatureSettingPageBaseClass();
	}

	internal static unsafe void ConfigureRcSlider(CRcSliderCtrl* slider)
	{
		ConfigureSliderBase((CBCGPSliderCtrl*)slider);
	}

	internal static unsafe AFX_MSGMAP* GetHatchSettingMessageMap(CHatchSettingPage* page)
	{
		return HatchSettingMessageMap();
	}

	internal static unsafe void OnHatchSettingInit(CHatchSettingPage* page)
	{
		// The hatch page passes 1082 as its identifier to the shared feature-setting page
		// initializer.
		InitFeatureSettingPage((CFeatureSettingPropertyPage*)page, 1082);
	}

	internal static unsafe CRuntimeClass* GetHorizontalVerticalLineClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteHorizontalVerticalLine(DJ2Command.HorizontalVerticalLine2dCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static unsafe CObject* CreateImage2dCommand()
	{
		return CreateNativeObject<DJ2Command.Image2dCommand>(520ul, &ConstructImage2dCommand);
	}

	internal static unsafe CRuntimeClass* GetImage2dCommandClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe CObject* CreateImage2dFeatureProperty()
	{
		return CreateNativeObject<DJ2Command.Image2dFeatureProperty>(88ul, &ConstructImage2dFeatureProperty);
	}

	internal static unsafe CRuntimeClass* GetImage2dFeaturePropertyClass()
	{
		return GetFeaturePropertyBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetImageColorMessageMap(CImageColorSettingDialog* dialog)
	{
		return ImageColorMessageMap();
	}

	internal static unsafe void OnImageColorOk(CImageColorSettingDialog* dialog)
	{
		// Base OnOK runs, closing the dialog through the normal path, only when the controls
		// validate. Otherwise the dialog stays open.
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			BaseOnOK((CDialog*)dialog);
		}
	}

	internal static unsafe int IsImageSettingValid(DJ2Command.ImageSettingParameterItem* item)
	{
		return 1;
	}

	internal static unsafe int CanImageSettingApply(DJ2Command.ImageSettingParameterItem* item)
	{
		return 1;
	}

	internal static unsafe CRuntimeClass* GetImageSettingParameterClass()
	{
		return GetImageSettingParameterBaseClass();
	}

	internal static unsafe CRuntimeClass* GetInfiniteLineClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteInfiniteLine(DJ2Command.InfiniteLine2dCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static unsafe int IsInfiniteLineParameterValid(DJ2Command.InfiniteLine2dCommand* command, int paramIndex, int itemIndex)
	{
		return 1;
	}

	internal static unsafe CObject* CreateInfiniteLine2dFeatureProperty()
	{
		return CreateNativeObject<DJ2Command.InfiniteLine2dFeatureProperty>(72ul, &ConstructInfiniteLine2dFeatureProperty);
	}

	internal static unsafe CRuntimeClass* GetInfiniteLineFeaturePropertyClass()
	{
		return GetFeaturePropertyBaseClass();
	}

	internal static unsafe CObject* CreateInputOptionsPage()
	{
		return CreateNativeObject<CInputOptionsPage>(576ul, &ConstructInputOptionsPage);
	}

	internal static unsafe CRuntimeClass* GetInputOptionsPageClass()
	{
		return GetOptionsPageBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetInputOptionsMessageMap(CInputOptionsPage* page)
	{
		return InputOptionsMessageMap();
	}

	internal static unsafe void OnInputOptionsEnableA(CInputOptionsPage* page)
	{
		// The return value of UpdateData is ignored, so the input-option controls are refreshed
		// even when validation fails. The other Enable handlers do the same. OnInputOptionsUpdate
		// only pulls the values and refreshes nothing.
		UpdateData((CWnd*)page, 1);
		UpdateInputOptionsControls(page);
	}

	internal static unsafe void OnInputOptionsEnableB(CInputOptionsPage* page)
	{
		UpdateData((CWnd*)page, 1);
		UpdateInputOptionsControls(page);
	}

	internal static unsafe void OnInputOptionsEnableC(CInputOptionsPage* page)
	{
		UpdateData((CWnd*)page, 1);
		UpdateInputOptionsControls(page);
	}

	internal static unsafe void OnInputOptionsUpdate(CInputOptionsPage* page)
	{
		UpdateData((CWnd*)page, 1);
	}

	internal static unsafe void OnInputOptionsEnableD(CInputOptionsPage* page)
	{
		UpdateData((CWnd*)page, 1);
		UpdateInputOptionsControls(page);
	}

	internal static unsafe CRuntimeClass* GetPageBaseRuntimeClass()
	{
		return GetParameterItemBaseClass();
	}

	internal static unsafe CRuntimeClass* GetIntersectionMarkerClass()
	{
		return GetCommandBaseClass();
	}

	internal static unsafe void ExecuteIntersectionPointMarker(DJ2Command.IntersectionPointMarker2dCommand* command)
	{
		ExecuteCommandBase((DJ2Command.CommandBase*)command);
	}

	internal static unsafe AFX_MSGMAP* GetJwkImportMessageMap(CJwkImportSettingDialog* dialog)
	{
		return JwkImportMessageMap();
	}

	internal static unsafe void OnJwkImportOkA(CJwkImportSettingDialog* dialog)
	{
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			ApplyJwkImportSetting(dialog);
		}
	}

	internal static unsafe void OnJwkImportOkB(CJwkImportSettingDialog* dialog)
	{
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			ApplyJwkImportSetting(dialog);
		}
	}

	internal static unsafe void OnJwkImportOkC(CJwkImportSettingDialog* dialog)
	{
		if (UpdateData((CWnd*)dialog, 1) != 0)
		{
			ApplyJwkImportSetting(dialog);
		}
	}

	internal static unsafe CRuntimeClass* GetJwkImportClass()
	{
		return GetPropertyPageBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetJwwOpenMessageMap(CJwwConverterOpenSettingPropertyPage* page)
	{
		return JwwOpenMessageMap();
	}

	internal static unsafe int OnJwwOpenSetActive(CJwwConverterOpenSettingPropertyPage* page)
	{
		// The base activation runs first, and its result is ignored because the method always
		// returns 1.
		BaseOnSetActive((CDialog*)page);
		// UpdateData with 0 pushes the page's member values into the controls. This runs before
		// RefreshJwwOpenControls so the refresh sees the current values.
		UpdateData((CWnd*)page, 0);
		RefreshJwwOpenControls(page);
		return 1;
	}

	internal static unsafe void UpdateJwwOpenControls(CJwwConverterOpenSettingPropertyPage* page)
	{
		RefreshJwwOpenControls(page);
	}

	internal static unsafe void OnJwwOpenCancel(CJwwConverterOpenSettingPropertyPage* page)
	{
		// Validation gates the call. Base OnOK runs only when UpdateData with 1 succeeds, and the
		// save page's handler below follows the same rule.
		if (UpdateData((CWnd*)page, 1) != 0)
		{
			BaseOnOK((CDialog*)page);
		}
	}

	internal static unsafe CRuntimeClass* GetJwwOpenClass()
	{
		return GetPropertyPageBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetJwwSaveMessageMap(CJwwConverterSaveSettingPropertyPage* page)
	{
		return JwwSaveMessageMap();
	}

	internal static unsafe int OnJwwSaveSetActive(CJwwConverterSaveSettingPropertyPage* page)
	{
		BaseOnSetActive((CDialog*)page);
		// Same order as the open page: base activation, then members are pushed into controls. The
		// difference is that no control refresh follows.
		UpdateData((CWnd*)page, 0);
		return 1;
	}

	internal static unsafe void OnJwwSaveCancel(CJwwConverterSaveSettingPropertyPage* page)
	{
		if (UpdateData((CWnd*)page, 1) != 0)
		{
			BaseOnOK((CDialog*)page);
		}
	}

	internal static unsafe AFX_MSGMAP* GetLayerBarMessageMap(CLayerBar* bar)
	{
		return LayerBarMessageMap();
	}

	internal static unsafe void OnLayerBarDestroy(CLayerBar* bar)
	{
		// Layer bar resources are released before the docking bar base OnDestroy runs.
		ReleaseLayerBar(bar);
		DockingBarOnDestroy((CBCGPDockingControlBar*)bar);
	}

	internal static unsafe long OnLayerBarUserMessage(CLayerBar* bar, ulong wParam, long lParam)
	{
		return BaseControlBarOnUserMessage((CBCGPBaseControlBar*)bar, wParam, lParam);
	}

	internal static unsafe CRuntimeClass* GetLayerComboBoxClass()
	{
		return GetFlatComboBoxRuntimeClass();
	}

	internal static unsafe AFX_MSGMAP* GetLayerComboMessageMap(CLayerComboBox* comboBox)
	{
		return LayerComboMessageMap();
	}

	internal static unsafe void OnLayerComboMeasureItem(CLayerComboBox* comboBox, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
	{
	}

	internal static unsafe void OnLayerComboChar(CLayerComboBox* comboBox, uint nChar, uint nRepCnt, uint nFlags)
	{
		ComboBoxOnChar((CBCGPComboBox*)comboBox, nChar, nRepCnt, nFlags);
	}

	internal static unsafe long OnLayerComboUserMessage(CLayerComboBox* comboBox, ulong wParam, long lParam)
	{
		// Every user message is answered with 0, and nothing else happens.
		return 0L;
	}

	internal static unsafe AFX_MSGMAP* GetLayerCommandTreeMessageMap(CLayerCommandTreeCtrl* tree)
	{
		return LayerCommandTreeMessageMap();
	}

	internal static unsafe AFX_MSGMAP* GetLayerDropDownMessageMap(CLayerDropDownTreeCtrl* tree)
	{
		return LayerDropDownMessageMap();
	}

	internal static unsafe int OnLayerDropDownCreate(CLayerDropDownTreeCtrl* tree, tagCREATESTRUCTW* cs)
	{
		// Creation is handled entirely by the layer tree base, and its result is returned
		// unchanged.
		return LayerTreeOnCreate((CLayerTreeCtrl*)tree, cs);
	}

	internal static unsafe void OnLayerDropDownContextMenu(CLayerDropDownTreeCtrl* tree, CWnd* pWnd, CPoint point)
	{
	}

	internal static unsafe void OnLayerDropDownLButtonDown(CLayerDropDownTreeCtrl* tree, uint nFlags, CPoint point)
	{
	}

	internal static unsafe void OnLayerDropDownLButtonUp(CLayerDropDownTreeCtrl* tree, uint nFlags, CPoint point)
	{
	}

	internal static unsafe void OnLayerDropDownMouseMove(CLayerDropDownTreeCtrl* tree, uint nFlags, CPoint point)
	{
	}

	internal static unsafe CRuntimeClass* GetLayerListClass()
	{
		return GetLayerListBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetLayerListMessageMap(CLayerListCtrl* list)
	{
		return LayerListMessageMap();
	}

	internal static unsafe int OnLayerListEraseBkgnd(CLayerListCtrl* list, CDC* pDC)
	{
		// Returns nonzero without drawing anything. The preview and table views below return 0
		// instead.
		return 1;
	}

	internal static unsafe void OnLayerListNotify(CLayerListCtrl* list, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	internal static unsafe int CopyMemorySafe2(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		// These are the C errno values for an invalid argument and a result out of range. They are
		// stored in errno and also returned.
		const int invalidArgument = 22;
		const int resultOutOfRange = 34;

		// A zero source size succeeds immediately, before any pointer check. This means null
		// pointers are accepted when nothing is copied.
		if (_SourceSize == 0ul)
		{
			return 0;
		}
		// A null destination is checked before the source. If both are null, the result is
		// therefore decided here. errno is set and the CRT invalid-parameter handler is called
		// before 22 is returned.
		if (_Destination == null)
		{
			*_errno() = invalidArgument;
			_invalid_parameter_noinfo();
			return invalidArgument;
		}
		// A null source with a non-null destination is reported the same way, with 22.
		if (_Source == null)
		{
			*_errno() = invalidArgument;
			_invalid_parameter_noinfo();
			return invalidArgument;
		}
		// A destination smaller than the source yields 34 and copies nothing. For example,
		// _DestinationSize 8 with _SourceSize 16 gives 34.
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = resultOutOfRange;
			_invalid_parameter_noinfo();
			return resultOutOfRange;
		}
		// memmove allows the source and destination to overlap. On success the method returns 0.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static unsafe AFX_MSGMAP* GetLayerMoveMessageMap(CLayerMoveDialog* dialog)
	{
		return LayerMoveMessageMap();
	}

	internal static unsafe CRuntimeClass* GetLayerMoveDialogClass()
	{
		return GetParameterItemBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetLayerPreviewMessageMap(CLayerPreviewWnd* preview)
	{
		return LayerPreviewMessageMap();
	}

	internal static unsafe int OnLayerPreviewEraseBkgnd(CLayerPreviewWnd* preview, CDC* pDC)
	{
		// Returns 0 for every call without painting.
		return 0;
	}

	internal static unsafe CObject* CreateLayerTableView()
	{
		return CreateNativeObject<CLayerTableView>(15520ul, &ConstructLayerTableView);
	}

	internal static unsafe CRuntimeClass* GetLayerTableViewClass()
	{
		return GetViewBaseClass();
	}

	internal static unsafe AFX_MSGMAP* GetLayerTableMessageMap(CLayerTableView* view)
	{
		return LayerTableMessageMap();
	}

	internal static unsafe int OnLayerTableEraseBkgnd(CLayerTableView* view, CDC* pDC)
	{
		return 0;
	}

	internal static unsafe void OnLayerTableSize(CLayerTableView* view, uint nType, int cx, int cy)
	{
		// Default sizing runs before the table is resized to the new client area.
		CallDefault((CWnd*)view);
		ResizeLayerTable(view);
	}

	internal static unsafe void OnLayerTableUpdate(CLayerTableView* view)
	{
		BaseViewUpdate((CView*)view);
	}

	internal static unsafe void OnLayerTableActivate(CLayerTableView* view, uint nState, CFrameWnd* pFrameWnd)
	{
		ViewOnActivateFrame((CView*)view, nState, pFrameWnd);
	}

	internal static unsafe int OnLayerTableNotify(CLayerTableView* view, uint nID, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
		return 0;
	}

	internal static unsafe void OnLayerTableHeaderNotify(CLayerTableView* view, tagNMHDR* pNMHDR, long* pResult)
	{
		// The header is updated with 0 as its second argument before the notification result is
		// set to 0.
		UpdateLayerTableHeader(view, 0);
		*pResult = 0L;
	}

	internal static unsafe long OnLayerTableUserMessage(CLayerTableView* view, ulong wParam, long lParam)
	{
		RefreshLayerTable(view);
		return 0L;
	}

	internal static unsafe void OnLayerTableCommand(CLayerTableView* view, uint nID)
	{
		// Only three command IDs are handled, each by its own handler. Any other ID is ignored.
		if (nID == 37272u)
		{
			HandleLayerTableCommandA(view);
		}
		else if (nID == 37271u)
		{
			HandleLayerTableCommandB(view);
		}
		else if (nID == 37273u)
		{
			HandleLayerTableCommandC(view);
		}
	}
}
