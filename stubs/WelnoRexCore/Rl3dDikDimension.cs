// Stand-in for the native CAD core of ObleTia WelnoRex: the dimension settings getters, under the spelling
// Torvivio.Rl3dDikDimension.xxx with the native enums nested in it, as VallaTra/DimensionSettingsClass.cs
// calls them. They read the dimension setting records of CoreSettings.cs.
namespace Torvivio
{
    internal static unsafe class Rl3dDikDimension
    {
        internal enum ArcDimProjeLineRadialMode
        {
        }

        internal enum ArcSymbolPosType
        {
        }

        internal enum ArrowType
        {
        }

        internal enum DimAddTextStepType
        {
        }

        internal enum DimArrowPosition
        {
        }

        internal enum DimProjectionLineMode
        {
        }

        internal enum DimSeparateTextType
        {
        }

        internal enum DimToleranceType
        {
        }

        internal enum DimValuePosAngleType
        {
        }

        internal enum DimValuePosHorizonPos
        {
        }

        internal enum DimValueVerticalPos
        {
        }

        internal enum NotSettledArrowPosMode
        {
        }

        internal enum PointedArrowSizePositionType
        {
        }

        internal enum TextHorizonArrangeType
        {
        }

        internal enum TextVerticalArrangeType
        {
        }

        private static CoreDimensionSetting Setting(DimensionSetting* setting) => CoreRecord.Of<CoreDimensionSetting>(setting);

        internal static int getAddRPhi(DimensionSetting* setting) => Setting(setting).AddRPhi ? 1 : 0;
        internal static int getAlwaysDimensionLineInside(DimensionSetting* setting) => Setting(setting).AlwaysDimensionLineInside ? 1 : 0;
        internal static short getAnglePrecision(DimensionSetting* setting) => Setting(setting).AnglePrecision;
        internal static int getAngleUnitFormatType(DimensionSetting* setting) => Setting(setting).AngleUnitFormatType;
        internal static ArcDimProjeLineRadialMode getArcDimProjeLineRadialMode(DimensionSetting* setting) => (ArcDimProjeLineRadialMode)Setting(setting).ArcDimProjeLineRadialMode;
        internal static ArcSymbolPosType getArcSymbolPosType(DimensionSetting* setting) => (ArcSymbolPosType)Setting(setting).ArcSymbolPosType;
        internal static int getAutoArrowPosition(DimensionSetting* setting) => Setting(setting).AutoArrowPosition ? 1 : 0;
        internal static int getAutoDimensionTextHorizontalPosition(DimensionSetting* setting) => Setting(setting).AutoDimensionTextHorizontalPosition ? 1 : 0;
        internal static DimArrowPosition getDimArrowPosition(DimensionSetting* setting) => (DimArrowPosition)Setting(setting).DimArrowPosition;
        internal static DimProjectionLineMode getDimProjectionLineMode(DimensionSetting* setting) => (DimProjectionLineMode)Setting(setting).DimProjectionLineMode;
        internal static DimSeparateTextType getDimSeparateTextType(DimensionSetting* setting) => (DimSeparateTextType)Setting(setting).DimSeparateTextType;
        internal static DimToleranceType getDimToleranceType(DimensionSetting* setting) => (DimToleranceType)Setting(setting).DimToleranceType;
        internal static DimValuePosAngleType getDimValuePosAngleType(DimensionSetting* setting) => (DimValuePosAngleType)Setting(setting).DimValuePosAngleType;
        internal static DimValuePosHorizonPos getDimValuePosHorizonPos(DimensionSetting* setting) => (DimValuePosHorizonPos)Setting(setting).DimValuePosHorizonPos;
        internal static DimValueVerticalPos getDimValueVerticalPos(DimensionSetting* setting) => (DimValueVerticalPos)Setting(setting).DimValueVerticalPos;
        internal static int getDimensionSettingColorNumber(DimensionSetting* setting) => Setting(setting).DimensionSettingColorNumber;
        internal static int getDimensionSettingLinetypeNumber(DimensionSetting* setting) => Setting(setting).DimensionSettingLinetypeNumber;
        internal static int getDimensionSettingLinewidthNumber(DimensionSetting* setting) => Setting(setting).DimensionSettingLinewidthNumber;
        internal static double getDimensionTextAngle(DimensionSetting* setting) => Setting(setting).DimensionTextAngle;
        internal static double getDimensionTextDistance(DimensionSetting* setting) => Setting(setting).DimensionTextDistance;
        internal static int getDimensionTextFullWidth(DimensionSetting* setting) => Setting(setting).DimensionTextFullWidth ? 1 : 0;
        internal static double getDimensionTolerance1(DimensionSetting* setting) => Setting(setting).DimensionTolerance1;
        internal static double getDimensionTolerance2(DimensionSetting* setting) => Setting(setting).DimensionTolerance2;
        internal static double getDimensionToleranceAngle1(DimensionSetting* setting) => Setting(setting).DimensionToleranceAngle1;
        internal static double getDimensionToleranceAngle2(DimensionSetting* setting) => Setting(setting).DimensionToleranceAngle2;
        internal static double getEndArrowSize(DimensionSetting* setting) => Setting(setting).EndArrowSize;
        internal static int getEndArrowSizeEqualTextHeight(DimensionSetting* setting) => Setting(setting).EndArrowSizeEqualTextHeight ? 1 : 0;
        internal static ArrowType getEndArrowType(DimensionSetting* setting) => (ArrowType)Setting(setting).EndArrowType;
        internal static double getEndOutsideLength(DimensionSetting* setting) => Setting(setting).EndOutsideLength;
        internal static PointedArrowSizePositionType getEndPointedArrowSizePosition(DimensionSetting* setting) => (PointedArrowSizePositionType)Setting(setting).EndPointedArrowSizePosition;
        internal static double getEndPointedArrowUserAngle(DimensionSetting* setting) => Setting(setting).EndPointedArrowUserAngle;
        internal static double getEndProjectionLineExtension(DimensionSetting* setting) => Setting(setting).EndProjectionLineExtension;
        internal static double getEndProjectionLineLength(DimensionSetting* setting) => Setting(setting).EndProjectionLineLength;
        internal static int getExtendDimensionLine(DimensionSetting* setting) => Setting(setting).ExtendDimensionLine ? 1 : 0;
        internal static TextHorizonArrangeType getInsideTextHorizontalArrangeType(DimensionSetting* setting) => (TextHorizonArrangeType)Setting(setting).InsideTextHorizontalArrangeType;
        internal static double getInsideTextSizeRatio(DimensionSetting* setting) => Setting(setting).InsideTextSizeRatio;
        internal static DimAddTextStepType getInsideTextType(DimensionSetting* setting) => (DimAddTextStepType)Setting(setting).InsideTextType;
        internal static TextVerticalArrangeType getInsideTextVerticalArrangeType(DimensionSetting* setting) => (TextVerticalArrangeType)Setting(setting).InsideTextVerticalArrangeType;
        internal static short getLengthPrecision(DimensionSetting* setting) => Setting(setting).LengthPrecision;
        internal static double getLengthRound(DimensionSetting* setting) => Setting(setting).LengthRound;
        internal static double getLengthScale(DimensionSetting* setting) => Setting(setting).LengthScale;
        internal static int getLengthUnitFormatType(DimensionSetting* setting) => Setting(setting).LengthUnitFormatType;
        internal static NotSettledArrowPosMode getNotSettledArrowPosMode(DimensionSetting* setting) => (NotSettledArrowPosMode)Setting(setting).NotSettledArrowPosMode;
        internal static TextHorizonArrangeType getPostTextHorizontalArrangeType(DimensionSetting* setting) => (TextHorizonArrangeType)Setting(setting).PostTextHorizontalArrangeType;
        internal static double getPostTextSizeRatio(DimensionSetting* setting) => Setting(setting).PostTextSizeRatio;
        internal static DimAddTextStepType getPostTextType(DimensionSetting* setting) => (DimAddTextStepType)Setting(setting).PostTextType;
        internal static TextVerticalArrangeType getPostTextVerticalArrangeType(DimensionSetting* setting) => (TextVerticalArrangeType)Setting(setting).PostTextVerticalArrangeType;
        internal static int getProjectionLineColorNumber(DimensionSetting* setting) => Setting(setting).ProjectionLineColorNumber;
        internal static int getProjectionLineLinetypeNumber(DimensionSetting* setting) => Setting(setting).ProjectionLineLinetypeNumber;
        internal static int getProjectionLineLinewidthNumber(DimensionSetting* setting) => Setting(setting).ProjectionLineLinewidthNumber;
        internal static int getShowAboveZero(DimensionSetting* setting) => Setting(setting).ShowAboveZero ? 1 : 0;
        internal static int getShowDegreeMinuteZero(DimensionSetting* setting) => Setting(setting).ShowDegreeMinuteZero ? 1 : 0;
        internal static int getShowDimensionTextToleranceLimits(DimensionSetting* setting) => Setting(setting).ShowDimensionTextToleranceLimits ? 1 : 0;
        internal static int getShowEndDimensionLineFlag(DimensionSetting* setting) => Setting(setting).ShowEndDimensionLineFlag ? 1 : 0;
        internal static int getShowEndProjectionLine(DimensionSetting* setting) => Setting(setting).ShowEndProjectionLine ? 1 : 0;
        internal static int getShowFeetZero(DimensionSetting* setting) => Setting(setting).ShowFeetZero ? 1 : 0;
        internal static int getShowInchZero(DimensionSetting* setting) => Setting(setting).ShowInchZero ? 1 : 0;
        internal static int getShowMinuteSecondZero(DimensionSetting* setting) => Setting(setting).ShowMinuteSecondZero ? 1 : 0;
        internal static int getShowStartDimensionLineFlag(DimensionSetting* setting) => Setting(setting).ShowStartDimensionLineFlag ? 1 : 0;
        internal static int getShowStartProjectionLine(DimensionSetting* setting) => Setting(setting).ShowStartProjectionLine ? 1 : 0;
        internal static int getShowToleranceAboveZero(DimensionSetting* setting) => Setting(setting).ShowToleranceAboveZero ? 1 : 0;
        internal static int getShowToleranceDegreeMinuteZero(DimensionSetting* setting) => Setting(setting).ShowToleranceDegreeMinuteZero ? 1 : 0;
        internal static int getShowToleranceFeetZero(DimensionSetting* setting) => Setting(setting).ShowToleranceFeetZero ? 1 : 0;
        internal static int getShowToleranceInchZero(DimensionSetting* setting) => Setting(setting).ShowToleranceInchZero ? 1 : 0;
        internal static int getShowToleranceMinusZeroMark(DimensionSetting* setting) => Setting(setting).ShowToleranceMinusZeroMark ? 1 : 0;
        internal static int getShowToleranceMinuteSecondZero(DimensionSetting* setting) => Setting(setting).ShowToleranceMinuteSecondZero ? 1 : 0;
        internal static int getShowToleranceZero(DimensionSetting* setting) => Setting(setting).ShowToleranceZero ? 1 : 0;
        internal static int getShowZero(DimensionSetting* setting) => Setting(setting).ShowZero ? 1 : 0;
        internal static double getStartArrowSize(DimensionSetting* setting) => Setting(setting).StartArrowSize;
        internal static int getStartArrowSizeEqualTextHeight(DimensionSetting* setting) => Setting(setting).StartArrowSizeEqualTextHeight ? 1 : 0;
        internal static ArrowType getStartArrowType(DimensionSetting* setting) => (ArrowType)Setting(setting).StartArrowType;
        internal static double getStartOutsideLength(DimensionSetting* setting) => Setting(setting).StartOutsideLength;
        internal static PointedArrowSizePositionType getStartPointedArrowSizePosition(DimensionSetting* setting) => (PointedArrowSizePositionType)Setting(setting).StartPointedArrowSizePosition;
        internal static double getStartPointedArrowUserAngle(DimensionSetting* setting) => Setting(setting).StartPointedArrowUserAngle;
        internal static double getStartProjectionLineExtension(DimensionSetting* setting) => Setting(setting).StartProjectionLineExtension;
        internal static double getStartProjectionLineLength(DimensionSetting* setting) => Setting(setting).StartProjectionLineLength;
        internal static int getToleranceAddParenthesis(DimensionSetting* setting) => Setting(setting).ToleranceAddParenthesis ? 1 : 0;
        internal static short getToleranceAnglePrecision(DimensionSetting* setting) => Setting(setting).ToleranceAnglePrecision;
        internal static TextHorizonArrangeType getToleranceHorizontalArrangeType(DimensionSetting* setting) => (TextHorizonArrangeType)Setting(setting).ToleranceHorizontalArrangeType;
        internal static short getTolerancePrecision(DimensionSetting* setting) => Setting(setting).TolerancePrecision;
        internal static double getToleranceTextSizeRatio(DimensionSetting* setting) => Setting(setting).ToleranceTextSizeRatio;
        internal static TextVerticalArrangeType getToleranceVerticalArrangeType(DimensionSetting* setting) => (TextVerticalArrangeType)Setting(setting).ToleranceVerticalArrangeType;
        internal static int getUseEndPointedArrowUserAngle(DimensionSetting* setting) => Setting(setting).UseEndPointedArrowUserAngle ? 1 : 0;
        internal static int getUseProjectionLineColor(DimensionSetting* setting) => Setting(setting).UseProjectionLineColor ? 1 : 0;
        internal static int getUseProjectionLineLinetype(DimensionSetting* setting) => Setting(setting).UseProjectionLineLinetype ? 1 : 0;
        internal static int getUseProjectionLineLinewidth(DimensionSetting* setting) => Setting(setting).UseProjectionLineLinewidth ? 1 : 0;
        internal static int getUseStartPointedArrowUserAngle(DimensionSetting* setting) => Setting(setting).UseStartPointedArrowUserAngle ? 1 : 0;
        internal static int getUseTextColor(DimensionSetting* setting) => Setting(setting).UseTextColor ? 1 : 0;
    }
}
