/*
 * Wraps a native 2D feature as a managed shape whose owner can be a document record, a region, a
 * component master, a layout region, a hatch outer or inner region, or a temporary feature. A
 * Set...Shape method fixes the owner kind and the fields that GetNativeFeature reads.
 * GetNativeFeature then resolves the Feature2dBase pointer from that owner on each call, except
 * for temporary shapes, which keep their pointer in temporaryFeature. Most properties and
 * operations first call EnsureObject, which throws ObjectDisposedException when the document or
 * feature is gone or when the feature's type no longer maps to this class, and then read through
 * Module1 calls. BalloonShapeClass adds balloon getters by casting the same resolved pointer to
 * Balloon2dFeature.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using WinForm = System.Windows.Forms;
using System.Drawing;
	namespace VallaTra
	{
		using ObleTia.WelnoRex;
		using ObleTia.WelnoRex.Geometry;
		using System.Runtime.CompilerServices;
		internal abstract partial class NativeShapeBase : ObleTia.WelnoRex.BalloonShape, IShapeClassAdaptor, IDisposable
		{
			/// <summary>
			/// Features of this type return null from Attributes and -1 from LayerID, make Layer
			/// throw NotSupportedException, are refused by Copy, Delete and Clone, and fail
			/// IsValidLayerID for any ID.
			/// </summary>
			private const FeatureType NoLayerFeatureType = (FeatureType)100;
			/// <summary>
			/// Together with ComponentFeatureType, this type lets IsValidLayerID accept layer 0;
			/// Clone also refuses it.
			/// </summary>
			private const FeatureType GroupFeatureType = (FeatureType)70;
			/// <summary>
			/// Treated like GroupFeatureType in IsValidLayerID and nowhere else.
			/// </summary>
			private const FeatureType ComponentFeatureType = (FeatureType)71;
			/// <summary>
			/// Only Clone refuses this type; Copy does not check it.
			/// </summary>
			private const FeatureType NonClonableFeatureType = (FeatureType)90;

			/// <summary>
			/// Owning document, set by every Set...Shape method and used to look up drawings,
			/// layers, colors, linetypes, linewidths and shapes by ID or number.
			/// </summary>
			protected DocumentClass doc;
			/// <summary>
			/// Selects the owner kind; GetNativeFeature and most properties branch on it.
			/// </summary>
			protected IShapeClassAdaptor.ShapeClassType shapeClassType;
			/// <summary>
			/// Its meaning depends on shapeClassType: the record ID for Document, the element index
			/// for Region and HatchInnerRegion, and the position for MasterDrawComponent.
			/// SetLayoutRegionShape and SetHatchOuterRegionShape leave it unchanged.
			/// </summary>
			protected long recordId;
			protected DrawGroupShapeClass groupShape;
			/// <summary>
			/// Parent region, read only for the Region kind.
			/// </summary>
			protected RegionShapeClass regionShape;
			/// <summary>
			/// Parent hatch, read for both hatch region kinds.
			/// </summary>
			protected HatchShapeClass hatchShape;
			/// <summary>
			/// Parent component master, read only for the MasterDrawComponent kind.
			/// </summary>
			protected MasterDrawComponentClass masterComponent;
			/// <summary>
			/// For the LayoutRegion kind, the layout's native region is itself this shape's
			/// feature.
			/// </summary>
			protected LayoutClass layout;
			/// <summary>
			/// Returned as-is by GetNativeFeature for the Temporary kind; null until assigned.
			/// </summary>
			protected unsafe Feature2dBase* temporaryFeature;
			/// <summary>
			/// Created on first use by Attributes and reused afterwards.
			/// </summary>
			protected ShapeAttributeCollectionClass attributes;

			public unsafe NativeShapeBase()
			{
				this.temporaryFeature = null;
			}
			private void ReleaseResources()
			{
				this.cgga();
			}
			/// <summary>
			/// Only document shapes have a record ID worth reporting; every other kind reports -1.
			/// </summary>
			public override nint RecordID {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
					{
						return new System.IntPtr(this.recordId);
					}
					return new System.IntPtr(-1);
				}
			}
			public override unsafe int Number {
				get {
					this.EnsureObject();
					return Module1.bxnr(this.GetNativeFeature());
				}
			}
			/// <summary>
			/// Only Document, MasterDrawComponent and Temporary shapes expose attributes; every
			/// other kind gets null, as does a feature of NoLayerFeatureType.
			/// </summary>
			public override unsafe ShapeAttributeCollection Attributes {
				get {
					this.EnsureObject();
					IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
					if(classType != IShapeClassAdaptor.ShapeClassType.Document && classType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && classType != IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					if(Module1.bwya(this.GetNativeFeature()) == NoLayerFeatureType)
					{
						return null;
					}
					if(this.attributes == null)
					{
						this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
					}
					return this.attributes;
				}
			}
			/// <summary>
			/// Temporary shapes report no document even when doc has been set.
			/// </summary>
			public override Document Document {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					return this.doc;
				}
			}
			/// <summary>
			/// A document shape asks the native document for the drawing feature that holds
			/// recordId and maps that drawing's ID through doc.GetDrawingByID. Region and hatch
			/// kinds delegate to their parent shape. Master component, layout region and temporary
			/// shapes return null.
			/// </summary>
			public override unsafe Drawing Drawing {
				get {
					this.EnsureObject();
					IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
					if(classType == IShapeClassAdaptor.ShapeClassType.Document)
					{
						DrawingFeatureBase* drawingFeature = Module1.bwyk(this.GetNativeDrawDocument(), this.recordId);
						return this.doc.GetDrawingByID(Module1.bxoi(drawingFeature));
					}
					if(classType == IShapeClassAdaptor.ShapeClassType.Region)
					{
						return this.regionShape.Drawing;
					}
					if(classType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || classType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
					{
						return this.hatchShape.Drawing;
					}
					return null;
				}
			}
			/// <summary>
			/// The kinds listed here return null before the feature type is checked; for the
			/// others, NoLayerFeatureType throws, whereas LayerID returns -1 for it.
			/// </summary>
			public override unsafe Layer Layer {
				get {
					this.EnsureObject();
					IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
					if(classType == IShapeClassAdaptor.ShapeClassType.Temporary || classType == IShapeClassAdaptor.ShapeClassType.Region || classType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || classType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || classType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
					{
						return null;
					}
					Feature2dBase* feature = this.GetNativeFeature();
					if(Module1.bwya(feature) == NoLayerFeatureType)
					{
						throw new System.NotSupportedException();
					}
					return this.doc.LayerTable.GetLayerByID(Module1.bxko(feature));
				}
			}
			/// <summary>
			/// Uses the same exclusions as Layer except Temporary, which here still reports the
			/// feature's own layer ID; -1 means no layer.
			/// </summary>
			public override unsafe int LayerID {
				get {
					this.EnsureObject();
					IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
					if(classType == IShapeClassAdaptor.ShapeClassType.Region || classType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || classType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || classType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
					{
						return -1;
					}
					Feature2dBase* feature = this.GetNativeFeature();
					if(Module1.bwya(feature) == NoLayerFeatureType)
					{
						return -1;
					}
					return Module1.bxko(feature);
				}
			}
			public override bool IsTemporary {
				get {
					this.EnsureObject();
					return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				}
			}
			/// <summary>
			/// A zero from Module1.bxnv short-circuits to null. Otherwise the group feature fetched
			/// through the native document is mapped back to its managed shape by record ID and
			/// cast to DrawGroupShape.
			/// </summary>
			public override unsafe DrawGroupShape DrawGroup {
				get {
					this.EnsureObject();
					Feature2dBase* feature = this.GetNativeFeature();
					if(Module1.bxnv(feature) == 0)
					{
						return null;
					}
					DrawGroup2dFeature* groupFeature = Module1.bxpv(feature, this.GetNativeDrawDocument());
					if(groupFeature == null)
					{
						return null;
					}
					return (DrawGroupShape)this.doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)groupFeature));
				}
			}
			public override bool IsComposite { get; }
			/// <summary>
			/// Expressed as a Transform with unit scale and zero angle, passing point1 as the point
			/// and point2 as the base point; the displacement itself is worked out inside
			/// Transform.
			/// </summary>
			public override void Move(Point2d point1, Point2d point2)
			{
				this.Transform(point:  point1, scaleX:  1f, scaleY:  1f, angle:  0f, basePoint:  point2);
			}
			/// <summary>
			/// Passes the same point as both the point and the base point, with unit scale.
			/// </summary>
			public override void Rotate(Point2d point, double angle)
			{
				this.Transform(point:  point, scaleX:  1f, scaleY:  1f, angle:  angle, basePoint:  point);
			}
			/// <summary>
			/// Passes zero angle and the same point as both the point and the base point.
			/// </summary>
			public override void Scale(Point2d point, double scaleX, double scaleY)
			{
				this.Transform(point:  point, scaleX:  scaleX, scaleY:  scaleY, angle:  0f, basePoint:  point);
			}
			/// <summary>
			/// Only document shapes whose feature type is not NoLayerFeatureType can be copied.
			/// Module1.bxpg is given the native document and recordId and returns a record ID, with
			/// -1 meaning failure (raised as InvalidOperationException); the resulting shape is
			/// then looked up by that ID.
			/// </summary>
			public override unsafe Shape Copy()
			{
				this.EnsureObject();
				if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					    throw new System.NotSupportedException();
				}
				
				if(Module1.bwya(this.GetNativeFeature()) == NoLayerFeatureType)
				{
					    throw new System.NotSupportedException();
				}
				
				long newRecordId = Module1.bxpg(this.GetNativeDrawDocument(), this.recordId, 0L, 1);
				if(newRecordId == -1)
				{
					    throw new System.InvalidOperationException();
				}
				
				return this.doc.FindShapeByRecordId(newRecordId);
			}
			/// <summary>
			/// Has the same preconditions as Copy; a zero result from Module1.bxph becomes
			/// InvalidOperationException.
			/// </summary>
			public override unsafe void Delete()
			{
				this.EnsureObject();
				if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					throw new System.NotSupportedException();
				}
				if(Module1.bwya(this.GetNativeFeature()) == NoLayerFeatureType)
				{
					throw new System.NotSupportedException();
				}
				if(Module1.bxph(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
				{
					throw new System.InvalidOperationException();
				}
			}
			/// <summary>
			/// Unlike Copy, this works for any owner kind, including temporary and region shapes.
			/// It refuses the group, non-clonable and no-layer feature types and builds a new
			/// managed shape from the feature pointer.
			/// </summary>
			public override unsafe Shape Clone()
			{
				this.EnsureObject();
				Feature2dBase* feature = this.GetNativeFeature();
				switch(Module1.bwya(feature))
				{
					case GroupFeatureType:
					case NonClonableFeatureType:
					case NoLayerFeatureType:
						throw new System.NotSupportedException();
				}
				
				return ShapeClass.CreateShape(feature);
			}
			/// <summary>
			/// Binds to a document record by ID; GetNativeFeature later resolves it through
			/// Module1.bxal on the native document.
			/// </summary>
			public virtual void SetDocumentShape(DocumentClass doc, long recordId)
			{
				this.doc = doc;
				this.recordId = recordId;
				this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
			}
			/// <summary>
			/// index selects the element inside the parent region, and GetNativeFeature narrows it
			/// to int.
			/// </summary>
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
			/// recordId is not set because the layout's native region is the feature itself.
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
			/// <summary>
			/// index is bounds-checked in GetNativeFeature, so an out-of-range index makes
			/// EnsureObject throw instead of reaching Module1.bwyq.
			/// </summary>
			public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
			{
				this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
				this.doc = doc;
				this.hatchShape = hatchShape;
				this.recordId = index;
			}
			/// <summary>
			/// No pointer is cached except for Temporary, so each call walks from the owner again.
			/// Any missing link, such as no native document, no parent feature or an index out of
			/// range, yields null, which EnsureObject turns into ObjectDisposedException.
			/// </summary>
			public virtual unsafe Feature2dBase* GetNativeFeature()
			{
				IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
				if(classType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					Draw2dDocument* nativeDocument = this.GetNativeDrawDocument();
					if(nativeDocument == null)
					{
						return null;
					}
					return Module1.bxal(nativeDocument, this.recordId);
				}
				if(classType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					Region2dFeature* regionFeature = this.GetNativeRegionFeature();
					if(regionFeature == null)
					{
						return null;
					}
					// The (int) cast keeps only the low 32 bits of recordId.
					return Module1.bwyg(regionFeature, (int)this.recordId);
				}
				if(classType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
				{
					DrawComponent2dFeatureDefine* componentDefine = this.GetNativeDrawComponentDefine();
					if(componentDefine == null)
					{
						return null;
					}
					return Module1.bxoj((DrawingFeatureBase*)componentDefine, this.recordId);
				}
				if(classType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
				{
					return (Feature2dBase*)this.GetNativeRegionFeature();
				}
				if(classType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
				{
					Hatch2dFeature* outerHatchFeature = this.GetNativeHatchFeature();
					if(outerHatchFeature == null)
					{
						return null;
					}
					return (Feature2dBase*)Module1.bwyn(outerHatchFeature);
				}
				if(classType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Hatch2dFeature* innerHatchFeature = this.GetNativeHatchFeature();
					if(innerHatchFeature == null)
					{
						return null;
					}
					// Example: if Module1.bwyp reports 3 for the hatch, indices 0 to 2 resolve,
					// while 3 or -1 return null.
					if(this.recordId >= 0 && this.recordId < Module1.bwyp(innerHatchFeature))
					{
						return (Feature2dBase*)Module1.bwyq(innerHatchFeature, (int)this.recordId);
					}
					return null;
				}
				if(classType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return this.temporaryFeature;
				}
				// An owner kind not matched above yields null.
				return null;
			}
			public virtual unsafe Feature2dBase* CopyNativeFeature()
			{
				return this.CopyNativeFeature(3);
			}
			/// <summary>
			/// Region shapes take the parent region's pointer through its IShapeClassAdaptor.
			/// Layout regions read it from the layout's native layout and return null when that
			/// layout is missing. Every other kind gets null.
			/// </summary>
			public virtual unsafe Region2dFeature* GetNativeRegionFeature()
			{
				if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					return (Region2dFeature*)((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
				}
				
				if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
				{
					PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
					if(nativeLayout == null)
					{
						return null;
					}
					return Module1.bxoh(nativeLayout);
				}
				
				return null;
			}
			/// <summary>
			/// Only the two hatch region kinds carry a hatch; the parent hatch shape's pointer is
			/// cast to Hatch2dFeature.
			/// </summary>
			public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
			{
				if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return null;
				}
				
				return (Hatch2dFeature*)((IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
			}
			public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
			{
				if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
				{
					return null;
				}
				
				return this.masterComponent.GetNativeDrawComponent();
			}
			/// <summary>
			/// Performs three checks in order: a non-temporary shape needs a live native document,
			/// the resolved feature must be non-null, and the feature's type must map through
			/// ShapeClass.GetShapeClassType to exactly this runtime class. A wrapper whose owner
			/// now yields a different kind of feature is therefore treated as disposed.
			/// </summary>
			public virtual unsafe void EnsureObject()
			{
				if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
				{
					    throw new System.ObjectDisposedException(objectName:  "");
				}
				
				Feature2dBase* feature = this.GetNativeFeature();
				if(feature == null)
				{
					    throw new System.ObjectDisposedException(objectName:  "");
				}
				
				if(ShapeClass.GetShapeClassType(Module1.bwya(feature)) != this.GetType())
				{
					    throw new System.ObjectDisposedException(objectName:  "");
				}
			
			}
			public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
			{
				return this.shapeClassType;
			}
			public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
			{
				this.UpdateNativeFeature(feature, 3);
			}

			/// <summary>
			/// Decides whether layerId suits this shape's feature. For non-temporary shapes, the
			/// layer is looked up through Module1.bxjw and Module1.bxol and must exist with
			/// Module1.bxok returning 0, and group and component types may also use layer 0.
			/// Temporary shapes get only a range test: 0 and up for group and component types, 1
			/// and up otherwise. For example, a temporary group passes with 0, while another
			/// temporary type fails with 0.
			/// </summary>
			[return: MarshalAs(UnmanagedType.U1)]
			protected unsafe bool IsValidLayerID(int layerId)
			{
				FeatureType featureType = Module1.bwya(this.GetNativeFeature());
				if(featureType == NoLayerFeatureType)
				{
					return false;
				}
				
				bool isGroupType = featureType == ComponentFeatureType || featureType == GroupFeatureType;
				bool isValid = false;
				if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					LayerFeature* layerFeature = Module1.bxol(Module1.bxjw(this.GetNativeDrawDocument()), layerId);
					bool layerUsable = layerFeature != null && Module1.bxok(layerFeature) == 0;
					if(isGroupType)
					{
						isValid = layerId == 0 || layerUsable;
					}
					else
					{
						isValid = layerUsable;
					}
				}
				else
				{
					if(isGroupType)
					{
						isValid = layerId >= 0;
					}
					else
					{
						isValid = layerId >= 1;
					}
				}
				
				return isValid;
			}

			/// <summary>
			/// Both the explicit path and the finalizer path end in the same cgga call; the
			/// explicit path reaches it through ReleaseResources.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if(disposing)
				{
					this.ReleaseResources();
				}
				else
				{
					this.cgga();
				}
			}
			/// <summary>
			/// Suppresses finalization after cleanup, so the finalizer path does not run cgga
			/// again.
			/// </summary>
			public sealed override void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		/// <summary>
		/// Each getter calls EnsureObject before casting to Balloon2dFeature, and that check
		/// requires the feature's type to map to this class. Properties that return an item
		/// (colors, linetypes, linewidths) return null for temporary shapes before doc is touched.
		/// The matching ...Number properties return the raw number for every kind.
		/// </summary>
		internal class BalloonShapeClass : VallaTra.NativeShapeBase
		{
			public BalloonShapeClass()
			{
			
			}
			public override unsafe BalloonType BalloonType {
				get {
					this.EnsureObject();
					return (BalloonType)Module1.ccqr((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe double Size {
				get {
					this.EnsureObject();
					return Module1.ccqs((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe BalloonTextAngleType TextAngleType {
				get {
					this.EnsureObject();
					return (BalloonTextAngleType)Module1.ccqu((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe double TextAngle {
				get {
					this.EnsureObject();
					return Module1.ccqv((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe ColorItem Color {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					// Reads the general feature color, which is the same value ColorNumber
					// returns.
					int colorNumber = Module1.bxns(this.GetNativeFeature());
					return this.doc.Colors.GetColorByNumber(colorNumber);
				}
			}
			public override unsafe LinetypeItem Linetype {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					int linetypeNumber = Module1.bxnt(this.GetNativeFeature());
					return this.doc.Linetypes.GetLinetypeByNumber(linetypeNumber);
				}
			}
			public override unsafe LinewidthItem Linewidth {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					int linewidthNumber = Module1.bxnu(this.GetNativeFeature());
					return this.doc.Linewidths.GetLinewidthByNumber(linewidthNumber);
				}
			}
			public override unsafe ArrowType ArrowType {
				get {
					this.EnsureObject();
					return (ArrowType)Module1.ccqw((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe double ArrowSize {
				get {
					this.EnsureObject();
					return Module1.ccqx((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe PointedArrowSizePosition PointedArrowSizePosition {
				get {
					this.EnsureObject();
					return (PointedArrowSizePosition)Module1.ccqy((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe bool UsePointedArrowUserAngle {
				get {
					this.EnsureObject();
					// The Use... flags are true only when the native value is exactly 1, so a
					// value of 2 reads false here but true for Bold, which accepts any non-zero
					// value.
					return Module1.ccra((Balloon2dFeature*)this.GetNativeFeature()) == 1;
				}
			}
			public override unsafe double PointedArrowUserAngle {
				get {
					this.EnsureObject();
					return Module1.ccrb((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe bool ArrowSizeEqualBalloonSize {
				get {
					this.EnsureObject();
					return Module1.ccrd((Balloon2dFeature*)this.GetNativeFeature()) == 1;
				}
			}
			public override unsafe bool UseTextColor {
				get {
					this.EnsureObject();
					return Module1.ccqt((Balloon2dFeature*)this.GetNativeFeature()) == 1;
				}
			}
			public override unsafe ColorItem TextColor {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					Balloon2dFeature* balloonFeature = (Balloon2dFeature*)this.GetNativeFeature();
					return this.doc.Colors.GetColorByNumber(Module1.ccrw(balloonFeature));
				}
			}
			public override unsafe bool Bold {
				get {
					this.EnsureObject();
					return Module1.ccrt((Balloon2dFeature*)this.GetNativeFeature()) != 0;
				}
			}
			public override unsafe double Slant {
				get {
					this.EnsureObject();
					return Module1.ccrp((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe bool UseLeadColor {
				get {
					this.EnsureObject();
					return Module1.ccre((Balloon2dFeature*)this.GetNativeFeature()) == 1;
				}
			}
			public override unsafe ColorItem LeadColor {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					Balloon2dFeature* balloonFeature = (Balloon2dFeature*)this.GetNativeFeature();
					return this.doc.Colors.GetColorByNumber(Module1.ccrf(balloonFeature));
				}
			}
			public override unsafe bool UseLeadLinetype {
				get {
					this.EnsureObject();
					return Module1.ccrg((Balloon2dFeature*)this.GetNativeFeature()) == 1;
				}
			}
			public override unsafe LinetypeItem LeadLinetype {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					int linetypeNumber = Module1.ccrh((Balloon2dFeature*)this.GetNativeFeature());
					return this.doc.Linetypes.GetLinetypeByNumber(linetypeNumber);
				}
			}
			public override unsafe bool UseLeadLinewidth {
				get {
					this.EnsureObject();
					return Module1.ccri((Balloon2dFeature*)this.GetNativeFeature()) == 1;
				}
			}
			public override unsafe LinewidthItem LeadLinewidth {
				get {
					this.EnsureObject();
					if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					Balloon2dFeature* balloonFeature = (Balloon2dFeature*)this.GetNativeFeature();
					return this.doc.Linewidths.GetLinewidthByNumber(Module1.ccrj(balloonFeature));
				}
			}
			/// <summary>
			/// Raw number behind Color, available even for temporary shapes, for which Color is
			/// null.
			/// </summary>
			public override unsafe int ColorNumber {
				get {
					this.EnsureObject();
					return Module1.bxns(this.GetNativeFeature());
				}
			}
			public override unsafe int LinetypeNumber {
				get {
					this.EnsureObject();
					return Module1.bxnt(this.GetNativeFeature());
				}
			}
			public override unsafe int LinewidthNumber {
				get {
					this.EnsureObject();
					return Module1.bxnu(this.GetNativeFeature());
				}
			}
			public override unsafe int TextColorNumber {
				get {
					this.EnsureObject();
					return Module1.ccrw((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe int LeadColorNumber {
				get {
					this.EnsureObject();
					return Module1.ccrf((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe int LeadLinetypeNumber {
				get {
					this.EnsureObject();
					return Module1.ccrh((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
			public override unsafe int LeadLinewidthNumber {
				get {
					this.EnsureObject();
					return Module1.ccrj((Balloon2dFeature*)this.GetNativeFeature());
				}
			}
		}
	}
