/*
 * Checks how a document's selection manager builds selection groups. A new selection starts one
 * group, an added one with a layout starts another, clearing a shape drops its group, and a new
 * selection replaces the rest. A group taken from the collection is disposed once it leaves it, so
 * reading its properties then throws.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Commands
{
    // The selection of a document, in selection groups.
    public class SelectionTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void SelectShapesInGroupsAndClearThem()
        {
            SelectionManager selection = app.ActiveDocument.SelectionManager;
            Drawing drawing = app.ActiveDocument.Drawings[0];
            // Two unit circles five apart on the first drawing give two distinct shapes to select.
            Shape a = CoreHost.DrawCircle(drawing, new Point2d(0, 0), 1), b = CoreHost.DrawCircle(drawing, new Point2d(5, 0), 1);
            Assert.Equal(0, selection.SelectionGroups.Count);

            selection.SelectShape(a, SelectionCombineMode.New);
            selection.SelectShapes(new[] { b }, new[] { app.ActiveDocument.CurrentLayout }, SelectionCombineMode.Add);
            // New and then Add give one group per call.
            Assert.Equal(2, selection.SelectionGroups.Count);
            SelectionGroup group = selection.SelectionGroups[1];
            Assert.Equal(SelectionTypes.SelectShape, group.SelectionType);
            Assert.Same(app.ActiveDocument, group.Document);
            Assert.NotNull(group.Items);
            Assert.NotNull(selection.SelectedShapes);
            Assert.NotNull(selection.CreateSelectionFilter());

            // Clearing a leaves only b's group. Selecting a with New then replaces that group, so
            // the count stays 1.
            selection.ClearSelection(a);
            Assert.Equal(1, selection.SelectionGroups.Count);
            selection.SelectShape(a, SelectionCombineMode.New);
            Assert.Equal(1, selection.SelectionGroups.Count);

            Assert.Throws<ArgumentOutOfRangeException>(() => selection.SelectionGroups[1]);
            // The group was index 1 before the clear and has been disposed since.
            Assert.Throws<ObjectDisposedException>(() => group.SelectionType);
            Assert.Throws<ArgumentNullException>(() => selection.SelectShape(null, SelectionCombineMode.Add));
        }
    }
}
