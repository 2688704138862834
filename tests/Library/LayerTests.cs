/*
 * Walks the layer tree of the start document: a root group holding one current layer. It changes
 * the layer's colour, name and state, moves it, and hides it and then its parent. Along the way it
 * checks the LayerChanged, LayerOrderChanged and CurrentLayerChanged events and the rules the tree
 * enforces on the root and on bad arguments.
 */
using System;
using ObleTia.WelnoRex;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Library
{
    // The layer tree of the document the start opens, and its events.
    public class LayerTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void WalkReadAndChangeTheLayerTree()
        {
            Document doc = app.ActiveDocument;
            Layer root = doc.LayerTable.RootLayer;
            Assert.True(root.IsGroup);
            Assert.Equal(1, root.ChildLayers.Count);
            Layer layer = root.ChildLayers[0];
            Assert.Same(root, layer.ParentLayer);
            // The root's parent is an empty layer rather than null, so code walking up the tree
            // stops on IsEmpty.
            Assert.True(root.ParentLayer.IsEmpty);
            Assert.True(layer.IsCurrent);
            Assert.Same(layer, doc.LayerTable.GetLayerByID(layer.ID));

            Layer changed = null;
            // Only the last reported layer is kept. All three changes below are made on the same
            // layer, so the last report is enough.
            app.LayerChanged += (s, e) => changed = e.Layer;
            layer.Color = doc.Colors[4];
            layer.Name = "Walls";
            // The Fix state makes the layer not editable.
            layer.State = ShapeState.Fix;
            Assert.Same(layer, changed);
            Assert.Equal(4, layer.Color.Number);
            Assert.Equal("Walls", layer.Name);
            Assert.False(layer.Editable);

            Layer moved = null;
            app.LayerOrderChanged += (s, e) => moved = e.Layer;
            // Moving the layer into the parent it already has still raises LayerOrderChanged.
            layer.MoveInto(root);
            Assert.Same(layer, moved);

            layer.Hide = true;
            Assert.False(layer.Visible);
            layer.Hide = false;
            // Visible depends on ancestors too: with the layer's own Hide cleared, hiding the root
            // still makes the layer invisible.
            root.Hide = true;
            Assert.False(layer.Visible);
        }

        [Fact]
        public void ChangeTheCurrentLayer()
        {
            Document doc = app.ActiveDocument;
            Layer current = null;
            app.CurrentLayerChanged += (s, e) => current = e.NewCurrentLayer;
            Layer layer = doc.LayerTable.RootLayer.ChildLayers[0];
            doc.LayerTable.CurrentLayer = layer;
            Assert.Same(layer, current);
            // The root is a group and cannot become the current layer.
            Assert.Throws<InvalidOperationException>(() => doc.LayerTable.CurrentLayer = doc.LayerTable.RootLayer);
        }

        [Fact]
        public void LayerRulesHold()
        {
            LayerTable table = app.ActiveDocument.LayerTable;
            Layer root = table.RootLayer;
            Layer layer = root.ChildLayers[0];
            Assert.Throws<ArgumentException>(() => table.GetLayerByID(999));
            // The special layer colour cannot be given to a layer.
            Assert.Throws<ArgumentException>(() => layer.Color = app.ActiveDocument.Colors.LayerColor);
            // The root has no display order and no colour, and its empty parent refuses a colour.
            Assert.Throws<NotSupportedException>(() => root.DisplayOrder);
            Assert.Null(root.Color);
            Assert.Throws<NotSupportedException>(() => root.ParentLayer.Color = app.ActiveDocument.Colors[1]);
            // Moving the root into its own child is refused.
            Assert.Throws<ArgumentException>(() => root.MoveInto(layer));
        }
    }
}
