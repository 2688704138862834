/*
 * Adds, reads and removes attributes on a drawn circle and on a master draw component. It edits
 * the master's shapes between BeginEdit and EndEdit, then places the master as a draw component.
 * Attribute collections belong to their owner, and using one after its owner is deleted throws
 * ObjectDisposedException. A component only reads its master's attributes.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Shapes
{
    // Attributes of shapes and master draw components.
    public class AttributeTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void ShapeAttributesAddReadRemove()
        {
            Shape circle = CoreHost.DrawCircle(app.ActiveDocument.Drawings[0], new Point2d(0, 0), 1);
            ShapeAttributeCollection attributes = circle.Attributes;
            ShapeAttribute part = attributes.Add("Part", "A-12");
            attributes.Add("Maker", "Rex");
            // Attributes keep their order of adding, so "Maker" is at index 1. An added attribute
            // is not temporary.
            Assert.Equal(new object[] { 2, "Part", "A-12", 1, true, false }, new object[] { attributes.Count, part.Name, part.Value, attributes.IndexOfName("Maker"), attributes.Contains("Part"), part.IsTemporary });
            Assert.Same(part, attributes[0]);
            attributes.Remove(part);
            // Removing the first attribute moves "Maker" down to index 0.
            Assert.Equal("Maker", attributes[0].Name);
            attributes.RemoveByName("Maker");
            Assert.Equal(0, attributes.Count);

            // Removing by a missing name throws ArgumentException, while a bad index throws
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentException>(() => attributes.RemoveByName("Maker"));
            Assert.Throws<ArgumentOutOfRangeException>(() => attributes[0]);
            Assert.Throws<ArgumentOutOfRangeException>(() => attributes.RemoveAt(0));
            circle.Delete();
            // The collection lives and dies with its circle.
            Assert.Throws<ObjectDisposedException>(() => attributes.Count);
        }

        [Fact]
        public void MasterDrawComponentsTheirShapesAndAttributes()
        {
            Document doc = app.ActiveDocument;
            MasterDrawComponent master = CoreHost.DrawMasterDrawComponent(doc, "Bolt");
            Assert.Same(master, doc.MasterDrawComponents[0]);
            Assert.Equal(0, doc.MasterDrawComponents.IndexOfName("Bolt"));
            master.Attributes.Add("Size", "M8");
            Assert.Equal("M8", master.Attributes[0].Value);

            // BeginEdit opens a drawing for the master, which stays its DrawingInEdit until
            // EndEdit. Shapes drawn into that drawing become the master's shapes.
            EditingMasterDrawComponent drawing = master.BeginEdit();
            Assert.Same(drawing, master.DrawingInEdit);
            Assert.Same(master, drawing.MasterDrawComponent);
            CoreHost.DrawCircle(drawing, new Point2d(0, 0), 4);
            master.EndEdit();
            Assert.Null(master.DrawingInEdit);
            Assert.Equal(1, master.Shapes.Count);
            CircleShape circle = (CircleShape)master.Shapes[0];
            Assert.Equal(4, circle.Radius);
            // GetNextShape(null) gives the first shape, and after the last shape it gives null;
            // this is how the shapes are walked in order.
            Assert.Same(circle, master.Shapes.GetNextShape(null));
            Assert.Null(master.Shapes.GetNextShape(circle));
            Assert.Throws<ArgumentOutOfRangeException>(() => master.Shapes[1]);
            // With only one master, index 1 cannot be set.
            Assert.Throws<ArgumentOutOfRangeException>(() => master.Index = 1);

            // A draw component places it: it reads its master's attributes and cannot change them; a master in use stays.
            Shape component = CoreHost.DrawComponent(doc.Drawings[0], master, new Point2d(10, 10));
            // Placing a component marks its master as in use, and a master in use cannot be
            // removed.
            Assert.True(master.IsInUse);
            Assert.True(component.IsComposite);
            Assert.Equal(new object[] { 1, "Size", "M8", 0 }, new object[] { component.Attributes.Count, component.Attributes[0].Name, component.Attributes[0].Value, component.Attributes.IndexOfName("Size") });
            // The component shows its master's attributes but refuses new ones.
            Assert.Throws<NotSupportedException>(() => component.Attributes.Add("Note", "x"));
            Assert.Throws<InvalidOperationException>(() => doc.MasterDrawComponents.RemoveAt(0));
            component.Delete();
            // Once the component is deleted, the master can be removed, and using it afterwards
            // throws.
            doc.MasterDrawComponents.Remove(master);
            Assert.Equal(0, doc.MasterDrawComponents.Count);
            Assert.Throws<ObjectDisposedException>(() => master.ID);
        }
    }
}
