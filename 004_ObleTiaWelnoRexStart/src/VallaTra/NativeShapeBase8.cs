/*
 * Wraps one native 2D feature behind the managed Shape API. A Set*Shape method picks the
 * addressing mode and stores the owner and index. GetNativeFeature then rebuilds the native
 * pointer from those fields on every call: a document record, a child of a region, part of a
 * master component, a layout's region, a hatch boundary, or a held temporary pointer. Nearly every
 * public member calls EnsureObject first, so a stale wrapper throws ObjectDisposedException rather
 * than touching freed memory. Members that only make sense for document records answer null or -1,
 * or throw NotSupportedException, in the other modes and for WellDepthMark features.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract partial class NativeShapeBase8 : PolylineShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document, set by every Set*Shape method and used to turn native ids into managed
		/// layers, drawings, colors and shapes.
		/// </summary>
		protected DocumentClass doc;
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;
		/// <summary>
		/// Meaning depends on shapeClassType: a record id in Document mode, a child index in
		/// Region, a position in MasterDrawComponent and an inner-boundary index in
		/// HatchInnerRegion; GetNativeFeature does not read it in LayoutRegion or HatchOuterRegion.
		/// </summary>
		protected long recordId;
		protected DrawGroupShapeClass groupShape;
		protected RegionShapeClass regionShape;
		protected HatchShapeClass hatchShape;
		protected MasterDrawComponentClass masterComponent;
		protected LayoutClass layout;
		/// <summary>
		/// Returned as-is by GetNativeFeature in Temporary mode; while it is null, EnsureObject
		/// throws for a temporary shape.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;
		/// <summary>
		/// Created on the first qualifying Attributes read and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe NativeShapeBase8()
		{
			this.temporaryFeature = null;
		}

		private void ReleaseNative()
		{
			this.cgin();
		}

		public override nint RecordID
		{
			get
			{
				this.EnsureObject();
				nint result;
				// Only Document mode stores a real record id; in the other modes recordId is an
				// index or position, so -1 is reported instead.
				if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					result = new IntPtr(-1L);
				}
				else
				{
					nint intPtr = new IntPtr(this.recordId);
					nint result2 = intPtr;
					// Keeps this wrapper reachable until the native work based on its fields is
					// finished, so it cannot be collected mid-call; the same call follows native
					// access throughout the class.
					GC.KeepAlive(this);
					result = result2;
				}
				return result;
			}
		}

		public override unsafe int Number
		{
			get
			{
                this.EnsureObject();
				int result = Module1.bxnr(this.GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe ShapeAttributeCollection Attributes
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				ShapeAttributeCollection result;
				// Attributes exist only for Document, MasterDrawComponent and Temporary shapes;
				// region and hatch boundary shapes get null.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else if (Module1.bwya(this.GetNativeFeature()) == FeatureType.WellDepthMark)
				{
					GC.KeepAlive(this);
					result = null;
				}
				else
				{
					// The collection is built from doc and this wrapper, so it is cached rather
					// than rebuilt on each read.
					if (this.attributes == null)
					{
						this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
					}
					result = this.attributes;
				}
				return result;
			}
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				Document result;
				// A temporary shape reports no document even when doc holds a value.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					result = this.doc;
				}
				return result;
			}
		}

        public override unsafe Drawing Drawing
		{
			get
			{
				this.EnsureObject();
				switch (this.shapeClassType)
				{
				// Document mode resolves the drawing through the native document by record id and
				// maps the result to the managed drawing with GetDrawingByID.
				case IShapeClassAdaptor.ShapeClassType.Document:
				{
					DrawingFeatureBase* ptr = Module1.bwyk(this.GetNativeDrawDocument(), this.recordId);
					Drawing drawing = this.doc.GetDrawingByID(Module1.bxoi(ptr));
					GC.KeepAlive(this);
					return drawing;
				}
				// Boundary shapes have no drawing of their own and report the drawing of the
				// region or hatch that owns them; MasterDrawComponent, LayoutRegion and Temporary
				// fall to the null default.
				case IShapeClassAdaptor.ShapeClassType.Region:
				{
					Drawing drawing = ((Shape)this.regionShape).Drawing;
					GC.KeepAlive(this);
					return drawing;
				}
				case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
				case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
				{
					Drawing drawing = ((Shape)this.hatchShape).Drawing;
					GC.KeepAlive(this);
					return drawing;
				}
				default:
					return null;
				}
			}
		}

		public override unsafe Layer Layer
		{
			get
			{
				this.EnsureObject();
				// These modes carry no layer of their own.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary || this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || this.shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || this.shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || this.shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return null;
				}
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				if (Module1.bwya(nativeFeature) == FeatureType.WellDepthMark)
				{
					// Unlike LayerID, which answers -1 for this feature type, Layer throws.
					throw new NotSupportedException();
				}
				Layer layerByID = this.doc.LayerTable.GetLayerByID(Module1.bxko(nativeFeature));
				GC.KeepAlive(this);
				return layerByID;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				this.EnsureObject();
				// Temporary is not excluded here, so a temporary shape returns its native layer id
				// even though Layer returns null for it.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || this.shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || this.shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || this.shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return -1;
				}
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				if (Module1.bwya(nativeFeature) == FeatureType.WellDepthMark)
				{
					GC.KeepAlive(this);
					return -1;
				}
				int result = Module1.bxko(nativeFeature);
				GC.KeepAlive(this);
				return result;
			}
		}

		public override bool IsTemporary
		{
			get
			{
				this.EnsureObject();
				return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		public override unsafe DrawGroupShape DrawGroup
		{
			get
			{
				this.EnsureObject();
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				DrawGroupShape result;
				// A zero from bxnv means the feature is not in a group; otherwise the group
				// feature is located and its record id is mapped back to the managed wrapper held
				// by doc.
				if (Module1.bxnv(nativeFeature) == 0)
				{
					GC.KeepAlive(this);
					result = null;
				}
				else
				{
					DrawGroup2dFeature* ptr = Module1.bxpv(nativeFeature, this.GetNativeDrawDocument());
					if (ptr == null)
					{
						GC.KeepAlive(this);
						result = null;
					}
					else
					{
						DrawGroupShape drawGroup = (DrawGroupShape)this.doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)ptr));
						GC.KeepAlive(this);
						result = drawGroup;
					}
				}
				return result;
			}
		}

		public override bool IsComposite
		{
			get;
		}

		public override void Move(Point2d point1, Point2d point2)
		{
			// The base point is point1 and the target is point2, with unit scale and no rotation;
			// Move((0,0),(5,2)) becomes Transform((0,0),1,1,0,(5,2)).
			this.Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(Point2d point, double angle)
		{
			// Rotation and scaling pass the same point as base and target, so that point acts as
			// the fixed centre.
			this.Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			this.Transform(point, scaleX, scaleY, 0.0, point);
		}

		public override unsafe Shape Copy()
		{
			this.EnsureObject();
			// Copy and Delete need a real record in the native document, so they accept only
			// Document mode.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (Module1.bwya(this.GetNativeFeature()) == FeatureType.WellDepthMark)
			{
				throw new NotSupportedException();
			}
			// bxpg returns the new record's id, or -1 on failure; the managed wrapper for the copy
			// is then found through doc.
			long num = Module1.bxpg(this.GetNativeDrawDocument(), this.recordId, 0L, 1);
			if (num == -1L)
			{
				throw new InvalidOperationException();
			}
			Shape result = this.doc.FindShapeByRecordId(num);
			GC.KeepAlive(this);
			return result;
		}

		public override unsafe void Delete()
		{
			this.EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (Module1.bwya(this.GetNativeFeature()) == FeatureType.WellDepthMark)
			{
				throw new NotSupportedException();
			}
			// bxph returns 0 when the record could not be removed.
			if (Module1.bxph(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
			GC.KeepAlive(this);
		}

		public override unsafe Shape Clone()
		{
			this.EnsureObject();
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			FeatureType featureType = Module1.bwya(nativeFeature);
			// Clone works in any mode because it builds a new shape straight from the native
			// pointer; only these three feature types are refused.
			switch (featureType)
			{
				case FeatureType.HatchAreaList:
				case FeatureType.BlHgRsvrEnd:
				case FeatureType.WellDepthMark:
					throw new NotSupportedException();
			}
			Shape result = ShapeClass.CreateShape(nativeFeature);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The Set*Shape methods only switch the mode and store references; fields from an earlier
		/// mode are not cleared, and the mode must be set before any member that calls
		/// EnsureObject.
		/// </summary>
		public virtual void SetDocumentShape(DocumentClass doc, long recordId)
		{
			this.doc = doc;
			this.recordId = recordId;
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
		}

		public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
			this.doc = doc;
			this.regionShape = regionShape;
			this.recordId = index;
		}

		public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
			this.doc = doc;
			this.masterComponent = master;
			this.recordId = pos;
		}

		/// <summary>
		/// The layout and outer-hatch modes need no index, so recordId keeps whatever value it had.
		/// </summary>
		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			this.doc = doc;
			this.layout = layout;
		}

		public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
		}

		public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
			this.recordId = index;
		}

		/// <summary>
		/// The pointer is resolved again on each call and never cached; it is null when the owner
		/// or its native object is gone.
		/// </summary>
		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			switch (this.shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				Feature2dBase* result = Module1.bxal(nativeDrawDocument, this.recordId);
				GC.KeepAlive(this);
				return result;
			}
			case IShapeClassAdaptor.ShapeClassType.Region:
			{
                Region2dFeature* nativeRegionFeature = this.GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}
				// The stored long index is narrowed to int for the native call.
				Feature2dBase* result = Module1.bwyg(nativeRegionFeature, (int)this.recordId);
				GC.KeepAlive(this);
				return result;
			}
			case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					return null;
				}
				Feature2dBase* result = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
				GC.KeepAlive(this);
				return result;
			}
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
				return (Feature2dBase*)this.GetNativeRegionFeature();
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			{
				Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				return (Feature2dBase*)Module1.bwyn(nativeHatchFeature);
			}
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
			{
				Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				// Bounds check against the native boundary count: with a count of 3, indices 0 to
				// 2 resolve, while 3 or -1 yield null.
				if (this.recordId >= 0L)
				{
					long num = Module1.bwyp(nativeHatchFeature);
					long num2 = this.recordId;
					if (num2 < num)
					{
						return (Feature2dBase*)Module1.bwyq(nativeHatchFeature, (int)num2);
					}
				}
				GC.KeepAlive(this);
				return null;
			}
			case IShapeClassAdaptor.ShapeClassType.Temporary:
				return this.temporaryFeature;
			default:
				return null;
			}
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return this.CopyNativeFeature(3);
		}

		/// <summary>
		/// Region children read the owning region shape's feature; a layout region asks the
		/// layout's native object for its region.
		/// </summary>
		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			switch (this.shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Region:
			{
				Feature2dBase* nativeFeature = ((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
				GC.KeepAlive(this);
				return (Region2dFeature*)nativeFeature;
			}
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
			{
				PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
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
				return null;
			}
		}

		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				return null;
			}
			Feature2dBase* nativeFeature = ((IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
			GC.KeepAlive(this);
			return (Hatch2dFeature*)nativeFeature;
		}

		public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				return null;
			}
			DrawComponent2dFeatureDefine* nativeDrawComponent = this.masterComponent.GetNativeDrawComponent();
			GC.KeepAlive(this);
			return nativeDrawComponent;
		}

        public virtual unsafe void EnsureObject()
		{
			bool flag;
			// Temporary shapes have no document to check and rely only on the feature pointer.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				flag = (this.GetNativeDrawDocument() == null);
			}
			else
			{
				flag = false;
			}
			if (flag)
			{
				throw new ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			if (nativeFeature == null)
			{
				throw new ObjectDisposedException("");
			}
			// If the native slot now holds a feature whose managed class differs from this
			// wrapper's runtime type, the wrapper is treated as disposed.
			if (ShapeClass.GetShapeClassType(Module1.bwya(nativeFeature)) != base.GetType())
			{
				throw new ObjectDisposedException("");
			}
			GC.KeepAlive(this);
		}

		public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
		{
			return this.shapeClassType;
		}

		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
		{
			this.UpdateNativeFeature(feature, 3);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNative();
				return;
			}
			this.cgin();
		}

        public sealed override void Dispose()
		{
			this.Dispose(true);
			// Native release has already happened, so finalization is suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The bool is marshalled as a single byte for native callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
		{
			FeatureType featureType = Module1.bwya(this.GetNativeFeature());
			// A WellDepthMark feature accepts no layer id at all.
			if (featureType == FeatureType.WellDepthMark)
			{
				GC.KeepAlive(this);
				return false;
			}
			bool result;
			if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				// Temporary shapes are checked only by range: hatch line and area lists accept 0
				// or any positive id, so effectively id >= 0, while other types need id >= 1; for
				// example 0 passes only for hatch lists.
				switch (featureType)
				{
				case FeatureType.HatchLineList:
				case FeatureType.HatchAreaList:
					result = (layerId == 0 || layerId >= 1);
					break;
				default:
					result = (layerId >= 1);
					break;
				}
			}
			else
			{
				// Attached shapes look the id up in the document's layer table; it counts as valid
				// when a layer feature exists and bxok returns 0, and hatch lists accept 0 even
				// with no layer present.
				LayerFeature* ptr = Module1.bxol(Module1.bxjw(this.GetNativeDrawDocument()), layerId);
				switch (featureType)
				{
				case FeatureType.HatchLineList:
				case FeatureType.HatchAreaList:
					result = (layerId == 0 || (ptr != null && Module1.bxok(ptr) == 0));
					break;
				default:
					result = (ptr != null && Module1.bxok(ptr) == 0);
					break;
				}
			}
			GC.KeepAlive(this);
			return result;
		}
	}
}
