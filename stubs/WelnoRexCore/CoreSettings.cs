// Stand-in for the native CAD core of ObleTia WelnoRex: the settings records. The program's JW_CAD
// converter settings (one record for the program); the shape settings of a document and its setting styles.
using System.Collections.Generic;
using System.Reflection;

internal class CoreJwSetting : CoreRecord
{
    internal static readonly CoreJwSetting Program = new CoreJwSetting();

    internal bool ZeroLayerGroupOfScale1ToPaper, CopyTemplateSettingsMode, PriorityNotConvertPartdrawinglayoutToBlock, BasePointCenter;
}

// A setting of a type; a new one holds the program's defaults.
internal class CoreSetting : CoreRecord
{
    internal readonly FeatureSettingType Type;

    internal CoreSetting(FeatureSettingType type)
    {
        Type = type;
    }

    internal static CoreSetting New(FeatureSettingType type)
    {
        switch (type)
        {
            case FeatureSettingType.Basic: return new CoreBasicSetting();
            case FeatureSettingType.Text: return new CoreTextSetting();
            case FeatureSettingType.PointMarker: return new CorePointMarkerSetting();
            case FeatureSettingType.Lead: return new CoreLeadSetting();
            case FeatureSettingType.Hatch: return new CoreHatchSetting();
            case FeatureSettingType.Dimension: return new CoreDimensionSetting();
            default: return new CoreSetting(type);
        }
    }

    internal CoreSetting Clone()
    {
        CoreSetting setting = New(Type);
        setting.CopyFrom(this);
        return setting;
    }

    internal void CopyFrom(CoreSetting from)
    {
        foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            if (!field.IsInitOnly)
            {
                field.SetValue(this, field.GetValue(from));
            }
        }
    }
}

internal class CoreBasicSetting : CoreSetting
{
    internal short Color = 1, Linetype = 1, Linewidth = 1;

    internal CoreBasicSetting() : base(FeatureSettingType.Basic) { }
}

internal class CoreTextSetting : CoreSetting
{
    internal short Color = 1, BackgroundColor = 8;
    internal bool Bold, Vertical, Outline, VerticalReverse, HorizontalReverse, Underline, Overline, Strikeout, WordWrap, ShowBackground;
    internal double Slant, FontHeight = 3.5, WidthScale = 1, Spacing, LineSpacing = 1;
    internal int Alignment;
    internal float BackgroundTransparency;

    internal CoreTextSetting() : base(FeatureSettingType.Text) { }
}

internal class CorePointMarkerSetting : CoreSetting
{
    internal short Color = 1;
    internal int MarkerType;
    internal double Angle, Size = 2;

    internal CorePointMarkerSetting() : base(FeatureSettingType.PointMarker) { }
}

internal class CoreLeadSetting : CoreSetting
{
    internal short Color = 1, Linetype = 1, Linewidth = 1;
    internal int ArrowType = (int)ObleTia.WelnoRex.ArrowType.ARROW_CLOSED_FILLED, PointedArrowSizePosition, TextVerticalPosition, TextAngleType;
    internal bool UsePointedArrowUserAngle, ArrowSizeEqualTextHeight, UseTextColor, TextUnderline;
    internal double ArrowSize = 2.5, PointedArrowUserAngle = 30, TextVerticalDistance = 1, TextLastpointDistance = 1, TextAngle, TextUnderlineExtension;

    internal CoreLeadSetting() : base(FeatureSettingType.Lead) { }
}

internal class CoreHatchSetting : CoreSetting
{
    internal int HatchType, PatternType, GradientType;
    internal bool ShowRegion = true, ReverseColor;
    internal short RegionColor = 1, RegionLinetype = 1, RegionLinewidth = 1, ForegroundColor = 1, BackgroundColor = 8;
    internal float Transparency, GradientPosition1, GradientPosition2 = 1;

    internal CoreHatchSetting() : base(FeatureSettingType.Hatch) { }
}

// The setting styles of a type, in order.
internal class CoreStyles : CoreRecord
{
    internal FeatureSettingType Type;
    internal List<string> Names = new List<string>();
    internal List<CoreSetting> Settings = new List<CoreSetting>();

    // The styles a new document has: one for each type but balloons.
    internal static CoreStyles New(FeatureSettingType type)
    {
        CoreStyles styles = new CoreStyles { Type = type };
        switch (type)
        {
            case FeatureSettingType.Basic: styles.Add("Thick", new CoreBasicSetting { Linewidth = 5 }); break;
            case FeatureSettingType.Text: styles.Add("Title", new CoreTextSetting { FontHeight = 7, Bold = true }); break;
            case FeatureSettingType.PointMarker: styles.Add("Large", new CorePointMarkerSetting { Size = 5 }); break;
            case FeatureSettingType.Lead: styles.Add("Note", new CoreLeadSetting { ArrowSize = 4, TextUnderline = true }); break;
            case FeatureSettingType.Hatch: styles.Add("Gradient", new CoreHatchSetting { HatchType = 2, GradientType = 1, ShowRegion = false }); break;
            case FeatureSettingType.Dimension: styles.Add("Tolerance", new CoreDimensionSetting { DimToleranceType = 1, DimensionTolerance1 = 0.1, DimensionTolerance2 = -0.2, LengthPrecision = 2 }); break;
        }
        return styles;
    }

    internal void Add(string name, CoreSetting setting)
    {
        Names.Add(name);
        Settings.Add(setting);
    }
}

internal class CoreDimensionSetting : CoreSetting
{
    internal bool AddRPhi;
    internal bool AlwaysDimensionLineInside;
    internal short AnglePrecision;
    internal int AngleUnitFormatType;
    internal int ArcDimProjeLineRadialMode;
    internal int ArcSymbolPosType;
    internal bool AutoArrowPosition = true;
    internal bool AutoDimensionTextHorizontalPosition;
    internal int DimArrowPosition;
    internal int DimProjectionLineMode;
    internal int DimSeparateTextType;
    internal int DimToleranceType;
    internal int DimValuePosAngleType;
    internal int DimValuePosHorizonPos;
    internal int DimValueVerticalPos;
    internal int DimensionSettingColorNumber = 1;
    internal int DimensionSettingLinetypeNumber = 1;
    internal int DimensionSettingLinewidthNumber = 1;
    internal double DimensionTextAngle;
    internal double DimensionTextDistance;
    internal bool DimensionTextFullWidth;
    internal double DimensionTolerance1;
    internal double DimensionTolerance2;
    internal double DimensionToleranceAngle1;
    internal double DimensionToleranceAngle2;
    internal double EndArrowSize = 2.5;
    internal bool EndArrowSizeEqualTextHeight;
    internal int EndArrowType;
    internal double EndOutsideLength;
    internal int EndPointedArrowSizePosition;
    internal double EndPointedArrowUserAngle;
    internal double EndProjectionLineExtension;
    internal double EndProjectionLineLength;
    internal bool ExtendDimensionLine;
    internal int InsideTextHorizontalArrangeType;
    internal double InsideTextSizeRatio = 1;
    internal int InsideTextType;
    internal int InsideTextVerticalArrangeType;
    internal short LengthPrecision;
    internal double LengthRound;
    internal double LengthScale = 1;
    internal int LengthUnitFormatType;
    internal int NotSettledArrowPosMode;
    internal int PostTextHorizontalArrangeType;
    internal double PostTextSizeRatio = 1;
    internal int PostTextType;
    internal int PostTextVerticalArrangeType;
    internal int ProjectionLineColorNumber = 1;
    internal int ProjectionLineLinetypeNumber = 1;
    internal int ProjectionLineLinewidthNumber = 1;
    internal bool ShowAboveZero;
    internal bool ShowDegreeMinuteZero;
    internal bool ShowDimensionTextToleranceLimits;
    internal bool ShowEndDimensionLineFlag = true;
    internal bool ShowEndProjectionLine = true;
    internal bool ShowFeetZero;
    internal bool ShowInchZero;
    internal bool ShowMinuteSecondZero;
    internal bool ShowStartDimensionLineFlag = true;
    internal bool ShowStartProjectionLine = true;
    internal bool ShowToleranceAboveZero;
    internal bool ShowToleranceDegreeMinuteZero;
    internal bool ShowToleranceFeetZero;
    internal bool ShowToleranceInchZero;
    internal bool ShowToleranceMinusZeroMark;
    internal bool ShowToleranceMinuteSecondZero;
    internal bool ShowToleranceZero;
    internal bool ShowZero;
    internal double StartArrowSize = 2.5;
    internal bool StartArrowSizeEqualTextHeight;
    internal int StartArrowType;
    internal double StartOutsideLength;
    internal int StartPointedArrowSizePosition;
    internal double StartPointedArrowUserAngle;
    internal double StartProjectionLineExtension;
    internal double StartProjectionLineLength;
    internal bool ToleranceAddParenthesis;
    internal short ToleranceAnglePrecision;
    internal int ToleranceHorizontalArrangeType;
    internal short TolerancePrecision;
    internal double ToleranceTextSizeRatio = 1;
    internal int ToleranceVerticalArrangeType;
    internal bool UseEndPointedArrowUserAngle;
    internal bool UseProjectionLineColor;
    internal bool UseProjectionLineLinetype;
    internal bool UseProjectionLineLinewidth;
    internal bool UseStartPointedArrowUserAngle;
    internal bool UseTextColor;

    internal CoreDimensionSetting() : base(FeatureSettingType.Dimension) { }
}
