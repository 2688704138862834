// Stand-in for the native CAD core of ObleTia WelnoRex: the dimension functions the managed code calls as
// Module1.xxxx and cf.xxxx (obfuscated names; the meaning, read off the property that makes the call, is in
// the comment above each). They read the dimension records of CoreDimension.cs: the geometry, and the
// dimension settings the dimension took.
internal partial class Module1
{
    private static unsafe CoreDimension DimensionOf(void* feature) => CoreRecord.Of<CoreDimension>(feature);

    private static unsafe CoreDimensionSetting DimensionSettingOf(void* feature) => DimensionOf(feature).Setting;

    // The dimension template (every copy): the text, its position and the tolerance; the arrows' placement.
    // AutoDimensionText: 1 when the text is the user's
    internal static unsafe int bxvs(Dimension2dFeatureBase* f) => DimensionOf(f).UserText ? 1 : 0;
    // DimensionTextPositionFreeMode
    internal static unsafe DimTextPosFreeMode bxvr(Dimension2dFeatureBase* f) => (DimTextPosFreeMode)DimensionOf(f).TextPositionFreeMode;
    // ExtendDimensionLine
    internal static unsafe int ccsp(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ExtendDimensionLine ? 1 : 0;
    // AlwaysDimensionLineInside
    internal static unsafe int ccsq(Dimension2dFeatureBase* f) => DimensionSettingOf(f).AlwaysDimensionLineInside ? 1 : 0;
    // UseTextColor
    internal static unsafe int cdbj(Dimension2dFeatureBase* f) => DimensionSettingOf(f).UseTextColor ? 1 : 0;
    // TextColorNumber
    internal static unsafe short cdbh(Dimension2dFeatureBase* f) => DimensionOf(f).TextColor;
    // Bold
    internal static unsafe int cdbf(Dimension2dFeatureBase* f) => DimensionOf(f).Bold ? 1 : 0;
    // Slant
    internal static unsafe double cdbd(Dimension2dFeatureBase* f) => DimensionOf(f).Slant;
    // FontHeight
    internal static unsafe double cdfa(Dimension2dFeatureBase* f) => DimensionOf(f).FontHeight;
    // WidthScale
    internal static unsafe double cdba(Dimension2dFeatureBase* f) => DimensionOf(f).WidthScale;
    // Precision
    internal static unsafe short cdax(Dimension2dFeatureBase* f) => DimensionSettingOf(f).LengthPrecision;
    // ShowZero
    internal static unsafe int ccst(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowZero ? 1 : 0;
    // ShowAboveZero
    internal static unsafe int ccss(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowAboveZero ? 1 : 0;
    // ShowUnitZero1 (feet)
    internal static unsafe int ccsu(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowFeetZero ? 1 : 0;
    // ShowUnitZero2 (inch)
    internal static unsafe int ccsv(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowInchZero ? 1 : 0;
    // DimensionTextVerticalPosition
    internal static unsafe DimValueVerticalPos cdaw(Dimension2dFeatureBase* f) => (DimValueVerticalPos)DimensionSettingOf(f).DimValueVerticalPos;
    // DimensionTextHorizontalPosition
    internal static unsafe DimValuePosHorizonPos cdav(Dimension2dFeatureBase* f) => (DimValuePosHorizonPos)DimensionSettingOf(f).DimValuePosHorizonPos;
    // DimensionTextDistance
    internal static unsafe double cdau(Dimension2dFeatureBase* f) => DimensionSettingOf(f).DimensionTextDistance;
    // DimensionTextAngleType
    internal static unsafe DimValuePosAngleType cdat(Dimension2dFeatureBase* f) => (DimValuePosAngleType)DimensionSettingOf(f).DimValuePosAngleType;
    // DimensionTextAngle
    internal static unsafe double cdas(Dimension2dFeatureBase* f) => DimensionSettingOf(f).DimensionTextAngle;
    // DimensionTextFullWidth
    internal static unsafe int cdar(Dimension2dFeatureBase* f) => DimensionSettingOf(f).DimensionTextFullWidth ? 1 : 0;
    // ToleranceType
    internal static unsafe DimToleranceType cdaq(Dimension2dFeatureBase* f) => (DimToleranceType)DimensionSettingOf(f).DimToleranceType;
    // Tolerance1
    internal static unsafe double cdap(Dimension2dFeatureBase* f) => DimensionSettingOf(f).DimensionTolerance1;
    // Tolerance2
    internal static unsafe double cdao(Dimension2dFeatureBase* f) => DimensionSettingOf(f).DimensionTolerance2;
    // ShowDimensionTextToleranceLimits
    internal static unsafe int cdan(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowDimensionTextToleranceLimits ? 1 : 0;
    // TolerancePrecision
    internal static unsafe short cdam(Dimension2dFeatureBase* f) => DimensionSettingOf(f).TolerancePrecision;
    // ShowToleranceZero
    internal static unsafe int ccsx(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowToleranceZero ? 1 : 0;
    // ShowToleranceAboveZero
    internal static unsafe int ccsw(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowToleranceAboveZero ? 1 : 0;
    // ShowToleranceUnitZero1
    internal static unsafe int ccsy(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowToleranceFeetZero ? 1 : 0;
    // ShowToleranceUnitZero2
    internal static unsafe int ccsz(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowToleranceInchZero ? 1 : 0;
    // ShowToleranceMinusZeroMark
    internal static unsafe int ccta(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ShowToleranceMinusZeroMark ? 1 : 0;
    // ToleranceTextSizeRatio
    internal static unsafe double cdal(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ToleranceTextSizeRatio;
    // ToleranceVerticalArrangeType
    internal static unsafe TextVerticalArrangeType cdak(Dimension2dFeatureBase* f) => (TextVerticalArrangeType)DimensionSettingOf(f).ToleranceVerticalArrangeType;
    // ToleranceHorizontalArrangeType
    internal static unsafe TextHorizonArrangeType cdaj(Dimension2dFeatureBase* f) => (TextHorizonArrangeType)DimensionSettingOf(f).ToleranceHorizontalArrangeType;
    // ToleranceAddParenthesis
    internal static unsafe int cdai(Dimension2dFeatureBase* f) => DimensionSettingOf(f).ToleranceAddParenthesis ? 1 : 0;
    // InsideTextType
    internal static unsafe DimAddTextStepType cdah(Dimension2dFeatureBase* f) => (DimAddTextStepType)DimensionSettingOf(f).InsideTextType;
    // InsideTextSizeRatio
    internal static unsafe double cdae(Dimension2dFeatureBase* f) => DimensionSettingOf(f).InsideTextSizeRatio;
    // InsideTextVerticalArrangeType
    internal static unsafe TextVerticalArrangeType cdad(Dimension2dFeatureBase* f) => (TextVerticalArrangeType)DimensionSettingOf(f).InsideTextVerticalArrangeType;
    // InsideTextHorizontalArrangeType
    internal static unsafe TextHorizonArrangeType cdac(Dimension2dFeatureBase* f) => (TextHorizonArrangeType)DimensionSettingOf(f).InsideTextHorizontalArrangeType;
    // PostTextType
    internal static unsafe DimAddTextStepType cdab(Dimension2dFeatureBase* f) => (DimAddTextStepType)DimensionSettingOf(f).PostTextType;
    // PostTextSizeRatio
    internal static unsafe double cdaa(Dimension2dFeatureBase* f) => DimensionSettingOf(f).PostTextSizeRatio;
    // PostTextVerticalArrangeType
    internal static unsafe TextVerticalArrangeType cczz(Dimension2dFeatureBase* f) => (TextVerticalArrangeType)DimensionSettingOf(f).PostTextVerticalArrangeType;
    // PostTextHorizontalArrangeType
    internal static unsafe TextHorizonArrangeType cczy(Dimension2dFeatureBase* f) => (TextHorizonArrangeType)DimensionSettingOf(f).PostTextHorizontalArrangeType;
    // AutoArrowPosition
    internal static unsafe int cczx(Dimension2dFeatureBase* f) => DimensionSettingOf(f).AutoArrowPosition ? 1 : 0;
    // NotSettledArrowPositionMode
    internal static unsafe NotSettledArrowPosMode cczw(Dimension2dFeatureBase* f) => (NotSettledArrowPosMode)DimensionSettingOf(f).NotSettledArrowPosMode;

    // Linear dimensions: the points measured, the height of the dimension line over them and its angles; arrows and projection lines.
    // StartPoint
    internal static unsafe NativePoint2d* bxtz(LinearDimension2dFeature* f) => DimensionOf(f).Points[0].Ptr<NativePoint2d>();
    // EndPoint
    internal static unsafe NativePoint2d* bxua(LinearDimension2dFeature* f) => DimensionOf(f).Points[1].Ptr<NativePoint2d>();
    // ProjectionLineLength (height)
    internal static unsafe double bxvp(LinearDimension2dFeature* f) => DimensionOf(f).Lengths[0];
    // ProjectionAngle (height angle)
    internal static unsafe double bxvo(LinearDimension2dFeature* f) => DimensionOf(f).Angles[1];
    // DimensionAngle (base angle)
    internal static unsafe double bxvn(LinearDimension2dFeature* f) => DimensionOf(f).Angles[0];
    // ShowStartDimensionLine
    internal static unsafe int cctf(LinearDimension2dFeature* f) => DimensionSettingOf(f).ShowStartDimensionLineFlag ? 1 : 0;
    // ShowEndDimensionLine
    internal static unsafe int ccth(LinearDimension2dFeature* f) => DimensionSettingOf(f).ShowEndDimensionLineFlag ? 1 : 0;
    // StartArrowType
    internal static unsafe ArrowType cczu(LinearDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).StartArrowType;
    // EndArrowType
    internal static unsafe ArrowType cczs(LinearDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).EndArrowType;
    // StartArrowSize
    internal static unsafe double cczq(LinearDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSize;
    // EndArrowSize
    internal static unsafe double cczo(LinearDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSize;
    // StartPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccti(LinearDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).StartPointedArrowSizePosition;
    // EndPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType cctj(LinearDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).EndPointedArrowSizePosition;
    // UseStartPointedArrowUserAngle
    internal static unsafe int cctm(LinearDimension2dFeature* f) => DimensionSettingOf(f).UseStartPointedArrowUserAngle ? 1 : 0;
    // UseEndPointedArrowUserAngle
    internal static unsafe int cctn(LinearDimension2dFeature* f) => DimensionSettingOf(f).UseEndPointedArrowUserAngle ? 1 : 0;
    // StartPointedArrowUserAngle
    internal static unsafe double ccto(LinearDimension2dFeature* f) => DimensionSettingOf(f).StartPointedArrowUserAngle;
    // EndPointedArrowUserAngle
    internal static unsafe double cctp(LinearDimension2dFeature* f) => DimensionSettingOf(f).EndPointedArrowUserAngle;
    // StartArrowSizeEqualTextHeight
    internal static unsafe int ccts(LinearDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSizeEqualTextHeight ? 1 : 0;
    // EndArrowSizeEqualTextHeight
    internal static unsafe int cctt(LinearDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSizeEqualTextHeight ? 1 : 0;
    // StartOutsideLength
    internal static unsafe double cczi(LinearDimension2dFeature* f) => DimensionSettingOf(f).StartOutsideLength;
    // EndOutsideLength
    internal static unsafe double cczg(LinearDimension2dFeature* f) => DimensionSettingOf(f).EndOutsideLength;
    // ProjectionLineMode
    internal static unsafe DimProjectionLineMode ccze(LinearDimension2dFeature* f) => (DimProjectionLineMode)DimensionSettingOf(f).DimProjectionLineMode;
    // StartProjectionLineOffset
    internal static unsafe double cczc(LinearDimension2dFeature* f) => DimensionSettingOf(f).StartProjectionLineLength;
    // EndProjectionLineOffset
    internal static unsafe double ccza(LinearDimension2dFeature* f) => DimensionSettingOf(f).EndProjectionLineLength;
    // StartProjectionLineExtension
    internal static unsafe double ccyy(LinearDimension2dFeature* f) => DimensionSettingOf(f).StartProjectionLineExtension;
    // EndProjectionLineExtension
    internal static unsafe double ccyw(LinearDimension2dFeature* f) => DimensionSettingOf(f).EndProjectionLineExtension;
    // ShowStartProjectionLine
    internal static unsafe int ccyu(LinearDimension2dFeature* f) => DimensionSettingOf(f).ShowStartProjectionLine ? 1 : 0;
    // ShowEndProjectionLine
    internal static unsafe int ccys(LinearDimension2dFeature* f) => DimensionSettingOf(f).ShowEndProjectionLine ? 1 : 0;
    // LengthUnitFormatType
    internal static unsafe LengthUnitFormatType cctv(LinearDimension2dFeature* f) => (LengthUnitFormatType)DimensionSettingOf(f).LengthUnitFormatType;
    // LengthScale
    internal static unsafe double ccyq(LinearDimension2dFeature* f) => DimensionSettingOf(f).LengthScale;
    // LengthRound
    internal static unsafe double ccyo(LinearDimension2dFeature* f) => DimensionSettingOf(f).LengthRound;
    // SeparateText
    internal static unsafe DimSeparateTextType ccym(LinearDimension2dFeature* f) => (DimSeparateTextType)DimensionSettingOf(f).DimSeparateTextType;
    // UseProjectionLineColor
    internal static unsafe int ccyk(LinearDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineColor ? 1 : 0;
    // ProjectionLineColorNumber
    internal static unsafe short ccyi(LinearDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineColorNumber;
    // UseProjectionLineLinetype
    internal static unsafe int ccyg(LinearDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineLinetype ? 1 : 0;
    // ProjectionLineLinetypeNumber
    internal static unsafe short ccye(LinearDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineLinetypeNumber;
    // UseProjectionLineLinewidth
    internal static unsafe int ccyc(LinearDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineLinewidth ? 1 : 0;
    // ProjectionLineLinewidthNumber
    internal static unsafe short ccya(LinearDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineLinewidthNumber;

    // Angular dimensions: the center, the points on the two sides and the radius of the dimension arc.
    // CenterPoint
    internal static unsafe NativePoint2d* bxuf(AngularDimension2dFeature* f) => DimensionOf(f).Points[0].Ptr<NativePoint2d>();
    // StartPoint
    internal static unsafe NativePoint2d* bxug(AngularDimension2dFeature* f) => DimensionOf(f).Points[1].Ptr<NativePoint2d>();
    // EndPoint
    internal static unsafe NativePoint2d* bxuh(AngularDimension2dFeature* f) => DimensionOf(f).Points[2].Ptr<NativePoint2d>();
    // Radius
    internal static unsafe double bxvm(AngularDimension2dFeature* f) => DimensionOf(f).Lengths[0];
    // ShowStartDimensionLine
    internal static unsafe int ccwn(AngularDimension2dFeature* f) => DimensionSettingOf(f).ShowStartDimensionLineFlag ? 1 : 0;
    // ShowEndDimensionLine
    internal static unsafe int ccwp(AngularDimension2dFeature* f) => DimensionSettingOf(f).ShowEndDimensionLineFlag ? 1 : 0;
    // StartPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccwq(AngularDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).StartPointedArrowSizePosition;
    // EndPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccwr(AngularDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).EndPointedArrowSizePosition;
    // UseStartPointedArrowUserAngle
    internal static unsafe int ccwu(AngularDimension2dFeature* f) => DimensionSettingOf(f).UseStartPointedArrowUserAngle ? 1 : 0;
    // UseEndPointedArrowUserAngle
    internal static unsafe int ccwv(AngularDimension2dFeature* f) => DimensionSettingOf(f).UseEndPointedArrowUserAngle ? 1 : 0;
    // StartPointedArrowUserAngle
    internal static unsafe double ccww(AngularDimension2dFeature* f) => DimensionSettingOf(f).StartPointedArrowUserAngle;
    // EndPointedArrowUserAngle
    internal static unsafe double ccwx(AngularDimension2dFeature* f) => DimensionSettingOf(f).EndPointedArrowUserAngle;
    // StartArrowSizeEqualTextHeight
    internal static unsafe int ccxa(AngularDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSizeEqualTextHeight ? 1 : 0;
    // EndArrowSizeEqualTextHeight
    internal static unsafe int ccxb(AngularDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSizeEqualTextHeight ? 1 : 0;
    // ProjectionLineLinewidthNumber
    internal static unsafe short cddj(AngularDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineLinewidthNumber;
    // UseProjectionLineLinewidth
    internal static unsafe int cddl(AngularDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineLinewidth ? 1 : 0;
    // ProjectionLineLinetypeNumber
    internal static unsafe short cddn(AngularDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineLinetypeNumber;
    // UseProjectionLineLinetype
    internal static unsafe int cddp(AngularDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineLinetype ? 1 : 0;
    // ProjectionLineColorNumber
    internal static unsafe short cddr(AngularDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineColorNumber;
    // UseProjectionLineColor
    internal static unsafe int cddt(AngularDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineColor ? 1 : 0;
    // AngleUnitFormatType
    internal static unsafe AngleUnitFormatType cddv(AngularDimension2dFeature* f) => (AngleUnitFormatType)DimensionSettingOf(f).AngleUnitFormatType;
    // ShowEndProjectionLine
    internal static unsafe int cddx(AngularDimension2dFeature* f) => DimensionSettingOf(f).ShowEndProjectionLine ? 1 : 0;
    // ShowStartProjectionLine
    internal static unsafe int cddz(AngularDimension2dFeature* f) => DimensionSettingOf(f).ShowStartProjectionLine ? 1 : 0;
    // EndProjectionLineExtension
    internal static unsafe double cdeb(AngularDimension2dFeature* f) => DimensionSettingOf(f).EndProjectionLineExtension;
    // StartProjectionLineExtension
    internal static unsafe double cded(AngularDimension2dFeature* f) => DimensionSettingOf(f).StartProjectionLineExtension;
    // EndProjectionLineOffset
    internal static unsafe double cdef(AngularDimension2dFeature* f) => DimensionSettingOf(f).EndProjectionLineLength;
    // StartProjectionLineOffset
    internal static unsafe double cdeh(AngularDimension2dFeature* f) => DimensionSettingOf(f).StartProjectionLineLength;
    // ProjectionLineMode
    internal static unsafe DimProjectionLineMode cdej(AngularDimension2dFeature* f) => (DimProjectionLineMode)DimensionSettingOf(f).DimProjectionLineMode;
    // EndOutsideLength
    internal static unsafe double cdel(AngularDimension2dFeature* f) => DimensionSettingOf(f).EndOutsideLength;
    // StartOutsideLength
    internal static unsafe double cden(AngularDimension2dFeature* f) => DimensionSettingOf(f).StartOutsideLength;
    // EndArrowSize
    internal static unsafe double cdet(AngularDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSize;
    // StartArrowSize
    internal static unsafe double cdev(AngularDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSize;
    // EndArrowType
    internal static unsafe ArrowType cdex(AngularDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).EndArrowType;
    // StartArrowType
    internal static unsafe ArrowType cdez(AngularDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).StartArrowType;

    // Arc dimensions: the arc's center, radius, start and end angles, and the length of the projection lines.
    // CenterPoint
    internal static unsafe NativePoint2d* bxui(ArcDimension2dFeature* f) => DimensionOf(f).Points[0].Ptr<NativePoint2d>();
    // Radius
    internal static unsafe double bxvl(ArcDimension2dFeature* f) => DimensionOf(f).Lengths[0];
    // ProjectionLineLength
    internal static unsafe double bxvi(ArcDimension2dFeature* f) => DimensionOf(f).Lengths[1];
    // StartAngle
    internal static unsafe double bxvk(ArcDimension2dFeature* f) => DimensionOf(f).Angles[0];
    // EndAngle
    internal static unsafe double bxvj(ArcDimension2dFeature* f) => DimensionOf(f).Angles[1];
    // ShowStartDimensionLine
    internal static unsafe int ccxd(ArcDimension2dFeature* f) => DimensionSettingOf(f).ShowStartDimensionLineFlag ? 1 : 0;
    // ShowEndDimensionLine
    internal static unsafe int ccxf(ArcDimension2dFeature* f) => DimensionSettingOf(f).ShowEndDimensionLineFlag ? 1 : 0;
    // StartPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccxg(ArcDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).StartPointedArrowSizePosition;
    // EndPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccxh(ArcDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).EndPointedArrowSizePosition;
    // UseStartPointedArrowUserAngle
    internal static unsafe int ccxk(ArcDimension2dFeature* f) => DimensionSettingOf(f).UseStartPointedArrowUserAngle ? 1 : 0;
    // UseEndPointedArrowUserAngle
    internal static unsafe int ccxl(ArcDimension2dFeature* f) => DimensionSettingOf(f).UseEndPointedArrowUserAngle ? 1 : 0;
    // StartPointedArrowUserAngle
    internal static unsafe double ccxm(ArcDimension2dFeature* f) => DimensionSettingOf(f).StartPointedArrowUserAngle;
    // EndPointedArrowUserAngle
    internal static unsafe double ccxn(ArcDimension2dFeature* f) => DimensionSettingOf(f).EndPointedArrowUserAngle;
    // StartArrowSizeEqualTextHeight
    internal static unsafe int ccxq(ArcDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSizeEqualTextHeight ? 1 : 0;
    // EndArrowSizeEqualTextHeight
    internal static unsafe int ccxr(ArcDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSizeEqualTextHeight ? 1 : 0;
    // ArcDimensionProjectionLineRadialMode
    internal static unsafe ArcDimProjeLineRadialMode ccxt(ArcDimension2dFeature* f) => (ArcDimProjeLineRadialMode)DimensionSettingOf(f).ArcDimProjeLineRadialMode;
    // LengthUnitFormatType
    internal static unsafe LengthUnitFormatType ccxv(ArcDimension2dFeature* f) => (LengthUnitFormatType)DimensionSettingOf(f).LengthUnitFormatType;
    // ArcSymbolPositionType
    internal static unsafe ArcSymbolPosType ccxx(ArcDimension2dFeature* f) => (ArcSymbolPosType)DimensionSettingOf(f).ArcSymbolPosType;
    // ProjectionLineLinewidthNumber
    internal static unsafe short cdbn(ArcDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineLinewidthNumber;
    // UseProjectionLineLinewidth
    internal static unsafe int cdbp(ArcDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineLinewidth ? 1 : 0;
    // ProjectionLineLinetypeNumber
    internal static unsafe short cdbr(ArcDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineLinetypeNumber;
    // UseProjectionLineLinetype
    internal static unsafe int cdbt(ArcDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineLinetype ? 1 : 0;
    // ProjectionLineColorNumber
    internal static unsafe short cdbv(ArcDimension2dFeature* f) => (short)DimensionSettingOf(f).ProjectionLineColorNumber;
    // UseProjectionLineColor
    internal static unsafe int cdbx(ArcDimension2dFeature* f) => DimensionSettingOf(f).UseProjectionLineColor ? 1 : 0;
    // SeparateText
    internal static unsafe DimSeparateTextType cdbz(ArcDimension2dFeature* f) => (DimSeparateTextType)DimensionSettingOf(f).DimSeparateTextType;
    // LengthRound
    internal static unsafe double cdcb(ArcDimension2dFeature* f) => DimensionSettingOf(f).LengthRound;
    // LengthScale
    internal static unsafe double cdcd(ArcDimension2dFeature* f) => DimensionSettingOf(f).LengthScale;
    // ShowEndProjectionLine
    internal static unsafe int cdcf(ArcDimension2dFeature* f) => DimensionSettingOf(f).ShowEndProjectionLine ? 1 : 0;
    // ShowStartProjectionLine
    internal static unsafe int cdch(ArcDimension2dFeature* f) => DimensionSettingOf(f).ShowStartProjectionLine ? 1 : 0;
    // EndProjectionLineExtension
    internal static unsafe double cdcj(ArcDimension2dFeature* f) => DimensionSettingOf(f).EndProjectionLineExtension;
    // StartProjectionLineExtension
    internal static unsafe double cdcl(ArcDimension2dFeature* f) => DimensionSettingOf(f).StartProjectionLineExtension;
    // EndProjectionLineOffset
    internal static unsafe double cdcn(ArcDimension2dFeature* f) => DimensionSettingOf(f).EndProjectionLineLength;
    // StartProjectionLineOffset
    internal static unsafe double cdcp(ArcDimension2dFeature* f) => DimensionSettingOf(f).StartProjectionLineLength;
    // ProjectionLineMode
    internal static unsafe DimProjectionLineMode cdcr(ArcDimension2dFeature* f) => (DimProjectionLineMode)DimensionSettingOf(f).DimProjectionLineMode;
    // EndOutsideLength
    internal static unsafe double cdct(ArcDimension2dFeature* f) => DimensionSettingOf(f).EndOutsideLength;
    // StartOutsideLength
    internal static unsafe double cdcv(ArcDimension2dFeature* f) => DimensionSettingOf(f).StartOutsideLength;
    // EndArrowSize
    internal static unsafe double cddb(ArcDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSize;
    // StartArrowSize
    internal static unsafe double cddd(ArcDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSize;
    // EndArrowType
    internal static unsafe ArrowType cddf(ArcDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).EndArrowType;
    // StartArrowType
    internal static unsafe ArrowType cddh(ArcDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).StartArrowType;

    // Diameter dimensions: the two ends of the diameter.
    // StartPoint
    internal static unsafe NativePoint2d* bxud(DiameterDimension2dFeature* f) => DimensionOf(f).Points[0].Ptr<NativePoint2d>();
    // EndPoint
    internal static unsafe NativePoint2d* bxue(DiameterDimension2dFeature* f) => DimensionOf(f).Points[1].Ptr<NativePoint2d>();
    // ShowStartDimensionLine
    internal static unsafe int ccux(DiameterDimension2dFeature* f) => DimensionSettingOf(f).ShowStartDimensionLineFlag ? 1 : 0;
    // ShowEndDimensionLine
    internal static unsafe int ccuz(DiameterDimension2dFeature* f) => DimensionSettingOf(f).ShowEndDimensionLineFlag ? 1 : 0;
    // StartArrowType
    internal static unsafe ArrowType ccva(DiameterDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).StartArrowType;
    // EndArrowType
    internal static unsafe ArrowType ccvb(DiameterDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).EndArrowType;
    // StartArrowSize
    internal static unsafe double ccvc(DiameterDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSize;
    // EndArrowSize
    internal static unsafe double ccvd(DiameterDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSize;
    // StartPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccve(DiameterDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).StartPointedArrowSizePosition;
    // EndPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccvf(DiameterDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).EndPointedArrowSizePosition;
    // UseStartPointedArrowUserAngle
    internal static unsafe int ccvi(DiameterDimension2dFeature* f) => DimensionSettingOf(f).UseStartPointedArrowUserAngle ? 1 : 0;
    // UseEndPointedArrowUserAngle
    internal static unsafe int ccvj(DiameterDimension2dFeature* f) => DimensionSettingOf(f).UseEndPointedArrowUserAngle ? 1 : 0;
    // StartPointedArrowUserAngle
    internal static unsafe double ccvk(DiameterDimension2dFeature* f) => DimensionSettingOf(f).StartPointedArrowUserAngle;
    // EndPointedArrowUserAngle
    internal static unsafe double ccvl(DiameterDimension2dFeature* f) => DimensionSettingOf(f).EndPointedArrowUserAngle;
    // StartArrowSizeEqualTextHeight
    internal static unsafe int ccvo(DiameterDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSizeEqualTextHeight ? 1 : 0;
    // EndArrowSizeEqualTextHeight
    internal static unsafe int ccvp(DiameterDimension2dFeature* f) => DimensionSettingOf(f).EndArrowSizeEqualTextHeight ? 1 : 0;
    // StartOutsideLength
    internal static unsafe double ccvq(DiameterDimension2dFeature* f) => DimensionSettingOf(f).StartOutsideLength;
    // EndOutsideLength
    internal static unsafe double ccvr(DiameterDimension2dFeature* f) => DimensionSettingOf(f).EndOutsideLength;
    // LengthUnitFormatType
    internal static unsafe LengthUnitFormatType ccvt(DiameterDimension2dFeature* f) => (LengthUnitFormatType)DimensionSettingOf(f).LengthUnitFormatType;
    // LengthRound
    internal static unsafe double ccvu(DiameterDimension2dFeature* f) => DimensionSettingOf(f).LengthRound;
    // SeparateText
    internal static unsafe DimSeparateTextType ccvv(DiameterDimension2dFeature* f) => (DimSeparateTextType)DimensionSettingOf(f).DimSeparateTextType;
    // AddRPhi
    internal static unsafe int ccvw(DiameterDimension2dFeature* f) => DimensionSettingOf(f).AddRPhi ? 1 : 0;
    // LengthScale
    internal static unsafe double ccwi(DiameterDimension2dFeature* f) => DimensionSettingOf(f).LengthScale;

    // Radius dimensions: the center and the point on the circle; one arrow.
    // StartPoint
    internal static unsafe NativePoint2d* bxub(RadiusDimension2dFeature* f) => DimensionOf(f).Points[0].Ptr<NativePoint2d>();
    // EndPoint
    internal static unsafe NativePoint2d* bxuc(RadiusDimension2dFeature* f) => DimensionOf(f).Points[1].Ptr<NativePoint2d>();
    // ShowStartDimensionLine
    internal static unsafe int cctx(RadiusDimension2dFeature* f) => DimensionSettingOf(f).ShowStartDimensionLineFlag ? 1 : 0;
    // StartArrowType
    internal static unsafe ArrowType ccty(RadiusDimension2dFeature* f) => (ArrowType)DimensionSettingOf(f).StartArrowType;
    // StartArrowSize
    internal static unsafe double cctz(RadiusDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSize;
    // StartPointedArrowSizePosition
    internal static unsafe PointedArrowSizePositionType ccua(RadiusDimension2dFeature* f) => (PointedArrowSizePositionType)DimensionSettingOf(f).StartPointedArrowSizePosition;
    // UseStartPointedArrowUserAngle
    internal static unsafe int ccuc(RadiusDimension2dFeature* f) => DimensionSettingOf(f).UseStartPointedArrowUserAngle ? 1 : 0;
    // StartPointedArrowUserAngle
    internal static unsafe double ccud(RadiusDimension2dFeature* f) => DimensionSettingOf(f).StartPointedArrowUserAngle;
    // StartArrowSizeEqualTextHeight
    internal static unsafe int ccuf(RadiusDimension2dFeature* f) => DimensionSettingOf(f).StartArrowSizeEqualTextHeight ? 1 : 0;
    // StartOutsideLength
    internal static unsafe double ccug(RadiusDimension2dFeature* f) => DimensionSettingOf(f).StartOutsideLength;
    // LengthUnitFormatType
    internal static unsafe LengthUnitFormatType ccui(RadiusDimension2dFeature* f) => (LengthUnitFormatType)DimensionSettingOf(f).LengthUnitFormatType;
    // LengthScale
    internal static unsafe double ccus(RadiusDimension2dFeature* f) => DimensionSettingOf(f).LengthScale;
    // LengthRound
    internal static unsafe double ccuj(RadiusDimension2dFeature* f) => DimensionSettingOf(f).LengthRound;
    // SeparateText
    internal static unsafe DimSeparateTextType ccuk(RadiusDimension2dFeature* f) => (DimSeparateTextType)DimensionSettingOf(f).DimSeparateTextType;
    // AddRPhi
    internal static unsafe int ccul(RadiusDimension2dFeature* f) => DimensionSettingOf(f).AddRPhi ? 1 : 0;

    // Tolerances: the point of the frame.
    internal static unsafe NativePoint2d* bxuj(Tolerance2dFeature* f) => DimensionOf(f).Points[0].Ptr<NativePoint2d>();
}

// The spelling cf.xxxx (ObleTia.WelnoRex/DimensionShapeBase2.cs, RadiusDimensionShapeClass.cs).
internal class cf : Module1
{
}
