/*
 * Shows a fixed list of CAD arrowhead types as an owner-drawn, non-editable combo box and paints a
 * small preview of each arrowhead next to its numeric label. The constructor fills the list with
 * ArrowType values. Each item is painted by the DrawItem handler, which passes it to
 * DrawArrowItem. SelectArrowType and GetSelectedArrowType convert between ArrowType values and the
 * selected item, and ARROW_UNDEF stands for no selection. A nested designer hides the list-related
 * ComboBox properties, so the drawing mode, style and items stay as the constructor set them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using ObleTia.WelnoRex;

namespace ObleTia.WelnoRex.UI.Controls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ComboBox))]
    [Description("ObleTia CAD Arrow Type ComboBox")]
    [Designer(typeof(RcArrowTypeComboBoxDesigner))]
    public class RcArrowTypeComboBox : ComboBox
    {
        public RcArrowTypeComboBox()
        {
            // DropDownList means no text can be typed, so the selection is one of the listed
            // entries or nothing. OwnerDrawFixed sends every row, and the closed box too, through
            // ComboBox_DrawItem.
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            Items.Add(ArrowType.ARROW_NONE);
            Items.Add(ArrowType.ARROW_OPEN);
            Items.Add(ArrowType.ARROW_ORIGIN);
            Items.Add(ArrowType.ARROW_DOT);
            Items.Add(ArrowType.ARROW_DOT_BLANK);
            Items.Add(ArrowType.ARROW_BOXFILLED);
            Items.Add(ArrowType.ARROW_CLOSED_FILLED);
            Items.Add(ArrowType.ARROW_DOT_SMALL);
            Items.Add(ArrowType.ARROW_ORIGIN_BLANK);
            Items.Add(ArrowType.ARROW_SMALL);
            Items.Add(ArrowType.ARROW_ORIGIN_SMALL);
            Items.Add(ArrowType.ARROW_CLOSED_BLANK);
            Items.Add(ArrowType.ARROW_DATUMTRIANGLEFILLED);
            Items.Add(ArrowType.ARROW_DATUMTRIANGLE);
        }

        /// <summary>
        /// Hidden serialization stops the Windows Forms designer from writing the constructor-built
        /// entries into a form's generated code, where they would be added a second time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ObjectCollection Items
        {
            get { return base.Items; }
        }

        public void SelectArrowType(ArrowType arrowType)
        {
            // If the value is already selected, the method returns before setting SelectedIndex,
            // so no extra SelectedIndexChanged event is raised.
            if (GetSelectedArrowType() == arrowType) return;

            // ARROW_UNDEF clears the selection. Any other value that is not in the list leaves the
            // current selection as it was.
            if (arrowType == ArrowType.ARROW_UNDEF)
                SelectedIndex = -1;

            for (int n = Items.Count, i = 0; i < n; i++)
            {
                if ((ArrowType)Items[i] == arrowType)
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }

        public ArrowType GetSelectedArrowType()
        {
            // With no selection, the method returns ARROW_UNDEF instead of null, so callers can
            // compare the result with ArrowType values directly.
            if (SelectedItem == null)
                return ArrowType.ARROW_UNDEF;
            return (ArrowType)SelectedItem;
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index means the closed box has no selected item. In that case nothing is
            // drawn, not even the background.
            if (e.Index < 0) return;

            e.DrawBackground();

            ComboBox comboBox = (ComboBox)sender;

            bool isComboBoxEditArea = false;
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
                isComboBoxEditArea = true;

            Rectangle drawRect = e.Bounds;
            ArrowType arrowType = (ArrowType)comboBox.Items[e.Index];

            DrawArrowItem(e.Graphics, e.Font, e.ForeColor, isComboBoxEditArea, arrowType, drawRect);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws a right-aligned label and then the arrow preview in the space left over. Example:
        /// bounds at X 0, 100 wide and 20 high, with a label 20 wide. The arrow area starts at X 21
        /// and is 100 - 20 - 4 = 76 wide. arrowSize is 16, the shaft starts (pt1) at X 23 and the
        /// tip (pt2) is at 21 + 76 - 3 - 8 = 86, both at mid-height.
        /// </summary>
        private void DrawArrowItem(Graphics g, Font font, Color color, bool isComboBoxEditArea, ArrowType arrowType, Rectangle drawRect)
        {
            string drawText = "";

            g.SmoothingMode = SmoothingMode.HighQuality;

            // ARROW_NONE shows a localized word and no shape, because the switch below has no case
            // for it. Every other type is labelled with its integer enum value and a colon.
            if (arrowType == ArrowType.ARROW_NONE)
                drawText = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_UIDRAWINGTOOL_NONE;
            else
                drawText = ((int)arrowType).ToString() + ":";

            Rectangle arrowRect = drawRect;
            if (drawText != "")
            {
                Rectangle textRect = drawRect;
                string text = drawText;
                // In the open list, the label width comes from the fixed sample text, so every
                // numbered row gets the same label column and the previews line up. The closed box
                // uses the width of the real text.
                if (!isComboBoxEditArea && arrowType != ArrowType.ARROW_NONE)
                    text = "88:";
                Size textSize = TextRenderer.MeasureText(text, font);
                textRect.Width = Math.Min(drawRect.Width, textSize.Width);
                Color textColor = color;
                TextFormatFlags textFormat = TextFormatFlags.Right | TextFormatFlags.VerticalCenter ;
                TextRenderer.DrawText(g, drawText, font, textRect, textColor, textFormat);
                // The arrow area begins just right of the label and also gives up a fifth of the
                // row height as a right margin. Math.Max keeps its width from going negative on
                // narrow rows.
                arrowRect.X = textRect.Right + 1;
                arrowRect.Width = Math.Max(0, drawRect.Width - textSize.Width - drawRect.Height / 5);
            }

            // A pen width of 0 draws a one-pixel line at any scale. The pen and brush are disposed
            // at the end of the method.
            Pen pen = new Pen(color, 0);
            Brush brush = new SolidBrush(color);

            int arrowSize = arrowRect.Height * 4 / 5;
            Point pt1 = new Point(arrowRect.X + 2, arrowRect.Y + arrowRect.Height/2);
            Point pt2 = new Point(arrowRect.X + arrowRect.Width - 3 - arrowSize/2, pt1.Y );
            switch (arrowType)
            {
                case ArrowType.ARROW_OPEN:
                case ArrowType.ARROW_CLOSED_BLANK:
                case ArrowType.ARROW_SMALL:
                case ArrowType.ARROW_CLOSED_FILLED:
                    // The open arrow's shaft stops at the back of the head. The other three shafts
                    // run all the way to the tip.
                    if (arrowType == ArrowType.ARROW_OPEN)
                        g.DrawLine(pen, pt1, new Point(pt2.X - arrowSize, pt2.Y));
                    else
                        g.DrawLine(pen, pt1, pt2);
                    Point[] pts = null ;
                    if (arrowType == ArrowType.ARROW_SMALL)
                        pts = new Point[3];
                    else
                        pts = new Point[4];
                    // The head's tip is at pt2 and its back corners are arrowSize to the left and
                    // a third of arrowSize above and below. With arrowSize 16 that is 5 pixels
                    // each way. A fourth point equal to the first closes the outline, while the
                    // three-point ARROW_SMALL stays an open chevron.
                    pts[0].X = pt2.X - arrowSize;
                    pts[0].Y = pt2.Y + arrowSize / 3;
                    pts[1].X = pt2.X;
                    pts[1].Y = pt2.Y;
                    pts[2].X = pt2.X - arrowSize;
                    pts[2].Y = pt2.Y - arrowSize / 3;
                    if (pts.Length == 4)
                        pts[3] = pts[0] ;
                    if (arrowType == ArrowType.ARROW_CLOSED_FILLED)
                        g.FillPolygon(brush, pts);
                    else if (arrowType == ArrowType.ARROW_SMALL)
                        g.DrawLines(pen, pts);
                    else
                        g.DrawLines(pen, pts);
                    break;

                // The datum triangle points the other way: its flat side is vertical through pt2,
                // and its apex lies arrowSize to the left, where the shaft ends.
                case ArrowType.ARROW_DATUMTRIANGLEFILLED:
                case ArrowType.ARROW_DATUMTRIANGLE:
                    g.DrawLine(pen, pt1, new Point(pt2.X - arrowSize, pt2.Y));
                    Point[] pts2 = new Point[4];
                    pts2[0].X = pt2.X;
                    pts2[0].Y = pt2.Y + arrowSize / 2;
                    pts2[1].X = pt2.X - arrowSize;
                    pts2[1].Y = pt2.Y;
                    pts2[2].X = pt2.X;
                    pts2[2].Y = pt2.Y - arrowSize / 2;
                    pts2[3] = pts2[0];
                    if (arrowType == ArrowType.ARROW_DATUMTRIANGLEFILLED)
                        g.FillPolygon(brush, pts2);
                    else
                        g.DrawLines(pen, pts2);
                    break;

                case ArrowType.ARROW_BOXFILLED:
                case ArrowType.ARROW_ORIGIN:
                    // Both box types centre a square of side arrowSize on pt2, and the shaft stops
                    // at the square's left edge. Only ARROW_BOXFILLED is filled.
                    g.DrawLine(pen,pt1, new Point(pt2.X - arrowSize / 2, pt2.Y));
                    Rectangle rect1 = new Rectangle();
                    rect1.X = pt2.X - arrowSize / 2;
                    rect1.Y = pt2.Y - arrowSize / 2;
                    rect1.Width = arrowSize;
                    rect1.Height = arrowSize;
                    if (arrowType == ArrowType.ARROW_BOXFILLED)
                        g.FillRectangle(brush, rect1);
                    else
                        g.DrawRectangle(pen, rect1);
					break ;
                case ArrowType.ARROW_DOT:
                case ArrowType.ARROW_DOT_BLANK:
                case ArrowType.ARROW_DOT_SMALL:
                    // The circle is centred on pt2. For ARROW_DOT the shaft stops at the circle's
                    // edge; for the other two it runs to the centre. Only ARROW_DOT_SMALL is
                    // filled.
                    if (arrowType == ArrowType.ARROW_DOT)
                        g.DrawLine(pen, pt1, new Point(pt2.X - arrowSize / 2, pt2.Y));
                    else
                        g.DrawLine(pen, pt1, pt2);
                    Rectangle rect2 = new Rectangle();
                    rect2.X = pt2.X - arrowSize / 2;
                    rect2.Y = pt2.Y - arrowSize / 2;
                    rect2.Width = arrowSize;
                    rect2.Height = arrowSize;
                    if (arrowType == ArrowType.ARROW_DOT_SMALL)
                        g.FillEllipse(brush, rect2);
                    else
                        g.DrawEllipse(pen, rect2);
                    break;

                case ArrowType.ARROW_ORIGIN_BLANK:
                    g.DrawLine(pen, pt1, pt2);
                    // GDI+ measures arc angles clockwise from the positive x axis. The first arc
                    // runs from the left point of an ellipse that starts at pt2 up to its top. The
                    // second runs from the right point of an ellipse that ends at pt2 down to its
                    // bottom. Together they form an S curve through pt2.
                    g.DrawArc(pen, pt2.X, pt2.Y - arrowSize / 2, arrowSize, arrowSize, 180, 90);
                    g.DrawArc(pen, pt2.X - arrowSize, pt2.Y - arrowSize / 2, arrowSize, arrowSize, 0, 90);
                    break;
                case ArrowType.ARROW_ORIGIN_SMALL:
                    g.DrawLine(pen, pt1, pt2);
                    // A diagonal stroke through pt2 from upper right to lower left, reaching half
                    // an arrowSize each way.
                    g.DrawLine(pen, pt2.X + arrowSize / 2, pt2.Y - arrowSize / 2, pt2.X - arrowSize / 2, pt2.Y + arrowSize / 2);
                    break;
            }

            pen.Dispose();
            brush.Dispose();
        }

        void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Removes the list, formatting, auto-complete and tag properties from the Properties
        /// window, so the settings the constructor depends on cannot be changed there.
        /// </summary>
        internal class RcArrowTypeComboBoxDesigner : ParentControlDesigner
        {
            protected override void PreFilterProperties(IDictionary properties) 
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
