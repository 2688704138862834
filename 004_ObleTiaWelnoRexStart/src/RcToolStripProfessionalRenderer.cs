/*
 * Paints tool strips from a supplied ProfessionalColorTable while forcing one text colour onto
 * arrows and, when bColors is non-zero, onto item text. TextColor starts black, and SetTextColor
 * changes it for later paints. GetToolStripBackColor lets callers ask the current table for its
 * background, with a fixed fallback for tables outside the RcProfessionalColorTable family.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Library;
using ObleTia.WelnoRex.VstaIntegration;

public class RcToolStripProfessionalRenderer : ToolStripProfessionalRenderer
{
    protected Color TextColor;
    protected int bColors;
    protected int bFonts;
    public RcToolStripProfessionalRenderer(ProfessionalColorTable professionalColorTable, int colors, int fonts)
      : base(professionalColorTable)
    {
        bColors = colors;
        bFonts = fonts;
        Color textColor = Color.Black;
        TextColor = textColor;
        GC.KeepAlive(this);
    }
    public void SetTextColor(Color textColor)
    {
        TextColor = textColor;
    }
    public Color GetToolStripBackColor()
    {
        // Any other table type, such as a plain ProfessionalColorTable, skips to the fallback
        // below, which equals the value the base RcProfessionalColorTable returns.
        if (typeof(RcProfessionalColorTable).IsInstanceOfType(ColorTable))
        {
            RcProfessionalColorTable RcColorTable;
            if ((RcColorTable = ((RcProfessionalColorTable)ColorTable)) != null)
            {
                Color toolStripBackground = RcColorTable.ToolStripBackground;
                GC.KeepAlive(this);
                return toolStripBackground;
            }
        }
        Color result = ColorTranslator.FromWin32(15921906);
        GC.KeepAlive(this);
        return result;
    }
    protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
    {
        // With bColors 0 the text keeps whatever colour the base renderer chose.
        if (bColors != 0)
        {
            e.TextColor = TextColor;
        }
        base.OnRenderItemText(e);
    }
    protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
    {
        // Right arrows are drawn here as a filled triangle in TextColor; other directions only get
        // their colour replaced before the base painter runs.
        if (e.Direction == ArrowDirection.Right)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Point original = default(Point);
            Rectangle arrowRectangle = e.ArrowRectangle;
            Rectangle arrowRectangle2 = e.ArrowRectangle;
            Rectangle arrowRectangle3 = e.ArrowRectangle;
            int num2 = arrowRectangle2.Height / 2;
            ref Point ptr = ref original;
            int num3 = arrowRectangle3.Y + num2;
            ptr = new Point(arrowRectangle.X, num3);
            Point point = original;
            Rectangle arrowRectangle4 = e.ArrowRectangle;
            int num4 = arrowRectangle4.Height / 5;
            // Example: X=10, Y=20 and height 10 give the midpoint (10, 25) and a size of 10/5 = 2,
            // so the triangle is (12,25), (10,23), (10,27); heights under 5 make the size 0 and
            // collapse the triangle to a point.
            Point[] points = new Point[3]
            {
                new Point(point.X + num4, point.Y),
                new Point(point.X, point.Y - num4),
                new Point(point.X, point.Y + num4),
            };
            e.Graphics.FillPolygon(new SolidBrush(TextColor), points);
        }
        else
        {
            e.ArrowColor = TextColor;
            base.OnRenderArrow(e);
        }
    }
}
