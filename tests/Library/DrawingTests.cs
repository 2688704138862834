/*
 * Checks the single drawing of the start document. It is a current, landscape A3 paper, shown in
 * the active tab view, found by id, index and name, with one layout named Layout1. The tests then
 * check that MoveTo raises order events even when the position does not change, and cover the
 * error paths of the drawing and layout collections. The last test checks how a layout's scale
 * denominators and angle convert lengths and angles.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Library
{
    // The drawings and layouts of the document the start opens, and their events.
    public class DrawingTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void ListAndFindTheDrawings()
        {
            DrawingCollection drawings = app.ActiveDocument.Drawings;
            Assert.Equal(1, drawings.Count);
            Assert.Equal(1, drawings.PaperCount);
            Paper paper = Assert.IsAssignableFrom<Paper>(drawings[0]);
            Assert.True(paper.IsCurrent);
            Assert.Same(paper, ((DrawingView)app.ActiveWindow.ActiveTabView).Drawing);
            Assert.Equal(PaperType.A3, paper.PaperType);
            Assert.True(paper.Landscape);
            Assert.Same(paper, drawings.GetDrawingByID(paper.ID));
            Assert.Equal(0, drawings.IndexOf(paper));
            paper.Name = "Plan";
            Assert.Equal(0, drawings.IndexOfName("Plan"));
            Assert.Equal(0, paper.Shapes.Count);
            Assert.Equal("Layout1", paper.Layouts[0].Name);
            Assert.Same(paper, paper.Layouts[0].ParentDrawing);

            int orders = 0;
            app.DrawingOrderChanged += (s, e) => orders++;
            app.LayoutOrderChanged += (s, e) => { Assert.Same(paper, e.Drawing); orders++; };
            // Moving to index 0, where the paper already is, still raises DrawingOrderChanged. The
            // layout move raises LayoutOrderChanged, so the count reaches 2.
            paper.MoveTo(0);
            paper.Layouts[0].MoveTo(0);
            Assert.Equal(2, orders);
        }

        [Fact]
        public void DrawingErrorPaths()
        {
            DrawingCollection drawings = app.ActiveDocument.Drawings;
            // Lookup by an unknown id throws, while IndexOfID returns -1 for the same id.
            Assert.Throws<ArgumentException>(() => drawings.GetDrawingByID(999));
            Assert.Equal(-1, drawings.IndexOfID(999));
            Assert.Throws<ArgumentException>(() => drawings.RemoveByName("none"));
            // Removing the only drawing throws, and so does removing the only layout.
            Assert.Throws<InvalidOperationException>(() => drawings.RemoveAt(0));
            // Index 1 is past the single layout.
            Assert.Throws<ArgumentOutOfRangeException>(() => drawings[0].Layouts[1]);
            Assert.Throws<InvalidOperationException>(() => drawings[0].Layouts.RemoveAt(0));
        }

        [Fact]
        public void LayoutScaleAngleAndConversion()
        {
            Layout layout = app.ActiveDocument.Drawings[0].Layouts[0];
            int changes = 0;
            app.LayoutChanged += (s, e) => { Assert.Same(layout, e.Layout); changes++; };
            Assert.True(layout.IsCurrent);
            // A denominator of 50 gives ScaleX = 1/50 = 0.02. ScaleY follows ScaleX while
            // EnableScaleY is false.
            layout.ScaleXDenominator = 50;
            layout.Angle = 30;
            Assert.Equal(0.02, layout.ScaleX, 12);
            Assert.Equal(0.02, layout.ScaleY, 12);
            // A local length of 1000 times 0.02 is 20 in world units, and the inverse maps 20 back
            // to 1000.
            Assert.Equal(20, layout.ConvertLengthLocalToWorld(1000), 9);
            Assert.Equal(1000, layout.ConvertLengthWorldToLocal(20), 9);
            // Angles convert by adding the layout angle (10 + 30 = 40) and convert back by
            // subtracting it.
            Assert.Equal(40, layout.ConvertAngleLocalToWorld(10), 12);
            Assert.Equal(10, layout.ConvertAngleWorldToLocal(40), 12);
            // Once EnableScaleY is set, ScaleY takes its own denominator: 1/100 = 0.01.
            layout.EnableScaleY = true;
            layout.ScaleYDenominator = 100;
            Assert.Equal(0.01, layout.ScaleY, 12);
            // Four changes raise LayoutChanged: ScaleXDenominator, Angle, EnableScaleY and
            // ScaleYDenominator.
            Assert.Equal(4, changes);
            // A zero scale and an infinite angle are refused.
            Assert.Throws<ArgumentException>(() => layout.ScaleX = 0);
            Assert.Throws<ArgumentException>(() => layout.Angle = double.PositiveInfinity);
        }
    }
}
