/*
 * Holds static glue for drawing commands, dialogs, property lists, toolbars and docking bars, plus
 * a small set of unit-formatting helpers. LoadUnitSettings copies validated document unit settings
 * into shared static fields. SetInputConstValues and SetPointInputMode store further shared state.
 * The Format and GetNumericText helpers read all of that state, so those setters should run before
 * formatting. The factory methods each allocate a fixed byte count, construct the object in that
 * memory and free it if construction throws. Most window handlers run the base handler first and
 * add their own step only when it succeeds.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC.MFC;
using ObleTia.WelnoRex.Library;
using DJ2Command;

using ACHAR = System.Char;

static partial class Module1
{
    /// <summary>
    /// Picks the zero-display flag from the current shared lengthUnitFormat and passes it to
    /// FormatPointTextCore together with the shared inputConstValues and pointInputMode. The output
    /// therefore depends on LoadUnitSettings, SetInputConstValues and SetPointInputMode having run
    /// first. The return value is whatever FormatPointTextCore returns.
    /// </summary>
    internal unsafe static int FormatPointText(ATL.NativeHandleWrapper* @string, NativePoint2d* point, int* relative, int* polar)
    {
        int visibleZeroFlg;
        // Only the two civil length formats turn the flag on. Every other format, including values
        // never loaded, formats with the flag off.
        if (lengthUnitFormat == LengthUnitFormatType.LUFT_CIVIL || lengthUnitFormat == LengthUnitFormatType.LUFT_CIVIL_EXT)
        {
            visibleZeroFlg = 1;
        }
        else
        {
            visibleZeroFlg = 0;
        }

        return FormatPointTextCore(@string, point, relative, polar, inputConstValues, visibleZeroFlg, pointInputMode);
    }

    /// <summary>
    /// The result depends on the inputConstValues pointer stored by the most recent
    /// SetInputConstValues call, not on anything passed here.
    /// </summary>
    internal unsafe static NumericTextFormatType GetNumericTextFormat(ATL.NativeHandleWrapper* @string)
    {
        return GetNumericTextFormatCore(@string, inputConstValues);
    }

    /// <summary>
    /// Like GetNumericTextFormat, this reads the shared inputConstValues pointer, so both calls
    /// agree only while that pointer is unchanged.
    /// </summary>
    internal unsafe static int GetNumericTextWidth(ATL.NativeHandleWrapper* @string)
    {
        return GetNumericTextWidthCore(@string, inputConstValues);
    }

    /// <summary>
    /// Each argument has a sentinel that falls back to module state. Unknown type uses
    /// lengthUnitFormat, a negative precision uses lengthDecimalPlaces, and a negative
    /// visibleZeroFlg uses defaultVisibleZeroFlag. For example, (Unknown, -1, -1) formats entirely
    /// with the loaded document settings, while (Unknown, 3, -1) overrides only the decimal places.
    /// </summary>
    internal unsafe static int FormatLengthValue(NativePoint2d* point, ATL.NativeHandleWrapper* @string, LengthUnitFormatType type, int precision, int visibleZeroFlg)
    {
        LengthUnitFormatType formatType = (type == LengthUnitFormatType.Unknown) ? lengthUnitFormat : type;
        int decimalPlaces = ((precision < 0) ? lengthDecimalPlaces : precision);
        // Non-negative flags are normalized to 0 or 1, so a caller passing 5 gets 1 and passing 0
        // gets 0. Only negatives reach the default.
        int visibleZeroFlg2 = ((visibleZeroFlg >= 0) ? ((visibleZeroFlg > 0) ? 1 : 0) : defaultVisibleZeroFlag);
        return FormatLengthValueCore(point, @string, formatType, decimalPlaces, visibleZeroFlg2);
    }

    internal unsafe static int FormatScaleText(ATL.NativeHandleWrapper* @string, double* scaleX, double* scaleY)
    {
        return FormatScaleTextCore(@string, scaleX, scaleY);
    }

    /// <summary>
    /// Reads four document unit settings and stores each one only if it is in range. A rejected
    /// value leaves the previously stored field unchanged rather than clearing it. Every setting is
    /// checked even after an earlier one fails, so valid settings still load. The return is 1 only
    /// when all four were accepted, otherwise 0.
    /// </summary>
    internal unsafe static int LoadUnitSettings(Draw2dDocument* drawDoc)
    {
        int result = 1;
        LengthUnitFormatType lengthFormat = GetDocumentLengthUnitFormat(drawDoc);
        // The unsigned cast turns any negative enum value into a huge number, so one comparison
        // rejects both negatives and values above 4. For example, -1 becomes 4294967295 and fails
        // the test.
        if ((uint)lengthFormat <= 4u)
        {
            lengthUnitFormat = lengthFormat;
            result = 1;
        }
        else
        {
            result = 0;
        }

        result &= 1;
        int decimalPlacesLength = GetDocumentLengthDecimalPlaces(drawDoc);
        int precision;
        // The accepted range for length decimal places is 0 through 8 inclusive. A value of 9 or
        // -1 is rejected and lengthDecimalPlaces keeps its old value.
        if (decimalPlacesLength >= 0 && 8 >= decimalPlacesLength)
        {
            lengthDecimalPlaces = decimalPlacesLength;
            precision = 1;
        }
        else
        {
            precision = 0;
        }

        // precision is reused as a per-step success flag and ANDed into result after each check,
        // so one failed step makes the final return 0.
        result &= precision;
        AngleUnitFormatType angleFormat = GetDocumentAngleUnitFormat(drawDoc);
        // Uses the same unsigned-cast trick as the length format check. The upper bound is the
        // last accepted angle format value, so negatives and anything past it are rejected
        // together.
        if ((uint)angleFormat <= (uint)AngleUnitFormatType.AUFT_SURVEY_QUADRANTBEARING)
        {
            angleUnitFormat = angleFormat;
            precision = 1;
        }
        else
        {
            precision = 0;
        }

        result &= precision;
        int angleDecimalPlacesLength = GetDocumentAngleDecimalPlaces(drawDoc);
        // Angle decimal places must be 0 through 8, with a tighter cap for one format below.
        if (angleDecimalPlacesLength >= 0 && 8 >= angleDecimalPlacesLength)
        {
            // This reads the stored angleUnitFormat, which is the new value if the previous step
            // accepted it and the old value otherwise. In decimal degrees, 7 or 8 places are
            // rejected and the old angleDecimalPlaces stays; in other angle formats, 7 and 8 are
            // accepted.
            if (angleUnitFormat == AngleUnitFormatType.AUFT_DECIMALDEGREE && angleDecimalPlacesLength > 6)
            {
                precision = 0;
            }
            else
            {
                angleDecimalPlaces = angleDecimalPlacesLength;
                precision = 1;
            }
        }
        else
        {
            precision = 0;
        }

        // Combines the angle decimal-place check with the three earlier results.
        return precision & result;
    }

    /// <summary>
    /// Stores the pointer itself, not a copy of the values. The pointed-to data must stay valid for
    /// as long as the formatting helpers may read it.
    /// </summary>
    internal unsafe static void SetInputConstValues(InputConstValue* constValues)
    {
        inputConstValues = constValues;
    }

    /// <summary>
    /// Replaces the shared mode that FormatPointText passes on. It always reports success with 1.
    /// </summary>
    internal static int SetPointInputMode(PointParameterInputMode mode)
    {
        pointInputMode = mode;
        return 1;
    }

    internal unsafe static CRuntimeClass* GetOffset2dRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitOffset2dCommand(Offset2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    /// <summary>
    /// Allocates 1544 bytes and constructs the command in place. A null allocation yields null
    /// instead of an exception. If the constructor throws, the raw memory is released and the
    /// exception rethrown, so a failed construction leaks nothing. The other Create methods below
    /// follow the same pattern with their own sizes.
    /// </summary>
    internal unsafe static CObject* CreateOleObject2dCommand()
    {
        OleObject2dCommand* obj = (OleObject2dCommand*)@new(1544uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructOleObject2dCommand(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetOleObject2dRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static CObject* CreateOleObject2dFeature()
    {
        OleObject2dFeatureProperty* obj = (OleObject2dFeatureProperty*)@new(72uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructOleObject2dFeatureProperty(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetOleObject2dFeatureRuntimeClass()
    {
        return GetFeaturePropertyBaseRuntimeClass();
    }

    /// <summary>
    /// The dialog argument is not used; every instance gets the same message map.
    /// </summary>
    internal unsafe static AFX_MSGMAP* GetOleSettingMessageMap(COleObjectSettingDialog* dialog)
    {
        return GetOleSettingThisMessageMap();
    }

    internal unsafe static void ResetOleSettingDialog(COleObjectSettingDialog* dialog)
    {
        ResetOleSettingControls(dialog);
    }

    /// <summary>
    /// DialogOnOk runs only when the data-exchange call with argument 1 returns nonzero. When the
    /// exchange reports failure, the OK step is skipped.
    /// </summary>
    internal unsafe static void OnOleSettingDialogUpdate(COleObjectSettingDialog* dialog)
    {
        if (UpdateWindowData((CWnd*)dialog, 1) != 0)
        {
            DialogOnOk((CDialog*)dialog);
        }
    }

    internal unsafe static CRuntimeClass* GetOptionsRuntimeClass2()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitOptionsCommand(OptionsCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static AFX_MSGMAP* GetOptionsTreeMessageMap(COptionsTreeDialog* dialog)
    {
        return GetOptionsTreeThisMessageMap();
    }

    internal unsafe static CRuntimeClass* GetOptionsTreeRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitParallelLine2dCommand(ParallelLine2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    /// <summary>
    /// Releases the map by treating the IdRecord pointer as a CMapWordToPtr, so the pointer must
    /// actually refer to such a map.
    /// </summary>
    internal unsafe static void ReleaseMapWordToPtr(IdRecord* map)
    {
        DestroyMapWordToPtr((CMapWordToPtr*)map);
    }

    /// <summary>
    /// Always inserts at position 0 of the history, rather than at a caller-chosen index.
    /// </summary>
    internal unsafe static int AddParameterHistoryItem(ParameterHistory* history, ParameterItemBase* paramItem)
    {
        return InsertParameterHistoryItem(history, 0, paramItem);
    }

    /// <summary>
    /// A checked byte copy with errno-style returns. It returns 0 on success, 22 for a null pointer
    /// and 34 when the destination is too small, setting errno to the same code and calling the
    /// invalid-parameter handler. For example, a destination size of 8 with a source size of 16
    /// returns 34 and copies nothing.
    /// </summary>
    internal unsafe static int CopyMemorySafe3(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // The zero-length case is tested first, so null pointers are accepted when there is
        // nothing to copy.
        if (_SourceSize == 0L)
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

        // Sizes are compared before any byte moves, so a too-small destination is never partly
        // written.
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

    internal unsafe static CObject* CreateParameterItemBase()
    {
        ParameterItemBase* obj = (ParameterItemBase*)@new(88uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructParameterItemBase(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetParameterItemRuntimeClass()
    {
        return GetObjectBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetParameterHistoryRuntimeClass()
    {
        return GetObjectBaseRuntimeClass();
    }

    /// <summary>
    /// FindParameterIndex signals a missing ID with -1, which this turns into a null result rather
    /// than indexing with it.
    /// </summary>
    internal unsafe static ParameterItemBase* FindParameterItem(ParameterModifierBase* modifier, int paramID)
    {
        int paramIndex = FindParameterIndex(modifier, paramID);
        if (paramIndex != -1)
        {
            return GetParameterItemAt(modifier, paramIndex);
        }

        return null;
    }

    /// <summary>
    /// Returns 0 when the ID is not found. Otherwise it returns SetParameterItemAt's result for the
    /// found index.
    /// </summary>
    internal unsafe static int SetParameterItem(ParameterModifierBase* modifier, int paramID, ParameterItemBase* paramItem)
    {
        int paramIndex = 0;
        paramIndex = FindParameterIndex(modifier, paramID);
        if (paramIndex != -1)
        {
            return SetParameterItemAt(modifier, paramIndex, paramItem);
        }

        return 0;
    }

    /// <summary>
    /// Returns 0 for every modifier and item without inspecting either argument.
    /// </summary>
    internal unsafe static int ValidateParameterModifier(ParameterModifierBase* modifier, ParameterItemBase* paramItem)
    {
        return 0;
    }

    /// <summary>
    /// Reports every modifier as enabled.
    /// </summary>
    internal unsafe static int IsParameterModifierEnabled(ParameterModifierBase* modifier)
    {
        return 1;
    }

    internal unsafe static void OnParameterModifierMove(ParameterModifierBase* modifier, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    /// <summary>
    /// Returns 1 for any index and item.
    /// </summary>
    internal unsafe static int HasParameterItemOption(ParameterModifierBase* modifier, int paramIndex, ParameterItemBase* paramItem)
    {
        return 1;
    }

    /// <summary>
    /// Every index and item is reported as MUS_VALID.
    /// </summary>
    internal unsafe static ModifierState GetParameterModifierState(ParameterModifierBase* modifier, int paramIndex, ParameterItemBase* paramItem)
    {
        return ModifierState.MUS_VALID;
    }

    /// <summary>
    /// Returns 1 for any parameter and item index.
    /// </summary>
    internal unsafe static int GetParameterItemIndexState(ParameterModifierBase* modifier, int paramIndex, int itemIndex)
    {
        return 1;
    }

    internal unsafe static void ResetParameterModifier(ParameterModifierBase* modifier)
    {
    }

    internal unsafe static CObject* CreatePartLayout2dCommand()
    {
        PartLayout2dCommand* obj = (PartLayout2dCommand*)@new(512uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructPartLayout2dCommand(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPartLayoutRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetPropertyPageRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetPdfSettingRuntimeClass()
    {
        return GetPdfSettingBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetPdfSaveMessageMap(CPdfConverterSaveSettingPropertyPage* page)
    {
        return GetPdfSaveThisMessageMap();
    }

    /// <summary>
    /// Uses the same guarded pattern as the OLE settings dialog: the data-exchange call must
    /// succeed before DialogOnOk runs.
    /// </summary>
    internal unsafe static void OnPdfSaveSettingInit(CPdfConverterSaveSettingPropertyPage* page)
    {
        if (UpdateWindowData((CWnd*)page, 1) != 0)
        {
            DialogOnOk((CDialog*)page);
        }
    }

    /// <summary>
    /// ApplyPdfSaveSettings runs only after a successful data exchange, so controls that fail the
    /// exchange never reach the settings. The kill-active, set-active and reset handlers below do
    /// the same.
    /// </summary>
    internal unsafe static void OnPdfSaveSettingApply(CPdfConverterSaveSettingPropertyPage* page)
    {
        if (UpdateWindowData((CWnd*)page, 1) != 0)
        {
            ApplyPdfSaveSettings(page);
        }
    }

    internal unsafe static void OnPdfSaveSettingKillActive(CPdfConverterSaveSettingPropertyPage* page)
    {
        if (UpdateWindowData((CWnd*)page, 1) != 0)
        {
            ApplyPdfSaveSettings(page);
        }
    }

    internal unsafe static void OnPdfSaveSettingSetActive(CPdfConverterSaveSettingPropertyPage* page)
    {
        if (UpdateWindowData((CWnd*)page, 1) != 0)
        {
            ApplyPdfSaveSettings(page);
        }
    }

    internal unsafe static void OnPdfSaveSettingReset(CPdfConverterSaveSettingPropertyPage* page)
    {
        if (UpdateWindowData((CWnd*)page, 1) != 0)
        {
            ApplyPdfSaveSettings(page);
        }
    }

    internal unsafe static CRuntimeClass* GetPdfSecurityPageRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetPdfSecurityMessageMap(CPdfConverterSecurityDialog* dialog)
    {
        return GetPdfSecurityThisMessageMap();
    }

    /// <summary>
    /// Security settings are applied only when the data exchange with argument 1 returns nonzero.
    /// </summary>
    internal unsafe static void OnPdfSecurityInit(CPdfConverterSecurityDialog* dialog)
    {
        if (UpdateWindowData((CWnd*)dialog, 1) != 0)
        {
            ApplyPdfSecuritySettings(dialog);
        }
    }

    internal unsafe static void OnPdfSecurityApply(CPdfConverterSecurityDialog* dialog)
    {
        if (UpdateWindowData((CWnd*)dialog, 1) != 0)
        {
            ApplyPdfSecuritySettings(dialog);
        }
    }

    internal unsafe static CRuntimeClass* GetPerpendicularRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitPerpendicularLine2dCommand(PerpendicularLine2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CObject* CreatePointArrayParameterItem()
    {
        PointArrayParameterItem* obj = (PointArrayParameterItem*)@new(136uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructPointArrayParameterItem(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPointArrayRuntimeClass()
    {
        return GetParameterItemBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetPointMarkerRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitPointMarker2dCommand(PointMarker2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CObject* CreatePointMarkerFeatureProperty()
    {
        PointMarker2dFeatureProperty* obj = (PointMarker2dFeatureProperty*)@new(72uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructPointMarker2dFeatureProperty(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPointMarkerFeatureRuntimeClass()
    {
        return GetFeaturePropertyBaseRuntimeClass();
    }

    /// <summary>
    /// Allocates 14920 bytes for the page, then follows the same construct-or-free pattern as the
    /// other factories.
    /// </summary>
    internal unsafe static CObject* CreatePointMarkerSettingPage()
    {
        CPointMarkerSettingPage* obj = (CPointMarkerSettingPage*)@new(14920uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructPointMarkerSettingPage(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPointMarkerSettingRuntimeClass()
    {
        return GetFeatureSettingPageBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetPointMarkerSettingMessageMap(CPointMarkerSettingPage* page)
    {
        return GetPointMarkerSettingThisMessageMap();
    }

    /// <summary>
    /// Delegates initialization to the shared feature setting page routine, passing 1 as its second
    /// argument.
    /// </summary>
    internal unsafe static void OnPointMarkerSettingInit(CPointMarkerSettingPage* page)
    {
        InitFeatureSettingPage((CFeatureSettingPropertyPage*)page, 1);
    }

    internal unsafe static void OnPointMarkerSettingReset(CPointMarkerSettingPage* page)
    {
    }

    internal unsafe static CObject* CreatePointParameterItem()
    {
        PointParameterItem* obj = (PointParameterItem*)@new(112uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructPointParameterItem(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPointParameterRuntimeClass()
    {
        return GetParameterItemBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetPolygonSettingRuntimeClass()
    {
        return GetPolygonSettingBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetPolygon2dRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitPolygon2dCommand(Polygon2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CRuntimeClass* GetPolyline2dRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitPolyline2dCommand(Polyline2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CObject* CreatePolyline2dFeatureProperty()
    {
        Polyline2dFeatureProperty* obj = (Polyline2dFeatureProperty*)@new(104uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructPolyline2dFeatureProperty(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPolyline2dFeatureRuntimeClass()
    {
        return GetFeaturePropertyBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetPolylineIndividualRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitPolylineIndividual2dCommand(PolylineIndividual2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static AFX_MSGMAP* GetPointMarkerTypeMessageMap(CPointMarkerTypeComboBox* comboBox)
    {
        return GetPointMarkerTypeThisMessageMap();
    }

    /// <summary>
    /// A -1 from the base create handler is passed straight back as failure. The marker type items
    /// are filled only after the base handler succeeds, so filling never runs on a failed create.
    /// </summary>
    internal unsafe static int OnPointMarkerTypeCreate(CPointMarkerTypeComboBox* comboBox, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (ComboBoxOnCreate((CBCGPComboBox*)comboBox, lpCreateStruct) == -1)
        {
            return -1;
        }

        FillPointMarkerTypeItems(comboBox);
        return 0;
    }

    /// <summary>
    /// Fills the items before the base subclass step runs, which is the reverse of the create
    /// path's order.
    /// </summary>
    internal unsafe static void OnPointMarkerTypeInitialize(CPointMarkerTypeComboBox* comboBox)
    {
        FillPointMarkerTypeItems(comboBox);
        ComboBoxPreSubclassWindow((CBCGPComboBox*)comboBox);
    }

    internal unsafe static void OnPointMarkerTypeMeasure(CPointMarkerTypeComboBox* comboBox, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
    }

    internal unsafe static CRuntimeClass* GetPointMarkerTypeRuntimeClass()
    {
        return GetParameterItemBaseRuntimeClass();
    }

    internal unsafe static CObject* CreatePreviewZoomButton()
    {
        CPreviewZoomToolbarComboBoxButton* obj = (CPreviewZoomToolbarComboBoxButton*)@new(512uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            // The second constructor argument is passed as null.
            return (CObject*)ConstructPreviewZoomButton(obj, null);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPreviewZoomRuntimeClass()
    {
        return GetToolbarComboBoxButtonBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetPrintRangeRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitPrintRangeSettingCommand(PrintRangeSettingCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CRuntimeClass* GetPreviewRuntimeClass()
    {
        return GetPreviewBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetPropertyBarMessageMap(CPropertyBar* bar)
    {
        return GetPropertyBarThisMessageMap();
    }

    internal unsafe static CRuntimeClass* GetPropertyEditRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitPropertyEdit2dCommand(PropertyEdit2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static void OnPropertyEdit2dMouseMove(PropertyEdit2dCommand* command, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    /// <summary>
    /// Copies the handler entry into its slot. The slot keeps that value until it is assigned
    /// again. The ribbon handler setters below work the same way.
    /// </summary>
    internal static void SetPropertyEditHandler()
    {
        propertyEditHandlerSlot = propertyEditHandlerEntry;
    }

    internal unsafe static CObject* CreatePropertyListItem()
    {
        PropertyListItem* obj = (PropertyListItem*)@new(64uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructPropertyListItem(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetPropertyListItemRuntimeClass()
    {
        return GetObjectBaseRuntimeClass();
    }

    /// <summary>
    /// Reads the first 8 bytes of the handle as the raw owned pointer. A zero value means the
    /// handle is empty and nothing is deleted. The handle's stored value is not cleared afterwards.
    /// </summary>
    internal unsafe static void ReleaseOwnedPointer(std.OwnedPointerHandle* handle)
    {
        ulong pointerValue = (ulong)(*(long*)handle);
        if (pointerValue != 0)
        {
            DeleteOwnedObject(pointerValue);
        }
    }

    /// <summary>
    /// Placement delete does nothing, because memory given to placement new belongs to the caller.
    /// </summary>
    internal unsafe static void delete(void* memory, void* place, ClrRuntime.__clr_placement_new_t tag)
    {
    }

    internal unsafe static void FreeObjectArray(CacheRecord* array)
    {
        DestroyObArray((CObArray*)array);
    }

    internal unsafe static AFX_MSGMAP* GetPropertyListMessageMap(CPropertyListCtrl* listCtrl)
    {
        return GetPropertyListThisMessageMap();
    }

    /// <summary>
    /// The size arguments are not used; default window processing runs first, and the item layout
    /// is redone afterwards.
    /// </summary>
    internal unsafe static void OnPropertyListSize(CPropertyListCtrl* listCtrl, uint nType, int cx, int cy)
    {
        CallDefaultWindowProc((CWnd*)listCtrl);
        LayoutPropertyListItems(listCtrl);
    }

    internal unsafe static void OnPropertyListCreate(CPropertyListCtrl* listCtrl)
    {
        // Refreshes the list contents before the base window initialization runs.
        RefreshPropertyList(listCtrl, 0, 0, 1, 0u);
        InitWindowBase((CWnd*)listCtrl);
    }

    /// <summary>
    /// GetAsyncKeyState reports the Ctrl (17) and Shift (16) keys. Shifting by 8 and truncating to
    /// a byte keeps the high byte, so a held key gives a nonzero value (for example 0x8000 becomes
    /// 128) and a released key gives 0.
    /// </summary>
    internal unsafe static void OnPropertyListKeyDown(CPropertyListCtrl* listCtrl, uint nChar, uint nRepCnt, uint nFlags)
    {
        int vkCtrlKey = (byte)(GetAsyncKeyState(17) >> 8);
        int vkShiftKey = (byte)(GetAsyncKeyState(16) >> 8);
        // Only Tab (9) and Enter (13) get extra handling. Every key, including these two, still
        // goes to default processing afterwards.
        switch (nChar)
        {
            case 9u:
                MoveFocusByTab(listCtrl, vkShiftKey, vkCtrlKey);
                break;
            case 13u:
                CommitEditByEnter(listCtrl, vkShiftKey);
                break;
        }

        CallDefaultWindowProc((CWnd*)listCtrl);
    }

    internal unsafe static void OnPropertyListPointer(CPropertyListCtrl* listCtrl, uint nFlags, CPoint point)
    {
    }

    internal unsafe static void OnPropertyListPaint(CPropertyListCtrl* listCtrl)
    {
        CallDefaultWindowProc((CWnd*)listCtrl);
    }

    /// <summary>
    /// Returns the same fixed style value for every list control.
    /// </summary>
    internal unsafe static uint GetPropertyListStyle(CPropertyListCtrl* listCtrl)
    {
        return 129u;
    }

    internal unsafe static long OnPropertyListMouse(CWnd* window, CPoint point)
    {
        return CallDefaultWindowProc(window);
    }

    /// <summary>
    /// Returns 0 without reading any profile. The save and dirty checks below also return 0 for
    /// every toolbar.
    /// </summary>
    internal unsafe static int LoadPropertyToolBarState(CPropertyToolBar* toolBar, ACHAR* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal unsafe static int SavePropertyToolBarState(CPropertyToolBar* toolBar, ACHAR* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal unsafe static int IsPropertyToolBarDirty(CPropertyToolBar* toolBar)
    {
        return 0;
    }

    internal unsafe static CRuntimeClass* GetPropertyToolBarRuntimeClass()
    {
        return GetToolBarBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetPropertyToolBarMessageMap(CPropertyToolBar* toolBar)
    {
        return GetPropertyToolBarThisMessageMap();
    }

    /// <summary>
    /// Button setup runs only after the base toolbar create succeeds; a -1 from the base aborts
    /// without touching the buttons.
    /// </summary>
    internal unsafe static int OnPropertyToolBarCreate(CPropertyToolBar* toolBar, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (ToolBarOnCreate((CBCGPToolBar*)toolBar, lpCreateStruct) == -1)
        {
            return -1;
        }

        InitPropertyToolBarButtons(toolBar, 0);
        return 0;
    }

    internal unsafe static void OnPropertyToolBarIdleUpdate(CPropertyToolBar* toolBar, CFrameWnd* pTarget, int bDisableIfNoHndler)
    {
        // The pTarget argument is ignored. Command UI updates are routed to the toolbar's own
        // parent frame instead.
        ToolBarOnUpdateCmdUI((CBCGPToolBar*)toolBar, (CFrameWnd*)GetParentFrameWindow((CWnd*)toolBar), bDisableIfNoHndler);
    }

    internal static void SetRibbonCommandHandler()
    {
        ribbonCommandHandlerSlot = ribbonCommandHandlerEntry;
    }

    internal unsafe static CRuntimeClass* GetRadiusDimensionRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitRadiusDimension2dCommand(RadiusDimension2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal static void SetRibbonTabHandler()
    {
        ribbonTabHandlerSlot = ribbonTabHandlerEntry;
    }

    internal unsafe static CObject* CreateRadiusDimensionFeature()
    {
        RadiusDimension2dFeatureProperty* obj = (RadiusDimension2dFeatureProperty*)@new(72uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructRadiusDimension2dFeatureProperty(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetRadiusDimensionFeatureRuntimeClass()
    {
        return GetFeaturePropertyBaseRuntimeClass();
    }

    internal unsafe static CObject* CreateRcTabView()
    {
        CRcBCGPTabView* obj = (CRcBCGPTabView*)@new(264uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructRcTabView(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetRcTabViewRuntimeClass()
    {
        return GetTabViewBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetRcTabViewMessageMap(CRcBCGPTabView* tabView)
    {
        return GetRcTabViewThisMessageMap();
    }

    internal unsafe static void OnRcTabViewDrawBackground(CRcBCGPTabView* tabView, CDC* pDC)
    {
    }

    internal unsafe static CRuntimeClass* GetRcCheckListRuntimeClass()
    {
        return GetCheckListBoxBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetRcCheckListMessageMap(CRcCheckListBox* listBox)
    {
        return GetRcCheckListThisMessageMap();
    }

    internal unsafe static CRuntimeClass* GetRcCheckListItemRuntimeClass()
    {
        return GetRcCheckListItemBaseRuntimeClass();
    }

    internal unsafe static CObject* CreateRcCommandToolbarPage()
    {
        CRcCommandToolbarPage* obj = (CRcCommandToolbarPage*)@new(18528uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructRcCommandToolbarPage(obj, null);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetRcCommandToolbarRuntimeClass()
    {
        return GetCommandToolbarPageBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetRcCommandToolbarMessageMap(CRcCommandToolbarPage* page)
    {
        return GetRcCommandToolbarThisMessageMap();
    }

    internal unsafe static void OnRcCommandToolbarInit(CRcCommandToolbarPage* page)
    {
        RefreshCommandCategories(page);
        RefreshCommandList(page);
        UpdateCommandToolbarButtons(page);
    }

    /// <summary>
    /// Repeats the same three refresh steps as initialization and always reports success with 1.
    /// </summary>
    internal unsafe static int ApplyRcCommandToolbar(CRcCommandToolbarPage* page)
    {
        RefreshCommandCategories(page);
        RefreshCommandList(page);
        UpdateCommandToolbarButtons(page);
        return 1;
    }

    internal unsafe static CRuntimeClass* GetRcExportRuntimeClass()
    {
        return GetPreviewBaseRuntimeClass();
    }

    internal unsafe static void RefreshWindowWrapper(WindowWrapper* wrapper)
    {
        RefreshWindow((CWnd*)wrapper);
    }

    internal unsafe static AFX_MSGMAP* GetRcCustomDockingBarMessageMap(CRcCustomDockingBar* bar)
    {
        return GetRcCustomDockingBarThisMessageMap();
    }

    /// <summary>
    /// Reads the first 8 bytes of the handle as a GCHandle value and returns its target as a
    /// CWinFormsEventsHelper. A zero value makes the GCHandle conversion throw, and a target of
    /// another type makes the cast throw. ResolveWinFormsEventsHelper below does exactly the same.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static CWinFormsEventsHelper GetWinFormsEventsHelper(BrushHandle* handle)
    {
        IntPtr ptr = (IntPtr)(*(long*)handle);
        return (CWinFormsEventsHelper)((GCHandle)ptr).Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static CWinFormsEventsHelper ResolveWinFormsEventsHelper(BrushHandle* handle)
    {
        IntPtr ptr = (IntPtr)(*(long*)handle);
        return (CWinFormsEventsHelper)((GCHandle)ptr).Target;
    }

    internal unsafe static CRuntimeClass* GetRcCustomDockingRuntimeClass()
    {
        return GetCustomDockingBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetRcDockingControlMessageMap(CRcDockingControlBar* bar)
    {
        return GetRcDockingControlThisMessageMap();
    }

    /// <summary>
    /// Content initialization is skipped when the base create returns -1, and that -1 is
    /// propagated.
    /// </summary>
    internal unsafe static int OnRcDockingControlCreate(CRcDockingControlBar* bar, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (DockingControlBarOnCreate((CBCGPDockingControlBar*)bar, lpCreateStruct) == -1)
        {
            return -1;
        }

        InitDockingControlContent(bar);
        return 0;
    }

    internal unsafe static void OnRcDockingControlSlide(CRcDockingControlBar* bar, int bSlideOut)
    {
        DockingControlBarOnSlide((CBCGPDockingControlBar*)bar, bSlideOut);
    }

    /// <summary>
    /// Returns 0 for every message without processing it.
    /// </summary>
    internal unsafe static long OnRcDockingControlMessage(CRcDockingControlBar* bar, ulong wParam, long lParam)
    {
        return 0L;
    }

    /// <summary>
    /// Lets the base docking bar handle the message first, then updates the layout. The base
    /// handler's result is returned unchanged.
    /// </summary>
    internal unsafe static long OnRcDockingControlWindowMessage(CRcDockingControlBar* bar, ulong wp, long lp)
    {
        long result = DockingControlBarWindowMessage((CBCGPDockingControlBar*)bar, wp, lp);
        UpdateDockingControlLayout(bar);
        return result;
    }

    internal unsafe static CRuntimeClass* GetRcDockingControlRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetRcExportMessageMap(CRcExportMessageBox* messageBox)
    {
        return GetRcExportThisMessageMap();
    }

    internal unsafe static CRuntimeClass* GetRcPropertySheetRuntimeClass()
    {
        return GetPropertySheetBaseRuntimeClass();
    }

    internal unsafe static void OnRcPropertySheetInit(CRcPropertySheet* sheet)
    {
        // The base property sheet initialization runs before the pages are initialized.
        PropertySheetOnInit((CPropertySheet*)sheet);
        InitRcPropertySheetPages(sheet);
    }

    internal unsafe static CRuntimeClass* GetRcPropertyPageRuntimeClass()
    {
        return GetSharedPageBaseRuntimeClass();
    }

    internal unsafe static CRuntimeClass* GetRcTabWindowRuntimeClass()
    {
        return GetTabWindowBaseRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetRcTabWindowMessageMap(CRcTabViewTabWnd* tabWnd)
    {
        return GetRcTabWindowThisMessageMap();
    }

    /// <summary>
    /// Reports state 0 for every button; GetRcComboButtonState below does the same.
    /// </summary>
    internal unsafe static int GetRcToolbarButtonState(CRcToolbarCustomButton* button)
    {
        return 0;
    }

    internal unsafe static CObject* CreateRcToolbarCustomButton()
    {
        CRcToolbarCustomButton* obj = (CRcToolbarCustomButton*)@new(280uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructRcToolbarCustomButton(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetRcToolbarButtonRuntimeClass()
    {
        return GetToolbarButtonBaseRuntimeClass();
    }

    internal unsafe static int GetRcComboButtonState(CRcToolbarCustomComboBoxButton* button)
    {
        return 0;
    }

    internal unsafe static CObject* CreateRcComboBoxButton()
    {
        CRcToolbarCustomComboBoxButton* obj = (CRcToolbarCustomComboBoxButton*)@new(536uL);
        if (obj == null)
        {
            return null;
        }

        try
        {
            return (CObject*)ConstructRcComboBoxButton(obj);
        }
        catch
        {
            FreeMemory(obj);
            throw;
        }
    }

    internal unsafe static CRuntimeClass* GetRcComboBoxButtonRuntimeClass()
    {
        return GetToolbarComboBoxButtonBaseRuntimeClass();
    }

    /// <summary>
    /// Every notification goes to the base button handler first, and its result is returned. Codes
    /// 1, 7, 8 and 9 also go to HandleRcComboBoxNotify, whose outcome does not change that result.
    /// </summary>
    internal unsafe static int OnRcComboBoxButtonNotify(CRcToolbarCustomComboBoxButton* button, int iNotifyCode)
    {
        int result = ToolbarComboBoxButtonNotify((CBCGPToolbarComboBoxButton*)button, iNotifyCode);
        switch (iNotifyCode)
        {
            case 1:
            case 9:
            case 7:
            case 8:
                HandleRcComboBoxNotify(button, iNotifyCode);
                break;
        }

        return result;
    }

    internal unsafe static CRuntimeClass* GetRectangleRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitRectangle2dCommand(Rectangle2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CRuntimeClass* GetRectangleArrangeRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitRectangleArrangeCopy2dCommand(RectangleArrangeCopy2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static void OnRectangleArrangeCopyMouseMove(RectangleArrangeCopy2dCommand* command, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    internal unsafe static AFX_MSGMAP* GetRcToolbarNameMessageMap(CRcToolbarNameDlg* dialog)
    {
        return GetRcToolbarNameThisMessageMap();
    }

    internal unsafe static AFX_MSGMAP* GetRegisterStyleMessageMap(CRegisterSettingStyleDialog* dialog)
    {
        return GetRegisterStyleThisMessageMap();
    }

    /// <summary>
    /// The command ID is turned into an offset from 2039 using unsigned arithmetic, then cast to
    /// int. For example, ID 2041 gives 2, and ID 2038 wraps to uint 4294967295, which becomes -1.
    /// When the offset equals excludedRegisterStyleCommand, the short circuit skips both the data
    /// exchange and ApplyRegisterStyle.
    /// </summary>
    internal unsafe static void OnRegisterStyleCommand(CRegisterSettingStyleDialog* dialog, uint nID)
    {
        if ((int)(nID - 2039u) != excludedRegisterStyleCommand && UpdateWindowData((CWnd*)dialog, 1) != 0)
        {
            ApplyRegisterStyle(dialog);
        }
    }

    internal unsafe static CRuntimeClass* GetRelativePointMarkerRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitRelativePointMarker2dCommand(RelativePointMarker2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CRuntimeClass* GetRelativePointParameterRuntimeClass()
    {
        return GetPointParameterModifierBaseRuntimeClass();
    }

    internal unsafe static void InitRelativePointParameterModifier(RelativePointParameterModifier* modifier)
    {
        InitPointParameterModifierBase((PointParameterModifierBase*)modifier);
    }

    internal unsafe static void OnRelativePointParameterMouseMove(RelativePointParameterModifier* modifier, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    internal unsafe static CRuntimeClass* GetResolveRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitResolve2dCommand(Resolve2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    internal unsafe static CRuntimeClass* GetResolvePolylineRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal unsafe static void InitResolvePolyline2dCommand(ResolvePolyline2dCommand* command)
    {
        InitCommandBase((CommandBase*)command);
    }

    /// <summary>
    /// Reports the status bar as visible regardless of the bar passed in.
    /// </summary>
    internal unsafe static int IsRibbonStatusBarVisible(CRibbonStatusBar* statusBar)
    {
        return 1;
    }

    internal unsafe static void InitToolbarCustomizeMenuButton(CToolbarCustomizeMenuButton* button)
    {
        InitToolbarMenuButton((CBCGPToolbarMenuButton*)button);
    }

    internal unsafe static CRuntimeClass* GetToolbarCustomizeRuntimeClass()
    {
        return GetSharedPageBaseRuntimeClass();
    }

    internal unsafe static void InitRibbonStatusBarCustomizeButton(CRibbonStatusBarCustomizeButton* button)
    {
        InitRibbonButton((CBCGPRibbonButton*)button);
    }
}

#pragma warning restore 1591
