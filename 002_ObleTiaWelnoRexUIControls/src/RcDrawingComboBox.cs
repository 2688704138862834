/*
 * Lists the drawings of a WelnoRex document in an owner-drawn drop-down list and keeps that list
 * and its selection in step with the application. SetApplication subscribes to the application's
 * document, drawing, tab-view and quit events. Document events rebuild the items through
 * UpdateComboBoxItems, which then selects the active tab's drawing by ID. Tab activation also
 * enables or disables the control, and the document and drawing handlers do nothing while it is
 * disabled, so the list is rebuilt when it is enabled again. ComboBox_DrawItem paints each item as
 * a drawing-state icon from the icon list, followed by the drawing name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObleTia.WelnoRex.UI.Controls
{
    /// <summary>
    /// WelnoRexドローイングをセレクトするコンボボックス
    /// </summary>
    [ToolboxItem(true),
    ToolboxBitmap(typeof(ComboBox)),
    Description("ObleTia CAD Drawing ComboBox")]    
    public class RcDrawingComboBox : ComboBox
    {
        /// <summary>
        /// Application whose events feed this control; it is set only through SetApplication and is
        /// also read by handlers that need the active document or window.
        /// </summary>
        private ObleTia.WelnoRex.Application app;
        /// <summary>
        /// True while the handlers are attached to app, so a second SetApplication call or Dispose
        /// knows to detach them first.
        /// </summary>
        private bool setAppEventHandler;
        
        /// <summary>
        /// Supplies the icon size and draws the drawing-state icon for each item; its scale follows
        /// the control's font.
        /// </summary>
        private RcIconImageList rcIconImageList;
        /// <summary>
        /// When false, the closed box shows only the drawing name, and the icon appears only in
        /// dropped-down rows.
        /// </summary>
        private bool showIconInTextBox = false;

        public RcDrawingComboBox()
           : base()
        {
            // DropDownList keeps the text area read-only, so the shown value is always one of the
            // drawing items.
            DropDownStyle = ComboBoxStyle.DropDownList;

            rcIconImageList = new RcIconImageList();
            // Every image list starts at scale 1 until a FontChanged event recomputes the scale.
            rcIconImageList.UpdatePaperStateImageListSizeScale(1);
            rcIconImageList.UpdatePartsDrawingStateImageListSizeScale(1);
            rcIconImageList.UpdatePaperStateImageWideListSizeScale(1);
            rcIconImageList.UpdatePartsDrawingStateImageWideListSizeScale(1);


            // OwnerDrawFixed makes the base class raise DrawItem for each row and for the edit
            // area, and ComboBox_DrawItem paints them.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            
            this.FontChanged += thisControl_FontChanged;

        }

        [Category("ObleTia CAD"),
        Description("Display an icon in the text box area")]
        public bool ShowIconInTextBox
        {
            get { return showIconInTextBox; }
            set
            {
                // Repaints only when the value actually changes.
                if (showIconInTextBox != value)
                {
                    showIconInTextBox = value;
                    this.Invalidate();
                }
            }

        }

        /// <summary>
        /// Detaches from the previous application before storing the new one, so the control
        /// listens to one application at a time. SetEventHandler dereferences the argument, so it
        /// must not be null. The list is not filled here; it fills on the next document or tab
        /// event.
        /// </summary>
        public void SetApplication(ObleTia.WelnoRex.Application app)
        {
            // RemoveEventHandler works on the current app field, so it has to run before that
            // field is overwritten.
            if (setAppEventHandler)
                RemoveEventHandler();
            this.app = app;
            SetEventHandler();
        }

        /// <summary>
        /// Derives the icon scale from the font height divided by the default paper-state image
        /// height, times 0.81. For example, a 20-pixel font with a 16-pixel default image gives 20
        /// / 16 × 0.81 ≈ 1.01.
        /// </summary>
        private void thisControl_FontChanged(object sender, EventArgs e)
        {
            Size defaultSize = rcIconImageList.PaperStateImageListDefaultSize;
            int defaultImgH = defaultSize.Height;
            double scale = (((double)this.Font.Height / (double)defaultImgH)) * 0.81; //adjust depending of font height

            UpdateImageListSizeScale(scale);
        }


        /// <summary>
        /// Applies one scale to all four image lists. Returns false, changing nothing, when the
        /// icon list has not been created.
        /// </summary>
        private bool UpdateImageListSizeScale(double scale)
        {
            if (rcIconImageList == null)
                return false;

            rcIconImageList.UpdatePaperStateImageListSizeScale(scale);
            rcIconImageList.UpdatePartsDrawingStateImageListSizeScale(scale);

            rcIconImageList.UpdatePaperStateImageWideListSizeScale(scale);
            rcIconImageList.UpdatePartsDrawingStateImageWideListSizeScale(scale);

            return true;
        }

        #region アプリケーションイベントハンドラ
        private void SetEventHandler()
        {
            // Set before subscribing, so Dispose and SetApplication treat the subscriptions as
            // present.
            setAppEventHandler = true;

            app.NewDocument += new ObleTia.WelnoRex.DocumentEventHandler(App_NewDocument);
            app.DocumentOpened += new ObleTia.WelnoRex.DocumentEventHandler(App_DocumentOpened);
            app.DocumentActivated += new ObleTia.WelnoRex.DocumentEventHandler(App_DocumentActivated);
            app.CurrentDrawingChanged += new ObleTia.WelnoRex.CurrentDrawingChangedEventHandler(App_CurrentDrawingChanged);
            app.DrawingOrderChanged += new ObleTia.WelnoRex.DrawingOrderChangedEventHandler(App_DrawingOrderChanged);
            app.DrawingChanged += new ObleTia.WelnoRex.DrawingChangedEventHandler(App_DrawingChanged);
            app.DrawingDeleting += new ObleTia.WelnoRex.DrawingDeletingEventHandler(App_DrawingDeleting);
            app.TabViewActivated += new TabViewEventHandler(App_TabViewActivated);
            app.ApplicationQuit += new EventHandler(App_ApplicationQuit);
        }

        /// <summary>
        /// Detaches from the application only when handlers were attached and app is set, so the
        /// application's events stop referencing this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && setAppEventHandler && app != null)
                RemoveEventHandler();
            base.Dispose(disposing);
        }

        private void RemoveEventHandler()
        {
            // The flag is cleared first. The removals below use new delegates, which C# treats as
            // equal to the ones added because they have the same target and method.
            setAppEventHandler = false;

            app.NewDocument -= new ObleTia.WelnoRex.DocumentEventHandler(App_NewDocument);
            app.DocumentOpened -= new ObleTia.WelnoRex.DocumentEventHandler(App_DocumentOpened);
            app.DocumentActivated -= new ObleTia.WelnoRex.DocumentEventHandler(App_DocumentActivated);
            app.CurrentDrawingChanged -= new ObleTia.WelnoRex.CurrentDrawingChangedEventHandler(App_CurrentDrawingChanged);
            app.DrawingOrderChanged -= new ObleTia.WelnoRex.DrawingOrderChangedEventHandler(App_DrawingOrderChanged);
            app.DrawingChanged -= new ObleTia.WelnoRex.DrawingChangedEventHandler(App_DrawingChanged);
            app.DrawingDeleting -= new ObleTia.WelnoRex.DrawingDeletingEventHandler(App_DrawingDeleting);
            app.TabViewActivated -= new TabViewEventHandler(App_TabViewActivated);
            app.ApplicationQuit -= new EventHandler(App_ApplicationQuit);
        }

        /// <summary>
        /// Document creation, opening and activation all rebuild the list from the document carried
        /// by the event.
        /// </summary>
        private void App_NewDocument(object sender, DocumentEventArgs e)
        {
            if (this.Enabled == false)
                return;

            ObleTia.WelnoRex.Document doc = e.Document;
            UpdateComboBoxItems(doc);
        }

        private void App_DocumentOpened(object sender, DocumentEventArgs e)
        {
            if (this.Enabled == false)
                return;

            ObleTia.WelnoRex.Document doc = e.Document;
            UpdateComboBoxItems(doc);
        }

        private void App_DocumentActivated(object sender, DocumentEventArgs e)
        {
            if (this.Enabled == false)
                return;

            ObleTia.WelnoRex.Document doc = e.Document;
            UpdateComboBoxItems(doc);
        }

        /// <summary>
        /// Here the document comes from app.ActiveDocument rather than from the event arguments.
        /// </summary>
        private void App_CurrentDrawingChanged(object sender, CurrentDrawingChangedEventArgs e)
        {
            if (this.Enabled == false)
                return;

            ObleTia.WelnoRex.Document doc = app.ActiveDocument;
            UpdateComboBoxItems(doc);
        }

        /// <summary>
        /// A reorder rebuilds the whole list, so item order follows doc.Drawings.
        /// </summary>
        private void App_DrawingOrderChanged(object sender, DrawingOrderChangedEventArgs e)
        {
            if (this.Enabled == false)
                return;

            ObleTia.WelnoRex.Document doc = app.ActiveDocument;
            UpdateComboBoxItems(doc);
        }

        /// <summary>
        /// A change to a drawing leaves the items as they are and only repaints, so names and state
        /// icons are redrawn.
        /// </summary>
        private void App_DrawingChanged(object sender, DrawingChangedEventArgs e)
        {
            if (this.Enabled == false)
                return;

            this.Invalidate();
        }

        /// <summary>
        /// Removes the drawing that is about to be deleted. Items.Remove finds it by object
        /// equality and leaves the list unchanged when it is absent.
        /// </summary>
        private void App_DrawingDeleting(object sender, DrawingDeletingEventArgs e)
        {
            if (this.Enabled == false)
                return;

            ObleTia.WelnoRex.Drawing deletedDrawing = e.Drawing;
            this.Items.Remove(deletedDrawing);
        }

        /// <summary>
        /// This is the only handler that runs while the control is disabled, because it sets the
        /// enabled state itself. With no tab view, the control clears its selection and disables
        /// itself. With a tab view it enables itself and, if it was disabled, rebuilds the items,
        /// because document events were ignored in the meantime. Only Drawing and Layout tabs
        /// select a drawing.
        /// </summary>
        private void App_TabViewActivated(object sender, TabViewEventArgs e)
        {
            bool wasDisabled = (this.Enabled == false);
            if (wasDisabled && e.TabView == null)
                return;

            TabView tabView = e.TabView;
            if (tabView == null)
            {
                this.SelectedIndex = -1;
                this.Enabled = false;
                return;
            }

            this.Enabled = true;
            if (wasDisabled)
                SetItemCollection(app.ActiveDocument);

            TabViewType tabViewType = tabView.TabViewType;
            if (tabViewType != TabViewType.Drawing && tabViewType != TabViewType.Layout)
            {
                this.SelectedIndex = -1;
                return;
            }

            // Drawing and Layout tabs are cast to DrawingView to reach their drawing, as
            // GetActiveTabDrawing also does.
            ObleTia.WelnoRex.Drawing drawing = (tabView as DrawingView).Drawing;
            SelectDrawing(drawing);
        }

        /// <summary>
        /// Detaches on quit. setAppEventHandler becomes false, so a later Dispose skips a second
        /// removal.
        /// </summary>
        private void App_ApplicationQuit(object sender, EventArgs e)
        {
            RemoveEventHandler();
        }
        #endregion

        #region アクティブなタブの図面を取得        
        /// <summary>
        /// アクティブなタブが示す図面を取得
        /// </summary>
        /// <returns></returns>
        private ObleTia.WelnoRex.Drawing GetActiveTabDrawing()
        {
            // Each step from app through the active window to its tab view may be null. Any null,
            // or a tab that is not Drawing or Layout, yields null.
            if (app == null)
                return null;

            if (app.ActiveWindow == null)
                return null;

            TabView tabView = app.ActiveWindow.ActiveTabView;
            if (tabView == null)
                return null;

            TabViewType tabViewType = tabView.TabViewType;
            if (tabViewType != TabViewType.Drawing && tabViewType != TabViewType.Layout)
                return null;

            return (tabView as DrawingView).Drawing;
        }
        #endregion

        #region コンボボックスのItemを設定
        /// <summary>
        /// Public entry point that rebuilds the list for doc and then selects the active tab's
        /// drawing. A null document empties the list. When no drawing tab is active, the items stay
        /// but nothing is selected.
        /// </summary>
        public void UpdateComboBoxItems(ObleTia.WelnoRex.Document doc)
        {
            if (doc == null)
            {
                Items.Clear();
                return;
            }

            SetItemCollection(doc);
            ObleTia.WelnoRex.Drawing drawing = GetActiveTabDrawing();
            if (drawing == null)
            {
                this.SelectedIndex = -1;
                return;
            }

            SelectDrawing(drawing);
        }

        /// <summary>
        /// ドローイングを選択
        /// </summary>
        /// <param name="drawing"></param>
        /// <returns></returns>
        public bool SelectDrawing(ObleTia.WelnoRex.Drawing drawing)
        {
            // Matches by ID rather than by reference, so a different Drawing object for the same
            // drawing still selects its item. Returns false and keeps the old selection when no
            // item matches; drawing itself must not be null.
            int itemCount = this.Items.Count;
            for (int i = 0; i < itemCount; i++)
            {
                if (((ObleTia.WelnoRex.Drawing)this.Items[i]).ID == drawing.ID)
                {
                    this.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択されているドローイングを取得
        /// </summary>
        /// <returns></returns>
        public ObleTia.WelnoRex.Drawing GetSelectedDrawing()
        {
            // Index -1, the no-selection state, maps to null.
            int index = this.SelectedIndex;
            if (index < 0)
                return null;

            return (ObleTia.WelnoRex.Drawing)this.Items[index];
        }

        private void SetItemCollection(ObleTia.WelnoRex.Document doc)
        {
            // The list is cleared before the null check, so a null document leaves it empty.
            this.Items.Clear();

            if (doc == null)
                return;
                
            // Items are added in the order doc.Drawings enumerates them, and SelectDrawing selects
            // by these indexes.
            foreach (ObleTia.WelnoRex.Drawing drawing in doc.Drawings)
            {
                this.Items.Add(drawing);
            }

        }
        #endregion

        #region ComboBoxItem描画をフック
        /// <summary>
        /// アイテムのテキストレンダリングをフックしてTextRendererで描画する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_DrawItem(System.Object sender, DrawItemEventArgs e)
        {
            // The background is drawn before any early return, so even an empty edit area gets its
            // normal or selected background.
            e.DrawBackground();

            ComboBox cbox = (ComboBox)sender;
            
            // コンボボックスのエディットボックスか
            bool isComboBoxEdit = false;
            // ComboBoxEdit marks the closed box's text area rather than a dropped-down row.
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                isComboBoxEdit = true;
            }

            string text = "";
            ObleTia.WelnoRex.Drawing drawing = null;

            //編集ボックスのテキストではないか(ITEMが -1 以外)になると
            //は表示するITEMのテキストを取得
            if (e.Index > -1)
            {
                // SetItemCollection adds only Drawing objects, so the cast holds for the items it
                // added.
                drawing = (ObleTia.WelnoRex.Drawing)cbox.Items[e.Index];
                text = drawing.Name;
            }

            // Index -1 occurs for the edit area when nothing is selected. The method returns with
            // only the background drawn and no focus rectangle.
            if (drawing == null)
                return;  // ドローイングなし
                                    

            // クオリティモード設定
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // アイテム描画ボックスのサイズ
            Rectangle rect = e.Bounds;

            // アイテム描画ボックスのサイズで、図面ステートアイコン描画矩形を作る
            Rectangle imgRect = rect;

            // アイテム描画ボックスのサイズで、テキスト描画矩形を作る
            Rectangle textRect = rect;

            // The icon size comes from the paper-state list. A width of 0 below means no icon and
            // full-width text.
            Size imgSize = rcIconImageList.PaperStateImageSize();
            // In the edit area the icon is dropped unless ShowIconInTextBox is set.
            if (isComboBoxEdit == true && showIconInTextBox == false)
                imgSize.Width = 0;

            // 図面テート画像サイズの内容に図面ステートアイコン矩形サイズを補正する
            if (imgSize.Width > 0 && this.Enabled)
            {
                // The icon is drawn only while the control is enabled. It is placed 2 pixels in
                // from the left and centred vertically; with 20-pixel bounds and a 16-pixel icon,
                // the Y offset is (20 - 16) / 2 = 2.
                imgRect.Height = imgSize.Height;
                imgRect.Width = imgSize.Width;
                imgRect.X += 2;  // 左マージン 2
                imgRect.Y += (rect.Height - imgSize.Height) / 2;  // 上下中央揃え

                this.rcIconImageList.DrawDrawingStateImage(e.Graphics, imgRect.X, imgRect.Y, imgRect.Width, imgRect.Height, drawing, false, false);

                // Text starts one pixel right of the icon. With bounds at X 0, a width of 120 and
                // a 16-pixel icon, the icon spans 2 to 18, so the text starts at 19 with width
                // 101. Math.Max keeps the width from going negative.
                textRect.X = imgRect.Right + 1;
                textRect.Width = Math.Max(0, rect.Width - textRect.X);
            }

            // An empty drawing name skips the text but still gets the icon and the focus
            // rectangle.
            if (text != "")
            {
                Color textColor = e.ForeColor;

                // EndEllipsis cuts long names off with an ellipsis, and VerticalCenter centres the
                // text in the row.
                TextFormatFlags flag = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                TextRenderer.DrawText(e.Graphics, text, e.Font, textRect, textColor, flag);
            }

            e.DrawFocusRectangle();
        }


        #endregion
    }
}
