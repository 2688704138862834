/*
 * Wraps one native 2D drawing feature behind the managed shape API and finds that feature again on
 * every access, never keeping a pointer except for temporary shapes. One of the Set… methods picks
 * the context (document record, region child, master draw component entry, layout region, hatch
 * outer or inner region) and stores the owner plus an index in recordId. GetNativeFeature
 * dispatches on shapeClassType to resolve the pointer through that owner. Public members call
 * EnsureObject first, so a vanished or changed feature surfaces as ObjectDisposedException, and
 * GC.KeepAlive keeps the wrapper alive across native calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract partial class ShapeAdapterBase : ObleTia.WelnoRex.DiameterDimensionShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document; every Set… method assigns it, and Layer, Drawing, DrawGroup and Copy
		/// resolve results through its tables.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Selects the branch taken by nearly every member below; it is only changed by the Set…
		/// methods.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Meaning depends on shapeClassType: a record id for Document, a child index for Region, a
		/// position for MasterDrawComponent, and an inner-region index for HatchInnerRegion; the
		/// outer-hatch and layout-region contexts leave it unused.
		/// </summary>
		protected long recordId;

		/// <summary>
		/// Owner references; only the one matching shapeClassType is set and read.
		/// </summary>
		protected DrawGroupShapeClass groupShape;

		protected RegionShapeClass regionShape;

		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Raw pointer returned as-is by GetNativeFeature for the Temporary context.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Lazily created attribute collection, cached after the first Attributes read.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe ShapeAdapterBase()
		{
			temporaryFeature = null;
		}

		private void DisposeManaged()
		{
			cggs();
		}

		public override nint RecordID
		{
			get
			{
				// Document context returns recordId as a native int, e.g. 42 gives 42; every other
				// context returns -1.
				EnsureObject();
				nint invalidId;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					nint id = new IntPtr(recordId);
					nint result = id;
					GC.KeepAlive(this);
					return result;
				}
				invalidId = new IntPtr(-1L);
				nint result2 = invalidId;
				GC.KeepAlive(this);
				return result2;
			}
		}

		public override unsafe int Number
		{
			get
			{
				EnsureObject();
				// The value comes straight from the native helper for the resolved feature.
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
				// Only document, master-component and temporary shapes expose attributes; other
				// contexts get null.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				if (Module1.bwya(GetNativeFeature()) == FeatureType.enRcUnknownFeatureType)
				{
					GC.KeepAlive(this);
					return null;
				}
				// Built once and reused, so repeated reads return the same collection instance.
				if (attributes == null)
				{
					attributes = new ShapeAttributeCollectionClass(doc, this);
				}
				return attributes;
			}
		}

		public override Document Document
		{
			get
			{
				EnsureObject();
				// Temporary shapes report no owning document even though doc may be set.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return doc;
			}
		}

		public override unsafe Drawing Drawing
		{
			get
			{
				EnsureObject();
				DrawingFeatureBase* drawingFeature;
				switch (shapeClassType)
				{
					case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        // Looks up the drawing feature that holds this record, then maps the id
                        // the helper reads from it to a managed Drawing.
                        drawingFeature = Module1.bwyk(GetNativeDrawDocument(), recordId);
                        Drawing drawingByID = doc.GetDrawingByID(Module1.bxoi(drawingFeature));
                        GC.KeepAlive(this);
                        return drawingByID;
                    }
					case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        // Region and hatch children report their owner's drawing rather than
                        // resolving their own.
                        Drawing drawing = regionShape.Drawing;
                        GC.KeepAlive(this);
                        return drawing;
                    }
					case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Drawing drawing2 = hatchShape.Drawing;
                        GC.KeepAlive(this);
                        return drawing2;
                    }
					default:
						return null;
					case IShapeClassAdaptor.ShapeClassType.Temporary:
					case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
					case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
						break;
				}
				return null;
			}
		}

		public override unsafe Layer Layer
		{
			get
			{
				EnsureObject();
				// Layer returns null for temporary and region-like contexts, while LayerID below
				// only treats region-like contexts specially and still reads a native value for
				// temporary shapes.
				switch (shapeClassType)
				{
					case IShapeClassAdaptor.ShapeClassType.Temporary:
					case IShapeClassAdaptor.ShapeClassType.Region:
					case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
						return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				if (Module1.bwya(nativeFeature) == FeatureType.enRcUnknownFeatureType)
				{
					// Unlike LayerID, which answers -1 here, an unknown feature type is an error
					// for Layer.
					throw new NotSupportedException();
				}
				Layer layerByID = doc.LayerTable.GetLayerByID(Module1.bxko(nativeFeature));
				GC.KeepAlive(this);
				return layerByID;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				EnsureObject();
				switch (shapeClassType)
				{
					case IShapeClassAdaptor.ShapeClassType.Region:
					case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
					case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
						return -1;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				if (Module1.bwya(nativeFeature) == FeatureType.enRcUnknownFeatureType)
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
			[return: MarshalAs(UnmanagedType.U1)]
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
				Feature2dBase* nativeFeature = GetNativeFeature();
				// A zero from this helper means the feature is not in a group, so no group lookup
				// is made.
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
				// The group's record id is resolved through the document; the cast throws
				// InvalidCastException if that record is not a group shape.
				DrawGroupShape result = (DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)ptr));
				GC.KeepAlive(this);
				return result;
			}
		}

		public override bool IsComposite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public override void Move(Point2d point1, Point2d point2)
		{
			// Unit scale and zero angle leave only the two points different, so the transform
			// reduces to a move.
			Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(Point2d point, double angle)
		{
			// Passing the same point as both points means no translation, only rotation about it.
			Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			// Same point twice with zero angle, so only scaling about that point remains.
			Transform(point, scaleX, scaleY, 0.0, point);
		}

        public override unsafe Shape Copy()
        {
            EnsureObject();
            // Only shapes stored directly in the document can be copied, since the copy is made by
            // record id.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            if (Module1.bwya(GetNativeFeature()) == FeatureType.enRcUnknownFeatureType)
            {
                throw new NotSupportedException();
            }
            Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
            // The helper returns -1 on failure; otherwise the result is treated as the new
            // record's id and looked up in the document.
            long featureOriginalIndex = Module1.bxpg(nativeDrawDocument, recordId, 0L, 1);
            if (featureOriginalIndex == -1L)
            {
                throw new InvalidOperationException();
            }
            Shape result = doc.FindShapeByRecordId(featureOriginalIndex);
            GC.KeepAlive(this);
            return result;
        }

        public override unsafe void Delete()
        {
            EnsureObject();
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
				{
					if (Module1.bwya(GetNativeFeature()) == FeatureType.enRcUnknownFeatureType)
					{
						throw new NotSupportedException();
					}
					Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
					// A zero result from the native removal means it failed, reported as
					// InvalidOperationException.
					if (Module1.bxph(nativeDrawDocument, recordId, 1) == 0)
					{
						throw new InvalidOperationException();
					}
					GC.KeepAlive(this);
					break;
				}
				default:
					throw new NotSupportedException();
			}
		}

		public override unsafe Shape Clone()
		{
			EnsureObject();
			Feature2dBase* nativeFeature = GetNativeFeature();
			FeatureType featureType = Module1.bwya(nativeFeature);
			// These three feature types cannot be turned into a new shape and are rejected before
			// CreateShape.
			switch (featureType)
			{
				case FeatureType.enRcTempPointFeature:
				case FeatureType.enRcPointOfPostBoardFeature:
				case FeatureType.enRcUnknownFeatureType:
					throw new NotSupportedException();
			}
			// Builds a new managed shape from the current native feature pointer.
			Shape result = ShapeClass.CreateShape(nativeFeature);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Binds this wrapper to a document record; the native feature is fetched lazily by
		/// GetNativeFeature.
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
        /// Returns null instead of throwing when the owner or index no longer resolves, which is
        /// what EnsureObject relies on to detect a dead shape.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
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
                        Feature2dBase* feature = Module1.bxal(nativeDrawDocument, recordId);
                        GC.KeepAlive(this);
                        return feature;
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* nativeRegionFeature2 = GetNativeRegionFeature();
                        if (nativeRegionFeature2 == null)
                        {
                            return null;
                        }
                        // recordId is narrowed to int here, so region child indexes must fit in 32
                        // bits.
                        Feature2dBase* feature = Module1.bwyg(nativeRegionFeature2, (int)recordId);
                        GC.KeepAlive(this);
                        return feature;
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
                        if (nativeDrawComponentDefine == null)
                        {
                            return null;
                        }
                        Feature2dBase* feature = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
                        GC.KeepAlive(this);
                        return feature;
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
                        // The outer region comes from the hatch itself and needs no index.
                        return (Feature2dBase*)Module1.bwyn(nativeHatchFeature2);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
                        if (nativeHatchFeature2 == null)
                        {
                            return null;
                        }
                        // Range check on the inner-region index: with 3 inner regions, index 2
                        // resolves, while 3 or -1 yields null.
                        if (recordId >= 0)
                        {
                            long totalInnerRegions = Module1.bwyp(nativeHatchFeature2);
                            long index = recordId;
                            if (index < totalInnerRegions)
                            {
                                return (Feature2dBase*)Module1.bwyq(nativeHatchFeature2, (int)index);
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
		/// Delegates to the overload with a fixed argument of 3.
		/// </summary>
		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return CopyNativeFeature(3);
		}

        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                {
                    // The owner region's feature pointer is reinterpreted as a region feature
                    // without a type check.
                    Feature2dBase* nativeFeature = regionShape.GetNativeFeature();
                    GC.KeepAlive(this);
                    return (Region2dFeature*)nativeFeature;
                }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                {
                    // A layout without a native layout yields null, so EnsureObject reports it as
                    // disposed.
                    PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
                    if (nativeLayout == null)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }
                    Region2dFeature* nativeRegion = Module1.bxoh(nativeLayout);
                    GC.KeepAlive(this);
                    return nativeRegion;
                }
                default:
                    return null;
            }
        }

        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            IShapeClassAdaptor.ShapeClassType classType = shapeClassType;
            if (classType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && classType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                return null;
            }
            // Both hatch contexts share the owner's hatch feature; GetNativeFeature then selects
            // outer or inner region from it.
            Feature2dBase* nativeFeature = hatchShape.GetNativeFeature();
            Hatch2dFeature* result = (Hatch2dFeature*)nativeFeature;
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            DrawComponent2dFeatureDefine* result = masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe void EnsureObject()
        {
            // Temporary shapes skip the document check because they are not tied to a native draw
            // document.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
            Feature2dBase* nativeFeature = GetNativeFeature();
            if (nativeFeature == null)
            {
                throw new ObjectDisposedException("");
            }
            // Rejects the wrapper when the feature now found at this location maps to a different
            // shape class than this object's runtime type, e.g. a record that no longer matches
            // this wrapper's kind.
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

		/// <summary>
		/// Delegates to the overload with the same fixed argument of 3 used by CopyNativeFeature.
		/// </summary>
		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
		{
			UpdateNativeFeature(feature, 3);
		}

        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            // An unknown feature type makes every layer id invalid.
            FeatureType features = Module1.bwya(GetNativeFeature());

            if (features == FeatureType.enRcUnknownFeatureType)
            {
                GC.KeepAlive(this);
                return false;
            }

            bool result = false;

            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // Non-temporary shapes check the id against the document's layer features; the id
                // is accepted only when the lookup finds a feature and the helper returns 0 for
                // it.
                LayerFeature* feature = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);

                switch (features)
                {
                    // Construction labels and temporary points also accept layer 0 even when no
                    // layer feature is found for it.
                    case FeatureType.enRcConstructionLabelFeatureType:
                    case FeatureType.enRcTempPointFeature:
                        if (layerId == 0 || (feature != null && Module1.bxok(feature) == 0))
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (feature != null && Module1.bxok(feature) == 0)
                        {
                            result = true;
                        }
                        break;
                }
            }
            else
            {
                switch (features)
                {
                    case FeatureType.enRcConstructionLabelFeatureType:
                    case FeatureType.enRcTempPointFeature:
                        // Temporary shapes do no lookup: ids of 1 or more are accepted, and these
                        // two types also accept 0, so a temporary point on layer 0 passes while
                        // another temporary type on layer 0 fails.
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
			// Both paths end in the same native cleanup call; the managed path just routes it
			// through DisposeManaged.
			if (disposing)
			{
				DisposeManaged();
				return;
			}
			cggs();
		}

		public sealed override void Dispose()
		{
			Dispose(true);
			// Suppressing finalization prevents the cleanup from running a second time from the
			// finalizer.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
