/*
 * Wraps a native 2D feature as a managed shape whose origin is fixed by one of the Set...Shape
 * methods. Each method records a ShapeClassType plus the owning document, a parent wrapper and a
 * record id or index. GetNativeFeature switches on that type to re-resolve the native pointer on
 * every call. Most public members first call EnsureObject, which throws ObjectDisposedException
 * when the document or feature is gone or the feature's kind no longer matches this wrapper's
 * class. GC.KeepAlive(this) after native calls keeps the wrapper reachable until that native work
 * finishes. Copy and Delete work only for document-owned shapes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract partial class ShapeBase2 : CircleShape, IShapeClassAdaptor, IDisposable
	{
		protected DocumentClass doc;
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;
		/// <summary>
		/// Meaning depends on shapeClassType: a record id for Document, a child index for Region
		/// and HatchInnerRegion, and a position for MasterDrawComponent. LayoutRegion and
		/// HatchOuterRegion never read it.
		/// </summary>
		protected long recordId;
		protected DrawGroupShapeClass groupShape;
		protected RegionShapeClass regionShape;
		protected HatchShapeClass hatchShape;
		protected MasterDrawComponentClass masterComponent;
		protected LayoutClass layout;
		/// <summary>
		/// Returned by GetNativeFeature for Temporary shapes; the constructor starts it at null.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;
		/// <summary>
		/// Created on first read of Attributes and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe ShapeBase2()
		{
			this.temporaryFeature = null;
		}

		~ShapeBase2()
		{
			// Both Dispose branches end in the same native release call, so finalization and
			// explicit disposal release the same way.
			this.Dispose(false);
		}

		private void ReleaseNativeResources()
		{
			this.cggg();
		}

		public override IntPtr RecordID
		{
			get
			{
				this.EnsureObject();
				IntPtr zero = default(IntPtr);
				// Only document-owned shapes have a real record id; every other kind reports -1.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					IntPtr intPtr = new IntPtr(this.recordId);
					IntPtr intPtr2 = intPtr;
					GC.KeepAlive(this);
					return intPtr2;
				}
				zero = new IntPtr(-1);
				IntPtr intPtr3 = zero;
				GC.KeepAlive(this);
				return intPtr3;
			}
		}

		public override unsafe int Number
		{
			get
			{
				this.EnsureObject();
				int num = Module1.bxnr(this.GetNativeFeature());
				GC.KeepAlive(this);
				return num;
			}
		}

		public override unsafe ShapeAttributeCollection Attributes
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Region, layout region and hatch region shapes have no attributes, and neither
				// does any feature that is itself a LayoutRegion.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				if (Module1.bwya(this.GetNativeFeature()) == FeatureType.LayoutRegion)
				{
					GC.KeepAlive(this);
					return null;
				}
				if (this.attributes == null)
				{
					this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
				}
				return this.attributes;
			}
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				Document result;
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
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Document shapes look up their drawing in the native document and map its id
				// through the document. Region and hatch-region shapes ask their parent wrapper.
				// Master component, layout region and temporary shapes return null.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region)
					{
						if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
						{
							if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
							{
								return null;
							}
							return null;
						}
						else
						{
							Drawing drawing = this.hatchShape.Drawing;
							GC.KeepAlive(this);
							return drawing;
						}
					}
					else
					{
						Drawing drawing2 = this.regionShape.Drawing;
						GC.KeepAlive(this);
						return drawing2;
					}
				}
				else
				{
					DrawingFeatureBase* ptr = Module1.bwyk(this.GetNativeDrawDocument(), this.recordId);
					Drawing drawing3 = this.doc.GetDrawingByID(Module1.bxoi(ptr));
					GC.KeepAlive(this);
					return drawing3;
				}
			}
		}

		public override unsafe Layer Layer
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Shapes owned by a region, layout or hatch, and temporary ones, report no Layer,
				// though LayerID below still reads the native id for temporary shapes.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					// A plain shape whose feature is a layout region throws here, whereas LayerID
					// returns -1 in the same case.
					if (Module1.bwya(nativeFeature) == FeatureType.LayoutRegion)
					{
						throw new NotSupportedException();
					}
					Layer layerByID = this.doc.LayerTable.GetLayerByID(Module1.bxko(nativeFeature));
					GC.KeepAlive(this);
					return layerByID;
				}
				return null;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					if (Module1.bwya(nativeFeature) == FeatureType.LayoutRegion)
					{
						GC.KeepAlive(this);
						return -1;
					}
					int num = Module1.bxko(nativeFeature);
					GC.KeepAlive(this);
					return num;
				}
				return -1;
			}
		}

		public override bool IsTemporary
		{
			[return: MarshalAs(UnmanagedType.U1)]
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
				// A zero result means the feature is not in a group, so there is nothing to
				// resolve.
				if (Module1.bxnv(nativeFeature) == 0)
				{
					GC.KeepAlive(this);
					return null;
				}
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				DrawGroup2dFeature* ptr = Module1.bxpv(nativeFeature, nativeDrawDocument);
				if (ptr == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				// The group is returned as the document's wrapper for the group feature's record
				// id; the cast throws InvalidCastException if that wrapper is not a
				// DrawGroupShape.
				Shape shape = (Shape)this.doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)ptr));
				GC.KeepAlive(this);
				return (DrawGroupShape)shape;
			}
		}

		public override bool IsComposite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2)
		{
			// Move, Rotate and Scale all funnel into Transform with neutral values for what they
			// leave alone: scale 1 and angle 0 for Move, and the same point as both arguments for
			// Rotate and Scale.
			this.Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle)
		{
			this.Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
		{
			this.Transform(point, scaleX, scaleY, 0.0, point);
		}

		public override unsafe Shape Copy()
		{
			this.EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (Module1.bwya(this.GetNativeFeature()) == FeatureType.LayoutRegion)
			{
				throw new NotSupportedException();
			}
			// The native copy returns the new record's id, or -1 on failure; the copy's wrapper is
			// then fetched from the document by that id.
			long num = Module1.bxpg(this.GetNativeDrawDocument(), this.recordId, 0L, 1);
			if (num == -1L)
			{
				throw new InvalidOperationException();
			}
			Shape shape = this.doc.FindShapeByRecordId(num);
			GC.KeepAlive(this);
			return shape;
		}

		public override unsafe void Delete()
		{
			this.EnsureObject();
			if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				if (Module1.bwya(this.GetNativeFeature()) == FeatureType.LayoutRegion)
				{
					throw new NotSupportedException();
				}
				// A zero result from the native delete means it failed.
				if (Module1.bxph(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
				{
					throw new InvalidOperationException();
				}
				GC.KeepAlive(this);
				return;
			}
			else
			{
				throw new NotSupportedException();
			}
		}

		public override unsafe Shape Clone()
		{
			this.EnsureObject();
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			FeatureType featureType = Module1.bwya(nativeFeature);
			// Component, hatch and layout-region features cannot be cloned. Unlike Copy, this path
			// neither checks shapeClassType nor asks the document to copy a record.
			switch (featureType)
			{
			case FeatureType.DrawComponent:
			case FeatureType.Hatch:
			case FeatureType.LayoutRegion:
				throw new NotSupportedException();
			default:
			{
				Shape shape = ShapeClass.CreateShape(nativeFeature);
				GC.KeepAlive(this);
				return shape;
			}
			}
		}

		/// <summary>
		/// These setters fix what GetNativeFeature resolves, so one must run before any member that
		/// calls EnsureObject. Each setter assigns only its own parent field, so others keep any
		/// earlier value.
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

		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			// recordId is left unchanged here because a layout region is reached through the
			// layout alone.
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

		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			// Each case re-fetches from its owner instead of caching a pointer, and a null owner
			// yields null, which EnsureObject then turns into ObjectDisposedException.
			switch (this.shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				Feature2dBase* feature = Module1.bxal(nativeDrawDocument, this.recordId);
				GC.KeepAlive(this);
				return feature;
			}
			case IShapeClassAdaptor.ShapeClassType.Region:
			{
				Region2dFeature* nativeRegionFeature = this.GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}
				Feature2dBase* feature = Module1.bwyg(nativeRegionFeature, (int)this.recordId);
				GC.KeepAlive(this);
				return feature;
			}
			case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					return null;
				}
				Feature2dBase* feature = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
				GC.KeepAlive(this);
				return feature;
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
				// The index must satisfy 0 <= recordId < the hatch's inner-region count; with 3
				// inner regions, index 3 or -1 returns null.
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
			}
			// Any shapeClassType without a case resolves to no feature.
			return null;
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return this.CopyNativeFeature((ushort)3);
		}

		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				// A region child's parent feature is the region wrapper's own native feature,
				// reached through its adaptor interface.
				Feature2dBase* nativeFeature = ((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
				GC.KeepAlive(this);
				return (Region2dFeature*)nativeFeature;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				// A layout without a native layout has no region feature, so null is returned.
				PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
				if (nativeLayout == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				Region2dFeature* regionFeature = Module1.bxoh(nativeLayout);
				GC.KeepAlive(this);
				return regionFeature;
			}
			GC.KeepAlive(this);
			return null;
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
			// Temporary shapes have no document, so only they skip the document check.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			if (nativeFeature == null)
			{
				throw new ObjectDisposedException("");
			}
			// GetType returns the runtime class even through base, so a wrapper whose record now
			// resolves to a feature mapped to a different wrapper class is treated as disposed.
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
			this.UpdateNativeFeature(feature, (ushort)3);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			// A feature that is a layout region accepts no layer id.
			FeatureType featureType = Module1.bwya(this.GetNativeFeature());
			if (featureType == FeatureType.LayoutRegion)
			{
				GC.KeepAlive(this);
				return false;
			}
			bool result = false;
			// A document-backed shape needs the layer to exist in the document's layer table with
			// a zero check result. Groups and components also accept 0. For example, layer 0 fails
			// for an ordinary shape but passes for a DrawGroup.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				LayerFeature* ptr = Module1.bxol(Module1.bxjw(this.GetNativeDrawDocument()), layerId);
				if (featureType != FeatureType.DrawGroup && featureType != FeatureType.DrawComponent)
				{
					if (ptr != null && Module1.bxok(ptr) == 0)
					{
						result = true;
					}
				}
				else if (layerId == 0 || (ptr != null && Module1.bxok(ptr) == 0))
				{
					result = true;
				}
			}
			else
			{
				// Without a document, only the number is checked: ids of 1 or more pass, and 0
				// passes only for groups and components.
				if (featureType != FeatureType.DrawGroup && featureType != FeatureType.DrawComponent)
				{
					if (layerId >= 1)
					{
						result = true;
					}
				}
				else if (layerId == 0 || layerId >= 1)
				{
					result = true;
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNativeResources();
			}
			else
			{
				this.cggg();
			}
		}

		public sealed override void Dispose()
		{
			this.Dispose(true);
			// Suppressing finalization stops the finalizer from releasing the native resources a
			// second time.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
