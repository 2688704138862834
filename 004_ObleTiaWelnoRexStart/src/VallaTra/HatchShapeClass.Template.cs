/*
 * Implements the common shape members of the hatch shape by forwarding each of them to a
 * ShapeTemplateClass. The template is built on first use with this shape as its owner, so the
 * shape holds no state of its own for these members. The forwarded members include geometry edits
 * (move, rotate, scale, transform), copy, delete and dispose, along with the adaptor calls that
 * bind the shape to a document record, a temporary feature or a region source. Any check these
 * members make, such as EnsureObject, is done by the template.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    // The hatch shape class over the template's copy it keeps (ShapeTemplateClass): the common members.
    partial class HatchShapeClass : IShapeClassAdaptor, IDisposable
    {
        protected ShapeTemplateClass template;

        /// <summary>
        /// Created lazily and then reused, so every forwarded call on this shape reaches the same
        /// template instance.
        /// </summary>
        protected ShapeTemplateClass Template => template ?? (template = new ShapeTemplateClass(this));

        public override IntPtr RecordID => Template.RecordID;
        public override int Number => Template.Number;
        public override ShapeAttributeCollection Attributes => Template.Attributes;
        public override Document Document => Template.Document;
        public override Drawing Drawing => Template.Drawing;
        public override Layer Layer => Template.Layer;
        public override int LayerID => Template.LayerID;
        public override bool IsTemporary => Template.IsTemporary;
        public override DrawGroupShape DrawGroup => Template.DrawGroup;
        public override bool IsComposite => Template.IsComposite;
        public override ColorItem Color => Template.Color;
        public override LinetypeItem Linetype => Template.Linetype;
        public override LinewidthItem Linewidth => Template.Linewidth;
        public override int ColorNumber => Template.ColorNumber;
        public override int LinetypeNumber => Template.LinetypeNumber;
        public override int LinewidthNumber => Template.LinewidthNumber;
        public override void Move(Point2d point1, Point2d point2) => Template.Move(point1, point2);
        public override void Rotate(Point2d point, double angle) => Template.Rotate(point, angle);
        public override void Scale(Point2d point, double scaleX, double scaleY) => Template.Scale(point, scaleX, scaleY);
        public override void Transform(Point2d point, double scaleX, double scaleY, double angle, Point2d basePoint) => Template.Transform(point, scaleX, scaleY, angle, basePoint);
        public override Shape Copy() => Template.Copy();
        public override void Delete() => Template.Delete();
        public override Shape Clone() => Template.Clone();
        public override void Dispose() => Template.Dispose();

        public void EnsureObject() => Template.EnsureObject();
        public IShapeClassAdaptor.ShapeClassType GetClassType() => Template.GetClassType();
        public unsafe Feature2dBase* GetNativeFeature() => Template.GetNativeFeature();
        public unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine() => Template.GetNativeDrawComponentDefine();
        public void SetDocumentShape(DocumentClass doc, long recordId) => Template.SetDocumentShape(doc, recordId);
        public unsafe void SetTemporaryShape(Feature2dBase* feature) => Template.SetTemporaryShape(feature);
        public void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout) => Template.SetLayoutRegionShape(doc, layout);
        public void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index) => Template.SetRegionShape(doc, regionShape, index);
        public void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape) => Template.SetHatchOuterRegionShape(doc, hatchShape);
        public void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index) => Template.SetHatchInnerRegionShape(doc, hatchShape, index);
        public void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos) => Template.SetMasterDrawComponentShape(doc, master, pos);
        public void CopyFromSettings(ShapeSettings settings) => Template.CopyFromSettings(settings);
    }
}
