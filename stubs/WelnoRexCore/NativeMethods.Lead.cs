// Stand-in for the native CAD core of ObleTia WelnoRex: the shape and lead getters the managed code
// calls as NativeMethods.ReadableName. They read the feature records of CoreRecords.cs.
using ObleTia.WelnoRex.Internal;
using ObleTia.WelnoRex.Start.Active;

internal static partial class NativeMethods
{
    private static unsafe CoreLead Lead(Lead2dFeature* lead)
    {
        return CoreRecord.Of<CoreLead>(lead);
    }

    internal static unsafe int FeatureGetColorNumber(Feature2dBase* feature) => CoreRecord.Of<CoreFeature>(feature).Color;
    internal static unsafe int FeatureGetLinetypeNumber(Feature2dBase* feature) => CoreRecord.Of<CoreFeature>(feature).Linetype;
    internal static unsafe int FeatureGetLinewidthNumber(Feature2dBase* feature) => CoreRecord.Of<CoreFeature>(feature).Linewidth;
    internal static unsafe double PointGetX(NativePoint2d* point) => GetPointX(point);
    internal static unsafe double PointGetY(NativePoint2d* point) => GetPointY(point);

    internal static unsafe int LeadGetTextPositionFree(Lead2dFeature* lead) => Lead(lead).TextPositionFree ? 1 : 0;
    internal static unsafe NativePoint2d* LeadGetTextPoint(Lead2dFeature* lead) => Lead(lead).TextPoint.Ptr<NativePoint2d>();
    internal static unsafe ObleTia.WelnoRex.Internal.ArrowType LeadGetArrowType(Lead2dFeature* lead) => (ObleTia.WelnoRex.Internal.ArrowType)Lead(lead).ArrowType;
    internal static unsafe double LeadGetArrowSize(Lead2dFeature* lead) => Lead(lead).ArrowSize;
    internal static unsafe PointedArrowSizePositionType LeadGetPointedArrowSizePosition(Lead2dFeature* lead) => (PointedArrowSizePositionType)Lead(lead).PointedArrowSizePosition;
    internal static unsafe int LeadGetUsePointedArrowUserAngle(Lead2dFeature* lead) => Lead(lead).UsePointedArrowUserAngle ? 1 : 0;
    internal static unsafe double LeadGetPointedArrowUserAngle(Lead2dFeature* lead) => Lead(lead).PointedArrowUserAngle;
    internal static unsafe int LeadGetArrowSizeEqualTextHeight(Lead2dFeature* lead) => Lead(lead).ArrowSizeEqualTextHeight ? 1 : 0;
    internal static unsafe int LeadGetUseTextColor(Lead2dFeature* lead) => Lead(lead).UseTextColor ? 1 : 0;
    internal static unsafe int LeadGetTextColorNumber(Lead2dFeature* lead) => Lead(lead).TextColor;
    internal static unsafe int LeadGetBold(Lead2dFeature* lead) => Lead(lead).Bold ? 1 : 0;
    internal static unsafe double LeadGetSlant(Lead2dFeature* lead) => Lead(lead).Slant;
    internal static unsafe double LeadGetFontHeight(Lead2dFeature* lead) => Lead(lead).FontHeight;
    internal static unsafe double LeadGetWidthScale(Lead2dFeature* lead) => Lead(lead).WidthScale;
    internal static unsafe LeadTextVerticalOrientType LeadGetTextVerticalPosition(Lead2dFeature* lead) => (LeadTextVerticalOrientType)Lead(lead).TextVerticalPosition;
    internal static unsafe double LeadGetTextVerticalDistance(Lead2dFeature* lead) => Lead(lead).TextVerticalDistance;
    internal static unsafe double LeadGetTextLastpointDistance(Lead2dFeature* lead) => Lead(lead).TextLastpointDistance;
    internal static unsafe LeadTextAngleType LeadGetTextAngleType(Lead2dFeature* lead) => (LeadTextAngleType)Lead(lead).TextAngleType;
    internal static unsafe double LeadGetTextAngle(Lead2dFeature* lead) => Lead(lead).TextAngle;
    internal static unsafe int LeadGetTextUnderline(Lead2dFeature* lead) => Lead(lead).TextUnderline ? 1 : 0;
    internal static unsafe double LeadGetTextUnderlineExtension(Lead2dFeature* lead) => Lead(lead).TextUnderlineExtension;
}
