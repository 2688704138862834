using System;
using ObleTia.WelnoRex;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Commands
{
    // 004 job 17: the selection of a document, in selection groups.
    public class SelectionTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        // A shape of the core, until the shape classes (a later part) draw real ones.
        private class FeatureShape : Shape, IShapeClassAdaptor
        {
            private readonly CoreFeature feature = new CoreFeature();

            public override ColorItem Color => null;
            public override LinetypeItem Linetype => null;
            public override LinewidthItem Linewidth => null;
            public override int ColorNumber => 0;
            public override int LinetypeNumber => 0;
            public override int LinewidthNumber => 0;

            public void EnsureObject()
            {
            }

            public IShapeClassAdaptor.ShapeClassType GetClassType()
            {
                return IShapeClassAdaptor.ShapeClassType.Document;
            }

            public unsafe Feature2dBase* GetNativeFeature()
            {
                return feature.Ptr<Feature2dBase>();
            }

            public void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
            {
            }

            public void CopyFromSettings(ShapeSettings settings)
            {
            }
        }

        [Fact]
        public void SelectShapesInGroupsAndClearThem()
        {
            SelectionManager selection = app.ActiveDocument.SelectionManager;
            Shape a = new FeatureShape(), b = new FeatureShape();
            Assert.Equal(0, selection.SelectionGroups.Count);

            selection.SelectShape(a, SelectionCombineMode.New);
            selection.SelectShapes(new[] { b }, new[] { app.ActiveDocument.CurrentLayout }, SelectionCombineMode.Add);
            Assert.Equal(2, selection.SelectionGroups.Count);
            SelectionGroup group = selection.SelectionGroups[1];
            Assert.Equal(SelectionTypes.SelectShape, group.SelectionType);
            Assert.Same(app.ActiveDocument, group.Document);
            Assert.NotNull(group.Items);
            Assert.NotNull(selection.SelectedShapes);
            Assert.NotNull(selection.CreateSelectionFilter());

            selection.ClearSelection(a);
            Assert.Equal(1, selection.SelectionGroups.Count);
            selection.SelectShape(a, SelectionCombineMode.New);
            Assert.Equal(1, selection.SelectionGroups.Count);

            Assert.Throws<ArgumentOutOfRangeException>(() => selection.SelectionGroups[1]);
            Assert.Throws<ObjectDisposedException>(() => group.SelectionType);
            Assert.Throws<ArgumentNullException>(() => selection.SelectShape(null, SelectionCombineMode.Add));
        }
    }
}
