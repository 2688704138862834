/*
 * Provides a drop-down-list combo box that draws each line type of a document as a number, a name
 * and a dashed preview line. An application is attached with SetApplication. Its
 * document-activated and line-types-changed events reload the items from the active document
 * through UpdateComboBoxItems, which also records the current layer's line type for the layer
 * entry. ComboBox_DrawItem owner-draws each cell, splitting it into a number column, a preview
 * area and a right-aligned name area sized from widths cached by UpdateMaxNameTextWidth, and calls
 * PreviewLineType for the dash pattern. A nested designer hides list and drawing properties at
 * design time.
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
    /// Extension ComboBox for ObleTia CAD Line Type
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ComboBox))]
    [Description("ObleTia CAD Line Type ComboBox")]
    [Designer(typeof(RcLineTypeComboBoxDesigner))]
    public class RcLineTypeComboBox : ComboBox
    {
        /// <summary>
        /// 表示する線種がないことを表します。
        /// </summary>
        public const int RC_UNDEF_LINETYPENUMBER = -1;

        /// <summary>
        /// Application whose events feed this control; it is set only through SetApplication.
        /// </summary>
        ObleTia.WelnoRex.Application app;
        /// <summary>
        /// True while handlers are attached to app. It keeps Dispose and SetApplication from
        /// detaching twice, and it gates the layer-line-type lookup in UpdateComboBoxItems.
        /// </summary>
        bool setAppEventHandler;
        /// <summary>
        /// Widest item name in pixels for the current Font. In the open list every name area gets
        /// this width, so the names line up.
        /// </summary>
        int maxNameTextWidth;
        /// <summary>
        /// Highest item number; at 100 or more the number column is sized for three digits instead
        /// of two.
        /// </summary>
        int maxNumber;
        /// <summary>
        /// Pixel width of one "W" in the current Font, used as a character unit when widening the
        /// drop-down.
        /// </summary>
        int oneTextWidth;
        /// <summary>
        /// Line type number shown beside the layer entry. RC_UNDEF_LINETYPENUMBER hides its
        /// preview, and values of 0 or less skip the lookup, so the entry previews its own pattern.
        /// </summary>
        int layerLineTypeNumber = 1;
        bool selectableLayerLineTypeMode = true;
        bool showName = true;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RcLineTypeComboBox()
        {
            // DropDownList keeps the text read-only, so only listed line types can be chosen; the
            // designer also hides this property.
            this.DropDownStyle = ComboBoxStyle.DropDownList;

            // Fixed owner drawing makes ComboBox_DrawItem paint every cell, both in the open list
            // and in the closed box.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            this.DropDown += new EventHandler(rcLineTypeComboBox_DropDown);
            this.FontChanged += new EventHandler(RcLineTypeComboBox_FontChanged);
        }

        /// <summary>
        /// 現レイヤの線種を選ぶ
        /// </summary>
        [Category("ObleTia CAD")]
        [Description("Mode that allows you to select the layer line type")]
        public bool SelectableLayerLineTypeMode
        {
            get { return this.selectableLayerLineTypeMode; }
            set { this.selectableLayerLineTypeMode = value; }
        }

        /// <summary>
        /// 線種の名前又は「線種の数値」を表示するかどうか
        /// </summary>
        [Category("ObleTia CAD")]
        [Description("Show linetype name or mode when combo box list is closed")]
        public bool ShowName
        {
            get { return this.showName; }
            set
            {
                this.showName = value;
                // Repaints the closed box, whose name text depends on this flag.
                this.Invalidate();
            }
        }


        /// <summary>
        /// 接続するアプリケーションをセットします。
        /// </summary>
        /// <param name="app">接続するアプリケーションを指定します。</param>
        public void SetApplication(ObleTia.WelnoRex.Application app)
        {
            // Detaching from the previous application first leaves exactly one set of handlers, so
            // a replaced application no longer drives this control.
            if (this.setAppEventHandler)
            {
                this.RemoveEventHandler();
            }
            this.app = app;
            // Subscribing sets setAppEventHandler, so later reloads also pick up the current
            // layer's line type.
            this.SetEventHandler();
        }

        void SetEventHandler()
        {
            this.setAppEventHandler = true;
            this.app.DocumentActivated += new DocumentEventHandler(App_DocumentActivated);
            this.app.LinetypesChanged += new LinetypesChangedEventHandler(App_LinetypesChanged);
            this.app.ApplicationQuit += new EventHandler(App_ApplicationQuit);
        }
        void RemoveEventHandler()
        {
            this.setAppEventHandler = false;
            // Removal with new delegates works because delegates to the same method on the same
            // instance compare equal.
            this.app.DocumentActivated -= new DocumentEventHandler(App_DocumentActivated);
            this.app.LinetypesChanged -= new LinetypesChangedEventHandler(App_LinetypesChanged);
            this.app.ApplicationQuit -= new EventHandler(App_ApplicationQuit);
        }

        void App_DocumentActivated(object sender, DocumentEventArgs e)
        {
            // A disabled control ignores document switches, and its items stay as they were until
            // a later update.
            if (!this.Enabled)
            {
                return;
            }
            Document doc = e.Document;
            // With keepSelectIndex false, the list cleared by the reload keeps no selection for
            // the newly activated document.
            this.UpdateComboBoxItems(doc, false);
        }
        void App_LinetypesChanged(object sender, LinetypesChangedEventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            // The event supplies no document here, so the application's active one is reloaded,
            // and the selected index is kept.
            Document doc = this.app.ActiveDocument;
            this.UpdateComboBoxItems(doc);
        }
        /// <summary>
        /// コンボボックスのアイテムを現ドキュメントの線種テーブルから更新する。
        /// </summary>
        /// <param name="doc">更新する線種の現ドキュメントを指定します</param>
        /// <param name="keepSelectIndex">使用線種テーブルが更新されても、選択中の線種IndexをAppActivate時の選択Indexを保持するかどうか</param>
        public void UpdateComboBoxItems(ObleTia.WelnoRex.Document doc, bool keepSelectIndex = true)
        {
            // A null document empties the list and leaves the layer line type unchanged.
            if (null == doc)
            {
                this.Items.Clear();
                return;
            }
            // Read before the reload, because clearing the items drops the selection.
            int holdSelectIndex = this.SelectedIndex;
            this.SetLinetypeItemCollection(doc.Linetypes);
            // The old index is restored only if it is still in range. It points at whatever item
            // now sits at that position, not necessarily the same line type, and -1 leaves the
            // selection empty.
            if (keepSelectIndex && holdSelectIndex < this.Items.Count)
            {
                this.SelectedIndex = holdSelectIndex;
            }
            // The current layer's line type is read only when layer selection is on and an
            // application is attached. A positive number that is not listed is rejected and leaves
            // layerLineTypeNumber unchanged.
            if (this.selectableLayerLineTypeMode && this.setAppEventHandler)
            {
                int layerLinetypeNumber = doc.LayerTable.CurrentLayer.Linetype.Number;
                this.SetLayerLineTypeNumber(layerLinetypeNumber);
            }
        }

        void App_ApplicationQuit(object sender, EventArgs e)
        {
            // Handlers are dropped when the application quits, so Dispose later finds nothing to
            // detach.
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

        void RcLineTypeComboBox_FontChanged(object sender, EventArgs e)
        {
            // The cached pixel widths depend on Font, so they are measured again.
            this.UpdateMaxNameTextWidth();
        }
        void rcLineTypeComboBox_DropDown(object sender, EventArgs e)
        {
            // With no items, the drop-down width is left as it is.
            if (Items.Count > 0)
            {
                // Ten character widths leave room for the number column and the preview beside the
                // longest name; for example, W = 8 px and a longest name of 90 px give 170 px.
                this.DropDownWidth = this.oneTextWidth * 10 + this.maxNameTextWidth;
            }
        }

        /// <summary>
        /// LinetypeItemCollectionをセットします。
        /// </summary>
        /// <param name="linetypes">セットするLinetypeItemCollectionを指定します。</param>
        public void SetLinetypeItemCollection(ObleTia.WelnoRex.LinetypeItemCollection linetypes)
        {
            // Clearing also clears the selection; callers that want to keep it restore the index
            // afterwards.
            this.Items.Clear();
            foreach (ObleTia.WelnoRex.LinetypeItem i in linetypes)
            {
                // Items numbered 0 are listed only in layer-selectable mode; every other number is
                // always added.
                if (0 != i.Number || selectableLayerLineTypeMode)
                {
                    this.Items.Add(i);
                }
            }

            // The cached widths and maxNumber must match the new items before the next paint.
            UpdateMaxNameTextWidth();
        }


        /// <summary>
        /// Linear search of the current items. It returns null when no item has the number, which
        /// callers treat as not listed.
        /// </summary>
        ObleTia.WelnoRex.LinetypeItem FindLinetypeItem(int number)
        {
            foreach (ObleTia.WelnoRex.LinetypeItem i in Items)
            {
                if (i.Number == number)
                {
                    return i;
                }
            }
            return null;
        }


        /// <summary>
        /// 現レイヤの線種を決定します。
        /// </summary>
        /// <param name="number">現レイヤの線種番号</param>
        public bool SetLayerLineTypeNumber(int number)
        {
            // Numbers of 0 or less, including RC_UNDEF_LINETYPENUMBER, are stored without a
            // lookup. A positive number must match a listed item, or the call returns false and
            // changes nothing.
            if (number > 0 && null == FindLinetypeItem(number))
            {
                return false;
            }
            this.layerLineTypeNumber = number;
            // Repaints so the layer entry shows the new name and preview.
            this.Invalidate();

            return true;
        }

        /// <summary>
        /// 現在選択している線種を設定します。
        /// </summary>
        /// <param name="number">選択する線種を固有番号で指定します。</param>
        /// <returns>指定した線種が見付からなかった場合はfalse、見付かった場合はtrueを返す。</returns>
        public bool SelectLineType(int number)
        {
            // When the line type is already selected, returns true without setting SelectedIndex,
            // so this call raises no selection change.
            if (this.GetSelectedLineTypeNumber() == number)
            {
                return true;
            }
            // -1 clears the selection; the search below then finds no item with that number, and
            // the call returns false.
            if (-1 == number)
            {
                this.SelectedIndex = -1;
            }
            int numItems = this.Items.Count;
            // The first item with the number wins. On no match the selection is left as it was and
            // false is returned.
            for (int i = 0; i < numItems; i++)
            {
                if (((ObleTia.WelnoRex.LinetypeItem)this.Items[i]).Number == number)
                {
                    this.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 現在選択している線種を取得します。
        /// </summary>
        /// <returns>現在選択している線種を返します。</returns>
        public ObleTia.WelnoRex.LinetypeItem GetSelectedLineType()
        {
            // SelectedItem holds the LinetypeItem objects added by SetLinetypeItemCollection and
            // is null when nothing is selected.
            ObleTia.WelnoRex.LinetypeItem item = (ObleTia.WelnoRex.LinetypeItem)SelectedItem;
            if (null == item)
            {
                return null;
            }
            return item;
        }
        /// <summary>
        /// 現在選択している線種の固有番号を取得します。
        /// </summary>
        /// <returns>現在選択している線種の固有番号を返します。</returns>
        public int GetSelectedLineTypeNumber()
        {
            ObleTia.WelnoRex.LinetypeItem item = (ObleTia.WelnoRex.LinetypeItem)SelectedItem;
            if (null == item)
            {
                // Returns -1, the same value as RC_UNDEF_LINETYPENUMBER, when nothing is selected.
                return -1;
            }
            return item.Number;
        }

        void UpdateMaxNameTextWidth()
        {
            // Both maxima restart at 0, so an empty list leaves them at 0 and the two-digit number
            // template is used.
            maxNumber = 0;
            this.maxNameTextWidth = 0;
            int numItems = Items.Count;
            for (int i = 0; i < numItems; i++)
            {
                ObleTia.WelnoRex.LinetypeItem item = (ObleTia.WelnoRex.LinetypeItem)Items[i];

                string txt = item.Name;
                // Empty names are skipped and do not widen the name column.
                if ("" != txt)
                {
                    Size sz = TextRenderer.MeasureText(txt, this.Font);
                    if (sz.Width > this.maxNameTextWidth)
                    {
                        this.maxNameTextWidth = sz.Width;
                    }
                }
                if (item.Number > maxNumber)
                {
                    maxNumber = item.Number;
                }
            }

            // "W" is measured as one wide character for the drop-down width in
            // rcLineTypeComboBox_DropDown.
            Size oneSz = TextRenderer.MeasureText("W", this.Font);
            this.oneTextWidth = oneSz.Width;
        }

        /// <summary>
        /// Paints one cell: the number on the left, the preview line in the middle and the name
        /// right-aligned. It also draws a rule above the first item whose system flag differs from
        /// the one before.
        /// </summary>
        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            ComboBox combo = (ComboBox)sender;

            bool comboBoxEdit = false;
            // ComboBoxEdit marks the closed box's display area rather than a row of the open list.
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                comboBoxEdit = true;
            }

            string numTxt = "";
            string nameTxt = "";
            ObleTia.WelnoRex.LinetypeItem item = null;
            ObleTia.WelnoRex.LinetypeItem layerItem = null;


            // Index -1 (nothing selected in the closed box) leaves item null, so only the
            // background is painted.
            if (e.Index > -1)
            {
                item = (ObleTia.WelnoRex.LinetypeItem)combo.Items[e.Index];

                bool disp = true;
                // With ShowName off, the closed box hides names but still draws the number and the
                // preview.
                if (comboBoxEdit && !this.showName)
                {
                    disp = false;
                }

                // The layer entry shows a resource label plus the current layer line type's name
                // in parentheses. It later previews that line type's pattern instead of its own.
                if (item.IsLayerLinetype)
                {
                    if (this.layerLineTypeNumber > 0)
                    {
                        layerItem = FindLinetypeItem(this.layerLineTypeNumber);
                    }
                    nameTxt = Resources.IDS_LAYERNAME_LAYERLINETYPE;
                    if (null != layerItem && disp)
                    {
                        nameTxt += "(" + layerItem.Name + ")";
                    }
                }
                else
                {
                    // Other items show "number:" and their name when one is present.
                    numTxt = item.Number.ToString() + ":";
                    if ("" != item.Name && disp)
                    {
                        nameTxt = item.Name;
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
            // The layer entry and items whose IsSystemLinetype is false get no number column, just
            // a 2-pixel inset.
            if (item.IsLayerLinetype || !item.IsSystemLinetype)
            {
                drawRectNumber.Offset(new Point(2, 0));
                drawRectNumber.Width = 0;
            }
            else
            {
                string txt = numTxt;
                if (!comboBoxEdit)
                {
                    // In the open list the column is sized for a fixed "88:" or "888:" so the
                    // colons line up; the closed box sizes it to the actual text.
                    txt = (this.maxNumber >= 100) ? "888:" : "88:";
                }
                Size sz = TextRenderer.MeasureText(txt, e.Font);
                // Capped at the cell width so a narrow control does not overflow.
                drawRectNumber.Width = Math.Min(drawRectOrg.Width, sz.Width);
            }

            Color color = e.ForeColor;
            if (numTxt != "")
            {
                TextFormatFlags format = TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                TextRenderer.DrawText(e.Graphics, numTxt, e.Font, drawRectNumber, color, format);
            }


            Rectangle drawRectName = drawRectOrg;
            // The preview area starts just right of the number column and at first takes the rest
            // of the cell.
            drawRectName.X = drawRectNumber.Right + 1;
            drawRectName.Width = Math.Max(0, drawRectOrg.Width - drawRectNumber.Width);
            if (nameTxt != "")
            {
                Rectangle drawRectAttr = drawRectOrg;
                TextFormatFlags format = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                // With the layer number at RC_UNDEF_LINETYPENUMBER, the layer entry draws only its
                // label across the whole cell and no preview.
                if (item.IsLayerLinetype && this.layerLineTypeNumber == RcLineTypeComboBox.RC_UNDEF_LINETYPENUMBER)
                {
                    drawRectName.Width = 0;
                }
                else
                {
                    // Name width is the shared maximum in the list and the actual text width in
                    // the closed box. For the layer entry it is at least the label's width.
                    int drawRectAttrWidth = this.maxNameTextWidth;
                    if (comboBoxEdit)
                    {
                        drawRectAttrWidth = TextRenderer.MeasureText(nameTxt, e.Font).Width;
                    }
                    else if (item.IsLayerLinetype)
                    {
                        drawRectAttrWidth = Math.Max(this.maxNameTextWidth, TextRenderer.MeasureText(nameTxt, e.Font).Width);
                    }

                    // The name rectangle is right-aligned but never starts left of the number
                    // column. For example, cell X 0 and width 200, a number column of 30 and a
                    // name width of 80 give X = max(31, 120) = 120 and width min(170, 80) + 4 =
                    // 84, leaving 170 − 84 = 86 pixels of preview.
                    drawRectAttr.X = Math.Max(drawRectNumber.Right + 1, drawRectOrg.X + drawRectOrg.Width - drawRectAttrWidth);
                    drawRectAttr.Width = Math.Max(0, Math.Min(drawRectOrg.Width - drawRectNumber.Width, drawRectAttrWidth) + 4);
                    drawRectName.Width = Math.Max(0, drawRectName.Width - drawRectAttr.Width);
                }
                TextRenderer.DrawText(e.Graphics, nameTxt, e.Font, drawRectAttr, color, format);
            }

            if (drawRectName.Width > 0)
            {
                // A gap of 15% of the cell height separates the preview from the name; for
                // example, height 16 trims 2 pixels.
                drawRectName.Width -= (int)(drawRectName.Height * 0.15);
                if (drawRectName.Width > 0)
                {
                    ObleTia.WelnoRex.LinetypeItem drawItem = item;
                    // For the layer entry, the pattern of the line type found for
                    // layerLineTypeNumber is previewed.
                    if (null != layerItem)
                    {
                        drawItem = layerItem;
                    }
                    PreviewLineType(e.Graphics, e.ForeColor, drawItem, drawRectName);
                }
            }

            if (!comboBoxEdit && e.Index >= 1)
            {
                ObleTia.WelnoRex.LinetypeItem prevItem = (ObleTia.WelnoRex.LinetypeItem)combo.Items[e.Index - 1];
                // A rule across the top separates runs of system and non-system items. A layer
                // entry as the previous item never triggers it.
                if (!prevItem.IsLayerLinetype && prevItem.IsSystemLinetype != item.IsSystemLinetype)
                {
                    // A pen width of 0 gives the thinnest line GDI+ draws.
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
        /// Draws one horizontal line across the middle of drawRect. The pitch list supplies
        /// alternating drawn and gap lengths in millimetres, scaled so the pattern repeats a whole
        /// number of times across the width.
        /// </summary>
        private void PreviewLineType(Graphics g, Color color, ObleTia.WelnoRex.LinetypeItem linetypeItem, Rectangle drawRect)
        {
            Pen pen = new Pen(color, 0);

            double dpiX = g.DpiX;
            int startX = drawRect.Left;
            int startY = drawRect.Top + drawRect.Height / 2;
            int endX = drawRect.Right;
            int endY = drawRect.Top + drawRect.Height / 2;
            // A zero or negative width draws nothing.
            if (endX - startX <= 0)
            {
                return;
            }

            double[] pitches = linetypeItem.Pitches;
            int nPitches = pitches.Length;
            // No pitches means a solid line (the else branch).
            if (nPitches > 0)
            {
                int prevX = startX;
                int prevY = startY;
                int curX = startX;
                int curY = endY;
                double pitchBoost = 0.5;
                // Rectangle width converted from pixels to millimetres at the device's horizontal
                // DPI.
                double movement = (endX - startX) / dpiX * 25.4;
                double pitchTo100 = 0.0;
                for (int i = 0; i < nPitches; i++)
                {
                    pitchTo100 += pitches[i] * pitchBoost;
                }
                // At least two repetitions. For example, 96 px at 96 DPI is 25.4 mm, and pitches
                // {4, 2} give pitchTo100 = 3, so maxRep = (int)8.47 = 8.
                int maxRep = (int)Math.Max(2.0, movement / pitchTo100);

                double overRepPitch = pitchTo100 * maxRep;
                double pitchBoost2 = movement / overRepPitch;
                // Scales so that maxRep repetitions fill the width exactly: 0.5 × 25.4 / 24 ≈
                // 0.53, making the 4 mm dash about 2.1 mm, or 8 px.
                double pitchBoost3 = pitchBoost * pitchBoost2;
                double curPitch = 0.0;

                // One repetition beyond maxRep, together with clamping to endX, carries the
                // pattern to the right edge. The inner loop stops once prevX passes endX.
                for (int rep = 0; rep < maxRep + 1; rep++)
                {
                    // Pitches are read in pairs: the even index is drawn and the odd index is
                    // skipped as a gap.
                    for (int i = 0; i < nPitches; i += 2)
                    {
                        prevX = curX;
                        if (prevX > endX)
                        {
                            break;
                        }
                        double upPitch = pitches[i];
                        upPitch *= pitchBoost3;
                        // The very first dash is drawn at half length.
                        if (rep == 0 && i == 0)
                        {
                            upPitch *= 0.5;
                        }
                        curPitch += upPitch;
                        // Positions come from the running total rather than per-segment rounding,
                        // so rounding errors do not accumulate.
                        curX = startX + (int)(dpiX * curPitch / 25.4);
                        // Every dash is at least one pixel long and never passes endX.
                        if (curX <= prevX)
                        {
                            curX = prevX + 1;
                        }
                        if (curX > endX)
                        {
                            curX = endX;
                        }
                        Point startPoint = new Point(prevX, prevY);
                        Point endPoint = new Point(curX, curY);

                        g.DrawLine(pen, startPoint, endPoint);

                        double downPitch = pitches[i + 1];
                        downPitch *= pitchBoost3;
                        curPitch += downPitch;
                        int curX2 = startX + (int)(dpiX * curPitch / 25.4);
                        // A gap that rounds to no pixels still advances 2 pixels, so consecutive
                        // dashes stay apart.
                        if (curX2 <= curX)
                        {
                            curX += 2;
                        }
                        else
                        {
                            curX = curX2;
                        }
                    }
                }
            }
            else
            {
                Point startPoint = new Point(startX, startY);

                Point endPoint = new Point(endX, endY);
                g.DrawLine(pen, startPoint, endPoint);
            }

            pen.Dispose();
        }


        /// <summary>
        /// Design-time designer that removes these properties from the Properties window. The list
        /// items, data binding and owner-draw settings that the control sets in code therefore
        /// cannot be edited there.
        /// </summary>
        internal class RcLineTypeComboBoxDesigner : ParentControlDesigner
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
