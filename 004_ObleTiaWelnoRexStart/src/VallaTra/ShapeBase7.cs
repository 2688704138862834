/*
 * Wraps a native 2D feature behind the managed Shape API. The wrapper can be bound to one of
 * several owners: a document record, an entry of a region, a master draw component, a layout
 * region, a hatch's outer or inner region, or a temporary feature. The Set...Shape method that
 * binds it stores shapeClassType, and that value decides how GetNativeFeature finds the pointer
 * and how each property answers. Most public members call EnsureObject first, which throws
 * ObjectDisposedException once the feature can no longer be resolved. GC.KeepAlive(this) after
 * native calls keeps the wrapper reachable until raw pointers taken through it have been used.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
  internal abstract partial class ShapeBase7 : Shape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document, set by every Set...Shape method and used for layer, drawing and
		/// record-id lookups.
		/// </summary>
		protected DocumentClass doc;

    protected IShapeClassAdaptor.ShapeClassType shapeClassType;

    /// <summary>
    /// Means different things by kind: the record id for Document, an index for Region and
    /// HatchInnerRegion, and a position for MasterDrawComponent. LayoutRegion and HatchOuterRegion
    /// never read it.
    /// </summary>
    protected long recordId;

    protected DrawGroupShapeClass groupShape;

    protected RegionShapeClass regionShape;

    protected HatchShapeClass hatchShape;

    protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

    /// <summary>
    /// Only read by GetNativeFeature for the Temporary kind; it is null after construction.
    /// </summary>
    protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Created on first use by Attributes and then reused.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe ShapeBase7()
		{
			temporaryFeature = null;
		}

		private void DestroyInstance()
		{
			cepm();
		}

		public override IntPtr RecordID
		{
			get
			{
				EnsureObject();
				IntPtr result;
				// Only Document shapes expose their record id; every other kind reports -1, so a
				// region entry with index 2 still returns -1 here.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					IntPtr result2 = new IntPtr(recordId);
					IntPtr num2 = result2;
          GC.KeepAlive(this);
          return num2;
				}
				result = new IntPtr(-1L);
				IntPtr num = result;
        GC.KeepAlive(this);
        return num;
			}
		}

		public override unsafe int Number
		{
			get
			{
				EnsureObject();
				int result = Module1.bxnr(GetNativeFeature());
        GC.KeepAlive(this);
        return result;
			}
		}

		public override unsafe ShapeAttributeCollection Attributes
		{
			get
			{
        EnsureObject();
				ShapeAttributeCollection result;
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Only Document, MasterDrawComponent and Temporary shapes carry attributes;
				// region, layout and hatch kinds get null, as do composite dimensions.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else if (Module1.bwya(GetNativeFeature()) == FeatureType.RC_COMPOSITE_DIMENSION)
				{
          GC.KeepAlive(this);
          result = null;
				}
				else
				{
					// Later calls return the same cached collection, bound to the doc that was
					// current when it was first built.
					if (attributes == null)
					{
						attributes = new ShapeAttributeCollectionClass(doc, this);
					}

					result = attributes;
				}

				return result;
			}
		}

		public override Document Document
		{
			get
			{
				EnsureObject();

				// A Temporary shape reports no document even if the doc field holds one.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					return null;

        return doc;
			}
		}

		public override unsafe Drawing Drawing
		{
			get
			{
				EnsureObject();

        IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Document shapes find their drawing by asking the native draw document for the
				// record's drawing feature and looking its id up in doc. Region and hatch kinds
				// take the drawing of their owning shape. All other kinds have none.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
          DrawingFeatureBase* ptr = Module1.bwyk(GetNativeDrawDocument(), recordId);
					var a = doc.GetDrawingByID(Module1.bxoi(ptr));
					GC.KeepAlive(this);
					return a;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					var a = ((Shape)regionShape).Drawing;
					GC.KeepAlive(this);
				  return a;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					var a = ((Shape)hatchShape).Drawing;
					GC.KeepAlive(this);
					return a;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}

				return null;
			}
		}

		public override unsafe Layer Layer
		{
			get
			{
        EnsureObject();
				// These kinds have no layer. A composite dimension throws here, while LayerID
				// returns -1 for it. LayerID does not exclude Temporary, so a temporary shape can
				// report an id while Layer is null.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary || shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return null;
				}
        var ptr = GetNativeFeature();
        if (Module1.bwya(ptr) == FeatureType.RC_COMPOSITE_DIMENSION)
				{
					throw new NotSupportedException();
				}

				Layer result = doc.LayerTable.GetLayerByID(Module1.bxko(ptr));
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				EnsureObject();
        if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return -1;
				}
        var ptr = GetNativeFeature();
        if (Module1.bwya(ptr) == FeatureType.RC_COMPOSITE_DIMENSION)
				{
          GC.KeepAlive(this);
          return -1;
				}

				int result = Module1.bxko(ptr);
				GC.KeepAlive(this);
        return result;
			}
		}

		public override bool IsTemporary
		{
			get
			{
				EnsureObject();
				return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		public override unsafe DrawGroupShape DrawGroup
		{
			get
			{
				EnsureObject();
        var ptr = GetNativeFeature();
        // A zero result means the feature is not in a group. Otherwise the parent feature is
        // resolved and its record id is looked up in doc. The cast throws InvalidCastException if
        // the shape found is of another type.
        if (Module1.bxnv(ptr) == 0)
				{
          GC.KeepAlive(this);
          return null;
				}
        var drawDoc = GetNativeDrawDocument();
        var ptr2 = Module1.bxpv(ptr, drawDoc);

				if (ptr2 == null)
				{
          GC.KeepAlive(this);
          return null;
				}
        var result = (DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)ptr2));
				GC.KeepAlive(this);
				return result;
			}
		}

    public override unsafe bool IsComposite
    {
      get
      {
        EnsureObject();
        return NativeMethods.FeatureIsComposite(GetNativeFeature());
      }
    }

    public override void Move(Point2d point1, Point2d point2)
		{
			// Move passes scale 1, 1 and angle 0, with point1 and point2 as the first and last
			// arguments. Rotate and Scale pass the same point in both positions.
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

		public override unsafe Shape Copy()
		{
      EnsureObject();
        var shapeClassType = this.shapeClassType;
			// Copying works through the document record, so only Document shapes that are not
			// composite dimensions qualify. The native call returns the new record id, or -1 on
			// failure, and the new shape is looked up by that id.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}

			if (Module1.bwya(GetNativeFeature()) == FeatureType.RC_COMPOSITE_DIMENSION)
			{
				throw new NotSupportedException();
			}
			long num = Module1.bxpg(GetNativeDrawDocument(), recordId, 0L, 1);

			if (num == -1)
			{
				throw new InvalidOperationException();
			}

      var result = doc.FindShapeByRecordId(num);
			GC.KeepAlive(this);
			return result;
		}

		public override unsafe void Delete()
		{
			EnsureObject();
      IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (Module1.bwya(GetNativeFeature()) == FeatureType.RC_COMPOSITE_DIMENSION)
			{
				throw new NotSupportedException();
			}

			// A zero result from the native delete is treated as failure; the wrapper itself is
			// not cleared.
			if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
			GC.KeepAlive(this);
		}

		public override unsafe Shape Clone()
		{
      EnsureObject();
      var ptr = GetNativeFeature();
      // Unlike Copy, Clone accepts any owner kind. It builds a new Shape from the current native
      // feature pointer and rejects only these three feature types.
      switch (Module1.bwya(ptr))
			{
			case FeatureType.RC_DRAW_GROUP:
			case FeatureType.RC_FILLED_POINT:
			case FeatureType.RC_COMPOSITE_DIMENSION:
				throw new NotSupportedException();
			}

      Shape result = ShapeClass.CreateShape(ptr);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Each Set method overwrites doc, the kind, and only the fields its kind uses. Fields left
		/// over from an earlier binding stay as they were; SetLayoutRegionShape, for example,
		/// leaves recordId untouched.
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

		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			// Each branch returns null when its owner's pointer is missing. EnsureObject turns
			// that null into ObjectDisposedException.
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
          var ptr = Module1.bxal(nativeDrawDocument, recordId);
				GC.KeepAlive(this);
				return ptr;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}

        // recordId is narrowed to int here and for HatchInnerRegion, so indexes above int.MaxValue
        // would not survive the cast.
        var ptr = Module1.bwyg(nativeRegionFeature, (int)recordId);
				GC.KeepAlive(this);
				return ptr;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					return null;
				}
            var ptr = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
        GC.KeepAlive(this);
				return ptr;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				// A layout region shape is the layout's region feature itself, not an entry inside
				// it.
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
				Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
				if (nativeHatchFeature2 == null)
				{
					return null;
				}
				// The index must lie in [0, count). With count 3, recordId 2 resolves and recordId
				// 3 or -1 yields null.
				if (recordId >= 0)
				{
					long count = Module1.bwyp(nativeHatchFeature2);
					long num = recordId;
					if (num < count)
					{
        var ptr = Module1.bwyq(nativeHatchFeature2, (int)num);
        return (Feature2dBase*)ptr;
					}
				}
				GC.KeepAlive(this);
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return temporaryFeature;
			}

			return null;
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			// The parameterless overloads of CopyNativeFeature and UpdateNativeFeature both
			// forward the value 3 to their two-argument forms.
			return CopyNativeFeature(3);
		}

		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			// Region shapes get the region from their owning RegionShapeClass through the adaptor
			// interface. Layout regions get it from the layout's native layout and return null if
			// that layout is gone.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				var ptr = ((IShapeClassAdaptor)regionShape).GetNativeFeature();
				GC.KeepAlive(this);
				return (Region2dFeature*)ptr;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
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

			GC.KeepAlive(this);
			return null;
		}

		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			// Both hatch kinds take the hatch pointer from the owning hatch shape;
			// GetNativeFeature then picks the outer region or an inner one.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				return null;
			}
            var ptr = ((IShapeClassAdaptor)hatchShape).GetNativeFeature();
      GC.KeepAlive(this);
      return (Hatch2dFeature*)ptr;
		}

		public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				return null;
			}
			// Cast from whatever pointer the master component returns, with no null check here;
			// GetNativeFeature checks for null.
			var ptr = masterComponent.GetNativeDrawComponent();
			GC.KeepAlive(this);
			return (DrawComponent2dFeatureDefine*)ptr;
		}

		public virtual unsafe void EnsureObject()
		{
      var shapeClassType = this.shapeClassType;

			// Checks run in order. A non-Temporary shape needs a live native draw document. Every
			// shape needs a resolvable feature. The feature's type must still map, through
			// ShapeClass.GetShapeClassType, to this wrapper's runtime class, so a record now
			// holding a different kind of feature counts as disposed.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}

			if (GetNativeFeature() == null)
			{
				throw new ObjectDisposedException("");
			}

			if (ShapeClass.GetShapeClassType(Module1.bwya(GetNativeFeature())) != GetType())
			{
				throw new ObjectDisposedException("");
			}
			GC.KeepAlive(this);
		}

		public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
		{
			return shapeClassType;
		}

		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
		{
			UpdateNativeFeature(feature, 3);
		}

		protected unsafe bool IsValidLayerID(int layerId)
		{
			// Composite dimensions never accept a layer. Document-backed groups and components
			// accept layer 0, or an existing layer for which bxok returns 0; other features need
			// such a layer and cannot use 0. Temporary shapes skip the lookup: groups and
			// components accept any id of 0 or more, others need at least 1, so layer 0 is valid
			// for a temporary group but not a temporary line.
			FeatureType featureType = Module1.bwya(GetNativeFeature());
			if (featureType == FeatureType.RC_COMPOSITE_DIMENSION)
			{
				GC.KeepAlive(this);
				return false;
			}
			bool result = false;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
        var layerFeature = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
				switch (featureType)
				{
				case FeatureType.RC_DRAW_COMPONENT:
				case FeatureType.RC_DRAW_GROUP:
					if (layerId != 0 && (layerFeature == null || Module1.bxok(layerFeature) != 0))
					{
						break;
					}
					result = true;
					break;
				default:
					if (layerFeature != null && Module1.bxok(layerFeature) == 0)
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
				case FeatureType.RC_DRAW_COMPONENT:
				case FeatureType.RC_DRAW_GROUP:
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

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Both paths end in cepm: disposing goes through DestroyInstance, and the finalizer
			// path calls it directly.
			if (disposing)
			{
				DestroyInstance();
				return;
			}
			cepm();
		}

		public sealed override void Dispose()
		{
			// After explicit disposal the finalizer is suppressed, so cleanup does not run a
			// second time through Dispose(false).
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
