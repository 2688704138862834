/*
 * Wraps native 2D drawing features in managed shape objects whose getters read their values from
 * native memory on every access. Each wrapper stores its kind of shape and its owner: a document
 * record, a region, a master component, a layout, a hatch, or a temporary feature.
 * GetNativeFeature uses these to find the native pointer again each time. Most getters, and Copy,
 * Delete and Clone, first call EnsureObject, then read through the pointer and finish with
 * GC.KeepAlive. ArcDimensionShapeClass follows the same pattern with members it inherits through
 * DimensionEntity.
 */
namespace VallaTra
{
	/// <summary>
	/// Read-only arc dimension view. Each getter casts the base native feature to
	/// ArcDimension2dFeature*, which relies on EnsureObject having checked that the feature's type
	/// maps to this class. Boolean getters treat only a native value of 1 as true. Enum getters
	/// cast the native enum to the public enum with the same underlying value.
	/// </summary>
	internal unsafe class ArcDimensionShapeClass : DimensionEntity
	{
		/// <summary>
		/// Builds a new Point2d from two values read from the native point that bxui returns, so
		/// callers get a copy and not a live view of the native data.
		/// </summary>
		public override ObleTia.WelnoRex.Geometry.Point2d CenterPoint
		{
			get
			{
				EnsureObject();
				NativePoint2d* nativePoint = Module1.bxui((ArcDimension2dFeature*)GetNativeFeature());
				ObleTia.WelnoRex.Geometry.Point2d result = new ObleTia.WelnoRex.Geometry.Point2d(Module1.bxao(nativePoint), Module1.bxam(nativePoint));
				// Keeps this wrapper reachable until the native reads above have finished, so the
				// garbage collector cannot treat it as dead while its pointer is still in use.
				// Every getter ends with the same call.
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double Radius
		{
			get
			{
				EnsureObject();
				double result = Module1.bxvl((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double StartAngle
		{
			get
			{
				EnsureObject();
				double result = Module1.bxvk((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double EndAngle
		{
			get
			{
				EnsureObject();
				double result = Module1.bxvj((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double ProjectionLineLength
		{
			get
			{
				EnsureObject();
				double result = Module1.bxvi((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool ShowStartDimensionLine
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Any native value other than 1, including values above 1, gives false.
				bool result = Module1.ccxd((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool ShowEndDimensionLine
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccxf((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override ObleTia.WelnoRex.ArrowType StartArrowType
		{
			get
			{
				EnsureObject();
				ArrowType result = Module1.cddh((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				// Numeric cast only. The native ArrowType and the public ArrowType must keep the
				// same underlying values for this to map correctly.
				return (ObleTia.WelnoRex.ArrowType)result;
			}
		}

		public override ObleTia.WelnoRex.ArrowType EndArrowType
		{
			get
			{
				EnsureObject();
				ArrowType result = Module1.cddf((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ArrowType)result;
			}
		}

		public override double StartArrowSize
		{
			get
			{
				EnsureObject();
				double result = Module1.cddd((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double EndArrowSize
		{
			get
			{
				EnsureObject();
				double result = Module1.cddb((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override ObleTia.WelnoRex.PointedArrowSizePosition StartPointedArrowSizePosition
		{
			get
			{
				EnsureObject();
				PointedArrowSizePositionType result = Module1.ccxg((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.PointedArrowSizePosition)result;
			}
		}

		public override ObleTia.WelnoRex.PointedArrowSizePosition EndPointedArrowSizePosition
		{
			get
			{
				EnsureObject();
				PointedArrowSizePositionType result = Module1.ccxh((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.PointedArrowSizePosition)result;
			}
		}

		public override bool UseStartPointedArrowUserAngle
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccxk((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool UseEndPointedArrowUserAngle
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccxl((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double StartPointedArrowUserAngle
		{
			get
			{
				EnsureObject();
				double result = Module1.ccxm((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double EndPointedArrowUserAngle
		{
			get
			{
				EnsureObject();
				double result = Module1.ccxn((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool StartArrowSizeEqualTextHeight
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccxq((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool EndArrowSizeEqualTextHeight
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccxr((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double StartOutsideLength
		{
			get
			{
				EnsureObject();
				double result = Module1.cdcv((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double EndOutsideLength
		{
			get
			{
				EnsureObject();
				double result = Module1.cdct((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override ObleTia.WelnoRex.ProjectionLineMode ProjectionLineMode
		{
			get
			{
				EnsureObject();
				DimProjectionLineMode result = Module1.cdcr((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ProjectionLineMode)result;
			}
		}

		public override double StartProjectionLineOffset
		{
			get
			{
				EnsureObject();
				double result = Module1.cdcp((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double EndProjectionLineOffset
		{
			get
			{
				EnsureObject();
				double result = Module1.cdcn((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double StartProjectionLineExtension
		{
			get
			{
				EnsureObject();
				double result = Module1.cdcl((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double EndProjectionLineExtension
		{
			get
			{
				EnsureObject();
				double result = Module1.cdcj((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool ShowStartProjectionLine
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdch((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool ShowEndProjectionLine
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdcf((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode
		{
			get
			{
				EnsureObject();
				ArcDimProjeLineRadialMode result = Module1.ccxt((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode)result;
			}
		}

		public override ObleTia.WelnoRex.LengthUnitFormatType LengthUnitFormatType
		{
			get
			{
				EnsureObject();
				LengthUnitFormatType result = Module1.ccxv((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.LengthUnitFormatType)result;
			}
		}

		public override double LengthScale
		{
			get
			{
				EnsureObject();
				double result = Module1.cdcd((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override double LengthRound
		{
			get
			{
				EnsureObject();
				double result = Module1.cdcb((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override ObleTia.WelnoRex.DimensionSeparateTextType SeparateText
		{
			get
			{
				EnsureObject();
				DimSeparateTextType result = Module1.cdbz((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionSeparateTextType)result;
			}
		}

		public override ObleTia.WelnoRex.ArcSymbolPositionType ArcSymbolPositionType
		{
			get
			{
				EnsureObject();
				ArcSymbolPosType result = Module1.ccxx((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ArcSymbolPositionType)result;
			}
		}

		public override bool UseProjectionLineColor
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdbx((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Resolves the native colour number to a ColorItem through the document's colour table.
		/// ProjectionLineColorNumber reads the same native value without the lookup.
		/// </summary>
		public override ObleTia.WelnoRex.ColorItem ProjectionLineColor
		{
			get
			{
				EnsureObject();
				// A temporary shape returns null before any lookup in doc.Colors. The native
				// number is still available through ProjectionLineColorNumber.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int number = Module1.cdbv((ArcDimension2dFeature*)GetNativeFeature());
				ObleTia.WelnoRex.ColorItem result = doc.Colors.GetColorByNumber(number);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool UseProjectionLineLinetype
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdbt((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Resolves the native linetype number through doc.Linetypes. It returns null for temporary
		/// shapes, as ProjectionLineColor does.
		/// </summary>
		public override ObleTia.WelnoRex.LinetypeItem ProjectionLineLinetype
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int number = Module1.cdbr((ArcDimension2dFeature*)GetNativeFeature());
				ObleTia.WelnoRex.LinetypeItem result = doc.Linetypes.GetLinetypeByNumber(number);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override bool UseProjectionLineLinewidth
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdbp((ArcDimension2dFeature*)GetNativeFeature()) == 1;
				System.GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Resolves the native linewidth number through doc.Linewidths. It returns null for
		/// temporary shapes.
		/// </summary>
		public override ObleTia.WelnoRex.LinewidthItem ProjectionLineLinewidth
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int number = Module1.cdbn((ArcDimension2dFeature*)GetNativeFeature());
				ObleTia.WelnoRex.LinewidthItem result = doc.Linewidths.GetLinewidthByNumber(number);
				System.GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Returns the raw number from cdbv, the same call ProjectionLineColor uses. It skips the
		/// Temporary check, so it works for temporary shapes too.
		/// </summary>
		public override int ProjectionLineColorNumber
		{
			get
			{
				EnsureObject();
				int number = Module1.cdbv((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return number;
			}
		}

		/// <summary>
		/// Raw linetype number from cdbr, also read for temporary shapes.
		/// </summary>
		public override int ProjectionLineLinetypeNumber
		{
			get
			{
				EnsureObject();
				int number = Module1.cdbr((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return number;
			}
		}

		/// <summary>
		/// Raw linewidth number from cdbn, also read for temporary shapes.
		/// </summary>
		public override int ProjectionLineLinewidthNumber
		{
			get
			{
				EnsureObject();
				int number = Module1.cdbn((ArcDimension2dFeature*)GetNativeFeature());
				System.GC.KeepAlive(this);
				return number;
			}
		}

		public ArcDimensionShapeClass()
		{
		}
	}

	internal abstract unsafe partial class NativeShapeBase7 : ObleTia.WelnoRex.ToleranceShape, IShapeClassAdaptor, System.IDisposable
	{
		/// <summary>
		/// Feature types 70 and 71 accept layer id 0 in IsValidLayerID. Clone rejects only 70 of
		/// the two.
		/// </summary>
		private const FeatureType LayerZeroAllowedFeatureType = (FeatureType)70;

		private const FeatureType LayerZeroAllowedFeatureType2 = (FeatureType)71;

		/// <summary>
		/// Clone throws NotSupportedException for this type.
		/// </summary>
		private const FeatureType UncloneableFeatureType = (FeatureType)90;

		/// <summary>
		/// Shapes of this feature type get null attributes, a NotSupportedException from Layer,
		/// Copy and Delete, layer id -1, and false from IsValidLayerID.
		/// </summary>
		private const FeatureType UnsupportedFeatureType = (FeatureType)100;

		protected DocumentClass doc;

		/// <summary>
		/// Selects how GetNativeFeature finds the native pointer. Only the matching Set*Shape
		/// method assigns it, apart from Temporary.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Its meaning depends on shapeClassType. It is a document record id for Document, a child
		/// index for Region and HatchInnerRegion, and a position for MasterDrawComponent.
		/// LayoutRegion and HatchOuterRegion do not set or read it.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		protected RegionShapeClass regionShape;

		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Returned as is by GetNativeFeature for Temporary shapes. The constructor starts it at
		/// null, so EnsureObject throws until it is assigned.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Created on first use by Attributes and then reused.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		/// <summary>
		/// Only Document shapes expose their record id. Every other kind reports -1.
		/// </summary>
		public override nint RecordID
		{
			get
			{
				EnsureObject();
				nint result = ((shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) ? new System.IntPtr(-1L) : new System.IntPtr(recordId));
				System.GC.KeepAlive(this);
				return result;
			}
		}

		public override int Number
		{
			get
			{
				EnsureObject();
				int result = Module1.bxnr(GetNativeFeature());
				System.GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Shapes of kinds other than Document, MasterDrawComponent and Temporary return null. So
		/// do shapes of the unsupported feature type. Otherwise a single
		/// ShapeAttributeCollectionClass is created on first access and returned on later calls.
		/// </summary>
		public override ObleTia.WelnoRex.ShapeAttributeCollection Attributes
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				if (Module1.bwya(GetNativeFeature()) == UnsupportedFeatureType)
				{
					System.GC.KeepAlive(this);
					return null;
				}
				if (attributes == null)
				{
					attributes = new ShapeAttributeCollectionClass(doc, this);
				}
				return attributes;
			}
		}

		public override ObleTia.WelnoRex.Document Document
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return doc;
			}
		}

		/// <summary>
		/// Document shapes look up their owning drawing by the id of the native drawing feature
		/// found from the record id. Region and hatch child shapes ask their parent shape. Every
		/// other kind returns null.
		/// </summary>
		public override ObleTia.WelnoRex.Drawing Drawing
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					DrawingFeatureBase* feature = Module1.bwyk(GetNativeDrawDocument(), recordId);
					ObleTia.WelnoRex.Drawing result = doc.GetDrawingByID(Module1.bxoi(feature));
					System.GC.KeepAlive(this);
					return result;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					ObleTia.WelnoRex.Drawing drawing = regionShape.Drawing;
					System.GC.KeepAlive(this);
					return drawing;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					ObleTia.WelnoRex.Drawing drawing2 = hatchShape.Drawing;
					System.GC.KeepAlive(this);
					return drawing2;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return null;
			}
		}

		/// <summary>
		/// Returns null for temporary and region-like shapes. Throws NotSupportedException for the
		/// unsupported feature type, where LayerID returns -1. Otherwise it looks up the native
		/// layer id in the document's layer table.
		/// </summary>
		public override ObleTia.WelnoRex.Layer Layer
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary || shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return null;
				}
				if (Module1.bwya(GetNativeFeature()) == UnsupportedFeatureType)
				{
					throw new System.NotSupportedException();
				}
				ObleTia.WelnoRex.Layer layerByID = doc.LayerTable.GetLayerByID(Module1.bxko(GetNativeFeature()));
				System.GC.KeepAlive(this);
				return layerByID;
			}
		}

		/// <summary>
		/// Unlike Layer, this reads the native layer id for Temporary shapes too. It returns -1
		/// only for region-like kinds and for the unsupported feature type.
		/// </summary>
		public override int LayerID
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return -1;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				if (Module1.bwya(nativeFeature) == UnsupportedFeatureType)
				{
					System.GC.KeepAlive(this);
					return -1;
				}
				int layerId = Module1.bxko(nativeFeature);
				System.GC.KeepAlive(this);
				return layerId;
			}
		}

		public override bool IsTemporary
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		/// <summary>
		/// A zero from bxnv means the feature is not in a group. Otherwise the native group feature
		/// is found, and its managed wrapper is fetched by record id. The explicit cast throws if
		/// that wrapper is not a DrawGroupShape.
		/// </summary>
		public override ObleTia.WelnoRex.DrawGroupShape DrawGroup
		{
			get
			{
				EnsureObject();
				Feature2dBase* nativeFeature = GetNativeFeature();
				if (Module1.bxnv(nativeFeature) == 0L)
				{
					System.GC.KeepAlive(this);
					return null;
				}
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				DrawGroup2dFeature* groupFeature = Module1.bxpv(nativeFeature, nativeDrawDocument);
				if (groupFeature == null)
				{
					System.GC.KeepAlive(this);
					return null;
				}
				ObleTia.WelnoRex.DrawGroupShape result = (ObleTia.WelnoRex.DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)groupFeature));
				System.GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Has no setter here, so its value comes from elsewhere.
		/// </summary>
		public override bool IsComposite
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Move, Rotate and Scale all call Transform. Move passes scales of 1.0 and angle 0.0, with
		/// point1 and point2 as the two points.
		/// </summary>
		public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2)
		{
			Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle)
		{
			// Passes the same point twice and scales of 1.0, so only the angle changes from Move's
			// arguments.
			Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
		{
			// Passes the same point twice and angle 0.0, with the given scales in each axis.
			Transform(point, scaleX, scaleY, 0.0, point);
		}

		/// <summary>
		/// Only document shapes can be copied. The native copy returns the new record id, or -1 on
		/// failure, and the result is the managed wrapper the document finds for that id.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.Shape Copy()
		{
			EnsureObject();
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new System.NotSupportedException();
			}
			if (Module1.bwya(GetNativeFeature()) == UnsupportedFeatureType)
			{
				throw new System.NotSupportedException();
			}
			long newRecordId = Module1.bxpg(GetNativeDrawDocument(), recordId, 0L, 1);
			if (newRecordId == -1)
			{
				throw new System.InvalidOperationException();
			}
			ObleTia.WelnoRex.Shape result = doc.FindShapeByRecordId(newRecordId);
			System.GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Only document shapes of a supported feature type can be deleted. A native result of 0
		/// counts as failure and raises InvalidOperationException.
		/// </summary>
		public override unsafe void Delete()
		{
			EnsureObject();
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new System.NotSupportedException();
			}
			if (Module1.bwya(GetNativeFeature()) == UnsupportedFeatureType)
			{
				throw new System.NotSupportedException();
			}
			if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
			{
				throw new System.InvalidOperationException();
			}
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds a new managed shape from the current native feature through
		/// ShapeClass.CreateShape. Feature types 70, 90 and 100 throw NotSupportedException. Type
		/// 71 falls to the default branch.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.Shape Clone()
		{
			EnsureObject();
			Feature2dBase* nativeFeature = GetNativeFeature();
			FeatureType featureType = Module1.bwya(nativeFeature);
			switch (featureType)
			{
			case LayerZeroAllowedFeatureType:
			case UncloneableFeatureType:
			case UnsupportedFeatureType:
				throw new System.NotSupportedException();
			default:
			{
				ObleTia.WelnoRex.Shape result = ShapeClass.CreateShape(nativeFeature);
				System.GC.KeepAlive(this);
				return result;
			}
			}
		}

		/// <summary>
		/// The Set*Shape methods bind the wrapper to one owner. Each assigns only the fields its
		/// kind uses, and the fields from an earlier kind keep their values.
		/// </summary>
		public virtual void SetDocumentShape(DocumentClass doc, long recordId)
		{
			this.doc = doc;
			this.recordId = recordId;
			shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
		}

		public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
		{
			shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
			this.doc = doc;
			this.regionShape = regionShape;
			recordId = index;
		}

		public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
		{
			shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
			this.doc = doc;
			masterComponent = master;
			recordId = pos;
		}

		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			this.doc = doc;
			this.layout = layout;
		}

		public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
		{
			shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
		}

		public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
		{
			shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
			recordId = index;
		}

		/// <summary>
		/// Finds the native feature again on every call from the stored kind and owner, so it
		/// follows changes to the owner. A missing owner or native container gives null, and
		/// EnsureObject turns that into ObjectDisposedException.
		/// </summary>
		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				Feature2dBase* result = Module1.bxal(nativeDrawDocument, recordId);
				System.GC.KeepAlive(this);
				return result;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}
				// The stored record id is narrowed to int for the child index within the region.
				Feature2dBase* result = Module1.bwyg(nativeRegionFeature, (int)recordId);
				System.GC.KeepAlive(this);
				return result;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					return null;
				}
				Feature2dBase* result = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
				System.GC.KeepAlive(this);
				return result;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return (Feature2dBase*)GetNativeRegionFeature();
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
			{
				Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				return (Feature2dBase*)Module1.bwyn(nativeHatchFeature);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				// Only indexes from 0 up to the hatch's inner region count minus one are read. For
				// example, with 3 inner regions, index 3 or -1 returns null.
				if (recordId >= 0)
				{
					long innerRegionCount = Module1.bwyp(nativeHatchFeature);
					long index = recordId;
					if (index < innerRegionCount)
					{
						return (Feature2dBase*)Module1.bwyq(nativeHatchFeature, (int)index);
					}
				}
				System.GC.KeepAlive(this);
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return temporaryFeature;
			}
			return null;
		}

		/// <summary>
		/// Passes 3 through to the overload that takes an int argument.
		/// UpdateNativeFeature(feature) does the same.
		/// </summary>
		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return CopyNativeFeature(3);
		}

		/// <summary>
		/// Region shapes take the native feature of their parent region shape. LayoutRegion shapes
		/// get it from the layout's native layout through bxoh, or get null when the layout has
		/// none. Other kinds get null.
		/// </summary>
		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				Region2dFeature* result = (Region2dFeature*)regionShape.GetNativeFeature();
				System.GC.KeepAlive(this);
				return result;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
				if (nativeLayout == null)
				{
					System.GC.KeepAlive(this);
					return null;
				}
				Region2dFeature* result = Module1.bxoh(nativeLayout);
				System.GC.KeepAlive(this);
				return result;
			}
			System.GC.KeepAlive(this);
			return null;
		}

		/// <summary>
		/// Both hatch kinds read their parent hatch shape's native feature. GetNativeFeature then
		/// picks the outer region or the indexed inner region from it.
		/// </summary>
		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				return null;
			}
			Hatch2dFeature* result = (Hatch2dFeature*)hatchShape.GetNativeFeature();
			System.GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				return null;
			}
			DrawComponent2dFeatureDefine* nativeDrawComponent = masterComponent.GetNativeDrawComponent();
			System.GC.KeepAlive(this);
			return nativeDrawComponent;
		}

		/// <summary>
		/// Makes three checks, and each failure throws ObjectDisposedException with an empty
		/// message. A non-temporary shape must still have a native draw document, the native
		/// feature must resolve, and ShapeClass must map the feature's type to this wrapper's exact
		/// runtime type. The last check catches a record id that now points at a different kind of
		/// feature.
		/// </summary>
		public virtual unsafe void EnsureObject()
		{
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
			{
				throw new System.ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = GetNativeFeature();
			if (nativeFeature == null)
			{
				throw new System.ObjectDisposedException("");
			}
			if (ShapeClass.GetShapeClassType(Module1.bwya(nativeFeature)) != GetType())
			{
				throw new System.ObjectDisposedException("");
			}
			System.GC.KeepAlive(this);
		}

		public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
		{
			return shapeClassType;
		}

		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
		{
			UpdateNativeFeature(feature, 3);
		}

		/// <summary>
		/// Document-backed shapes need an existing layer feature for which bxok returns 0, and
		/// types 70 and 71 also accept id 0. Temporary shapes check only the range. For example,
		/// with type 70, ids 0 and 5 pass and -1 fails; with other types, 0 fails and 5 passes.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			FeatureType featureType = Module1.bwya(GetNativeFeature());
			if (featureType == UnsupportedFeatureType)
			{
				System.GC.KeepAlive(this);
				return false;
			}
			bool result = false;
			bool allowsLayerZero = featureType == LayerZeroAllowedFeatureType || featureType == LayerZeroAllowedFeatureType2;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				// This lookup runs even for id 0. For types 70 and 71, id 0 passes whether or not
				// a layer feature is found.
				LayerFeature* layerFeature = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
				if (allowsLayerZero)
				{
					if (layerId == 0 || (layerFeature != null && Module1.bxok(layerFeature) == 0))
					{
						result = true;
					}
				}
				else if (layerFeature != null && Module1.bxok(layerFeature) == 0)
				{
					result = true;
				}
			}
			else
			{
				if (allowsLayerZero)
				{
					if (layerId == 0 || layerId >= 1)
					{
						result = true;
					}
				}
				else if (layerId >= 1)
				{
					result = true;
				}
			}
			System.GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Both paths end in cggy. The true path reaches it through DisposeManaged. The attribute
		/// lets this method catch corrupted-state exceptions raised during native cleanup, where
		/// the runtime supports that.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
				return;
			}
			cggy();
		}

		public sealed override void Dispose()
		{
			Dispose(disposing: true);
			// After explicit disposal, SuppressFinalize stops the runtime from running a finalizer
			// on this object, so cleanup does not run a second time through Dispose(false).
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}

		private void DisposeManaged()
		{
			cggy();
		}

		/// <summary>
		/// Starts the wrapper with no temporary feature. Until a Set*Shape method or an assignment
		/// to temporaryFeature binds it, GetNativeFeature returns null and EnsureObject throws.
		/// </summary>
		public NativeShapeBase7()
		{
			temporaryFeature = null;
		}
	}
}
