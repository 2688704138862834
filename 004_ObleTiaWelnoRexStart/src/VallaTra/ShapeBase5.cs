/*
 * Base for shape wrappers that hold no native geometry themselves but find it on demand. A
 * Set...Shape method records a kind in shapeClassType, plus the owner and, for most kinds, an id
 * or index. GetNativeFeature then walks from that owner to the native feature on every call. Most
 * accessors call EnsureObject first, which throws ObjectDisposedException when the feature can no
 * longer be found or its type no longer matches this wrapper's class, and then read the feature
 * through Module1 calls. StyledShapeBase3 layers style and curve-parameter accessors on top.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract partial class ShapeBase5 : HalfInfiniteLineShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Returned as-is by GetNativeFeature for Temporary shapes; the constructor starts it as
		/// null, so EnsureObject throws while it stays null.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Owning document; layer, colour, linetype and linewidth numbers are resolved through its
		/// tables.
		/// </summary>
		protected unsafe DocumentClass doc;

		/// <summary>
		/// Selects how GetNativeFeature reaches the feature and which members are supported;
		/// written only by the Set...Shape methods.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Meaning depends on shapeClassType: a document record id for Document, an index into the
		/// owning region or hatch for Region and HatchInnerRegion, and a position in the component
		/// definition for MasterDrawComponent.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		/// <summary>
		/// Owner consulted only when shapeClassType is Region.
		/// </summary>
		protected RegionShapeClass regionShape;

		/// <summary>
		/// Owner consulted for HatchOuterRegion and HatchInnerRegion.
		/// </summary>
		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Built by Attributes on first request and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe ShapeBase5()
		{
			temporaryFeature = null;
		}

		/// <summary>
		/// The managed and unmanaged disposal paths both end in DisposeUnmanaged.
		/// </summary>
		private void DisposeManaged()
		{
			DisposeUnmanaged();
		}

		public unsafe override nint RecordID
		{
			get
			{
				EnsureObject();
				object obj;
				// Only document-bound shapes expose their record id; every other kind reports -1.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					obj = new IntPtr(-1);
				}
				else
				{
					IntPtr intPtr = new IntPtr(recordId);
					IntPtr result = intPtr;
					GC.KeepAlive(this);
					obj = result;
				}
				return (IntPtr)obj;
			}
		}

		public unsafe override int Number
		{
			get
			{
				EnsureObject();
				int result = Module1.bxnr(GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override ShapeAttributeCollection Attributes
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Attributes exist only for Document, MasterDrawComponent and Temporary shapes,
				// and not for feature type 100.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				if (Module1.bwya(GetNativeFeature()) == (FeatureType)100)
				{
					GC.KeepAlive(this);
					return null;
				}
				if (attributes == null)
				{
					attributes = new ShapeAttributeCollectionClass(doc, this);
				}
				return attributes;
			}
		}

		public unsafe override global::ObleTia.WelnoRex.Document Document
		{
			get
			{
				EnsureObject();
				// Temporary shapes report no document even if doc has a value.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return doc;
			}
		}

		public unsafe override global::ObleTia.WelnoRex.Drawing Drawing
		{
			get
			{
				EnsureObject();
				// Document shapes find their drawing through the native document by record id.
				// Region and hatch-region shapes return their owner's Drawing. Every other kind
				// returns null.
				switch (shapeClassType)
				{
				case IShapeClassAdaptor.ShapeClassType.Document:
				{
					DrawingFeatureBase* obj = Module1.bwyk(GetNativeDrawDocument(), recordId);
					global::ObleTia.WelnoRex.Drawing result2 = doc.GetDrawingByID(Module1.bxoi(obj));
					GC.KeepAlive(this);
					return result2;
				}
				case IShapeClassAdaptor.ShapeClassType.Region:
				{
					global::ObleTia.WelnoRex.Drawing drawing = regionShape.Drawing;
					GC.KeepAlive(this);
					return drawing;
				}
				case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
				case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
				{
					global::ObleTia.WelnoRex.Drawing drawing = hatchShape.Drawing;
					GC.KeepAlive(this);
					return drawing;
				}
				default:
					return null;
				case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
				case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
				case IShapeClassAdaptor.ShapeClassType.Temporary:
					return null;
				}
			}
		}

		public unsafe override global::ObleTia.WelnoRex.Layer Layer
		{
			get
			{
				EnsureObject();
				// Region-like and temporary kinds return null. For other kinds, feature type 100
				// throws here, whereas LayerID reports -1 for that type. Otherwise the layer id
				// stored on the feature is looked up in the document's layer table.
				switch (shapeClassType)
				{
				case IShapeClassAdaptor.ShapeClassType.Temporary:
				case IShapeClassAdaptor.ShapeClassType.Region:
				case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
				case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
				case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
					return null;
				default:
				{
					Feature2dBase* nativeFeature = GetNativeFeature();
					if (Module1.bwya(nativeFeature) == (FeatureType)100)
					{
						throw new NotSupportedException();
					}
					global::ObleTia.WelnoRex.Layer layerByID = doc.LayerTable.GetLayerByID(Module1.bxko(nativeFeature));
					GC.KeepAlive(this);
					return layerByID;
				}
				}
			}
		}

		public unsafe override int LayerID
		{
			get
			{
				EnsureObject();
				// Region and hatch-region kinds return -1 without touching the feature; Temporary
				// shapes still read the id from their feature.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return -1;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				if (Module1.bwya(nativeFeature) == (FeatureType)100)
				{
					GC.KeepAlive(this);
					return -1;
				}
				int result = Module1.bxko(nativeFeature);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool IsTemporary
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		public unsafe override DrawGroupShape DrawGroup
		{
			get
			{
				EnsureObject();
				Feature2dBase* nativeFeature = GetNativeFeature();
				// A zero from bxnv returns null without searching. Otherwise the native group is
				// found, and its record id is mapped back to the document's wrapper.
				if (Module1.bxnv(nativeFeature) == 0)
				{
					GC.KeepAlive(this);
					return null;
				}
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				DrawGroup2dFeature* ptr = Module1.bxpv(nativeFeature, nativeDrawDocument);
				if (ptr == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				global::ObleTia.WelnoRex.DrawGroupShape drawGroupShape = (global::ObleTia.WelnoRex.DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)ptr));
				GC.KeepAlive(this);
				return drawGroupShape;
			}
		}

		public override bool IsComposite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Move, Rotate and Scale all funnel into Transform(base, scaleX, scaleY, angle, target).
		/// Move passes point1 as base and point2 as target, with unit scale and zero angle. Rotate
		/// and Scale use one point as both base and target.
		/// </summary>
		public override void Move(Point2d point1, Point2d point2)
		{
			Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(Point2d point, double angle)
		{
			Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			Transform(point, scaleX, scaleY, 0.0, point);
		}

		public unsafe override global::ObleTia.WelnoRex.Shape Copy()
		{
			EnsureObject();
			// Only document-bound shapes can be copied, because the native document copies by
			// recordId. bxpg returns the new record id, -1 means failure, and the new wrapper is
			// then fetched by that id.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (Module1.bwya(GetNativeFeature()) == (FeatureType)100)
			{
				throw new NotSupportedException();
			}
			long num = Module1.bxpg(GetNativeDrawDocument(), recordId, 0L, 1);
			if (num == -1)
			{
				throw new InvalidOperationException();
			}
			global::ObleTia.WelnoRex.Shape result = doc.FindShapeByRecordId(num);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe override void Delete()
		{
			EnsureObject();
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (Module1.bwya(GetNativeFeature()) == (FeatureType)100)
			{
				throw new NotSupportedException();
			}
			// The native delete works on the record id; a zero result is reported as
			// InvalidOperationException.
			if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
			GC.KeepAlive(this);
		}

		public unsafe override global::ObleTia.WelnoRex.Shape Clone()
		{
			EnsureObject();
			Feature2dBase* nativeFeature = GetNativeFeature();
			// Unlike Copy, Clone is not limited to document-bound shapes. It builds a new wrapper
			// from the current native feature through ShapeClass.CreateShape, but rejects feature
			// types 70, 90 and 100.
			switch (Module1.bwya(nativeFeature))
			{
			case (FeatureType)70:
			case (FeatureType)90:
			case (FeatureType)100:
				throw new NotSupportedException();
			}
			global::ObleTia.WelnoRex.Shape result = ShapeClass.CreateShape(nativeFeature);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Binding overwrites the kind, the document and the relevant owner. Owners left over from
		/// an earlier binding stay in their fields but are ignored, because lookups switch on
		/// shapeClassType.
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

		/// <summary>
		/// No index is stored here: a layout region's feature is the layout's region itself.
		/// </summary>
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
		/// Performs no validation. It returns null when an owner in the chain yields nothing or,
		/// for HatchInnerRegion, when recordId falls outside 0..count-1. For example, recordId 2
		/// with 2 inner regions gives null, which EnsureObject reports as disposed.
		/// </summary>
		public unsafe virtual Feature2dBase* GetNativeFeature()
		{
			switch (shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			{
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				Feature2dBase* nativeDrawFeature = Module1.bxal(nativeDrawDocument, recordId);
				GC.KeepAlive(this);
				return nativeDrawFeature;
			}
			case IShapeClassAdaptor.ShapeClassType.Region:
			{
				Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}
				// Region indices are kept in the long recordId field, so they are narrowed to int
				// here.
				Feature2dBase* nativeDrawFeature = Module1.bwyg(nativeRegionFeature, (int)recordId);
				GC.KeepAlive(this);
				return nativeDrawFeature;
			}
			case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					return null;
				}
				Feature2dBase* nativeDrawFeature = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
				GC.KeepAlive(this);
				return nativeDrawFeature;
			}
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
				return (Feature2dBase*)GetNativeRegionFeature();
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			{
				Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
				if (nativeHatchFeature2 == null)
				{
					return null;
				}
				return (Feature2dBase*)Module1.bwyn(nativeHatchFeature2);
			}
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
			{
				Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				if (recordId >= 0)
				{
					long num = Module1.bwyp(nativeHatchFeature);
					long num2 = recordId;
					if (num2 < num)
					{
						// Bounds were checked just above, so narrowing recordId to int is within
						// the native count.
						return (Feature2dBase*)Module1.bwyq(nativeHatchFeature, (int)num2);
					}
				}
				GC.KeepAlive(this);
				return null;
			}
			case IShapeClassAdaptor.ShapeClassType.Temporary:
				return temporaryFeature;
			default:
				return null;
			}
		}

		/// <summary>
		/// CopyNativeFeature and UpdateNativeFeature both forward the fixed argument 3 to their
		/// two-argument overloads.
		/// </summary>
		public unsafe virtual Feature2dBase* CopyNativeFeature()
		{
			return CopyNativeFeature(3);
		}

		public unsafe virtual Region2dFeature* GetNativeRegionFeature()
		{
			// Only Region and LayoutRegion kinds have a region feature. Region reads its owner's
			// feature, and LayoutRegion asks the layout for its native region, returning null if
			// the layout has none.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			switch (shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Region:
			{
				Region2dFeature* result2 = (Region2dFeature*)regionShape.GetNativeFeature();
				GC.KeepAlive(this);
				return result2;
			}
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
			{
				PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
				if (nativeLayout == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				Region2dFeature* result = Module1.bxoh(nativeLayout);
				GC.KeepAlive(this);
				return result;
			}
			default:
				GC.KeepAlive(this);
				return null;
			}
		}

		public unsafe virtual Hatch2dFeature* GetNativeHatchFeature()
		{
			// Both hatch-region kinds resolve through the owning hatch's feature, which is cast to
			// the hatch type.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				return null;
			}
			Feature2dBase* nativeFeature = hatchShape.GetNativeFeature();
			GC.KeepAlive(this);
			return (Hatch2dFeature*)nativeFeature;
		}

		public unsafe virtual DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				return null;
			}
			DrawComponent2dFeatureDefine* nativeDrawComponent = masterComponent.GetNativeDrawComponent();
			GC.KeepAlive(this);
			return nativeDrawComponent;
		}

		public unsafe virtual void EnsureObject()
		{
			// Three checks run in order. First, a non-Temporary shape needs a live native
			// document. Second, the located feature must be non-null. Third, the class registered
			// for the feature's type must equal this wrapper's runtime type, so a wrapper whose
			// record now holds a feature of another type throws instead of misreading it.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = GetNativeFeature();
			if (nativeFeature == null)
			{
				throw new ObjectDisposedException("");
			}
			if (ShapeClass.GetShapeClassType(Module1.bwya(nativeFeature)) != GetType())
			{
				throw new ObjectDisposedException("");
			}
			GC.KeepAlive(this);
		}

		public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
		{
			return shapeClassType;
		}

		public unsafe virtual void UpdateNativeFeature(Feature2dBase* feature)
		{
			UpdateNativeFeature(feature, 3);
		}

		/// <summary>
		/// Feature type 100 never accepts a layer id. For non-Temporary shapes, the id must name a
		/// layer in the document's table for which bxok returns 0; types 70 and 71 also accept id
		/// 0. Temporary shapes skip the table: types 70 and 71 accept 0 or any id of 1 or more, and
		/// other types accept only ids of 1 or more, so id 0 is rejected for them.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			Feature2dBase* nativeFeature = GetNativeFeature();
			FeatureType featureType = Module1.bwya(nativeFeature);
			if (featureType == (FeatureType)100)
			{
				GC.KeepAlive(this);
				return false;
			}
			bool result = false;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				LayerFeature* layer = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
				switch (featureType)
				{
				case (FeatureType)71:
				case (FeatureType)70:
					if (layerId != 0 && (layer == null || Module1.bxok(layer) != 0))
					{
						break;
					}
					result = true;
					break;
				default:
					if (layer != null && Module1.bxok(layer) == 0)
					{
						result = true;
					}
					break;
				}
			}
			else
			{
				switch (featureType)
				{
				case (FeatureType)71:
				case (FeatureType)70:
					if (layerId == 0 || layerId >= 1)
					{
						result = true;
					}
					break;
				default:
					if (layerId >= 1)
					{
						result = true;
					}
					break;
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both paths run the same cleanup, since DisposeManaged only forwards to
			// DisposeUnmanaged.
			if (disposing)
			{
				DisposeManaged();
				return;
			}
			DisposeUnmanaged();
		}

		public sealed override void Dispose()
		{
			Dispose(disposing: true);
			// Removes the object from the finalization queue after the explicit dispose.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Adds style and curve-parameter accessors. The Color, Linetype and Linewidth objects are
	/// looked up in the document's tables by numbers stored on the feature and are null for
	/// Temporary shapes. The matching *Number properties return the raw numbers for every kind.
	/// </summary>
	internal abstract class StyledShapeBase3 : ShapeBase5
	{
		public unsafe override ColorItem Color
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				short num = Module1.bxns(GetNativeFeature());
				ColorItem colorByNumber = doc.Colors.GetColorByNumber(num);
				GC.KeepAlive(this);
				return colorByNumber;
			}
		}

		public unsafe override LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				short num = Module1.bxnt(GetNativeFeature());
				LinetypeItem linetypeByNumber = doc.Linetypes.GetLinetypeByNumber(num);
				GC.KeepAlive(this);
				return linetypeByNumber;
			}
		}

		public unsafe override LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				short num = Module1.bxnu(GetNativeFeature());
				LinewidthItem linewidthByNumber = doc.Linewidths.GetLinewidthByNumber(num);
				GC.KeepAlive(this);
				return linewidthByNumber;
			}
		}

		public unsafe override int ColorNumber
		{
			get
			{
				EnsureObject();
				int result = Module1.bxns(GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override int LinetypeNumber
		{
			get
			{
				EnsureObject();
				int result = Module1.bxnt(GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override int LinewidthNumber
		{
			get
			{
				EnsureObject();
				int result = Module1.bxnu(GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double StartParameter
		{
			get
			{
				EnsureObject();
				// The native range is a two-element result: index 0 is used as the start and index
				// 1 as the end.
				return NativeMethods.FeatureGetParameterRange(GetNativeFeature())[0];
			}
		}

		public unsafe override double EndParameter
		{
			get
			{
				EnsureObject();
				return NativeMethods.FeatureGetParameterRange(GetNativeFeature())[1];
			}
		}

		public unsafe override bool IsPeriodic
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// IsPeriodic and Period share one native query: the first keeps the returned flag
				// and discards the period, and the second keeps only the out value.
				return NativeMethods.FeatureIsPeriodic(GetNativeFeature(), out _);
			}
		}

		public unsafe override double Period
		{
			get
			{
				EnsureObject();
				NativeMethods.FeatureIsPeriodic(GetNativeFeature(), out double period);
				return period;
			}
		}
	}
}
