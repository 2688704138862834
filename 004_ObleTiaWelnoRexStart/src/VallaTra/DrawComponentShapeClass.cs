using ObleTia.WelnoRex;

namespace VallaTra
{
    // The draw component shape class: a placement of a master draw component. Its attributes are those
    // of its master, read through the component itself (ShapeAttributeCollectionClass tells it by its type).
    internal partial class DrawComponentShapeClass : DrawComponentShape
    {
        protected ShapeAttributeCollectionClass attributes;

        public override ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                return attributes ?? (attributes = new ShapeAttributeCollectionClass(Template.Doc, this));
            }
        }
    }
}
