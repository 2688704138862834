/*
 * Checks that the layer tree, the layer tree combo and the state icon list show a document's
 * layers and their states and follow later changes. Layers and groups are added through AddLayer
 * before the controls are bound. The tree and the combo fill on ActivateDocument and then track
 * the current layer, layer names and layer states. The icon list maps each layer's state, current
 * flag and hidden flag to an image type, and it scales and draws the images.
 */
using System.Drawing;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI.Controls;
using Xunit;
using ImageType = ObleTia.WelnoRex.UI.Controls.RcIconImageList.ShapeStateIconImageType;

namespace WelnoRex.Tests.Controls
{
    // The layer tree, the layer tree combo and the state icons.
    public class LayerControlTests : ControlTest
    {
        [Fact]
        public void LayerTreeFollowsTheCurrentLayer()
        {
            Layer layer1 = Doc.LayerTable.CurrentLayer;
            Layer group = AddLayer("Group", null, true);
            Layer walls = AddLayer("Walls", group);
            // With WithRootLayerGroup the root group is a node too, so the count below is 4: the
            // root, Layer1, Group, and Walls under Group.
            RcLayerTreeView tree = Show(new RcLayerTreeView { Size = new Size(200, 150), WithRootLayerGroup = true });
            tree.SetApplication(app);
            app.ActivateDocument();
            Assert.Equal(4, tree.GetNodeCount(true));
            Assert.Same(layer1, tree.GetSelectedLayer());
            TreeNode root = tree.Nodes[0];
            Assert.Equal(new[] { "Layer1", "Group" }, new[] { root.Nodes[0].Text, root.Nodes[1].Text });
            // The current layer's node shows the current variant of its state icon.
            Assert.Equal((int)ImageType.StateEdit_Current, root.Nodes[0].ImageIndex);

            Doc.LayerTable.CurrentLayer = walls;
            // After a current-layer change, the tree moves its selection and icons only once
            // messages are pumped.
            Pump();
            Assert.Same(walls, tree.GetSelectedLayer());
            Assert.Equal((int)ImageType.StateEdit, root.Nodes[0].ImageIndex);
            Assert.Equal((int)ImageType.StateEdit_Current, root.Nodes[1].Nodes[0].ImageIndex);

            // The rename and the lock show without a pump. Walls, now Doors, is current and
            // locked, so it gets StateLock_Current.
            walls.Name = "Doors";
            walls.State = ShapeState.Lock;
            Assert.Equal("Doors", root.Nodes[1].Nodes[0].Text);
            Assert.Equal((int)ImageType.StateLock_Current, root.Nodes[1].Nodes[0].ImageIndex);
            Assert.Same(layer1, tree.SelectLayer(layer1.ID));
            Assert.Same(group, tree.FindLayer(group.ID));
            // No layer has ID 999, so SelectLayer returns null and the selection is left empty.
            Assert.Null(tree.SelectLayer(999));
            Assert.Null(tree.GetSelectedLayer());

            // Without layers the tree shows the groups only.
            tree.WithLayer = false;
            // Only the root and Group remain as nodes.
            Assert.Equal(2, tree.GetNodeCount(true));
        }

        [Fact]
        public void LayerTreeComboSelectsALayer()
        {
            Layer layer1 = Doc.LayerTable.CurrentLayer;
            Layer walls = AddLayer("Walls");
            RcLayerTreeComboBox combo = Show(new RcLayerTreeComboBox { Width = 200 });
            Layer selected = null;
            // The event reports the layer the user picked; the combo itself does not make that
            // layer current.
            combo.SelectedLayerChanged += (s, e) => selected = e.Layer;
            combo.SetApplication(app);
            app.ActivateDocument();
            Assert.Same(layer1, combo.GetSelectedLayer());

            // The drop-down tree: a click on a layer reports it and closes; the caller makes it current, and the combo shows it.
            combo.ShowDropDown();
            Pump(400);
            Assert.True(combo.IsDroppedDown);
            RcLayerTreeView tree = (RcLayerTreeView)combo.DropDownControl.Controls[0];
            // The drop-down tree has no root node, only Layer1 and Walls, so Nodes[1] is Walls.
            Assert.Equal(2, tree.GetNodeCount(true));
            TreeNode node = tree.Nodes[1];
            tree.SelectedNode = node;
            // The node is selected first, as a real click would do, and the click is then raised
            // through reflection.
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 2, 2));
            Assert.False(combo.IsDroppedDown);
            Assert.Same(walls, selected);
            Assert.Same(walls, combo.GetSelectedLayer());
            // The caller makes the reported layer current, and the combo still shows it after the
            // change is pumped.
            Doc.LayerTable.CurrentLayer = selected;
            Pump();
            Assert.Same(walls, combo.GetSelectedLayer());
            // Setting the selection by ID also raises SelectedLayerChanged.
            combo.SetSelectedLayer(layer1.ID);
            Assert.Same(layer1, selected);
        }

        [Fact]
        public void StateIconsFollowTheLayerAndTheDrawing()
        {
            RcIconImageList icons = new RcIconImageList();
            Layer layer = Doc.LayerTable.CurrentLayer;
            Layer other = AddLayer("Other");
            // The root layer is a group, so it maps to the closed-group image.
            Assert.Equal(ImageType.GroupClose, icons.GetLayerStateImageType(Doc.LayerTable.RootLayer));
            Assert.Equal(ImageType.StateEdit_Current, icons.GetLayerStateImageType(layer));
            // The false argument leaves out the current marking, so the current layer maps to
            // plain StateEdit.
            Assert.Equal(ImageType.StateEdit, icons.GetLayerStateImageType(layer, false));
            other.State = ShapeState.Undisplay;
            Assert.Equal(ImageType.StateUndisplay, icons.GetLayerStateImageType(other));
            other.Hide = true;
            // Hiding the layer adds the _Hide variant on top of the Undisplay state.
            Assert.Equal(ImageType.StateUndisplay_Hide, icons.GetLayerStateImageType(other));
            Assert.Equal((int)ImageType.StateEdit_Current, icons.GetDrawingStateImageIndex(Doc.Drawings[0]));

            // The lists scale with the font; the pictures draw.
            Assert.False(icons.UpdateLayerStateImageListSizeScale(0.001));
            Assert.True(icons.UpdateLayerStateImageListSizeScale(2));
            icons.UpdatePaperStateImageWideListSizeScale(1);
            Assert.Equal(new Size(44, 44), icons.LayerStateImageSize());
            using (Bitmap bitmap = new Bitmap(50, 50))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // These drawing calls are checked only for running without an exception.
                icons.DrawLayerStateImage(g, 0, 0, 44, 44, other);
                icons.DrawDrawingLayoutStateImage(g, 0, 0, 22, 22, Doc.Drawings[0].Layouts[0], true, true);
                icons.DrawButtonImage(g, new Rectangle(0, 0, 16, 16), RcIconImageList.ButtonIconImageType.UpOneLevel);
            }
        }
    }
}
