/*
 * Checks the events the application raises when shapes are edited, grouped and ungrouped. A move
 * raises the changed event with the shape and a temporary snapshot of its old geometry. Grouping
 * two circles raises one grouped event per member, each carrying the new draw group. Ungrouping
 * raises one ungrouped event per member.
 */
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Shapes
{
    // The changed, grouped and ungrouped events with their draw group.
    public class ShapeEventTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void ChangedGroupedAndUngrouped()
        {
            Drawing paper = app.ActiveDocument.Drawings[0];
            CircleShape a = (CircleShape)CoreHost.DrawCircle(paper, new Point2d(0, 0), 1);
            CircleShape b = (CircleShape)CoreHost.DrawCircle(paper, new Point2d(5, 0), 1);
            ShapeChangedEventArgs changed = null;
            app.ShapeChanged += (s, e) => changed = e;
            // Moves a by (2, 0); the snapshot should still hold the old center x of 0.
            a.Move(new Point2d(0, 0), new Point2d(2, 0));
            Assert.Same(a, changed.Shape);
            Assert.Equal(0, ((CircleShape)changed.OldShape).Center.X);
            Assert.True(changed.OldShape.IsTemporary);

            var grouped = new List<Shape>();
            DrawGroupShape group = null;
            app.ShapeGrouped += (s, e) => { grouped.Add(e.Shape); group = e.DrawGroup; };
            Shape drawGroup = CoreHost.Group(paper, a, b);
            Assert.Equal(new Shape[] { a, b }, grouped);
            Assert.Same(drawGroup, group);
            Assert.True(drawGroup.IsComposite);
            Assert.False(a.IsComposite);
            Assert.Same(group, b.DrawGroup);
            // Moving the group moves its members: b's center goes from (5, 0) to (5, 1).
            group.Move(new Point2d(0, 0), new Point2d(0, 1));
            Assert.Equal(1, b.Center.Y);

            var ungrouped = new List<DrawGroupShape>();
            app.ShapeUngrouped += (s, e) => ungrouped.Add(e.DrawGroup);
            CoreHost.Ungroup(group);
            // Two members, so the same group is reported twice; afterwards a belongs to no group.
            Assert.Equal(new[] { group, group }, ungrouped);
            Assert.Null(a.DrawGroup);
        }
    }
}
