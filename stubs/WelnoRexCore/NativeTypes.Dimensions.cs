// Stand-in for the native CAD core of ObleTia WelnoRex: the dimension feature types, opaque as the
// managed code sees them (a pointer to one is the handle of a CoreDimension), and the names under which
// the dimension files reach the core's enums and types: each native enum is the API enum of its values.
global using ArrowType = ObleTia.WelnoRex.ArrowType;
global using LengthUnitFormatType = ObleTia.WelnoRex.LengthUnitFormatType;
global using AngleUnitFormatType = ObleTia.WelnoRex.AngleUnitFormatType;
global using TextVerticalArrangeType = ObleTia.WelnoRex.TextVerticalArrangeType;
global using TextHorizonArrangeType = ObleTia.WelnoRex.TextHorizontalArrangeType;
global using DimTextPosFreeMode = ObleTia.WelnoRex.DimensionTextPositionFreeMode;
global using DimValueVerticalPos = ObleTia.WelnoRex.DimensionTextVerticalPosition;
global using DimValuePosHorizonPos = ObleTia.WelnoRex.DimensionTextHorizontalPosition;
global using DimValuePosAngleType = ObleTia.WelnoRex.DimensionTextPositionAngleType;
global using DimToleranceType = ObleTia.WelnoRex.DimensionToleranceType;
global using DimAddTextStepType = ObleTia.WelnoRex.DimensionTextStepType;
global using NotSettledArrowPosMode = ObleTia.WelnoRex.NotSettledArrowPositionMode;
global using ArcDimProjeLineRadialMode = ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode;
global using ArcSymbolPosType = ObleTia.WelnoRex.ArcSymbolPositionType;
global using DimProjectionLineMode = ObleTia.WelnoRex.ProjectionLineMode;
global using DimSeparateTextType = ObleTia.WelnoRex.DimensionSeparateTextType;
global using Feature = Feature2dBase;
global using LayerTableFeature = ObleTia.WelnoRex.Start.Active.LayerFeatureTable;
using System.Runtime.CompilerServices;

[NativeCppClass]
internal struct Dimension2dFeatureBase
{
}

[NativeCppClass]
internal struct LinearDimension2dFeature
{
}

[NativeCppClass]
internal struct AngularDimension2dFeature
{
}

[NativeCppClass]
internal struct ArcDimension2dFeature
{
}

[NativeCppClass]
internal struct DiameterDimension2dFeature
{
}

[NativeCppClass]
internal struct RadiusDimension2dFeature
{
}

[NativeCppClass]
internal struct Tolerance2dFeature
{
}
