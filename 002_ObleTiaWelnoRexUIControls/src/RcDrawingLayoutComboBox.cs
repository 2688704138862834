/*
 * Shows, as an owner-drawn drop-down list, the layouts of the drawing that owns the active
 * document's current layout, and keeps that list in step with the application once SetApplication
 * has attached its event handlers. Document, current-drawing and layout add, order and change
 * events rebuild the list through UpdateComboBoxItems, which calls SetItemCollection and then
 * SelectCurrentLayout. A deleting layout removes only its own item, and a drawing change only
 * repaints. Every item is a Layout object, and ComboBox_DrawItem renders it as a state icon from
 * RcIconImageList plus text. The setAppEventHandler flag records whether handlers are attached, so
 * SetApplication, ApplicationQuit and Dispose each detach them only when needed.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI.Controls.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObleTia.WelnoRex.UI.Controls
{
    [System.ComponentModel.ToolboxItem(true)]
    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    [System.ComponentModel.Description("ObleTia CAD Drawing Layout ComboBox")]
    public class RcDrawingLayoutComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Stays null until SetApplication runs; handlers read app.ActiveDocument without a null
        /// check because they are only attached after this field is assigned.
        /// </summary>
        private ObleTia.WelnoRex.Application app = null;
        /// <summary>
        /// True from SetEventHandler until RemoveEventHandler, so a second SetApplication or
        /// Dispose detaches the current handlers exactly once.
        /// </summary>
        private bool setAppEventHandler = false;

        private RcIconImageList rcIconImageList = null;
        private bool showIconInTextBox = false;
        private bool addPaperName = true;

        public RcDrawingLayoutComboBox()
        {
            // With DropDownList the closed box has no free-text editing, and its edit area is
            // painted by ComboBox_DrawItem with the ComboBoxEdit state set.
            base.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            rcIconImageList = new RcIconImageList();
            // Every icon list starts at scale 1.0, and the first FontChanged recomputes the scale
            // from the font height.
            rcIconImageList.UpdatePaperStateImageListSizeScale(1.0);
            rcIconImageList.UpdatePartsDrawingStateImageListSizeScale(1.0);
            rcIconImageList.UpdatePaperStateImageWideListSizeScale(1.0);
            rcIconImageList.UpdatePartsDrawingStateImageWideListSizeScale(1.0);

            // OwnerDrawFixed gives every row the same height and hands all painting, including the
            // closed edit area, to ComboBox_DrawItem.
            base.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            base.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
            base.FontChanged += new System.EventHandler(thisControl_FontChanged);
        }

        [System.ComponentModel.Category("ObleTia CAD")]
        [System.ComponentModel.Description("When the drop-down list is closed A mode for adding a paper name")]
        public bool AddPaperName
        {
            get
            {
                return addPaperName;
            }
            set
            {
                // Repaints even when the value is unchanged; the flag only affects the text of the
                // closed edit area.
                addPaperName = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Category("ObleTia CAD")]
        [System.ComponentModel.Description("Display an icon in the text box area")]
        public bool ShowIconInTextBox
        {
            get
            {
                return showIconInTextBox;
            }
            set
            {
                if(showIconInTextBox != value)
                {
                    showIconInTextBox = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// app must not be null, because SetEventHandler subscribes to its events directly. Any
        /// earlier application is detached first. The list is not filled here; items appear on the
        /// next handled event or an explicit UpdateComboBoxItems call.
        /// </summary>
        public void SetApplication(ObleTia.WelnoRex.Application app)
        {
            if(setAppEventHandler)
            {
                RemoveEventHandler();
            }
            this.app = app;
            SetEventHandler();
        }

        #region Control events
        private void thisControl_FontChanged(object sender, EventArgs e)
        {
            Size imageSize = rcIconImageList.PaperStateImageListDefaultSize;

            int height = imageSize.Height;
            // Sizes icons to about 81% of the font height relative to the default paper icon
            // height; for example, a 24-pixel font against a 16-pixel default icon gives 24 / 16 ×
            // 0.81 = 1.215.
            double scale = ((double)Font.Height / (double)height) * 0.81;
            UpdateImageListSizeScale(scale);
        }
        /// <summary>
        /// Returns false only when no image list exists. All four lists get the same scale, so
        /// normal and wide icons stay in proportion.
        /// </summary>
        private bool UpdateImageListSizeScale(double scale)
        {
            if(rcIconImageList == null)
            {
                return false;
            }
            rcIconImageList.UpdatePaperStateImageListSizeScale(scale);
            rcIconImageList.UpdatePartsDrawingStateImageListSizeScale(scale);
            rcIconImageList.UpdatePaperStateImageWideListSizeScale(scale);
            rcIconImageList.UpdatePartsDrawingStateImageWideListSizeScale(scale);

            return true;
        }
        #endregion

        #region WelnoRex Application events
        private void SetEventHandler()
        {
            setAppEventHandler = true;
            app.DocumentActivated += new DocumentEventHandler(App_DocumentActivated);
            app.CurrentDrawingChanged += new CurrentDrawingChangedEventHandler(App_CurrentDrawingChanged);
            app.DrawingChanged += new DrawingChangedEventHandler(App_DrawingChanged);
            app.LayoutAdded += new LayoutEventHandler(App_LayoutAdded);
            app.LayoutOrderChanged += new LayoutOrderChangedEventHandler(App_LayoutOrderChanged);
            app.LayoutChanged += new LayoutChangedEventHandler(App_LayoutChanged);
            app.LayoutDeleting += new LayoutDeletingEventHandler(App_LayoutDeleting);
            app.TabViewActivated += new TabViewEventHandler(App_TabViewActivated);
            app.ApplicationQuit += new EventHandler(App_ApplicationQuit);
        }
        private void RemoveEventHandler()
        {
            setAppEventHandler = false;
            // Removing with a fresh delegate works because delegates compare equal when their
            // target and method match.
            app.DocumentActivated -= new DocumentEventHandler(App_DocumentActivated);
            app.CurrentDrawingChanged -= new CurrentDrawingChangedEventHandler(App_CurrentDrawingChanged);
            app.DrawingChanged -= new DrawingChangedEventHandler(App_DrawingChanged);
            app.LayoutAdded -= new LayoutEventHandler(App_LayoutAdded);
            app.LayoutOrderChanged -= new LayoutOrderChangedEventHandler(App_LayoutOrderChanged);
            app.LayoutChanged -= new LayoutChangedEventHandler(App_LayoutChanged);
            app.LayoutDeleting -= new LayoutDeletingEventHandler(App_LayoutDeleting);
            app.TabViewActivated -= new TabViewEventHandler(App_TabViewActivated);
            app.ApplicationQuit -= new EventHandler(App_ApplicationQuit);
        }

        /// <summary>
        /// Uses the document carried by the event rather than app.ActiveDocument. While disabled,
        /// the control ignores the event, and App_TabViewActivated refreshes the list on
        /// re-enabling.
        /// </summary>
        private void App_DocumentActivated(object sender, DocumentEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }
            Document doc = e.Document;
            UpdateComboBoxItems(doc);
        }

        private void App_CurrentDrawingChanged(object sender, CurrentDrawingChangedEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }
            if(app == null)
            {
                return;
            }
            Document doc = app.ActiveDocument;
            if(doc == null)
            {
                return;
            }
            UpdateComboBoxItems(doc);
        }
        /// <summary>
        /// The set of items does not change here, so a repaint is enough to refresh icons and
        /// names.
        /// </summary>
        private void App_DrawingChanged(object sender, DrawingChangedEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }
            Invalidate();
        }

        private void App_LayoutAdded(object sender, LayoutEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }
            // Rebuilds from the active document; a null document clears the list through
            // UpdateComboBoxItems.
            Document doc = app.ActiveDocument;
            UpdateComboBoxItems(doc);
        }

        private void App_LayoutOrderChanged(object sender, LayoutOrderChangedEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }
            Document doc = app.ActiveDocument;
            UpdateComboBoxItems(doc);
        }

        private void App_LayoutChanged(object sender, LayoutChangedEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }
            Document doc = app.ActiveDocument;
            UpdateComboBoxItems(doc);
        }

        private void App_LayoutDeleting(object sender, LayoutDeletingEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }
            Layout layout = e.Layout;
            // Drops just the layout named by the event instead of rebuilding the whole list from
            // the document.
            Items.Remove(layout);
        }

        private void App_TabViewActivated(object sender, TabViewEventArgs e)
        {
            // Returns early only when the control is disabled and the tab is missing or not a
            // document tab. An enabled control continues so that it can disable itself.
            if(!Enabled && (e.TabView == null || e.TabView.TabViewType != TabViewType.Document))
            {
                return;
            }
            TabView tabView = e.TabView;
            if(tabView == null)
            {
                // Clears the selection so the closed box shows nothing while no tab view is
                // active.
                SelectedIndex = -1;
                this.Enabled = false;
                return;
            }
            if(tabView.TabViewType != TabViewType.Document)
            {
                SelectedIndex = -1;
                this.Enabled = false;
            }
            else
            {
                // Other handlers skip their work while the control is disabled, so the list may be
                // stale and is rebuilt before the control is enabled.
                if(!Enabled)
                {
                    UpdateComboBoxItems(app.ActiveDocument);
                }
                this.Enabled = true;
            }
        }

        private void App_ApplicationQuit(object sender, EventArgs e)
        {
            // Clears setAppEventHandler, so a later Dispose does not detach a second time.
            RemoveEventHandler();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && setAppEventHandler)
            {
                RemoveEventHandler();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// A null document empties the list. Otherwise the list is rebuilt, and when there is no
        /// current layout SetItemCollection has left it empty, so the selection is cleared.
        /// </summary>
        public void UpdateComboBoxItems(Document doc)
        {
            if(doc == null)
            {
                Items.Clear();
                return;
            }
            SetItemCollection(doc);

            if(doc.CurrentLayout == null)
            {
                SelectedIndex = -1;
                return;
            }
            SelectCurrentLayout();
        }

        /// <summary>
        /// Selects the first item whose IsCurrent is true and returns true. If none is current, it
        /// returns false and leaves the selection unchanged. Every item is cast to Layout.
        /// </summary>
        public bool SelectCurrentLayout()
        {
            int count = Items.Count;
            for(int i = 0; i < count; i++)
            {
                Layout layout = (Layout)Items[i];
                if(layout.IsCurrent)
                {
                    SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns null when nothing is selected (SelectedIndex -1).
        /// </summary>
        public Layout GetSelectedDrawingLayout()
        {
            int selectedIndex = SelectedIndex;
            if(selectedIndex < 0)
            {
                return null;
            }
            Layout layout = (Layout)Items[selectedIndex];
            return layout;
        }

        private void SetItemCollection(Document doc)
        {
            // The list is cleared first, so each early return leaves it empty rather than holding
            // layouts from another document.
            Items.Clear();

            if(doc == null)
            {
                return;
            }

            Layout currLayout = doc.CurrentLayout;
            if(currLayout == null)
            {
                return;
            }
            Drawing currDrawing = currLayout.ParentDrawing;

            foreach(Drawing drawing in doc.Drawings)
            {
                // Matches drawings by ID rather than by reference, adds that drawing's layouts in
                // collection order, and stops at the first match.
                if(drawing.ID == currDrawing.ID)
                {
                    foreach(Layout layout in drawing.Layouts)
                    {
                        Items.Add(layout);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Returns the name of the first listed layout's drawing that is a Paper, or an empty
        /// string when no such item exists.
        /// </summary>
        private string GetPaperName()
        {
            string paperName = "";
            int count = Items.Count;
            for(int i = 0; i < count; i++)
            {
                Drawing drawing = ((Layout)Items[i]).Drawing;
                if(drawing is Paper)
                {
                    paperName = drawing.Name;
                    break;
                }
            }
            return paperName;
        }
        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            ComboBox thisComboBox = (ComboBox)sender;

            bool isComboBoxEdit = false;
            // The ComboBoxEdit state means the closed box's edit area is being painted, not a row
            // of the open list.
            if((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                isComboBoxEdit = true;
            }

            string layoutText = "";
            // The paper-name prefix is used only in the edit area; for example, paper "Sheet1"
            // with the Part layout "Front" gives "Sheet1 - Front". For a Paper drawing, the text
            // is replaced by the drawing's name.
            if(isComboBoxEdit && addPaperName)
            {
                layoutText = GetPaperName();
                if(layoutText != "")
                {
                    layoutText += " - ";
                }
            }

            Layout layout = null;
            if(e.Index > -1)
            {
                layout = (Layout)thisComboBox.Items[e.Index];
                Drawing drawing = layout.Drawing;
                if(drawing is Part)
                {
                    layoutText += layout.Name;
                }
                else if(drawing is Paper)
                {
                    layoutText = drawing.Name;
                }
            }
            // With e.Index -1 (nothing selected) only the background is painted, with no icon,
            // text or focus rectangle.
            if(layout == null)
            {
                return;
            }

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            Rectangle orgRectangle = e.Bounds;
            Rectangle iconRectangle = orgRectangle;

            Rectangle textRectangle = orgRectangle;

            // Open-list rows use the wide icon size. The edit area uses the normal size when
            // ShowIconInTextBox is set and otherwise a width of 0, which suppresses the icon. The
            // last drawing argument is false only for the edit-area icon.
            Size imageSize = rcIconImageList.PaperStateImageWideSize();
            bool done = true;
            if(isComboBoxEdit)
            {
                if(showIconInTextBox)
                {
                    imageSize = rcIconImageList.PaperStateImageSize();
                    done = false;
                }
                else
                {
                    imageSize.Width = 0;
                }
            }

            if(imageSize.Width > 0 && Enabled)
            {
                iconRectangle.Height = imageSize.Height;
                iconRectangle.Width = imageSize.Width;
                // Centres the icon vertically; for example, a 20-pixel row with a 16-pixel icon
                // moves it down 2 pixels.
                iconRectangle.Y += (orgRectangle.Height - imageSize.Height) / 2;
                rcIconImageList.DrawDrawingLayoutStateImage(e.Graphics, iconRectangle.X, iconRectangle.Y, iconRectangle.Width, iconRectangle.Height, layout, true, done);

                // Text starts one pixel right of the icon; without an icon, it fills the whole
                // item bounds.
                textRectangle.X = iconRectangle.Right + 1;
                textRectangle.Width = Math.Max(0, orgRectangle.Width - iconRectangle.Width + 2);
            }

            if(layoutText != "")
            {
                Color foreColor = e.ForeColor;
                // Long layout names are cut with an ellipsis rather than wrapped.
                TextFormatFlags textFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                TextRenderer.DrawText(e.Graphics, layoutText, e.Font, textRectangle, foreColor, textFlags);
            }

            e.DrawFocusRectangle();
        }
    }
}
