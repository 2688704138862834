/*
 * Shows the layer hierarchy of a CAD document as an owner-drawn tree and keeps it in step with the
 * application's layer events. After SetApplication attaches the handlers, document activation,
 * layer addition and order changes rebuild the whole tree through UpdateLayerTree,
 * UpdateLayerTable and the recursive AddChildLayersToTreeNodes. Layer property changes and
 * current-layer changes refresh single nodes found by a depth-first ID search instead. Every node
 * built here keeps its Layer in Tag, and lookup, hit testing and drawing all read it from there.
 * DrawNode paints each node's background and text from the layer state and the highlight options,
 * and font changes rescale the state image list and the indent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;

namespace ObleTia.WelnoRex.UI.Controls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(TreeView))]
    [Description("ObleTia CAD Layer TreeView")]
    [Designer(typeof(RcLayerTreeViewDesigner))]
    public class RcLayerTreeView : TreeView
    {
        /// <summary>
        /// Source of layer events and of ActiveDocument; it stays null until SetApplication is
        /// called, and the option setters skip rebuilding while it is null.
        /// </summary>
        private Application app;
        /// <summary>
        /// True while the handlers are attached to app. It lets SetApplication, Dispose and
        /// RemoveEventHandler detach only when something was attached.
        /// </summary>
        private bool setAppEventHandler;
        /// <summary>
        /// Supplies the node images and the state-image index for each layer. Its wide list becomes
        /// this control's ImageList.
        /// </summary>
        private RcIconImageList rcIconImageList;
        /// <summary>
        /// The first non-group layer node met during the depth-first build. It is reset to null at
        /// the start of each UpdateLayerTable.
        /// </summary>
        private TreeNode firstNode;

        /// <summary>
        /// Pairs a node with the finer hit area that RcHitTest works out from the standard TreeView
        /// hit test.
        /// </summary>
        public class RcLayerTreeViewHitTestInfo
        {
            public RcLayerTreeViewHitTestInfo(TreeNode hitNode, RcLayerTreeViewHitTestLocations rcHitLocation)
            {
                this.Node = hitNode;
                this.Location = rcHitLocation;
            }

            public RcLayerTreeViewHitTestLocations Location { get; }
            public TreeNode Node { get; }
        }

        /// <summary>
        /// The values are distinct bits, but RcHitTest only ever assigns one of them at a time.
        /// </summary>
        public enum RcLayerTreeViewHitTestLocations
        {
            None = 0x00,
            CurrentLayerImage = 0x01,
            LayerStateImage = 0x02,
            LayerGroupImage = 0x04,
            Label = 0x08,
            Other = 0x10
        };

        /// <summary>
        /// Hides these properties from the designer's property grid, so they cannot be set at
        /// design time. The control sets DrawMode itself and fills Nodes from the layer table.
        /// </summary>
        internal class RcLayerTreeViewDesigner : ParentControlDesigner
        {
            protected override void PreFilterProperties(IDictionary properties)
            {
                base.PreFilterProperties(properties);

                properties.Remove("DrawMode");
                properties.Remove("Nodes");
                properties.Remove("Tag");
                properties.Remove("CheckBoxes");
            }
        }


        #region Unmanaged APIs (user32.dll)

        /// <summary>
        /// Used with index -16 (GWL_STYLE) to write the native tree-view window style.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        static extern uint SetWindowLong(IntPtr hWnd, int index, uint unValue);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        static extern uint GetWindowLong(IntPtr hWnd, int index);

        #endregion

        public RcLayerTreeView()
        {
            String upperCulture = Thread.CurrentThread.CurrentUICulture.Name;
            if (upperCulture == "jp")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(upperCulture);
            }

            // The image list is created at scale 1.0 and assigned before DrawMode and the handlers
            // are set. FontChanged rescales it later.
            InitializeComponent();
            rcIconImageList = new RcIconImageList();
            rcIconImageList.UpdateLayerStateImageWideListSizeScale(1.0);
            ImageList = rcIconImageList.LayerStateImageWideList;

            ShowRootLines = false;
            // OwnerDrawText leaves lines and images to the native control, and DrawNode paints
            // only the text area.
            DrawMode = TreeViewDrawMode.OwnerDrawText;

            this.DrawNode += TreeView_DrawNode;
            // The handler is attached after the image list exists, so the rescale in
            // thisControl_FontChanged has a list to work on.
            this.FontChanged += new System.EventHandler(thisControl_FontChanged);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.LineColor = this.ForeColor;
            this.ResumeLayout(false);
        }

        [Description("auto expand selected layer group")]
        [Category("ObleTia CAD")]
        public bool AutoExpandSelectedLayerGroup
        {
            get
            {
                return autoExpandSelectedLayerGroup;
            }
            set
            {
                // Unlike the other options, the style is rewritten on every set, even when the
                // value is unchanged.
                autoExpandSelectedLayerGroup = value;

                // Reading Handle creates the native window if it does not exist yet, so the style
                // can be applied immediately.
                IntPtr hWnd = this.Handle;
                uint windowLong = GetWindowLong(hWnd, -16);
                // TVS_SINGLEEXPAND is the Win32 tree-view style that expands the selected item and
                // collapses the previously selected one.
                uint TVS_SINGLEEXPAND = 0x0400;
                if (value)
                {
                    windowLong |= TVS_SINGLEEXPAND;
                }
                else
                {
                    windowLong &= ~TVS_SINGLEEXPAND;
                }
                SetWindowLong(hWnd, -16, windowLong);
                Invalidate();
            }
        }

        [Description("with layer")]
        [Category("ObleTia CAD")]
        public bool WithLayer
        {
            get
            {
                return withLayer;
            }
            set
            {
                // A rebuild happens only on a real change and only once an application is set. If
                // ActiveDocument is null, UpdateLayerTree clears the tree.
                if (withLayer != value)
                {
                    withLayer = value;
                    if (app != null)
                    {
                        UpdateLayerTree(app.ActiveDocument, false);
                    }
                }
            }
        }
        /// <summary>
        /// When false, plain layers are left out and the tree shows only layer groups.
        /// </summary>
        private bool withLayer = true;

        [Description("with root layergroup")]
        [Category("ObleTia CAD")]
        public bool WithRootLayerGroup
        {
            get
            {
                return withRootLayerGroup;
            }
            set
            {
                // Controls whether a single root-group node wraps the top-level layers; see
                // UpdateLayerTable.
                if (withRootLayerGroup != value)
                {
                    withRootLayerGroup = value;
                    if (app != null)
                    {
                        UpdateLayerTree(app.ActiveDocument, false);
                    }
                }
            }
        }

        [Description("Highlight selected node")]
        [Category("ObleTia CAD")]
        public bool HighlightSelectedNode
        {
            get
            {
                return highlightSelectedNode;
            }
            set
            {
                // Read in each DrawNode pass. The setter does not invalidate, so a change shows at
                // the next repaint.
                if (highlightSelectedNode != value)
                {
                    highlightSelectedNode = value;
                }
            }
        }

        [Description("Selected node highlights without focus")]
        [Category("ObleTia CAD")]
        public bool HighlightWithoutFocus
        {
            get
            {
                return highlightWithoutFocus;
            }
            set
            {
                highlightWithoutFocus = value;
            }
        }

        [Description("Highlight a layer group in hottracking")]
        [Category("ObleTia CAD")]
        public bool HighlightLayerGroupInHotTracking
        {
            get
            {
                return highlightLayerGroupInHotTracking;
            }
            set
            {
                if (highlightLayerGroupInHotTracking != value)
                {
                    highlightLayerGroupInHotTracking = value;
                }
            }
        }

        [Description("Automatically select a layer when the current.")]
        [Category("ObleTia CAD")]
        public bool AutoSelectCurrentLayer
        {
            get
            {
                return autoSelectCurrentLayer;
            }
            set
            {
                autoSelectCurrentLayer = value;
            }
        }

        [Description("Automatically select a layer when the addition, or display order of the layer is changed.")]
        [Category("ObleTia CAD")]
        public bool AutoSelectAddOrOrderChangLayer
        {
            get
            {
                return autoSelectAddOrOrderChangLayer;
            }
            set
            {
                autoSelectAddOrOrderChangLayer = value;
            }
        }

        /// <summary>
        /// The highlight flags are read only while drawing, and the auto-select flags only inside
        /// the application event handlers.
        /// </summary>
        private bool autoExpandSelectedLayerGroup = false;
        private bool withRootLayerGroup = false;
        private bool highlightSelectedNode = true;
        private bool highlightWithoutFocus = false;
        private bool highlightLayerGroupInHotTracking = true;
        private bool autoSelectCurrentLayer = true;
        private bool autoSelectAddOrOrderChangLayer = true;

        /// <summary>
        /// Set an Application object for synchronizing layer selection
        /// </summary>
        public void SetApplication(Application app)
        {
            // Detaches from the previous application first, so its events no longer reach this
            // control before the new one is attached.
            if (setAppEventHandler)
            {
                RemoveEventHandler();
            }
            // The tree is not rebuilt here. It fills on the next document activation or when
            // UpdateLayerTree is called directly.
            this.app = app;
            SetEventHandler();
        }

        protected override void Dispose(bool disposing)
        {
            // Detaching on disposal removes this control's handlers from the application's event
            // lists, so a disposed control receives no more layer events.
            if (disposing && setAppEventHandler)
            {
                RemoveEventHandler();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// set application event handler
        /// </summary>
        private void SetEventHandler()
        {
            // The flag is set before subscribing, so RemoveEventHandler will later detach against
            // the same app.
            setAppEventHandler = true;

            // アプリケーションイベントハンドラを設定
            app.DocumentActivated += App_DocumentActivated;
            app.CurrentLayerChanged += App_CurrentLayerChanged;
            app.LayerAdded += App_LayerAdded;
            app.LayerChanged += App_LayerChanged;
            app.LayerOrderChanged += App_LayerOrderChanged;
            app.LayerDeleting += App_LayerDeleting;
            app.ApplicationQuit += App_ApplicationQuit;
        }

        /// <summary>
        /// Remove application event handler
        /// </summary>
        private void RemoveEventHandler()
        {
            // The same app field is used for detaching. SetApplication therefore calls this before
            // replacing app.
            setAppEventHandler = false;

            // アプリケーションイベントハンドラを解除
            app.DocumentActivated -= App_DocumentActivated;
            app.CurrentLayerChanged -= App_CurrentLayerChanged;
            app.LayerAdded -= App_LayerAdded;
            app.LayerChanged -= App_LayerChanged;
            app.LayerOrderChanged -= App_LayerOrderChanged;
            app.LayerDeleting -= App_LayerDeleting;
            app.ApplicationQuit -= App_ApplicationQuit;
        }

        /// <summary>
        /// Application DocumentActivated event handler
        /// </summary>
        private void App_DocumentActivated(object sender, DocumentEventArgs e)
        {
            // Each handler returns early while the control is disabled, so the tree can fall out
            // of date until the next rebuild.
            if (Enabled == false) return;

            Document doc = e.Document;

            // The tree is rebuilt before the current layer is selected because SelectLayer
            // searches the newly built nodes. A null document clears the tree and skips selection.
            UpdateLayerTree(doc, false);
            if (doc != null)
            {
                if (autoSelectCurrentLayer)
                {
                    // LayerTreeの構築を待ってカレント画層を選択する
                    LayerTable table = doc.LayerTable;
                    SelectLayer(table.CurrentLayer.ID);
                }
            }
        }

        private void App_ApplicationQuit(object sender, System.EventArgs e)
        {
            // Detaching on quit means no later events reach this control even if it is not
            // disposed.
            RemoveEventHandler();
        }

        /// <summary>
        /// Application CurrentLayerChanged event handler
        /// </summary>
        private void App_CurrentLayerChanged(object sender, CurrentLayerChangedEventArgs e)
        {
            if (Enabled == false) return;

            // The event's own layer is used, but the document is checked so that nothing is done
            // when no document is active.
            Document doc = app.ActiveDocument;
            if (doc != null)
            {
                // カレントイメージ描画画層の更新
                TreeNode curImgNode = FindLayerNodeFromCurrentImage(Nodes);
                // The node still drawn with a current-layer image belongs to the previous current
                // layer. Refreshing it first recomputes its image from that layer's new state.
                if (curImgNode != null)
                {
                    UpdateLayerNode(curImgNode);
                }

                // 要求により変更された画層の強調表示
                int layerID = e.NewCurrentLayer.ID;
                // The search returns null for a layer not in the tree, for example a plain layer
                // when WithLayer is false.
                TreeNode node = FindLayerNodeFromID(layerID, Nodes);
                if (node != null)
                {
                    UpdateLayerNode(node);
                }

                if (autoSelectCurrentLayer)
                {
                    SelectLayer(layerID);
                }
            }
        }

        /// <summary>
        /// Application LayerAdded event handler
        /// </summary>
        private void App_LayerAdded(object sender, LayerEventArgs e)
        {
            if (Enabled == false) return;

            Document doc = app.ActiveDocument;
            // With auto-select off, the rebuild keeps the previous selection. With it on, the old
            // selection is not restored, because the added layer is selected right after.
            bool selectOldLayer = !autoSelectAddOrOrderChangLayer;
            UpdateLayerTree(doc, selectOldLayer);

            if (autoSelectAddOrOrderChangLayer)
            {
                // 指定した画層の選択
                int layerID = e.Layer.ID;
                SelectLayer(layerID);
            }
        }

        /// <summary>
        /// Application LayerChanged event handler
        /// </summary>
        private void App_LayerChanged(object sender, LayerChangedEventArgs e)
        {
            if (Enabled == false) return;


            // Only the changed node's image and text are refreshed; the tree is not rebuilt, so a
            // change that moves the layer is handled by LayerOrderChanged instead.
            int layerID = e.Layer.ID;
            TreeNode node = FindLayerNodeFromID(layerID, Nodes);
            if (node != null)
            {
                UpdateLayerNode(node);
            }
        }

        /// <summary>
        /// Application LayerOrderChanged event handler
        /// </summary>
        private void App_LayerOrderChanged(object sender, LayerOrderChangedEventArgs e)
        {
            if (Enabled == false) return;

            Document doc = app.ActiveDocument;
            // The same selection logic as LayerAdded: either keep the old selection or select the
            // layer whose order changed.
            bool selectOldLayer = !autoSelectAddOrOrderChangLayer;
            UpdateLayerTree(doc, selectOldLayer);

            if (autoSelectAddOrOrderChangLayer)
            {
                // 指定した画層の選択
                int layerID = e.Layer.ID;
                SelectLayer(layerID);
            }
        }

        /// <summary>
        /// Application LayerDeleting event handler
        /// </summary>
        private void App_LayerDeleting(object sender, LayerDeletingEventArgs e)
        {
            if (Enabled == false) return;

            Layer deletingLayer = e.Layer;
            // The node is removed while the layer still exists (the event is "Deleting"), so its
            // ID can still be matched.
            TreeNode node = FindLayerNodeFromID(deletingLayer.ID, Nodes);
            if (node != null)
            {
                Nodes.Remove(node);
            }
        }

        /// <summary>
        /// update layer node
        /// </summary>
        private void UpdateLayerNode(TreeNode node)
        {
            // Tag holds the Layer that AddChildLayersToTreeNodes or UpdateLayerTable attached to
            // this node.
            Layer layer = (Layer)node.Tag;
            if (layer != null)
            {
                // Group nodes keep their fixed images 0 and 1 from construction. Only plain layers
                // get a state image recomputed from the layer.
                if (!layer.IsGroup)
                {
                    int imageIndex = rcIconImageList.GetLayerStateImageIndex(layer, true);
                    node.ImageIndex = imageIndex;
                    node.SelectedImageIndex = imageIndex;
                }

                // The text is assigned only when it differs, which avoids a needless node update
                // when only the state changed.
                if (layer.Name != node.Text)
                {
                    node.Text = layer.Name;
                }
            }
        }

        /// <summary>
        /// LayerTreeを更新する
        /// </summary>
        /// <param name="doc">LayerTreeを表示するドキュメント</param>
        /// <param name="selectOldLayer">旧選択画層保持フラグ</param>
        /// <remarks>操作対象はLayerTreeのみ</remarks>
        public void UpdateLayerTree(Document doc, bool selectOldLayer)
        {
            // With no document there is nothing to show, so the tree is emptied and no selection
            // is restored.
            if (doc == null)
            {
                Nodes.Clear();
                return;
            }

            Layer oldLayer = null;

            if (selectOldLayer)
            {
                // The selected layer is captured before UpdateLayerTable clears Nodes, because
                // clearing discards the selected node.
                oldLayer = GetSelectedLayer();
            }

            LayerTable table = doc.LayerTable;

            UpdateLayerTable(table);

            if (selectOldLayer)
            {
                if (oldLayer != null)
                {
                    // Selection is matched by ID on the rebuilt nodes. If the layer is gone,
                    // SelectLayer leaves nothing selected.
                    SelectLayer(oldLayer.ID);
                }
            }
        }

        /// <summary>
        /// layerTable画層をツリービューに表示する
        /// </summary>
        /// <param name="layerTable"></param>
        public void UpdateLayerTable(LayerTable layerTable)
        {
            // BeginUpdate and EndUpdate suppress redrawing while every node is cleared and
            // re-added.
            this.BeginUpdate();
            Nodes.Clear();
            firstNode = null;

            Layer rootLayer = layerTable.RootLayer;
            LayerCollection childLayers = rootLayer.ChildLayers;
            List<TreeNode> subTreeNodes = new List<TreeNode>();
            // Children are built into a list first because a TreeNode receives its child array in
            // its constructor.
            AddChildLayersToTreeNodes(subTreeNodes, childLayers);
            TreeNode[] topTreeNodes = subTreeNodes.ToArray();

            if (withRootLayerGroup)
            {
                // The root-group node uses images 0 and 1, like other group nodes, and carries the
                // root layer in Tag so ID lookups can also match it.
                TreeNode treeNode = new TreeNode(Properties.Resources.IDS_LAYERNAME_ROOTGROUP,
                                                 0,
                                                 1,
                                                 topTreeNodes);
                treeNode.Tag = rootLayer;
                Nodes.Add(treeNode);
            }
            else
            {
                Nodes.AddRange(topTreeNodes);
            }

            // Every group is expanded after each rebuild, so the user's earlier expand or collapse
            // state is not kept.
            ExpandAll();
            this.EndUpdate();
        }

        /// <summary>
        /// layerCollection画層をツリービューに表示する
        /// </summary>
        /// <param name="treeNodes"></param>
        /// <param name="layerCollection"></param>
        private void AddChildLayersToTreeNodes(List<TreeNode> treeNodes, LayerCollection layerCollection)
        {
            // Layers are visited in collection order. Each group is fully built, depth first,
            // before its next sibling is visited.
            foreach (Layer layer in layerCollection)
            {
                // Layerの名前をTreeNodeに変換
                string nodeWord = layer.Name;

                // 画層グループなので再帰的にツリーを構築する
                if (layer.IsGroup)
                {
                    // Groups are always added, even when withLayer is false. An empty group then
                    // gets an empty child array.
                    List<TreeNode> subTreeNodes = new List<TreeNode>();
                    AddChildLayersToTreeNodes(subTreeNodes, layer.ChildLayers);
                    TreeNode[] childTreeNodes = subTreeNodes.ToArray();
                    TreeNode groupTreeNode = new TreeNode(nodeWord,
                                                          0,
                                                          1,
                                                          childTreeNodes);
                    treeNodes.Add(groupTreeNode);
                    groupTreeNode.Tag = layer;
                }
                else if (withLayer)
                {
                    // Plain layers use the same state-image index for unselected and selected so
                    // the icon does not change when selected.
                    int imageIndex = rcIconImageList.GetLayerStateImageIndex(layer, true);

                    TreeNode childTreeNode = new TreeNode(nodeWord,
                                                          imageIndex,
                                                          imageIndex);
                    // Because of the depth-first order, a layer nested inside an earlier group
                    // counts as first ahead of a later top-level layer.
                    if (firstNode == null)
                    {
                        firstNode = childTreeNode;
                    }

                    treeNodes.Add(childTreeNode);
                    childTreeNode.Tag = layer;
                }
            }
        }

        /// <summary>
        /// LayerTree.SelectedNodeの画層を取得する
        /// </summary>
        public Layer GetSelectedLayer()
        {
            // Returns null when nothing is selected. Every node built here carries a Layer in Tag.
            TreeNode node = SelectedNode;
            if (node != null)
            {
                return (Layer)node.Tag;
            }
            return null;
        }


        /// <summary>
        /// 指定した画層IDの画層をツリービューから検索し、選択する
        /// </summary>
        public Layer SelectLayer(int layerID)
        {
            Layer ret = null;
            // Lookup is by ID, because the rebuild creates new nodes and the old node references
            // are discarded.
            TreeNode node = FindLayerNodeFromID(layerID, Nodes);
            if (node != null)
            {
                SelectedNode = node;
                ret = (Layer)node.Tag;
            }
            else
            {
                // A layer not found in the tree clears the selection instead of leaving the
                // previous node selected.
                SelectedNode = null;
            }
            return ret;
        }

        /// <summary>
        /// 指定した画層IDの画層をツリービューから検索する
        /// </summary>
        public Layer FindLayer(int layerID)
        {
            TreeNode node = FindLayerNodeFromID(layerID, Nodes);
            if (node != null)
            {
                return (Layer)node.Tag;
            }
            return null;
        }

        /// <summary>
        /// 指定した画層IDの画層をツリービューから検索する
        /// </summary>
        private TreeNode FindLayerNodeFromID(int layerID, TreeNodeCollection nodes)
        {
            // Depth-first search: each node is checked before its children, and the first match
            // wins. With an ID found at two places, the shallower or earlier one is returned.
            foreach (TreeNode node in nodes)
            {
                // This assumes every node has a Layer in Tag, which holds for nodes created by
                // UpdateLayerTable and AddChildLayersToTreeNodes.
                if (((Layer)node.Tag).ID == layerID)
                {
                    return node;
                }
                TreeNode match = FindLayerNodeFromID(layerID, node.Nodes);
                if (match != null)
                {
                    return match;
                }
            }
            return null;
        }

        /// <summary>
        ///  カレント描画画層をツリービューから検索する
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private TreeNode FindLayerNodeFromCurrentImage(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // The search returns the first node, in depth-first order, whose image index is
                // one of these three values.
                if (node.ImageIndex == 5 ||
                    node.ImageIndex == 6 ||
                    node.ImageIndex == 7)  // current image
                {
                    return node;
                }
                TreeNode match = FindLayerNodeFromCurrentImage(node.Nodes);
                if (match != null)
                {
                    return match;
                }
            }
            return null;
        }

        /// <summary>
        /// Change the width of the imagelist strip according to the size of the font.
        /// Example: If font size is 14, strip size is 14 * 0.81 = 11.34.
        /// If the size is too small, it appears as if the text is floating.
        /// </summary>
        private void thisControl_FontChanged(object sender, EventArgs e)
        {
            Size rcLayerStateImageWideListDefaultSize = rcIconImageList.LayerStateImageWideListDefaultSize;
            int imageCellHeight = rcLayerStateImageWideListDefaultSize.Height;
            // The scale ties the image height to the font's line height. With a Font.Height of 20
            // and a default cell height of 16, the scale is 20 / 16 * 0.81 = 1.0125.
            double imageSizeScale = (double)this.Font.Height / imageCellHeight * 0.81;
            UpdateImageListSizeScale(imageSizeScale);
        }

        /// <summary>
        /// Updates layerState image and searchIcoHot image of imagelist Sizescale and Tree indent.
        /// </summary>
        /// <param name="scale">New scale value</param>
        /// <returns>If scale value changed, return true.</returns>
        private bool UpdateImageListSizeScale(double scale)
        {
            if (rcIconImageList == null)
            {
                return false;
            }
            // The image list reports whether its scale changed. The indent is touched only then,
            // to avoid a relayout when the font changes without changing the size.
            bool updated = rcIconImageList.UpdateLayerStateImageWideListSizeScale(scale);
            if (updated)
            {
                // LayerStateImageWide will always be ImageList index 0, so the size from [0]
                this.Indent = rcIconImageList.LayerStateImageWideSize().Width;
            }
            return updated;
        }

        /// <summary>
        /// TreeViewHitTestInfo extend version.
        /// Adding hit target item judgment.
        /// Because hit targets for Layer TreeView are:
        /// "Current Layer Image", "Layer State Image", "LayerGroup Image", "Label"
        /// </summary>
        public RcLayerTreeViewHitTestInfo RcHitTest(Point point)
        {
            // The standard hit test gives the node and a coarse area. The code below splits the
            // image area by layer kind and by X position.
            TreeViewHitTestInfo hit = HitTest(point);
            if (hit == null)
            {
                return null;
            }
            RcLayerTreeViewHitTestLocations hitLocation = RcLayerTreeViewHitTestLocations.None;
            if (hit.Location == TreeViewHitTestLocations.Image)
            {
                TreeNode node = hit.Node;
                Rectangle rect = node.Bounds;
                // A node with no Layer in Tag leaves the location as None even on an image hit.
                Layer layer = (Layer)node.Tag;
                if (layer != null)
                {
                    if (layer.IsGroup)
                    {
                        hitLocation = RcLayerTreeViewHitTestLocations.LayerGroupImage;
                    }
                    else
                    {
                        // The node's Bounds begin at the text, and the wide image lies to its
                        // left. With rect.X at 60 and an image width of 32, the split is at 44: X
                        // 40 gives CurrentLayerImage and X 50 gives LayerStateImage.
                        Size imgSize = ImageListImageSize();
                        if (point.X < rect.X - imgSize.Width / 2)
                        {
                            hitLocation = RcLayerTreeViewHitTestLocations.CurrentLayerImage;
                        }
                        else
                        {
                            hitLocation = RcLayerTreeViewHitTestLocations.LayerStateImage;
                        }
                    }
                }
            }
            else if (hit.Location == TreeViewHitTestLocations.Label)
            {
                hitLocation = RcLayerTreeViewHitTestLocations.Label;
            }
            else
            {
                hitLocation = RcLayerTreeViewHitTestLocations.Other;
            }
            // A miss still returns an object, usually with a null Node and location Other, so
            // callers check Node as well.
            return new RcLayerTreeViewHitTestInfo(hit.Node, hitLocation);
        }

        /// <summary>
        /// Overrides Draw routine for HotTracking.
        /// Regardless of ON/OFF of TreeView.HotTracking, the hot color selection of the mouse pointer is always valid.
        /// Because it can not be set in the master.
        /// </summary>
        private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Graphics g = e.Graphics;
            TreeNode _node = e.Node;
            Layer layer = (Layer)_node.Tag;
            Font font = e.Node.TreeView.Font;
            Color textColor = _node.TreeView.ForeColor;
            Rectangle nodeBounds = e.Bounds;

            g.SmoothingMode = SmoothingMode.HighQuality;

            // Text Background Color
            Color eraseBackColor = this.BackColor;
            Color textBackColor = _node.TreeView.BackColor;
            // Hot is set for the node under the mouse, so that node is highlighted whatever the
            // HotTracking property is.
            bool hot = (((e.State & TreeNodeStates.Hot)) != 0);
            bool backcolorChange = false;
            if (hot)
            {
                backcolorChange = true;
            }
            if (_node.IsSelected && highlightSelectedNode)
            {
                backcolorChange = true;
            }
            // With HotTracking on and group highlighting off, groups get no highlight at all, and
            // this includes the highlight for a selected group.
            if (layer.IsGroup && this.HotTracking && !highlightLayerGroupInHotTracking)
            {
                backcolorChange = false;
            }

            if (backcolorChange)
            {
                // With focus, or when HighlightWithoutFocus is set, the system highlight colour is
                // used. Otherwise the colour depends on the tree background: ControlDarkDark on a
                // dark one, WhiteSmoke on a light one.
                if (e.Node.TreeView.Focused || highlightWithoutFocus)
                {
                    textBackColor = SystemColors.Highlight;
                }
                else
                {
                    if (_node.TreeView.BackColor.GetBrightness() < 0.5)
                    {
                        textBackColor = SystemColors.ControlDarkDark;
                    }
                    else
                    {
                        textBackColor = Color.WhiteSmoke;
                    }
                }
            }
            DrawNodeText(g, layer, _node.Text, font, textColor, eraseBackColor, textBackColor, nodeBounds);
        }

        /// <summary>
        /// Draw text routine for TreeView_DrawNode
        /// </summary>
        /// <remarks>
        /// LayerTreeView drawing code.
        /// Indicate LayerState and specify text ForeColor.
        /// </remarks>
        private void DrawNodeText(Graphics g, Layer layer, string text, Font font, Color textColor, Color eraseBackColor, Color textBackColor, Rectangle nodeRect)
        {
            // Background highlight display (Mouse Hot Cursor display highlight FillRectangle is a much wider range than this control, negative off the display range)
            Brush brush1 = new SolidBrush(eraseBackColor);
            Brush brush2 = new SolidBrush(textBackColor);
            Rectangle bounds1 = nodeRect;
            Rectangle bounds2 = this.Bounds;
            // The erase rectangle is the node rectangle grown by 2 pixels and stretched to the
            // control's right edge. A node at X 40, Y 20, 60 by 18 in a 200-pixel-wide control
            // becomes X 38, Y 18, width 200 - 38 + 2 = 164, height 22.
            Rectangle bounds3 = Rectangle.Inflate(bounds1, 2, 2);
            bounds3.Width = bounds2.Width - bounds3.X + 2;
            // Painting with the control's back colour first covers the wider hot-tracking fill
            // that the comment above describes.
            g.FillRectangle(brush1, bounds3);
            brush1.Dispose();
            // The text background is then filled 2 pixels short at the top and the bottom, so that
            // 18-pixel row gets a 14-pixel band from Y 22.
            bounds1.Inflate(0, -2);
            g.FillRectangle(brush2, bounds1);
            brush2.Dispose();

            // Text on a dark background, such as the highlight or ControlDarkDark, is switched to
            // white so it stays readable.
            if (textBackColor.GetBrightness() < 0.5)
            {
                textColor = Color.White;
            }

            if (!layer.IsGroup)
            {
                // Specify character color according to layer state
                if (layer.IsCurrent || layer.Hide)
                {
                    // The current-layer check comes first, so a layer that is both current and
                    // hidden is drawn bold in the normal colour, not gray.
                    if (layer.IsCurrent)
                    {
                        // The bold font is created for this one draw and disposed right after.
                        Font fontBold = new Font(font, FontStyle.Bold);
                        TextRenderer.DrawText(g, text, fontBold, nodeRect, textColor);
                        fontBold.Dispose();
                        return;
                    }
                    else if (layer.Hide)
                    {
                        TextRenderer.DrawText(g, text, font, nodeRect, Color.Gray);
                        return;
                    }
                }
            }
            // Groups, and layers that are neither current nor hidden, are drawn in the normal font
            // and colour.
            TextRenderer.DrawText(g, text, font, nodeRect, textColor);
        }

        /// <summary>
        /// Draw ImageList by size scale
        /// </summary>
        public void ImageListDraw(System.Drawing.Graphics g, int x, int y, int width, int height, int index)
        {
            // Draws an entry of the control's ImageList stretched to the given width and height.
            ImageList.Draw(g, x, y, width, height, index);
        }

        /// <summary>
        /// Return ImageSize of ImageList
        /// </summary>
        public Size ImageListImageSize()
        {
            return ImageList.ImageSize;
        }
    }
}
