/*
 * Provides a drop-down-list combo box that draws each line width of a document as a number, the
 * width in two-decimal form and a bar of matching thickness. SetApplication subscribes to the
 * application's document-activated and line-widths-changed events. These reload the items from the
 * active document via UpdateComboBoxItems and record the current layer's line width for the layer
 * entry. ComboBox_DrawItem lays out each cell from the cached widest width text and maxNumber,
 * then calls PreviewLineWidth for the bar. The nested designer hides list and drawing properties
 * at design time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI.Controls.Properties;

namespace ObleTia.WelnoRex.UI.Controls
{
    /// <summary>
    /// Extension ComboBox for ObleTia CAD Line Width
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ComboBox))]
    [Description("ObleTia CAD Line Width ComboBox")]
    [Designer(typeof(RcLineWidthComboBoxDesigner))]
    public class RcLineWidthComboBox : ComboBox
    {
        /// <summary>
        /// 表示する線幅がないことを表します。
        /// </summary>
        public const int RC_UNDEF_LINEWIDTHNUMBER = -1;

        /// <summary>
        /// Application whose events drive reloads; it is set only through SetApplication.
        /// </summary>
        ObleTia.WelnoRex.Application app;
        /// <summary>
        /// True while handlers are attached. It prevents a second detach and enables the
        /// layer-line-width lookup on reload.
        /// </summary>
        bool setAppEventHandler;
        /// <summary>
        /// Widest "F2" width text in pixels for the current Font. Every width label in the open
        /// list gets this width, so the labels align.
        /// </summary>
        int maxLineWidthTextWidth;
        /// <summary>
        /// Highest item number; 100 or more sizes the number column for three digits.
        /// </summary>
        int maxNumber;
        /// <summary>
        /// Line width number for the layer entry's label and bar. RC_UNDEF_LINEWIDTHNUMBER hides
        /// the bar, and values of 0 or less skip the lookup.
        /// </summary>
        int layerLineWidthNumber = 1;
        bool selectableLayerLineWidthMode = true;
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RcLineWidthComboBox()
        {
            // The read-only list plus fixed owner drawing lets ComboBox_DrawItem paint both the
            // list rows and the closed box.
            this.DropDownStyle = ComboBoxStyle.DropDownList;

            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            this.FontChanged += new EventHandler(RcLineWidthComboBox_FontChanged);
        }

        /// <summary>
        /// 現レイヤの線幅を選ぶ
        /// </summary>
        [Category("ObleTia CAD")]
        [Description("Mode that allows you to select the layer line width")]
        public bool SelectableLayerLineWidthMode
        {
            get { return this.selectableLayerLineWidthMode; }
            set { this.selectableLayerLineWidthMode = value; }
        }


        /// <summary>
        /// 接続するアプリケーションをセットします。
        /// </summary>
        /// <param name="app">接続するアプリケーションを指定します。</param>
        public void SetApplication(ObleTia.WelnoRex.Application app)
        {
            // Detaching from the old application first leaves exactly one set of handlers.
            if (this.setAppEventHandler)
            {
                this.RemoveEventHandler();
            }
            this.app = app;
            this.SetEventHandler();
        }

        void SetEventHandler()
        {
            this.setAppEventHandler = true;
            this.app.DocumentActivated += new DocumentEventHandler(App_DocumentActivated);
            this.app.LinewidthsChanged += new LinewidthsChangedEventHandler(App_LinewidthsChanged);
            this.app.ApplicationQuit += new EventHandler(App_ApplicationQuit);
        }
        void RemoveEventHandler()
        {
            this.setAppEventHandler = false;
            // Removal works with new delegates because they compare equal to the ones that were
            // added.
            this.app.DocumentActivated -= new DocumentEventHandler(App_DocumentActivated);
            this.app.LinewidthsChanged -= new LinewidthsChangedEventHandler(App_LinewidthsChanged);
            this.app.ApplicationQuit -= new EventHandler(App_ApplicationQuit);
        }

        void App_DocumentActivated(object sender, DocumentEventArgs e)
        {
            // A disabled control ignores the event and keeps its current items.
            if (!this.Enabled)
            {
                return;
            }
            Document doc = e.Document;
            // With keepSelectIndex false, the reloaded list has no selection after a document
            // switch.
            this.UpdateComboBoxItems(doc, false);
        }
        void App_LinewidthsChanged(object sender, LinewidthsChangedEventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            // The active document is reloaded, and the selected index is kept when it is still in
            // range.
            Document doc = this.app.ActiveDocument;
            this.UpdateComboBoxItems(doc);
        }


        /// <summary>
        /// コンボボックスのアイテムを現ドキュメントの線幅テーブルから更新する。
        /// </summary>
        public void UpdateComboBoxItems(ObleTia.WelnoRex.Document doc, bool keepSelectIndex = true)
        {
            // A null document empties the list and leaves the layer number unchanged.
            if (null == doc)
            {
                this.Items.Clear();
                return;
            }
            // Captured before the reload clears the selection. It is restored by position only, so
            // it may land on a different width if the table changed.
            int holdSelectIndex = this.SelectedIndex;
            this.SetLinewidthItemCollection(doc.Linewidths);
            if (keepSelectIndex && holdSelectIndex < this.Items.Count)
            {
                this.SelectedIndex = holdSelectIndex;
            }
            // The layer width is read only with layer selection on and an application attached. A
            // positive number that is not listed is rejected.
            if (this.selectableLayerLineWidthMode && this.setAppEventHandler)
            {
                int layerLinewidthNumber = doc.LayerTable.CurrentLayer.Linewidth.Number;
                this.SetLayerLineWidthNumber(layerLinewidthNumber);
            }
        }

        void App_ApplicationQuit(object sender, EventArgs e)
        {
            // Detaches on quit, so Dispose does not detach again.
            this.RemoveEventHandler();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.setAppEventHandler)
            {
                this.RemoveEventHandler();
            }
            base.Dispose(disposing);
        }


        void RcLineWidthComboBox_FontChanged(object sender, EventArgs e)
        {
            // The cached text widths depend on Font, so they are measured again.
            this.UpdateMaxNameTextWidth();
        }

        /// <summary>
        /// LinewidthItemCollectionをセットします。
        /// </summary>
        public void SetLinewidthItemCollection(ObleTia.WelnoRex.LinewidthItemCollection linewidths)
        {
            this.Items.Clear();
            foreach (ObleTia.WelnoRex.LinewidthItem i in linewidths)
            {
                // Items numbered 0 are listed only in layer-selectable mode.
                if (0 != i.Number || this.selectableLayerLineWidthMode)
                {
                    this.Items.Add(i);
                }
            }

            // Refreshes the cached widths and maxNumber before the next paint.
            this.UpdateMaxNameTextWidth();
        }


        ObleTia.WelnoRex.LinewidthItem FindLinewidthItem(int number)
        {
            foreach (ObleTia.WelnoRex.LinewidthItem i in Items)
            {
                if (i.Number == number)
                {
                    return i;
                }
            }
            return null;
        }

        /// <summary>
        /// 現レイヤの線幅を決定します。
        /// </summary>
        public bool SetLayerLineWidthNumber(int number)
        {
            // Values of 0 or less are stored without a lookup. A positive number must be listed;
            // otherwise the call returns false and changes nothing.
            if (number > 0 && null == FindLinewidthItem(number))
            {
                return false;
            }
            this.layerLineWidthNumber = (int)number;
            this.Invalidate();

            return true;
        }
        /// <summary>
        /// 現在選択している線幅を設定します。
        /// </summary>
        /// <returns>指定した線幅が見付からなかった場合はfalse、見付かった場合はtrueを返す。</returns>
        public bool SelectLineWidth(int number)
        {
            // When the width is already selected, returns true without setting SelectedIndex.
            if (this.GetSelectedLineWidthNumber() == number)
            {
                return true;
            }
            // -1 clears the selection; the search then finds nothing and the call returns false.
            if (-1 == number)
            {
                this.SelectedIndex = -1;
            }
            int numItems = this.Items.Count;
            for (int i = 0; i < numItems; i++)
            {
                if (((ObleTia.WelnoRex.LinewidthItem)this.Items[i]).Number == number)
                {
                    this.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 現在選択している線幅を取得します。
        /// </summary>
        /// <returns>現在選択している線幅を返します。</returns>
        public ObleTia.WelnoRex.LinewidthItem GetSelectedLineWidth()
        {
            ObleTia.WelnoRex.LinewidthItem item = (ObleTia.WelnoRex.LinewidthItem)SelectedItem;
            if (null == item)
            {
                return null;
            }
            return item;
        }


        /// <summary>
        /// 現在選択している線幅の固有番号を取得します。
        /// </summary>
        /// <returns>現在選択している線幅の固有番号を返します。</returns>
        public int GetSelectedLineWidthNumber()
        {
            ObleTia.WelnoRex.LinewidthItem item = (ObleTia.WelnoRex.LinewidthItem)SelectedItem;
            if (null == item)
            {
                // Returns -1 when nothing is selected, matching RC_UNDEF_LINEWIDTHNUMBER.
                return -1;
            }
            return item.Number;
        }


        void UpdateMaxNameTextWidth()
        {
            // An empty list leaves both at 0, so the two-digit number template is used.
            this.maxNumber = 0;
            this.maxLineWidthTextWidth = 0;
            int numItems = Items.Count;
            for (int i = 0; i < numItems; i++)
            {
                ObleTia.WelnoRex.LinewidthItem item = (ObleTia.WelnoRex.LinewidthItem)Items[i];

                // Measured in the same "F2" form the cells draw, for example "0.25" for a width of
                // 0.25.
                string txt = item.Width.ToString("F2");
                if ("" != txt)
                {
                    Size sz = TextRenderer.MeasureText(txt, this.Font);
                    if (sz.Width > this.maxLineWidthTextWidth)
                    {
                        this.maxLineWidthTextWidth = sz.Width;
                    }
                }
                if (item.Number > this.maxNumber)
                {
                    this.maxNumber = item.Number;
                }
            }
        }

        /// <summary>
        /// Uses the same cell layout as the line-type box: number column, preview bar, then the
        /// width text right-aligned. A rule is drawn where the system flag changes between
        /// neighbouring items.
        /// </summary>
        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            ComboBox combo = (ComboBox)sender;

            bool comboBoxEdit = false;
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                comboBoxEdit = true;
            }

            string numTxt = "";
            string nameTxt = "";

            ObleTia.WelnoRex.LinewidthItem item = null;
            ObleTia.WelnoRex.LinewidthItem layerItem = null;

            if (e.Index > -1)
            {
                item = (ObleTia.WelnoRex.LinewidthItem)combo.Items[e.Index];

                // The layer entry shows a resource label with the current layer's width in
                // parentheses and previews that width.
                if (item.IsLayerLinewidth)
                {
                    if (this.layerLineWidthNumber > 0)
                    {
                        layerItem = FindLinewidthItem(this.layerLineWidthNumber);
                    }
                    nameTxt = Resources.IDS_LAYERNAME_LAYERLINEWIDTH; 
                    if (null != layerItem)
                    {
                        nameTxt += "(" + layerItem.Width.ToString("F2") + ")";
                    }
                }
                else
                {
                    // Other items show "number:" and the width with two decimals.
                    numTxt = item.Number.ToString() + ":";
                    if ("" != item.Width.ToString())
                    {
                        nameTxt = item.Width.ToString("F2");
                    }
                }
            }
            if (null == item)
            {
                return;
            }

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            Rectangle drawRectOrg = e.Bounds;

            Rectangle drawRectNumber = drawRectOrg;
            // Only the layer entry lacks a number column; it gets a 2-pixel inset instead.
            if (item.IsLayerLinewidth)
            {
                drawRectNumber.Offset(new Point(2, 0));
                drawRectNumber.Width = 0;
            }
            else
            {
                string txt = numTxt;
                if (!comboBoxEdit)
                {
                    // List rows size the column for "88:" or "888:" so the colons align; the
                    // closed box measures the real text.
                    txt = (this.maxNumber >= 100) ? "888:" : "88:";
                }
                Size sz = TextRenderer.MeasureText(txt, e.Font);
                drawRectNumber.Width = Math.Min(drawRectOrg.Width, sz.Width);
            }

            Color color = e.ForeColor;
            if (numTxt != "")
            {
                TextFormatFlags format = TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                TextRenderer.DrawText(e.Graphics, numTxt, e.Font, drawRectNumber, color, format);
            }


            Rectangle drawRectName = drawRectOrg;
            drawRectName.X = drawRectNumber.Right + 1;
            // The preview area begins after the number column and is narrowed below by the width
            // text.
            drawRectName.Width = Math.Max(0, drawRectOrg.Width - drawRectNumber.Width);
            if (nameTxt != "")
            {
                Rectangle drawRectAttr = drawRectOrg;
                TextFormatFlags format = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                // With an undefined layer width, the label spans the cell and no bar is drawn.
                if (item.IsLayerLinewidth && this.layerLineWidthNumber == RcLineWidthComboBox.RC_UNDEF_LINEWIDTHNUMBER)
                {
                    drawRectName.Width = 0;
                }
                else
                {
                    int drawRectAttrWidth = this.maxLineWidthTextWidth;
                    if (comboBoxEdit)
                    {
                        drawRectAttrWidth = TextRenderer.MeasureText(nameTxt, e.Font).Width;
                    }
                    else if (item.IsLayerLinewidth)
                    {
                        drawRectAttrWidth = Math.Max(this.maxLineWidthTextWidth, TextRenderer.MeasureText(nameTxt, e.Font).Width);
                    }

                    // The width text is right-aligned and never overlaps the number column. For
                    // example, cell width 200, a column of 30 and text of 40 give X = 160 and
                    // width 44, leaving a 126-pixel bar before the 15% gap.
                    drawRectAttr.X = Math.Max(drawRectNumber.Right + 1, drawRectOrg.X + drawRectOrg.Width - drawRectAttrWidth);
                    drawRectAttr.Width = Math.Max(0, Math.Min(drawRectOrg.Width - drawRectNumber.Width, drawRectAttrWidth) + 4);
                    drawRectName.Width = Math.Max(0, drawRectName.Width - drawRectAttr.Width);
                }
                TextRenderer.DrawText(e.Graphics, nameTxt, e.Font, drawRectAttr, color, format);
            }

            if (drawRectName.Width > 0)
            {
                // Leaves a gap of 15% of the row height before the width text.
                drawRectName.Width -= (int)(drawRectName.Height * 0.15);
                if (drawRectName.Width > 0)
                {
                    ObleTia.WelnoRex.LinewidthItem drawItem = item;
                    if (null != layerItem)
                    {
                        drawItem = layerItem;
                    }
                    PreviewLineWidth(e.Graphics, e.ForeColor, drawItem, drawRectName);
                }
            }

            if (!comboBoxEdit && e.Index >= 1)
            {
                ObleTia.WelnoRex.LinewidthItem prevItem = (ObleTia.WelnoRex.LinewidthItem)combo.Items[e.Index - 1];
                // Draws a rule between system and non-system runs, but not after the layer entry.
                if (!prevItem.IsLayerLinewidth && prevItem.IsSystemLinewidth != item.IsSystemLinewidth)
                {
                    Pen pen = new Pen(e.ForeColor, 0);
                    Point startPoint = new Point(drawRectOrg.X, drawRectOrg.Top);
                    Point endPoint = new Point(drawRectOrg.Right, startPoint.Y);

                    e.Graphics.DrawLine(pen, startPoint, endPoint);
                    pen.Dispose();
                }
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws a horizontal bar through the middle of drawRect. Its thickness is the item's width
        /// in millimetres magnified 1.8 times and converted to pixels with the vertical DPI.
        /// </summary>
        private void PreviewLineWidth(Graphics g, Color color, ObleTia.WelnoRex.LinewidthItem linewidthItem, Rectangle drawRect)
        {
            double dpiY = g.DpiY;
            int startX = drawRect.Left;
            int startY = drawRect.Top + drawRect.Height / 2;
            int endX = drawRect.Right;
            int endY = drawRect.Top + drawRect.Height / 2;
            if (endX - startX <= 0)
            {
                return;
            }

            double width = linewidthItem.Width;

            // Widths of zero or less draw nothing.
            if (width > 0.0)
            {
                double mmBoost = 1.8;
				width *= mmBoost;
                // Capped at two pixels below the row height. For example, 0.5 mm becomes 0.9 mm,
                // which at 96 DPI gives (int)3.4 = 3 px. Widths below about 0.147 mm at 96 DPI
                // round to 0, which GDI+ draws as its thinnest line.
                int wd = Math.Min(drawRect.Height - 2, (int)(dpiY * width / 25.4));
                Pen pen = new Pen(color, wd);
                Point startPoint = new Point(startX, startY);
                Point endPoint = new Point(endX, endY);
                g.DrawLine(pen, startPoint, endPoint);
                pen.Dispose();
            }
        }

        /// <summary>
        /// Design-time designer that removes these properties from the Properties window, so the
        /// list items and drawing settings that the control manages in code cannot be edited there.
        /// </summary>
        internal class RcLineWidthComboBoxDesigner : ParentControlDesigner
        {
            protected override void PreFilterProperties(System.Collections.IDictionary properties)
            {
                base.PreFilterProperties(properties);

                properties.Remove("AutoCompleteCustomSource");
                properties.Remove("AutoCompleteMode");
                properties.Remove("AutoCompleteSource");
                properties.Remove("FormatString");
                properties.Remove("FormattingEnabled");

                properties.Remove("DrawMode");
                properties.Remove("DropDownStyle");
                properties.Remove("Items");
                properties.Remove("Tag");
                properties.Remove("DisplayMember");
                properties.Remove("ValueMember");
            }
        }
    }
}
