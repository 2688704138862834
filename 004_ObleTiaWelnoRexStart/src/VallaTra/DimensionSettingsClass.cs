/*
 * Exposes dimension-related settings as read-only properties, each reading one value from a native
 * DimensionSetting structure through static getters on Torvivio.Rl3dDikDimension. Every getter
 * follows the same order: EnsureObject, then GetNativeSetting cast to DimensionSetting*, then the
 * native read into a local, then GC.KeepAlive(this), then the return. Native integer flags become
 * bools by comparing with 1, and native enums are cast numerically to the public enums. Color,
 * linetype and linewidth numbers are resolved into items through the collections of the document
 * held in doc. The constructors only forward to NativeSettingWrapper, which decides where the
 * native setting comes from.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    /// <summary>
    /// Marked unsafe because every getter handles a raw DimensionSetting pointer. No fields are
    /// declared here: doc and the native object come from the base class, and this class only
    /// reinterprets what GetNativeSetting returns.
    /// </summary>
    unsafe class DimensionSettingsClass : NativeSettingWrapper
    {
        #region constructor
        /// <summary>
        /// Takes a native setting pointer the caller already holds and passes it and the document
        /// unchanged to the base constructor; any handling of that pointer belongs to the base.
        /// </summary>
        public DimensionSettingsClass(DocumentClass doc, FeatureSettingBase* setting) : base(doc, setting)
        {
        }

        /// <summary>
        /// Builds the wrapper from a ShapeSettingsStyleClass instead of a pointer; how the style
        /// becomes a native setting is decided in the base constructor.
        /// </summary>
        public DimensionSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc, style)
        {
        }

        /// <summary>
        /// Takes only the document and leaves the native object to the base. Every getter still
        /// goes through EnsureObject and GetNativeSetting, so reads follow the same path whichever
        /// constructor was used.
        /// </summary>
        public DimensionSettingsClass(DocumentClass doc) : base(doc)
        {
        }

        #endregion constructor

        #region プロパティ

        //寸法線表示
        //始点側 
        public override bool ShowStartDimensionLine
        {
            // This is the pattern for every getter below. EnsureObject is always called before
            // GetNativeSetting, so whatever check or preparation it performs precedes taking the
            // pointer. The native result is held in a local so GC.KeepAlive can run after the call
            // and before the return.
            get
            {
                EnsureObject();
                // The native flag is an integer and only exactly 1 counts as true. For example, 1
                // gives true, 0 gives false, and any other value such as 2 or -1 also gives false.
                bool show = (Torvivio.Rl3dDikDimension.getShowStartDimensionLineFlag((DimensionSetting*) GetNativeSetting()) == 1);
                // Keeps this wrapper reachable until the native read has returned. Without it, the
                // object could become eligible for collection right after GetNativeSetting while
                // the raw pointer it produced is still being read, so any cleanup tied to the
                // wrapper could overlap the call.
                GC.KeepAlive(this);
                return show;
            }
        }
        //終点側 
        public override bool ShowEndDimensionLine
        {
            get
            {
                EnsureObject();
                // Uses the same 1-only test but a separate native getter, so the start and end
                // line flags are independent and can differ.
                bool show = (Torvivio.Rl3dDikDimension.getShowEndDimensionLineFlag((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        
        //寸法線矢印種類
        //始点側 
        public override ArrowType StartArrowType
        {
            get
            {
                EnsureObject();
                // The value is held as Torvivio's own ArrowType and only converted to the public
                // ArrowType at the return, after KeepAlive.
                Torvivio.Rl3dDikDimension.ArrowType type = Torvivio.Rl3dDikDimension.getStartArrowType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                // Casting between enums never checks the value. A native number with no matching
                // public member comes back as an undefined ArrowType rather than an error, so the
                // two enums must keep the same numbering.
                return (ArrowType)type;
            }
        }
        //終点側 
        public override ArrowType EndArrowType
        {
            get
            {
                EnsureObject();
                Torvivio.Rl3dDikDimension.ArrowType type = Torvivio.Rl3dDikDimension.getEndArrowType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (ArrowType)type;
            }
        }
        //矢印サイズ
        //始点側 
        public override double StartArrowSize
        {
            get
            {
                EnsureObject();
                // The size is returned exactly as the native setting stores it; no scaling or unit
                // conversion happens here.
                double value = Torvivio.Rl3dDikDimension.getStartArrowSize((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //終点側 
        public override double EndArrowSize
        {
            get
            {
                EnsureObject();
                // Read through its own native getter, so the end arrow size is never derived from
                // the start size.
                double value = Torvivio.Rl3dDikDimension.getEndArrowSize((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //矢印位置
        public override DimensionArrowPosition ArrowPosition
        {
            get
            {
                EnsureObject();
                // The native type DimArrowPosition and the public DimensionArrowPosition are
                // linked only by the numeric cast at the return, so their member values must line
                // up one to one.
                Torvivio.Rl3dDikDimension.DimArrowPosition position = Torvivio.Rl3dDikDimension.getDimArrowPosition((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionArrowPosition)position;
            }
        }
        //外出し長さ
        //始点側 
        public override double StartOutsideLength
        {
            get
            {
                EnsureObject();
                // The outside length is passed through unchanged and is not combined with
                // StartArrowSize or any other value here.
                double value = Torvivio.Rl3dDikDimension.getStartOutsideLength((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //終点側 
        public override double EndOutsideLength
        {
            get
            {
                EnsureObject();
                // Separate native getter from the start side; the two outside lengths are stored
                // and read independently.
                double value = Torvivio.Rl3dDikDimension.getEndOutsideLength((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //内寸法延長
        public override bool ExtendDimensionLine
        {
            get
            {
                EnsureObject();
                // Same 1-only conversion as the display flags, so a native value other than 0 or 1
                // reads as false.
                bool ext = (Torvivio.Rl3dDikDimension.getExtendDimensionLine((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return ext;
            }
        }
        //常に内寸法 
        public override bool AlwaysDimensionLineInside
        {
            get
            {
                EnsureObject();
                // Reads a different native getter than ExtendDimensionLine, so the two flags are
                // independent even though both pass through a local named ext.
                bool ext = (Torvivio.Rl3dDikDimension.getAlwaysDimensionLineInside((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return ext;
            }
        }
        //矢印角度入力画面・指示矢印角度サイズ
        //始点側 
        public override PointedArrowSizePosition StartPointedArrowSizePosition
        {
            get
            {
                EnsureObject();
                // The native PointedArrowSizePositionType is cast numerically to
                // PointedArrowSizePosition; an unmatched number passes through as an undefined
                // value.
                Torvivio.Rl3dDikDimension.PointedArrowSizePositionType type = Torvivio.Rl3dDikDimension.getStartPointedArrowSizePosition((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (PointedArrowSizePosition)type;
            }
        }
        //終点側 
        public override PointedArrowSizePosition EndPointedArrowSizePosition
        {
            get
            {
                EnsureObject();
                // The end-side position comes from its own getter and is not mirrored from the
                // start side.
                Torvivio.Rl3dDikDimension.PointedArrowSizePositionType type = Torvivio.Rl3dDikDimension.getEndPointedArrowSizePosition((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (PointedArrowSizePosition)type;
            }
        }
        //ユーザ角度指定指示矢印
        //始点側 
        public override bool UseStartPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                // Only tells whether a user angle applies. The angle itself is read separately by
                // StartPointedArrowUserAngle, which returns the stored number whether or not this
                // flag is true.
                bool use = (Torvivio.Rl3dDikDimension.getUseStartPointedArrowUserAngle((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //終点側 
        public override bool UseEndPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                // Same 1-only test as the start side, read from a separate native field.
                bool use = (Torvivio.Rl3dDikDimension.getUseEndPointedArrowUserAngle((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //指定矢印角度
        //始点側 
        public override double StartPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                // The angle comes back as the native double with no unit conversion, so callers
                // get whatever unit the native setting uses.
                double value = Torvivio.Rl3dDikDimension.getStartPointedArrowUserAngle((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //終点側 
        public override double EndPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                // Returned regardless of UseEndPointedArrowUserAngle; nothing here makes this
                // value depend on that flag.
                double value = Torvivio.Rl3dDikDimension.getEndPointedArrowUserAngle((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //矢印サイズを文字高さに等しくする
        //始点側 
        public override bool StartArrowSizeEqualTextHeight
        {
            get
            {
                EnsureObject();
                // Even when this reads true, StartArrowSize is still returned as stored; this
                // class never substitutes the text height for the arrow size.
                bool equal = (Torvivio.Rl3dDikDimension.getStartArrowSizeEqualTextHeight((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return equal;
            }
        }
        //終点側 
        public override bool EndArrowSizeEqualTextHeight
        {
            get
            {
                EnsureObject();
                // Independent of the start-side flag; each end keeps its own equal-to-text-height
                // setting.
                bool equal = (Torvivio.Rl3dDikDimension.getEndArrowSizeEqualTextHeight((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return equal;
            }
        }
        //引き出し線モード
        public override ProjectionLineMode ProjectionLineMode
        {
            get
            {
                EnsureObject();
                // The native DimProjectionLineMode is mapped to ProjectionLineMode only by numeric
                // cast; the property and the public enum share a name, so the type is resolved
                // from the return statement's context.
                Torvivio.Rl3dDikDimension.DimProjectionLineMode mode = Torvivio.Rl3dDikDimension.getDimProjectionLineMode((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (ProjectionLineMode)mode;
            }
        }
        //引き出し線長さ
        //始点側 
        public override double StartProjectionLineLength
        {
            get
            {
                EnsureObject();
                // Passed through unchanged. ProjectionLineMode is not consulted, so this length is
                // returned whatever the mode.
                double value = Torvivio.Rl3dDikDimension.getStartProjectionLineLength((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //終点側 
        public override double EndProjectionLineLength
        {
            get
            {
                EnsureObject();
                // End-side length read from its own native getter, independent of the start side.
                double value = Torvivio.Rl3dDikDimension.getEndProjectionLineLength((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //引き出し線延長
        //始点側 
        public override double StartProjectionLineExtension
        {
            get
            {
                EnsureObject();
                // The extension is a separate native value from StartProjectionLineLength; neither
                // is added to or derived from the other here.
                double value = Torvivio.Rl3dDikDimension.getStartProjectionLineExtension((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //終点側 
        public override double EndProjectionLineExtension
        {
            get
            {
                EnsureObject();
                // End-side extension, read independently of the start side and of the line
                // lengths.
                double value = Torvivio.Rl3dDikDimension.getEndProjectionLineExtension((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //引き出し線表示
        //始点側
        public override bool ShowStartProjectionLine
        {
            get
            {
                EnsureObject();
                // Uses the 1-only conversion, so the line counts as shown only when the native
                // flag is exactly 1.
                bool show = (Torvivio.Rl3dDikDimension.getShowStartProjectionLine((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //終点側 
        public override bool ShowEndProjectionLine
        {
            get
            {
                EnsureObject();
                // Separate native flag from the start side, so either projection line can be
                // hidden on its own.
                bool show = (Torvivio.Rl3dDikDimension.getShowEndProjectionLine((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //半径寸法引き出し線モード
        public override ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode
        {
            get
            {
                EnsureObject();
                // The native name ArcDimProjeLineRadialMode maps to
                // ArcDimensionProjectionLineRadialMode only through the numeric cast at the
                // return.
                Torvivio.Rl3dDikDimension.ArcDimProjeLineRadialMode mode = Torvivio.Rl3dDikDimension.getArcDimProjeLineRadialMode((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (ArcDimensionProjectionLineRadialMode)mode;
            }
        }
        //寸法文字の文字属性
        //寸法文字色にオブジェクト色モードを使用
        public override bool UseTextColor
        {
            get
            {
                EnsureObject();
                // Only reports whether the object color mode is used. The color number itself is
                // read by Color further down, which resolves it whatever this flag says.
                bool use = (Torvivio.Rl3dDikDimension.getUseTextColor((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //長さ単位フォーマット
        public override LengthUnitFormatType LengthUnitFormatType
        {
            get
            {
                EnsureObject();
                // The native result is already cast to the public LengthUnitFormatType here, so
                // the cast at the return leaves the value unchanged.
                LengthUnitFormatType type = (LengthUnitFormatType)Torvivio.Rl3dDikDimension.getLengthUnitFormatType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (LengthUnitFormatType)type;
            }
        }
        //長さ尺度
        public override double LengthScale
        {
            get
            {
                EnsureObject();
                // The scale is returned as stored. It is not applied to any length read by this
                // class, such as StartArrowSize or DimensionTextDistance.
                double value = Torvivio.Rl3dDikDimension.getLengthScale((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //長さ精度
        public override int LengthPrecision
        {
            get
            {
                EnsureObject();
                // Native precision comes back as a short and widens to int without loss. For
                // example, 3 stays 3, and a negative stored value stays negative.
                short value = Torvivio.Rl3dDikDimension.getLengthPrecision((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //長さ丸め
        public override double LengthRound
        {
            get
            {
                EnsureObject();
                // The rounding value is passed through; no rounding is performed here with it or
                // with LengthPrecision.
                double value = Torvivio.Rl3dDikDimension.getLengthRound((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //角度単位フォーマット
        public override AngleUnitFormatType AngleUnitFormatType
        {
            get
            {
                EnsureObject();
                // As with LengthUnitFormatType, the cast is done when reading, so the return cast
                // does not change the value.
                AngleUnitFormatType type = (AngleUnitFormatType) Torvivio.Rl3dDikDimension.getAngleUnitFormatType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (AngleUnitFormatType)type;
            }
        }
        //角度精度
        public override int AnglePrecision
        {
            get
            {
                EnsureObject();
                // Angle precision is read from a separate native field than LengthPrecision and
                // widens from short to int the same way.
                short value = Torvivio.Rl3dDikDimension.getAnglePrecision((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //0を表示
        public override bool ShowZero
        {
            get
            {
                EnsureObject();
                // Uses the 1-only conversion. The related zero-display options below each have
                // their own native getter and are not derived from this flag.
                bool show = (Torvivio.Rl3dDikDimension.getShowZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //整数のみ時0を表示 
        public override bool ShowAboveZero
        {
            get
            {
                EnsureObject();
                // Independent native flag; reading true here says nothing about ShowZero and vice
                // versa.
                bool show = (Torvivio.Rl3dDikDimension.getShowAboveZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //フィート以下0を表示
        public override bool ShowFeetZero
        {
            get
            {
                EnsureObject();
                // Feet-related zero flag, read separately from the inch flag that follows.
                bool show = (Torvivio.Rl3dDikDimension.getShowFeetZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //インチ以下0を表示
        public override bool ShowInchZero
        {
            get
            {
                EnsureObject();
                // Inch-related zero flag, converted with the same exactly-1 rule.
                bool show = (Torvivio.Rl3dDikDimension.getShowInchZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //度分0を表示
        public override bool ShowDegreeMinuteZero
        {
            get
            {
                EnsureObject();
                // Degree-minute zero flag, separate from the minute-second flag below.
                bool show = (Torvivio.Rl3dDikDimension.getShowDegreeMinuteZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //分秒0を表示
        public override bool ShowMinuteSecondZero
        {
            get
            {
                EnsureObject();
                // Minute-second zero flag, read independently of the degree-minute flag.
                bool show = (Torvivio.Rl3dDikDimension.getShowMinuteSecondZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //寸法分割文字
        public override DimensionSeparateTextType SeparateText
        {
            get
            {
                EnsureObject();
                // The native DimSeparateTextType is cast numerically to DimensionSeparateTextType
                // without validation.
                Torvivio.Rl3dDikDimension.DimSeparateTextType type = Torvivio.Rl3dDikDimension.getDimSeparateTextType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionSeparateTextType)type;
            }
        }
        //半径寸法文字にRφを付加
        public override bool AddRPhi
        {
            get
            {
                EnsureObject();
                // True only when the native flag is exactly 1; no text is added or changed by this
                // class.
                bool phi = (Torvivio.Rl3dDikDimension.getAddRPhi((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return phi;
            }
        }
        //寸法値配置位置
        //上下位置 
        public override DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                EnsureObject();
                // The native DimValueVerticalPos maps to DimensionTextVerticalPosition purely by
                // value.
                Torvivio.Rl3dDikDimension.DimValueVerticalPos position = Torvivio.Rl3dDikDimension.getDimValueVerticalPos((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionTextVerticalPosition)position;
            }
        }
        //左右位置 
        public override DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();
                // The native name DimValuePosHorizonPos maps to DimensionTextHorizontalPosition
                // only through the numeric cast.
                Torvivio.Rl3dDikDimension.DimValuePosHorizonPos position = Torvivio.Rl3dDikDimension.getDimValuePosHorizonPos((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionTextHorizontalPosition)position;
            }
        }
        //寸法値－寸法線間の距離
        public override double DimensionTextDistance
        {
            get
            {
                EnsureObject();
                // The distance is returned as stored, with no scaling by LengthScale.
                double value = Torvivio.Rl3dDikDimension.getDimensionTextDistance((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //寸法値配置方向の方式
        public override DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                EnsureObject();
                // The native DimValuePosAngleType is cast to DimensionTextPositionAngleType with
                // no range check.
                Torvivio.Rl3dDikDimension.DimValuePosAngleType type = Torvivio.Rl3dDikDimension.getDimValuePosAngleType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionTextPositionAngleType)type;
            }
        }
        //角度
        public override double DimensionTextAngle
        {
            get
            {
                EnsureObject();
                // Returned whatever DimensionTextAngleType says; nothing here makes the angle
                // depend on that type.
                double value = Torvivio.Rl3dDikDimension.getDimensionTextAngle((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //領域幅を使用
        public override bool DimensionTextFullWidth
        {
            get
            {
                EnsureObject();
                // Follows the 1-only conversion like the other flags.
                bool use = (Torvivio.Rl3dDikDimension.getDimensionTextFullWidth((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //円弧記号
        //記号位置
        public override ArcSymbolPositionType ArcSymbolPositionType
        {
            get
            {
                EnsureObject();
                // The native ArcSymbolPosType maps to ArcSymbolPositionType by numeric cast only.
                Torvivio.Rl3dDikDimension.ArcSymbolPosType type = Torvivio.Rl3dDikDimension.getArcSymbolPosType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (ArcSymbolPositionType)type;
            }
        }
        //寸法値
        //許容差の記入方法
        public override DimensionToleranceType ToleranceType
        {
            get
            {
                EnsureObject();
                // The native DimToleranceType maps to DimensionToleranceType by value. The
                // tolerance numbers below are read whatever this type is.
                Torvivio.Rl3dDikDimension.DimToleranceType type = Torvivio.Rl3dDikDimension.getDimToleranceType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionToleranceType)type;
            }
        }
        //許容差1
        public override double Tolerance1
        {
            get
            {
                EnsureObject();
                // Tolerance1 and Tolerance2 come from separate getters and keep their stored sign
                // and order; nothing here swaps or normalizes them.
                double value = Torvivio.Rl3dDikDimension.getDimensionTolerance1((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //許容差2
        public override double Tolerance2
        {
            get
            {
                EnsureObject();
                // Read independently of Tolerance1, so a caller comparing the two sees the stored
                // values exactly.
                double value = Torvivio.Rl3dDikDimension.getDimensionTolerance2((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //許容差（角度）1
        public override double ToleranceAngle1
        {
            get
            {
                EnsureObject();
                // Angle tolerances use their own native fields, separate from the length
                // tolerances above.
                double value = Torvivio.Rl3dDikDimension.getDimensionToleranceAngle1((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //許容差（角度）2
        public override double ToleranceAngle2
        {
            get
            {
                EnsureObject();
                // Second angle tolerance, passed through unchanged like the first.
                double value = Torvivio.Rl3dDikDimension.getDimensionToleranceAngle2((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //寸法文字を常に指定許容差で表記
        public override bool ShowDimensionTextToleranceLimits
        {
            get
            {
                EnsureObject();
                // The exactly-1 rule applies; any other native value reads as false.
                bool show = (Torvivio.Rl3dDikDimension.getShowDimensionTextToleranceLimits((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //精度
        public override int TolerancePrecision
        {
            get
            {
                EnsureObject();
                // Tolerance precision is a separate short from LengthPrecision, widened to int
                // without loss.
                short value = Torvivio.Rl3dDikDimension.getTolerancePrecision((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //角度精度
        public override int ToleranceAnglePrecision
        {
            get
            {
                EnsureObject();
                // Angle tolerance precision is read from its own field, distinct from
                // AnglePrecision.
                short value = Torvivio.Rl3dDikDimension.getToleranceAnglePrecision((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //0を表示
        public override bool ShowToleranceZero
        {
            get
            {
                EnsureObject();
                // The tolerance zero flags from here down are separate native fields from ShowZero
                // and its related flags, so dimension text and tolerance text can show zeros
                // differently.
                bool show = (Torvivio.Rl3dDikDimension.getShowToleranceZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //整数のみ時0を表示 
        public override bool ShowToleranceAboveZero
        {
            get
            {
                EnsureObject();
                // Read independently of ShowToleranceZero, with the same 1-only conversion.
                bool show = (Torvivio.Rl3dDikDimension.getShowToleranceAboveZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //フィート以下0を表示
        public override bool ShowToleranceFeetZero
        {
            get
            {
                EnsureObject();
                // Feet-related tolerance flag, independent of ShowFeetZero.
                bool show = (Torvivio.Rl3dDikDimension.getShowToleranceFeetZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //インチ以下0を表示
        public override bool ShowToleranceInchZero
        {
            get
            {
                EnsureObject();
                // Inch-related tolerance flag, independent of ShowInchZero.
                bool show = (Torvivio.Rl3dDikDimension.getShowToleranceInchZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //度分0を表示
        public override bool ShowToleranceDegreeMinuteZero
        {
            get
            {
                EnsureObject();
                // Degree-minute tolerance flag, separate from ShowDegreeMinuteZero.
                bool show = (Torvivio.Rl3dDikDimension.getShowToleranceDegreeMinuteZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //分秒0を表示
        public override bool ShowToleranceMinuteSecondZero
        {
            get
            {
                EnsureObject();
                // Minute-second tolerance flag, separate from ShowMinuteSecondZero.
                bool show = (Torvivio.Rl3dDikDimension.getShowToleranceMinuteSecondZero((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //- の時0を表示
        public override bool ShowToleranceMinusZeroMark
        {
            get
            {
                EnsureObject();
                // Has no counterpart among the dimension-text zero flags; it is converted by the
                // same exactly-1 rule.
                bool show = (Torvivio.Rl3dDikDimension.getShowToleranceMinusZeroMark((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return show;
            }
        }
        //文字サイズ比
        public override double ToleranceTextSizeRatio
        {
            get
            {
                EnsureObject();
                // The ratio is returned as stored; no text height is multiplied by it here.
                double ratio = Torvivio.Rl3dDikDimension.getToleranceTextSizeRatio((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return ratio;
            }
        }
        //上下配置形式
        public override TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // Written fully qualified because the public TextVerticalArrangeType has the same
                // simple name; the return cast converts the native enum to the public one by
                // value.
                Torvivio.Rl3dDikDimension.TextVerticalArrangeType type = Torvivio.Rl3dDikDimension.getToleranceVerticalArrangeType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (TextVerticalArrangeType)type;
            }
        }
        //左右配置形式
        public override TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                // The native name TextHorizonArrangeType differs from the public
                // TextHorizontalArrangeType; only the numeric cast links them.
                Torvivio.Rl3dDikDimension.TextHorizonArrangeType type = Torvivio.Rl3dDikDimension.getToleranceHorizontalArrangeType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (TextHorizontalArrangeType)type;
            }
        }
        //先頭に+-を付けるときカッコを加える
        public override bool ToleranceAddParenthesis
        {
            get
            {
                EnsureObject();
                // True only when the native flag is exactly 1; no parentheses are added to any
                // text by this class.
                bool use = (Torvivio.Rl3dDikDimension.getToleranceAddParenthesis((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //挿入文字
        //挿入位置
        public override DimensionTextStepType InsideTextType
        {
            get
            {
                EnsureObject();
                // Both inside and post text read a native DimAddTextStepType and cast it to
                // DimensionTextStepType, so both properties depend on the same enum numbering.
                Torvivio.Rl3dDikDimension.DimAddTextStepType type = Torvivio.Rl3dDikDimension.getInsideTextType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionTextStepType)type;
            }
        }

        //文字サイズ比 
        public override double InsideTextSizeRatio
        {
            get
            {
                EnsureObject();
                // Inside text size ratio is a separate native field from ToleranceTextSizeRatio
                // and PostTextSizeRatio.
                double value = Torvivio.Rl3dDikDimension.getInsideTextSizeRatio((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //上下配置形式
        public override TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // Uses the same qualified native enum as the tolerance arrangement, but a
                // different getter, so inside text can be arranged differently.
                Torvivio.Rl3dDikDimension.TextVerticalArrangeType type = Torvivio.Rl3dDikDimension.getInsideTextVerticalArrangeType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (TextVerticalArrangeType)type;
            }
        }
        //左右配置形式
        public override TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                // Separate getter from the tolerance and post text horizontal arrangements.
                Torvivio.Rl3dDikDimension.TextHorizonArrangeType type = Torvivio.Rl3dDikDimension.getInsideTextHorizontalArrangeType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (TextHorizontalArrangeType)type;
            }
        }
        //後部文字
        //挿入位置
        public override DimensionTextStepType PostTextType
        {
            get
            {
                EnsureObject();
                // Post text has its own step type field, independent of InsideTextType.
                Torvivio.Rl3dDikDimension.DimAddTextStepType type = Torvivio.Rl3dDikDimension.getPostTextType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (DimensionTextStepType)type;
            }
        }

        //文字サイズ比 
        public override double PostTextSizeRatio
        {
            get
            {
                EnsureObject();
                // The post text ratio is read from its own native field.
                double value = Torvivio.Rl3dDikDimension.getPostTextSizeRatio((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return value;
            }
        }
        //上下配置形式
        public override TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // The post text vertical arrangement is read and cast the same way as the inside
                // text one.
                Torvivio.Rl3dDikDimension.TextVerticalArrangeType type = Torvivio.Rl3dDikDimension.getPostTextVerticalArrangeType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (TextVerticalArrangeType)type;
            }
        }
        //左右配置形式
        public override TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                // The post text horizontal arrangement is independent of the other two horizontal
                // arrangement properties.
                Torvivio.Rl3dDikDimension.TextHorizonArrangeType type = Torvivio.Rl3dDikDimension.getPostTextHorizontalArrangeType((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (TextHorizontalArrangeType)type;
            }
        }
        //文字属性
        public override ColorItem Color
        {
            get
            {
                EnsureObject();
                // The native setting gives only a color number, and the document's color table
                // turns it into a ColorItem. What comes back for a number with no entry is decided
                // by GetColorByNumber.
                int colorNumber = Torvivio.Rl3dDikDimension.getDimensionSettingColorNumber((DimensionSetting*)GetNativeSetting());

                // The lookup runs before GC.KeepAlive, so the wrapper and its doc reference stay
                // reachable through the table lookup as well as the native read.
                ColorItem ret = doc.Colors.GetColorByNumber(colorNumber);
                GC.KeepAlive(this);
                return ret;
            }
        }
        /// <summary>
        /// Same two-step path as Color: a linetype number from the native setting, then
        /// GetLinetypeByNumber on the document's Linetypes collection.
        /// </summary>
        public override LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                int linetypeNumber = Torvivio.Rl3dDikDimension.getDimensionSettingLinetypeNumber((DimensionSetting*)GetNativeSetting());

                LinetypeItem ret = doc.Linetypes.GetLinetypeByNumber(linetypeNumber);
                GC.KeepAlive(this);
                return ret;
            }
        }
        /// <summary>
        /// Same two-step path for linewidth: a number from the native setting, resolved through
        /// doc.Linewidths.
        /// </summary>
        public override LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                int linewidthNumber = Torvivio.Rl3dDikDimension.getDimensionSettingLinewidthNumber((DimensionSetting*)GetNativeSetting());

                LinewidthItem ret =  doc.Linewidths.GetLinewidthByNumber(linewidthNumber);
                GC.KeepAlive(this);
                return ret;
            }
        }
        //引出線
        //引出線色にオブジェクト色モードを使用
        public override bool UseProjectionLineColor
        {
            get
            {
                EnsureObject();
                // Reports only the mode. ProjectionLineColor below still resolves its stored
                // number whether this flag is true or false.
                bool use = (Torvivio.Rl3dDikDimension.getUseProjectionLineColor((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //色番号
        public override ColorItem ProjectionLineColor
        {
            get
            {
                EnsureObject();
                // Reads a different native number than Color, so the projection line color can
                // differ from the text color, though both go through the same doc.Colors table.
                int colorNumber = Torvivio.Rl3dDikDimension.getProjectionLineColorNumber((DimensionSetting*)GetNativeSetting());

                ColorItem ret = doc.Colors.GetColorByNumber(colorNumber);
                GC.KeepAlive(this);
                return ret;
            }
        }
        //引出線線種にオブジェクト線種モードを使用
        public override bool UseProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                // Mode flag only; ProjectionLineLinetype below resolves its number regardless of
                // this value.
                bool use = (Torvivio.Rl3dDikDimension.getUseProjectionLineLinetype((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //線種番号
        public override LinetypeItem ProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                // Separate linetype number from Linetype, resolved through the same doc.Linetypes
                // collection.
                int linetypeNumber = Torvivio.Rl3dDikDimension.getProjectionLineLinetypeNumber((DimensionSetting*)GetNativeSetting());

                LinetypeItem ret = doc.Linetypes.GetLinetypeByNumber(linetypeNumber);
                GC.KeepAlive(this);
                return ret;
            }
        }
        //引出線線幅にオブジェクト線幅モードを使用
        public override bool UseProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                // Mode flag only; ProjectionLineLinewidth below resolves its number regardless of
                // this value.
                bool use = (Torvivio.Rl3dDikDimension.getUseProjectionLineLinewidth((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        //線幅番号
        public override LinewidthItem ProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                // Separate linewidth number from Linewidth, resolved through doc.Linewidths.
                int linewidthNumber = Torvivio.Rl3dDikDimension.getProjectionLineLinewidthNumber((DimensionSetting*)GetNativeSetting());

                LinewidthItem ret = doc.Linewidths.GetLinewidthByNumber(linewidthNumber);
                GC.KeepAlive(this);
                return ret;
            }
        }
        //その他
        public override bool AutoArrowPosition
        {
            // The exactly-1 rule applies, and ArrowPosition above is still returned as stored
            // whatever this flag reads.
            get
            {
                EnsureObject();
                bool use = (Torvivio.Rl3dDikDimension.getAutoArrowPosition((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        /// <summary>
        /// Independent of DimensionTextHorizontalPosition, which is returned as stored whatever
        /// this flag reads.
        /// </summary>
        public override bool AutoDimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();
                bool use = (Torvivio.Rl3dDikDimension.getAutoDimensionTextHorizontalPosition((DimensionSetting*)GetNativeSetting()) == 1);
                GC.KeepAlive(this);
                return use;
            }
        }
        /// <summary>
        /// The native NotSettledArrowPosMode is cast to NotSettledArrowPositionMode by value with
        /// no validation.
        /// </summary>
        public override NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                EnsureObject();
                Torvivio.Rl3dDikDimension.NotSettledArrowPosMode mode = Torvivio.Rl3dDikDimension.getNotSettledArrowPosMode((DimensionSetting*)GetNativeSetting());
                GC.KeepAlive(this);
                return (NotSettledArrowPositionMode)mode;
            }
        }
        #endregion プロパティ

        #region メソッド
        /// <summary>
        /// Returns a fixed value without EnsureObject or any native read, so it works even when no
        /// native setting is available. Every instance returns 寸法設定.
        /// </summary>
        public override FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.寸法設定;
        }
        #endregion メソッド

    }
}
