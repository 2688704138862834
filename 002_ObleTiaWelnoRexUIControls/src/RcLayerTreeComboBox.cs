/*
 * A WinForms combo box whose drop-down is a layer tree, kept in step with the layer events of an
 * application object. SetApplication stores the application, hands it to the tree view and
 * subscribes to its document and layer events. Those events move the tree's selection through
 * SetSelectedLayer or simply repaint. While the drop-down is open, hovering and arrow keys only
 * preview a node. A mouse click or Enter commits it and raises SelectedLayerChanged; any other
 * close restores the node that was selected before opening. The edit area is owner-drawn from the
 * tree's selection, and a nested designer hides combo box properties and events that do not apply.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObleTia.WelnoRex.UI.Controls
{
    /// <summary>
    /// 圖層表格的下拉組合框
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ComboBox))]
    [Description("ObleTia CAD Layer Tree ComboBox")]
    public class RcLayerTreeComboBox : RcPopupComboBox
    {
        /// <summary>
        /// Tree view shown as the drop-down content; its SelectedNode is the single store of the
        /// control's current selection.
        /// </summary>
        private RcLayerTreeView dropDownLayerTreeView = new RcLayerTreeView();//彈出的樹狀列表
        /// <summary>
        /// Application whose events drive this control; only assigned through SetApplication.
        /// </summary>
        private Application app;
        /// <summary>
        /// True while the handlers on app are attached, so Dispose and SetApplication know whether
        /// there is anything to detach.
        /// </summary>
        private bool setAppEventHandler;
        private RcIconImageList rcIconImageList;//圖標圓框
        /// <summary>
        /// Node committed by a click or Enter during the current drop; it is reset to null on each
        /// ShowDropDown, and null at close means the drop was cancelled.
        /// </summary>
        private TreeNode dropDownSelectedNode;
        /// <summary>
        /// Tree selection captured when the drop-down opens; it is used to roll back hover previews
        /// and is drawn in the edit area while the list is open.
        /// </summary>
        private TreeNode oldSelectTreeNode;
        /// <summary>
        /// Saved value of the inherited focusHostControlDropDown flag, so the temporary change made
        /// by the Down key can be undone when the drop-down closes.
        /// </summary>
        private bool oldFocusHostControlDropDown;
        private bool showIconInTextBox;//是否在文本框的內部顯示一個圖標
        /// <summary>
        /// When true, group nodes cannot be committed: mouse selection of them is cancelled, and
        /// click or Enter on them is ignored.
        /// </summary>
        private bool selectedOnlyLayer;

        /// <summary>
        /// Layer of selected changed event args
        /// </summary>
        public class SelectedLayerChangedEventArgs
        {
            /// <summary>
            /// Gets the selected layer.
            /// </summary>
            public Layer Layer { get; }

            /// <summary>
            /// 設定已選擇圖層更改的事件Args
            /// </summary>
            /// <param name="layer"></param>
            public SelectedLayerChangedEventArgs(Layer layer)
            {
                this.Layer = layer;
            }
        }

        /// <summary>
        /// 已選擇圖層更改的事件處理程序類型
        /// </summary>
        public delegate void SelectedLayerChangedEventHandler<SelectedLayerChangedEventArgs>(
            object sender, SelectedLayerChangedEventArgs e);

        /// <summary>
        /// Selected layer changed event.
        /// </summary>
        [Category("ObleTia CAD"),
                Description("Selected layer changed event.")]
                public event SelectedLayerChangedEventHandler<SelectedLayerChangedEventArgs> SelectedLayerChanged;

        #region CtrateControl()
        /// <summary>
        /// 初始化RcLayerTreeComboBox實例
        /// </summary>
        public RcLayerTreeComboBox()
        {
            //繼承RcPopupComboBox
            //[更改目前執行緒中的文化特性]
            string uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            if (uiCulture == "jp")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCulture);
            }

            // Keeps the combo box's own item list one pixel tall, because the tree view registered
            // on the next lines supplies the drop-down content.
            this.DropDownHeight = 1;
            this.ComboBoxDropDownListStyle = true;

            this.SetPopupDropDownControl(dropDownLayerTreeView);
            dropDownLayerTreeView.BorderStyle = BorderStyle.None;

            // The base flag is cleared by default and the value is remembered, so that
            // PreviewKeyDown can switch it on for a Down-key open and DropDownClosed can restore
            // it.
            this.focusHostControlDropDown = false;
            oldFocusHostControlDropDown = focusHostControlDropDown;

            // The icon list starts at scale 1.0; FontChanged rescales it later to follow the font
            // height.
            rcIconImageList = new RcIconImageList();
            rcIconImageList.UpdateLayerStateImageListSizeScale(1.0d);

            //Owner draw fixed裝飾圖標
            this.DrawMode = DrawMode.OwnerDrawFixed;
            // Owner drawing is needed because the edit area shows the tree's selected node, not a
            // combo box item.
            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            //字體更改
            this.FontChanged += new EventHandler(thisControl_FontChanged);

            // HotTracking is off because MouseMove already selects the node under the cursor.
            // Highlighting without focus keeps that hover selection visible while focus stays on
            // the combo box.
            dropDownLayerTreeView.HighlightSelectedNode = true;
            dropDownLayerTreeView.HighlightWithoutFocus = true;
            dropDownLayerTreeView.HotTracking = false;
            // The tree must not move its selection by itself when layers are added or reordered,
            // because this control owns the selection.
            dropDownLayerTreeView.AutoSelectAddOrOrderChangLayer = false;

            // DropDownClosed restores state after every close, whether it came from a commit,
            // Escape or clicking elsewhere.
            this.DropDownClosed += new EventHandler(RcLayerTreeComboBox_DropDownClosed);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(RcLayerTreeComboBox_PreviewKeyDown);
            //當選取行之前發生。
            dropDownLayerTreeView.BeforeSelect += new TreeViewCancelEventHandler(DropDownLayerTreeView_BeforeSelect);
            //在 System.Windows.Forms.TreeView 上選取每個節點之後發生。
            dropDownLayerTreeView.AfterSelect += new TreeViewEventHandler(DropDownLayerTreeView_AfterSelect);
            //即當樹狀視圖節點被單擊時。
            dropDownLayerTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(DropDownLayerTreeView_NodeMouseClick);
            //當按鍵控制項獲得焦點時，並且使用者按下按鍵時發生
            dropDownLayerTreeView.KeyDown += new KeyEventHandler(DropDownLayerTreeView_KeyDown);
            //當滑鼠游標放在該控制項上時
            dropDownLayerTreeView.MouseMove += new MouseEventHandler(DropDownLayerTreeView_MouseMove);
        }

        /// <summary>
        /// 釋放資源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Delegates created with new compare equal by target and method, so these lines detach
            // the handlers that the constructor attached.
            if (disposing)
            {
                //於組件呼叫 Dispose時，移除此對象的事件處理常式。
                dropDownLayerTreeView.BeforeSelect -= new TreeViewCancelEventHandler(DropDownLayerTreeView_BeforeSelect);
                dropDownLayerTreeView.AfterSelect -= new TreeViewEventHandler(DropDownLayerTreeView_AfterSelect);
                dropDownLayerTreeView.NodeMouseClick -= new TreeNodeMouseClickEventHandler(DropDownLayerTreeView_NodeMouseClick);
                dropDownLayerTreeView.KeyDown -= new KeyEventHandler(DropDownLayerTreeView_KeyDown);
                dropDownLayerTreeView.MouseMove -= new MouseEventHandler(DropDownLayerTreeView_MouseMove);
                // Handlers on app are removed only if they are still attached; App_ApplicationQuit
                // may already have detached them.
                if (this.setAppEventHandler && app != null)
                {
                    this.RemoveEventHandler();
                }
            }
            base.Dispose(disposing);
        }
         #endregion

        #region Set_App_EventHandler()
        //==================================================================
        //====================  Set_App_EventHandler()  ====================
        //==================================================================
        /// <summary>
        /// 設定物件行為
        /// <Param name="app"></Param>
        /// </summary>
        public void SetApplication(Application app)
        {
            // Old handlers are detached before this.app is replaced, because RemoveEventHandler
            // unsubscribes from whatever this.app refers to at that moment. Calling SetApplication
            // twice therefore leaves one set of handlers.
            if (this.setAppEventHandler)
            {
                this.RemoveEventHandler();
            }
            this.app = app;
            dropDownLayerTreeView.SetApplication(app);
            // Subscriptions are made after the tree view has the application, so the event
            // handlers can select nodes straight away.
            SetEventHandler();
        }

        /// <summary>
        /// 字體更改時更新圖標大小
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        void thisControl_FontChanged(object sender, System.EventArgs e)
        {
            //原本大小
            Size bitmapSize = rcIconImageList.LayerStateImageListDefaultSize;
            //原本高度
            int hight = bitmapSize.Height;
            //縮放比例
            double fontScale = (Font.Height / (double)hight) * 0.81;
            //更新圖標大小
            UpdateImageListSizeScale(fontScale);
        }
        /// <summary>
        /// 更新圖像列表大小的規模
        /// <Param name="scale"></Param>
        /// </summary>
        private bool UpdateImageListSizeScale(double scale)
        {
            // Returns false without doing anything when no icon list exists.
            if (rcIconImageList == null)
            {
                return false;
            }
            //更新
            rcIconImageList.UpdateLayerStateImageListSizeScale(scale);
            return true;
        }
        #endregion

        #region App_Event
        //====================================================
        //====================  App_Event  ===================
        //====================================================
        /// <summary>設置 Event 事件        
        /// </summary>
        private void SetEventHandler()
        {
            // The flag is set first so that Dispose and SetApplication will detach everything
            // subscribed below.
            this.setAppEventHandler = true;
            app.DocumentActivated += new DocumentEventHandler(this.App_DocumentActivated);
            app.CurrentLayerChanged += new CurrentLayerChangedEventHandler(this.App_CurrentLayerChanged);
            app.LayerAdded += new LayerEventHandler(this.App_LayerAdded);
            app.LayerChanged += new LayerChangedEventHandler(this.App_LayerChanged);
            app.LayerOrderChanged += new LayerOrderChangedEventHandler(this.App_LayerOrderChanged);
            app.LayerDeleting += new LayerDeletingEventHandler(this.App_LayerDeleting);
            app.ApplicationQuit += new EventHandler(this.App_ApplicationQuit);
        }

        /// <summary>RemoveEventHandler事件
        /// </summary>
        private void RemoveEventHandler()
        {
            // Clears the flag before unsubscribing, so a later Dispose does not try to detach
            // again.
            this.setAppEventHandler = false;
            app.DocumentActivated -= new DocumentEventHandler(this.App_DocumentActivated);
            app.CurrentLayerChanged -= new CurrentLayerChangedEventHandler(this.App_CurrentLayerChanged);
            app.LayerAdded -= new LayerEventHandler(this.App_LayerAdded);
            app.LayerChanged -= new LayerChangedEventHandler(this.App_LayerChanged);
            app.LayerOrderChanged -= new LayerOrderChangedEventHandler(this.App_LayerOrderChanged);
            app.LayerDeleting -= new LayerDeletingEventHandler(this.App_LayerDeleting);
            app.ApplicationQuit -= new EventHandler(this.App_ApplicationQuit);
        }

        /// <summary>DocumentActivated (WelnoRex)
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void App_DocumentActivated(object sender, DocumentEventArgs e)
        {
            //如果程式專案不允許使用...
            if (!this.Enabled) { return; }
            // A null document only triggers a repaint; it does not change the selection.
            Document doc = e.Document;
            if (doc != null)
            {
                this.UpdateControl(doc);
            }
            this.Invalidate();
        }

        /// <summary>UpdateControlByActiveDocument
        /// </summary>
        private void UpdateControlByActiveDocument()
        {
            // Same as the DocumentActivated path, but reads the document from app.ActiveDocument.
            Document doc = app.ActiveDocument;
            if (doc != null)
            {
                this.UpdateControl(doc);
            }
            this.Invalidate();
        }

        /// <summary>UpdateControl
        /// <Param name="doc"></Param>
        /// 參數空間：(Document doc)
        /// </summary>
        public void UpdateControl(Document doc)
        {
            // The selection follows the document only when WithLayer is false. In that case the
            // parent of the current layer is selected, not the layer itself.
            if (dropDownLayerTreeView.WithLayer == false)
            {
                Layer currLayer = doc.LayerTable.CurrentLayer.ParentLayer;
                this.SetSelectedLayer(currLayer.ID);
            }
        }

        /// <summary>移除 ApplicationQuit 事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void App_ApplicationQuit(object sender, EventArgs e)
        {
            // After quit, the flag is false, so Dispose skips RemoveEventHandler.
            this.RemoveEventHandler();
        }

        /// <summary>App_CurrentLayerChanged 應用程式目前的圖層改變事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void App_CurrentLayerChanged(object sender, CurrentLayerChangedEventArgs e)
        {
            // A disabled control ignores current-layer changes entirely, including the repaint.
            if (this.Enabled == false) return;
            if (dropDownLayerTreeView.AutoSelectCurrentLayer == true)
            {
                // As in UpdateControl, the parent of the new current layer is selected when
                // WithLayer is false. When WithLayer is true, the control only repaints.
                if (dropDownLayerTreeView.WithLayer == false)
                {
                    Layer currLayer = e.NewCurrentLayer.ParentLayer; this.SetSelectedLayer(currLayer.ID);
                }
                this.Invalidate();
            }
        }

        /// <summary>新增LayerAdded事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void App_LayerAdded(object sender, LayerEventArgs e)
        {
            if (this.Enabled == false) return;
            // Additions cause a repaint only when AutoSelectAddOrOrderChangLayer is on. The
            // constructor turns that off, so by default this does nothing.
            if (dropDownLayerTreeView.AutoSelectAddOrOrderChangLayer == true) { this.Invalidate(); }
        }

        /// <summary>改變LayerChanged事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void App_LayerChanged(object sender, LayerChangedEventArgs e)
        {
            if (this.Enabled == false) return;
            // Layer property changes repaint unconditionally, because the edit area draws the
            // layer's name and state icon.
            this.Invalidate();
        }

        /// <summary>改變LayerOrderChanged事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void App_LayerOrderChanged(object sender, LayerOrderChangedEventArgs e)
        {
            if (this.Enabled == false) return;
            // Follows the same rule as App_LayerAdded: a repaint only when auto-select on add or
            // order change is enabled.
            if (dropDownLayerTreeView.AutoSelectAddOrOrderChangLayer == true) { this.Invalidate(); }
        }

        /// <summary>刪除LayerDeleting事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void App_LayerDeleting(object sender, LayerDeletingEventArgs e)
        {
            if (this.Enabled == false) return;
            // Repaints before the deletion is applied; the selection itself is not changed here.
            this.Invalidate();
        }

        #endregion

        #region Property
        //===================================================
        //====================  Property  ===================
        //===================================================
        /// <summary>ShowIconInTextBox：是否在文本框的內部顯示一個圖標
        /// <Param name="value"></Param>
        /// </summary>
        [Category("ObleTia CAD"),
                Description("Display an icon in the text box area")]
        public bool ShowIconInTextBox
        {
            get { return this.showIconInTextBox; }
            // Repaints only when the value actually changes.
            set { if (showIconInTextBox != value) { showIconInTextBox = value; this.Invalidate(); } }
        }

        /// <summary>WithLayer
        /// <Param name="value"></Param>
        /// </summary>
        [Category("ObleTia CAD"),
                Description("with layer")]
        public bool WithLayer
        {
            get { return dropDownLayerTreeView.WithLayer; }
            // Stored on the tree view, which UpdateControl and App_CurrentLayerChanged read when
            // deciding whether to follow the current layer.
            set { if (value != dropDownLayerTreeView.WithLayer) { dropDownLayerTreeView.WithLayer = value; } }
        }

        /// <summary>SelectedOnlyLayer
        /// <Param name="value"></Param>
        /// </summary>
        [Category("ObleTia CAD"),
                Description("DropDown that also shows layers, only layers can be selected")]
        public bool SelectedOnlyLayer
        {
            get { return this.selectedOnlyLayer; }
            // Hot-track highlighting of group nodes is turned off when only layers may be chosen,
            // so groups do not look selectable.
            set { selectedOnlyLayer = value; dropDownLayerTreeView.HighlightLayerGroupInHotTracking = !selectedOnlyLayer; }
        }

        /// <summary>WithRootLayerGroup
        /// <Param name="value"></Param>
        /// </summary>
        [Category("ObleTia CAD"),
                Description("with root layergroup")]
        public bool WithRootLayerGroup
        {
            get { return dropDownLayerTreeView.WithRootLayerGroup; }
            set { if (value != dropDownLayerTreeView.WithRootLayerGroup) { dropDownLayerTreeView.WithRootLayerGroup = value; } }
        }

        /// <summary>AutoSelectCurrentLayer (App_CurrentLayerChanged 應用程式目前的圖層改變)
        /// <Param name="value"></Param>
        /// </summary>
        [Category("ObleTia CAD"),
                Description("Automatically select a layer when the current.")]
        public bool AutoSelectCurrentLayer
        {
            get { return dropDownLayerTreeView.AutoSelectCurrentLayer; }
            // Read by App_CurrentLayerChanged; when false, current-layer changes are ignored apart
            // from the Enabled check.
            set { if (value != dropDownLayerTreeView.AutoSelectCurrentLayer) { dropDownLayerTreeView.AutoSelectCurrentLayer = value; } }
        }
        #endregion

        #region Drop control area
        //=======================================================
        //====================  Drop control area  ==============
        //=======================================================
        /// <summary>ShowDropDown
        /// </summary>
        public override void ShowDropDown()
        {
            //下拉中選擇的項目
            this.dropDownSelectedNode = null;
            //下拉前選擇的項目
            this.oldSelectTreeNode = dropDownLayerTreeView.SelectedNode;

            //樹狀列表字體及顏色
            dropDownLayerTreeView.Font = this.Font;
            // The tree copies the combo box's font and colours on every open, so later changes to
            // those properties also reach the popup.
            dropDownLayerTreeView.ForeColor = this.ForeColor;
            dropDownLayerTreeView.BackColor = this.BackColor;
            dropDownLayerTreeView.LineColor = this.ForeColor;

            //顯示高度
            int preferredItemHeight = dropDownLayerTreeView.ItemHeight;

            // A real node's row height is preferred over ItemHeight when something is selected.
            if (oldSelectTreeNode != null)
            {
                preferredItemHeight = oldSelectTreeNode.Bounds.Height;
            }
            // The width is at least the combo width and at least 15 row heights. For example, 18
            // px rows and a 100 px combo give max(100, 270) = 270.
            int width = Math.Max(this.Width, preferredItemHeight * 15);
            //計算寬跟高
            int countVisibleNodes = dropDownLayerTreeView.GetNodeCount(true);
            // The height is clamped between 1 and 15 rows, plus 1 px. GetNodeCount(true) counts
            // nodes in all subtrees. With 18 px rows: 30 nodes give min(270, 540) = 270 → 271; 0
            // nodes give max(18, 0) + 1 = 19.
            int height = Math.Max(preferredItemHeight,
                Math.Min(preferredItemHeight * 15, preferredItemHeight * countVisibleNodes)) + 1;
            //設定下拉列表大小
            dropDownLayerTreeView.Size = new Size(width, height);

            //獲取目前選擇項目
            TreeNode selectedTreeNode = dropDownLayerTreeView.SelectedNode;
            if (selectedTreeNode != null)
            {
                // Scrolls the tree so the current selection is visible when the popup appears.
                selectedTreeNode.EnsureVisible();
            }
            //繼承RcPopupComboBox(ShowDropDown)
            base.ShowDropDown();
            //強制重新繪製
            this.Invalidate();
        }

        /// <summary>RcLayerTreeComboBox下拉列表的結尾事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void RcLayerTreeComboBox_DropDownClosed(object sender, EventArgs e)
        {
            //還原焦點設定
            this.focusHostControlDropDown = this.oldFocusHostControlDropDown;
            // No commit happened, so hover or arrow-key previews are undone by reselecting the
            // node from before the drop.
            if (dropDownSelectedNode == null)
            {
                //還原下拉前選取的樹狀結構節點。
                this.SelectedNode(oldSelectTreeNode);
            }
            this.Invalidate();
        }

        /// <summary>下拉鍵 PreviewKeyDown事件
        /// <Param name="sender"></Param>
        /// <Param name="e"></Param>
        /// </summary>
        private void RcLayerTreeComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Down is handled. It makes a keyboard open focus the popup, and the previous
            // flag value is saved for DropDownClosed.
            switch (e.KeyCode)
            {
                case Keys.Down:
                    //KeyCode 很好的獲取按下的鍵
                    this.oldFocusHostControlDropDown = this.focusHostControlDropDown;
                    this.focusHostControlDropDown = true;
                    break;
            }
        }

        #region DropDownLayerTreeView_KeyDown
        //============================================================
        //====================  DropDownLayerTreeView  ===============
        //============================================================
        /// <summary>
        /// 滑鼠移動事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DropDownLayerTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering previews the node under the cursor. Because SelectedNode raises no event
            // while the list is dropped down, this only changes the highlight.
            var hitInfo = dropDownLayerTreeView.RcHitTest(e.Location);
            if (hitInfo != null && hitInfo.Location != RcLayerTreeView.RcLayerTreeViewHitTestLocations.None)
            {
                var treeNode = hitInfo.Node;
                if (treeNode != null)
                {
                    this.SelectedNode(treeNode);
                }
            }
        }

        /// <summary>
        /// 選取樹狀結構節點之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DropDownLayerTreeView_BeforeSelect(object sender,
            TreeViewCancelEventArgs e)
        {
            // Groups are blocked from being selected except by keyboard, so arrow keys can still
            // move through groups; Enter then refuses to commit them.
            if (selectedOnlyLayer && e.Action != TreeViewAction.ByKeyboard)
            {
                var layer = (Layer)e.Node.Tag;
                // A node whose Tag is null is not cancelled.
                if (layer != null && this.selectedOnlyLayer && layer.IsGroup)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 選取每個節點時在 System.Windows.Forms.TreeView 上進行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DropDownLayerTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // This path is reachable for groups only through the keyboard, because BeforeSelect
            // cancels other selections of groups when selectedOnlyLayer is set.
            if (selectedOnlyLayer)
            {
                var layer = (Layer)e.Node.Tag;
                if (layer != null && layer.IsGroup)
                {
                    return;
                }
            }
            // While dropped down, this only updates the tree; SelectedNode raises no event until
            // the list is closed.
            this.SelectedNode(e.Node);
        }

        /// <summary>
        /// 在樹狀結構視圖節點單擊時，負責將所選取 Layer 物件設定為作用中的程序啟動方式
        /// </summary>
        /// <param name="sender">事件來源</param>
        /// <param name="e">用來存放事件資料的類別</param>
        private void DropDownLayerTreeView_NodeMouseClick(
                        object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode treeNode = e.Node;
            // The Tag is cast directly, so every node's Tag is expected to be a Layer or null.
            Layer layer = (Layer)treeNode.Tag;

            //如果已取得 TreeNode 的 Tag 物件為空，則...
            if (layer == null) { return; }
            if (selectedOnlyLayer && layer.IsGroup) { return; }

            // Set before HideDropDown, so DropDownClosed sees a commit and does not roll back to
            // the old node.
            this.dropDownSelectedNode = treeNode;
            //關閉下拉列表
            this.HideDropDown();
            // A group goes through SelectedNode, which raises SelectedLayerChanged only if that
            // node is not already selected; hover usually has selected it already. A layer raises
            // the event directly, even when the same layer is chosen again.
            if (layer.IsGroup)
            {
                //SelectedNode顯示目前選取的樹狀結構節點。
                this.SelectedNode(treeNode);
            }
            else
            {
                this.SelectedLayerChagedEvent(layer);
            }
            this.Invalidate();//強制重新繪製
        }

        /// <summary>
        /// 按一下(Enter or ESC) 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DropDownLayerTreeView_KeyDown(object sender,
                    System.Windows.Forms.KeyEventArgs e)
        {
            //對類KeyDownFunction更新KeyCode
            this.KeyDownFunction(e.KeyCode);
        }
        #endregion

        /// <summary>
        /// KeyDownFunction
        /// </summary>
        /// <param name="keys"></param>
        private void KeyDownFunction(Keys keys)
        {
            // Handles commit (Enter) and cancel (Escape) keys from the popup tree; other keys are
            // left to the tree's default navigation.
            switch (keys)
            {
                case Keys.Enter:
                    //獲取目前選擇項目
                    TreeNode newTreeNode = null;
                    //圖層
                    Layer layer = null;
                    //如果dropDownLayerTreeView不為空的話。
                    if (dropDownLayerTreeView.SelectedNode != null)
                    {
                        // Enter acts on the node currently highlighted by hover or arrow keys.
                        newTreeNode = dropDownLayerTreeView.SelectedNode;
                        layer = (Layer)newTreeNode.Tag;
                        // When only layers may be chosen, Enter on a group returns without closing
                        // the popup.
                        if (selectedOnlyLayer && layer != null && layer.IsGroup) { return; }
                    }
                    //如果 layer 物件為空值
                    if (layer == null) { break; }

                    // Marks the commit before closing, which mirrors NodeMouseClick so that
                    // DropDownClosed keeps this selection.
                    this.dropDownSelectedNode = newTreeNode;
                    this.HideDropDown();
                    if (layer.IsGroup)
                    {
                        //SelectedNode以顯示目前選取的樹狀結構節點。
                        this.SelectedNode(newTreeNode);
                    }
                    else
                    {
                        this.SelectedLayerChagedEvent(layer);
                    }
                    //approach to the focus.
                    this.Focus();
                    this.Invalidate();//強制重新繪製
                    break;
                // Escape restores the pre-drop node before hiding. dropDownSelectedNode stays
                // null, so DropDownClosed restores the same node again, which changes nothing.
                case Keys.Escape:
                    //SelectedNode以顯示目前選取的樹狀結構節點。
                    this.SelectedNode(oldSelectTreeNode);
                    this.HideDropDown();
                    //approach to the focus.
                    this.Focus();
                    this.Invalidate();//強制重新繪製
                    break;
                case Keys.Up:
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Public_method
        //================================================================
        //====================  Public method  ===========================
        //================================================================
        /// <summary>
        /// 選取樹狀結構節點，未下拉時通知圖層更改
        /// </summary>
        /// <param name="node">樹狀結構節點</param>
        private void SelectedNode(TreeNode node)
        {
            // Does nothing when the node is already selected. Passing null clears the selection
            // without raising the event.
            if (dropDownLayerTreeView.SelectedNode == null || !dropDownLayerTreeView.SelectedNode.Equals(node))
            {
                dropDownLayerTreeView.SelectedNode = node;
                // Notification happens only when the list is closed, which keeps hover previews
                // from reaching subscribers.
                if (this.IsDroppedDown == false && node != null)
                {
                    Layer layer = (Layer)node.Tag;
                    this.SelectedLayerChagedEvent(layer);
                }
            }
        }

        /// <summary>
        /// SetSelectedLayer
        /// </summary>
        /// <param name="layerID">圖層 ID</param>
        public void SetSelectedLayer(int layerID)
        {
            // The tree is asked to select the ID only if nothing is selected or the selected layer
            // has a different ID. A selected node with a null Tag blocks the change.
            TreeNode selectedNode = dropDownLayerTreeView.SelectedNode;
            bool isSelectedEnabled = false;

            if (selectedNode == null)
            {
                isSelectedEnabled = true;
            }
            else if (selectedNode.Tag != null && ((Layer)selectedNode.Tag).ID != layerID)
            {
                isSelectedEnabled = true;
            }

            if (isSelectedEnabled)
            {
                // The Layer returned by the tree view's SelectLayer is passed on unchanged as the
                // event argument.
                Layer layer = dropDownLayerTreeView.SelectLayer(layerID);
                this.Invalidate();//強制重新繪製

                // As in SelectedNode, subscribers are not notified while the list is open.
                if (this.IsDroppedDown == false)
                {
                    this.SelectedLayerChagedEvent(layer);
                }
            }
        }

        /// <summary>
        /// SelectedLayerChagedEvent
        /// </summary>
        /// <param name="layer">圖層</param>
        private void SelectedLayerChagedEvent(Layer layer)
        {
            //如果有訂閱事件的話
            if (this.SelectedLayerChanged != null)
            {
                // Handlers run synchronously on the calling thread, in the order they subscribed.
                SelectedLayerChangedEventArgs ee = new SelectedLayerChangedEventArgs(layer);
                this.SelectedLayerChanged(this, ee);
            }
        }

        /// <summary>
        /// GetSelectedLayer：返回目前選取的圖層
        /// </summary>
        public Layer GetSelectedLayer()
        {
            TreeNode selectedTreeNode = dropDownLayerTreeView.SelectedNode;
            if (selectedTreeNode != null)
            {
                // Returns the Tag of the tree's current selection. While the list is open, this
                // can be a hover preview, not the committed node.
                return (Layer)selectedTreeNode.Tag;
            }
            return null;
        }

        #endregion

        #region Draw
        /// <summary>
        /// 繪製文本框內的圖標及圖層名稱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Background and focus rectangle are drawn only when closed, which keeps the edit
            // area's look unchanged while the popup is open.
            if (this.IsDroppedDown == false)
            {
                e.DrawBackground();
            }

            bool isEditArea = false;
            // Only the edit portion is painted; list items of the native combo are never drawn,
            // because the tree view replaces them.
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                isEditArea = true;
            }

            if (isEditArea)
            {
                TreeNode treeNode = null;
                // While open, the pre-drop node is shown, so hovering in the tree does not change
                // the text until a commit.
                if (this.IsDroppedDown)
                {
                    treeNode = oldSelectTreeNode;
                }
                else
                {
                    treeNode = dropDownLayerTreeView.SelectedNode;
                }

                if (treeNode != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    Rectangle bounds = e.Bounds;
                    Rectangle iconRect = bounds;
                    Rectangle textRect = bounds;

                    if (showIconInTextBox && this.Enabled)
                    {
                        Size iconSize = rcIconImageList.LayerStateImageSize();
                        iconRect.Height = iconSize.Height;
                        iconRect.Width = iconSize.Width;
                        // The icon is centred vertically. For example, bounds height 20 and icon
                        // height 14 move it down (20 - 14) / 2 = 3 px.
                        iconRect.Y += (bounds.Height - iconSize.Height) / 2;

                        Layer layer = (Layer)treeNode.Tag;
                        if (layer != null)
                        {
                            // The icon is drawn only when the node carries a Layer; the text is
                            // shifted even when the Tag is null.
                            rcIconImageList.DrawLayerStateImage(e.Graphics, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height, layer, true, false);
                        }
                        // The text starts 1 px to the right of the icon.
                        textRect.X = iconRect.Right + 1;
                    }
                    else
                    {
                        // A zero-size icon leaves the full bounds for the text.
                        iconRect.Width = 0;
                        iconRect.Height = 0;
                    }

                    string text = treeNode.Text;
                    // Math.Max keeps the width from going negative. For example, a 120 px bounds
                    // with a 16 px icon gives 120 - 16 + 2 = 106.
                    textRect.Width = Math.Max(0, bounds.Width - iconRect.Width + 2);

                    Color textColor = this.ForeColor;
                    // When closed, the colour supplied by the draw state is used, for example the
                    // highlight text colour when focused. When open, the control's own ForeColor
                    // is used.
                    if (this.IsDroppedDown == false)
                    {
                        textColor = e.ForeColor;
                    }

                    // Long names are cut with an ellipsis instead of wrapping.
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                    TextRenderer.DrawText(e.Graphics, text, e.Font, textRect, textColor, flags);
                }
            }

            if (this.IsDroppedDown == false)
            {
                e.DrawFocusRectangle();
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Designer
        /// </summary>
        internal class RcLayerTreeComboBoxDesigner : ParentControlDesigner
        {
            /// <summary>
            /// PreFilterProperties
            /// </summary>
            /// <param name="properties"></param>
            protected override void PreFilterProperties(IDictionary properties)
            {
                //請先呼叫基類別的 PreFilterProperties 方法。
                base.PreFilterProperties(properties);

                // Removes properties from the Properties window that do not apply, because items
                // and drawing are controlled by the tree.
                properties.Remove("AutoCompleteCustomSource");
                properties.Remove("AutoCompleteMode");
                properties.Remove("AutoCompleteSource");
                properties.Remove("FormatString");
                properties.Remove("FormattingEnabled");
                properties.Remove("DrawMode");
                properties.Remove("Tag");
            }
            /// <summary>
            /// PreFilterEvents
            /// </summary>
            /// <param name="events"></param>
            protected override void PreFilterEvents(IDictionary events)
            {
                base.PreFilterEvents(events);

                // These combo box selection events are hidden because changes are reported through
                // SelectedLayerChanged.
                string[] removeThisOne = { "SelectedIndexChanged", "SelectionChangeCommitted" };
                foreach (string eventName in removeThisOne)
                {
                    EventDescriptor eventDescriptor = (EventDescriptor)events[eventName];

                    if (eventDescriptor != null)
                    {
                        //獲取與此成員描述項關聯的自訂特性
                        AttributeCollection attributeCollection = eventDescriptor.Attributes;
                        // Copies the existing attributes into an array one slot larger and puts
                        // Browsable(false) in the extra slot.
                        Attribute[] newAttributes = new Attribute[attributeCollection.Count + 1];

                        //オブジェクト値をオブジェクト配列内の attributeCollection 値0にコピーを実行します
                        attributeCollection.CopyTo(newAttributes, 0);

                        //指示屬性是否可在「屬性」視窗中顯示。
                        newAttributes[attributeCollection.Count] = new BrowsableAttribute(false);

                        // Event descriptors cannot be edited in place, so a new descriptor with
                        // the extended attributes replaces the old entry under the same name.
                        eventDescriptor = TypeDescriptor.CreateEvent(
                            eventDescriptor.ComponentType,
                            eventName, eventDescriptor.EventType, newAttributes);

                        events[eventName] = eventDescriptor;
                    }
                }
            }
        }
        #endregion
    }
}
