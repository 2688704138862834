/*
 * Reads the settings of a linear dimension from its native feature and exposes them as read-only
 * properties. Each native-backed getter follows one pattern. It calls EnsureObject, casts
 * GetNativeFeature() to LinearDimension2dFeature* and reads one value through a Module1 function.
 * It then calls GC.KeepAlive(this) and converts the result: bools come from comparing an int with
 * 1, native enums are cast by value to public enums, and color, linetype and linewidth numbers are
 * looked up in the document's tables. ArrowPosition is the only property with a setter. The doc
 * and shapeClassType fields are inherited.
 */
namespace VallaTra {
/// <summary>
/// Abstract, and ParallelDimensionShapeClass adds no members of its own, so all of that class's
/// reading behavior lives here.
/// </summary>
internal abstract class LinearDimensionShapeBase2 : DimensionAdapter {
   public LinearDimensionShapeBase2 ()
   {
   }

   public override unsafe ObleTia.WelnoRex.Geometry.Point2d StartPoint {
      get {
         EnsureObject();
         // The cast assumes the feature behind this wrapper is a linear dimension, and this getter
         // does not check the type. bxtz hands back a NativePoint2d pointer, not a value.
         NativePoint2d* ptr = Module1.bxtz((LinearDimension2dFeature*)GetNativeFeature());
         // The native point is copied into a managed Point2d at once, with bxao's result as the
         // first constructor argument and bxam's as the second, so callers never hold the native
         // pointer.
         ObleTia.WelnoRex.Geometry.Point2d returnStruct = new ObleTia.WelnoRex.Geometry.Point2d(Module1.bxao(ptr), Module1.bxam(ptr));
         // Keeps this wrapper reachable until the native reads are done, so the garbage collector
         // cannot collect it, and run any cleanup it has, while the feature pointer is still in
         // use. Every getter below ends this way for the same reason.
         System.GC.KeepAlive(this);
         return returnStruct;
      }
   }

   public override unsafe ObleTia.WelnoRex.Geometry.Point2d EndPoint {
      get {
         EnsureObject();
         // Same conversion as StartPoint, with bxua supplying the point. The same two readers,
         // bxao and bxam, are used, so both points share one coordinate order.
         NativePoint2d* ptr = Module1.bxua((LinearDimension2dFeature*)GetNativeFeature());
         ObleTia.WelnoRex.Geometry.Point2d returnStruct = new ObleTia.WelnoRex.Geometry.Point2d(Module1.bxao(ptr), Module1.bxam(ptr));
         System.GC.KeepAlive(this);
         return returnStruct;
      }
   }

   public override unsafe double ProjectionLineLength {
      get {
         EnsureObject();
         // The native double is returned as is, with no unit or scale conversion in this layer.
         double returnValue = Module1.bxvp((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double ProjectionAngle {
      get {
         EnsureObject();
         // No angle unit conversion is made here, so callers get the value in whatever unit the
         // native reader uses.
         double returnValue = Module1.bxvo((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double DimensionAngle {
      get {
         EnsureObject();
         double returnValue = Module1.bxvn((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool ShowStartDimensionLine {
      // The U1 attribute marshals this bool as a single byte across the interop boundary.
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         // Only a native value of exactly 1 maps to true. For example, 0 and 2 both yield false.
         // Every bool getter in this class uses the same test.
         bool returnValue = Module1.cctf((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool ShowEndDimensionLine {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.ccth((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.ArrowType StartArrowType {
      get {
         EnsureObject();
         ArrowType returnValue = Module1.cczu((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         // This is a plain value cast, so the native ArrowType and the public ArrowType must keep
         // matching numeric values. A number with no public member passes through as an undefined
         // enum value instead of failing.
         return (ObleTia.WelnoRex.ArrowType)returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.ArrowType EndArrowType {
      get {
         EnsureObject();
         ArrowType returnValue = Module1.cczs((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return (ObleTia.WelnoRex.ArrowType)returnValue;
      }
   }

   public override unsafe double StartArrowSize {
      get {
         EnsureObject();
         // Read independently of StartArrowSizeEqualTextHeight; this getter does not apply that
         // flag, so callers must check it themselves.
         double returnValue = Module1.cczq((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double EndArrowSize {
      get {
         EnsureObject();
         double returnValue = Module1.cczo((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.PointedArrowSizePosition StartPointedArrowSizePosition {
      get {
         EnsureObject();
         PointedArrowSizePositionType returnValue = Module1.ccti((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         // Same value cast as the arrow types: PointedArrowSizePositionType and the public
         // PointedArrowSizePosition must line up numerically.
         return (ObleTia.WelnoRex.PointedArrowSizePosition)returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.PointedArrowSizePosition EndPointedArrowSizePosition {
      get {
         EnsureObject();
         PointedArrowSizePositionType returnValue = Module1.cctj((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return (ObleTia.WelnoRex.PointedArrowSizePosition)returnValue;
      }
   }

   public override unsafe bool UseStartPointedArrowUserAngle {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.cctm((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool UseEndPointedArrowUserAngle {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.cctn((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double StartPointedArrowUserAngle {
      get {
         EnsureObject();
         // Read independently of UseStartPointedArrowUserAngle; the getter does not consult that
         // flag, so the angle is returned whether or not it is in use.
         double returnValue = Module1.ccto((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double EndPointedArrowUserAngle {
      get {
         EnsureObject();
         double returnValue = Module1.cctp((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool StartArrowSizeEqualTextHeight {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.ccts((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool EndArrowSizeEqualTextHeight {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.cctt((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   /// <summary>
   /// This auto-property's value lives only on the managed object. It is neither read from nor
   /// written to the native feature, and it does not call EnsureObject.
   /// </summary>
   public override ObleTia.WelnoRex.DimensionArrowPosition ArrowPosition { get; set; }

   public override unsafe double StartOutsideLength {
      get {
         EnsureObject();
         double returnValue = Module1.cczi((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double EndOutsideLength {
      get {
         EnsureObject();
         double returnValue = Module1.cczg((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.ProjectionLineMode ProjectionLineMode {
      get {
         EnsureObject();
         DimProjectionLineMode returnValue = Module1.ccze((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         // DimProjectionLineMode is converted to the public ProjectionLineMode by numeric value.
         return (ObleTia.WelnoRex.ProjectionLineMode)returnValue;
      }
   }

   public override unsafe double StartProjectionLineOffset {
      get {
         EnsureObject();
         double returnValue = Module1.cczc((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double EndProjectionLineOffset {
      get {
         EnsureObject();
         double returnValue = Module1.ccza((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double StartProjectionLineExtension {
      get {
         EnsureObject();
         double returnValue = Module1.ccyy((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double EndProjectionLineExtension {
      get {
         EnsureObject();
         double returnValue = Module1.ccyw((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool ShowStartProjectionLine {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.ccyu((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool ShowEndProjectionLine {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.ccys((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.LengthUnitFormatType LengthUnitFormatType {
      get {
         EnsureObject();
         // The native and public LengthUnitFormatType share a name but are different types. The
         // cast at the return converts by numeric value.
         LengthUnitFormatType returnValue = Module1.cctv((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return (ObleTia.WelnoRex.LengthUnitFormatType)returnValue;
      }
   }

   public override unsafe double LengthScale {
      get {
         EnsureObject();
         // LengthScale and LengthRound are returned raw; no scaling or rounding is applied to
         // anything here.
         double returnValue = Module1.ccyq((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe double LengthRound {
      get {
         EnsureObject();
         double returnValue = Module1.ccyo((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.DimensionSeparateTextType SeparateText {
      get {
         EnsureObject();
         DimSeparateTextType returnValue = Module1.ccym((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return (ObleTia.WelnoRex.DimensionSeparateTextType)returnValue;
      }
   }

   public override unsafe bool UseProjectionLineColor {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.ccyk((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.ColorItem ProjectionLineColor {
      get {
         EnsureObject();
         // Temporary shapes return null before any native read, because the number would be
         // resolved through doc's color table. ProjectionLineColorNumber has no such check and
         // gives the raw number for every shape kind.
         if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
         {
            return null;
         }
         int colorNumber = Module1.ccyi((LinearDimension2dFeature*)GetNativeFeature());
         // The color number read by ccyi is turned into a ColorItem by the document's color table.
         ObleTia.WelnoRex.ColorItem returnValue = doc.Colors.GetColorByNumber(colorNumber);
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool UseProjectionLineLinetype {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.ccyg((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.LinetypeItem ProjectionLineLinetype {
      get {
         EnsureObject();
         // Same Temporary rule as ProjectionLineColor: no table lookup is attempted for temporary
         // shapes.
         if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
         {
            return null;
         }
         int linetypeNumber = Module1.ccye((LinearDimension2dFeature*)GetNativeFeature());
         // The number from ccye resolves through doc.Linetypes. ProjectionLineLinetypeNumber reads
         // the same ccye value without the lookup.
         ObleTia.WelnoRex.LinetypeItem returnValue = doc.Linetypes.GetLinetypeByNumber(linetypeNumber);
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe bool UseProjectionLineLinewidth {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get {
         EnsureObject();
         bool returnValue = Module1.ccyc((LinearDimension2dFeature*)GetNativeFeature()) == 1;
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe ObleTia.WelnoRex.LinewidthItem ProjectionLineLinewidth {
      get {
         EnsureObject();
         // Same Temporary rule as the color and linetype getters.
         if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
         {
            return null;
         }
         int linewidthNumber = Module1.ccya((LinearDimension2dFeature*)GetNativeFeature());
         // The number from ccya resolves through doc.Linewidths.
         ObleTia.WelnoRex.LinewidthItem returnValue = doc.Linewidths.GetLinewidthByNumber(linewidthNumber);
         System.GC.KeepAlive(this);
         return returnValue;
      }
   }

   public override unsafe int ProjectionLineColorNumber {
      get {
         EnsureObject();
         // Uses the same ccyi reader as ProjectionLineColor but skips both the Temporary check and
         // the table lookup, so temporary shapes still get a number.
         int colorNumber = Module1.ccyi((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return colorNumber;
      }
   }

   public override unsafe int ProjectionLineLinetypeNumber {
      get {
         EnsureObject();
         // Raw ccye value, the same one ProjectionLineLinetype looks up, available for temporary
         // shapes too.
         int linetypeNumber = Module1.ccye((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return linetypeNumber;
      }
   }

   public override unsafe int ProjectionLineLinewidthNumber {
      get {
         EnsureObject();
         // Raw ccya value, the same one ProjectionLineLinewidth looks up, available for temporary
         // shapes too.
         int linewidthNumber = Module1.ccya((LinearDimension2dFeature*)GetNativeFeature());
         System.GC.KeepAlive(this);
         return linewidthNumber;
      }
   }
}
}
