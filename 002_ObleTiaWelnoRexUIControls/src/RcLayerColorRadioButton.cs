/*
 * Shows a radio button as a push button that paints a swatch of the active document's layer colour
 * behind a localized caption. The colour comes from doc.Colors.LayerColor through UpdateColors on
 * document activation and colour changes once SetApplication has attached handlers, or directly
 * from SetColor. The Paint handler draws background, checked frame, border, swatch, caption and
 * focus cue from colorItem, mouseHover and Checked.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI.Controls.Properties;

namespace ObleTia.WelnoRex.UI.Controls
{
    [System.ComponentModel.ToolboxItem(true)]
    [ToolboxBitmap(typeof(System.Windows.Forms.RadioButton))]
    [System.ComponentModel.Description("ObleTia CAD Layer Color Radio Button")]
    public class RcLayerColorRadioButton : System.Windows.Forms.RadioButton
    {
        #region Private variables
        private ObleTia.WelnoRex.Application app = null;
        /// <summary>
        /// True while handlers are attached to app; Dispose and SetApplication use it to detach
        /// once.
        /// </summary>
        private bool setAppEventHandler = false;

        /// <summary>
        /// Null means no swatch is drawn, and the caption keeps the button's own text colour.
        /// </summary>
        private ObleTia.WelnoRex.ColorItem colorItem = null;
        /// <summary>
        /// Set by MouseEnter and MouseLeave and read by the Paint handler to choose the hover
        /// background.
        /// </summary>
        private bool mouseHover = false;
        #endregion

        public RcLayerColorRadioButton()
        {
            //カルチャ情報「jp」は問題が多いので「ja-JP」に修正
            string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            // The assignment changes the UI culture of the whole current thread, so later resource
            // lookups on that thread, including the caption in Paint, use the new culture.
            if(culture == "jp")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
            }

            Appearance = System.Windows.Forms.Appearance.Button;
            this.UseVisualStyleBackColor = true;

            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RcLayerColorRadioButton_Paint);
            this.MouseEnter += new System.EventHandler(this.RcLayerColorRadioButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.RcLayerColorRadioButton_MouseLeave);
        }
        /// <summary>
        /// Same attach pattern as the combo box: app must not be null, and a previous application
        /// is detached first. No colour is read until an event arrives.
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

        #region WelnoRex Application events
        private void SetEventHandler()
        {
            setAppEventHandler = true;
            app.DocumentActivated += new DocumentEventHandler(App_DocumentActivated);
            app.ColorsChanged += new ColorsChangedEventHandler(App_ColorsChanged);
            app.ApplicationQuit += new EventHandler(App_ApplicationQuit);
        }
        private void RemoveEventHandler()
        {
            setAppEventHandler = false;
            app.DocumentActivated -= new DocumentEventHandler(App_DocumentActivated);
            app.ColorsChanged -= new ColorsChangedEventHandler(App_ColorsChanged);
            app.ApplicationQuit -= new EventHandler(App_ApplicationQuit);
        }
        private void App_DocumentActivated(object sender, DocumentEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }

            if(app != null)
            {
                ColorItemCollection colors = null;
                Document doc = app.ActiveDocument;
                // With no active document, null is passed, which clears the swatch.
                if(doc != null)
                {
                    colors = doc.Colors;
                }
                UpdateColors(colors);
            }
        }
        private void App_ColorsChanged(object sender, ColorsChangedEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }

            if(app != null)
            {
                ColorItemCollection colors = null;
                Document doc = app.ActiveDocument;
                if(doc != null)
                {
                    colors = doc.Colors;
                }
                UpdateColors(colors);
            }
        }
        /// <summary>
        /// Same refresh as ColorsChanged: re-reads the layer colour from the active document.
        /// </summary>
        private void App_CurrentLayerChanged(object sender, CurrentLayerChangedEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }

            if(app != null)
            {
                ColorItemCollection colors = null;
                Document doc = app.ActiveDocument;
                if(doc != null)
                {
                    colors = doc.Colors;
                }
                UpdateColors(colors);
            }
        }
        private void App_LayerChanged(object sender, LayerChangedEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }

            if(app != null)
            {
                ColorItemCollection colors = null;
                Document doc = app.ActiveDocument;
                if(doc != null)
                {
                    colors = doc.Colors;
                }
                UpdateColors(colors);
            }
        }
        private void App_LayerDeleting(object sender, LayerDeletingEventArgs e)
        {
            if(!Enabled)
            {
                return;
            }

            if(app != null)
            {
                ColorItemCollection colors = null;
                Document doc = app.ActiveDocument;
                if(doc != null)
                {
                    colors = doc.Colors;
                }
                UpdateColors(colors);
            }
        }

        private void App_ApplicationQuit(object sender, EventArgs e)
        {
            RemoveEventHandler();
        }

        protected override void Dispose(bool disposing)
        {
            // Also requires app to be set before detaching.
            if(disposing && setAppEventHandler && app != null)
            {
                RemoveEventHandler();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Keeps only the collection's LayerColor. A null collection clears it, and both paths
        /// repaint.
        /// </summary>
        public void UpdateColors(ColorItemCollection colors)
        {
            if(colors != null)
            {
                ColorItem color = colors.LayerColor;
                colorItem = color;
            }
            else
            {
                colorItem = null;
            }

            Invalidate();
        }
        /// <summary>
        /// Sets the swatch colour directly, independent of any document.
        /// </summary>
        public void SetColor(ColorItem colorItem)
        {
            this.colorItem = colorItem;
            Invalidate();
        }
        public ColorItem GetColor()
        {
            return colorItem;
        }

        private void RcLayerColorRadioButton_MouseLeave(object sender, EventArgs e)
        {
            mouseHover = false;
        }
        private void RcLayerColorRadioButton_MouseEnter(object sender, EventArgs e)
        {
            mouseHover = true;
        }
        private void RcLayerColorRadioButton_Paint(object sender, PaintEventArgs e)
        {
            Rectangle panelBounds = ((RcLayerColorRadioButton)sender).ClientRectangle;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            Color backColor = BackColor;
            if(mouseHover)
            {
                // Hover replaces the background with the system hot-track colour, which also
                // drives the caption contrast check below.
                backColor = SystemColors.HotTrack;
            }
            Brush backBrush = new SolidBrush(backColor);
            e.Graphics.FillRectangle(backBrush, panelBounds);

            if(Checked)
            {
                // A 4-pixel frame inset 2 pixels marks the checked state.
                Pen pen = new Pen(SystemBrushes.Highlight, 4);
                Rectangle rect = Rectangle.Inflate(panelBounds, -2, -2);
                e.Graphics.DrawRectangle(pen, rect);
                pen.Dispose();
            }

            Pen borderPen = new Pen(Color.Gray, 1);
            Rectangle borderRect = panelBounds;
            // Shrinking by one pixel keeps the right and bottom edges of the 1-pixel border inside
            // the client area.
            borderRect.Width -= 1;
            borderRect.Height -= 1;
            e.Graphics.DrawRectangle(borderPen, borderRect);
            borderPen.Dispose();

            Color textColor = this.ForeColor;
            // The caption colour starts as ForeColor and turns white on a dark background. A
            // swatch then overrides it for contrast with the swatch, and disabled overrides
            // everything with GrayText.
            if(backColor.GetBrightness() < 0.5)
            {
                textColor = Color.White;
            }
            if(colorItem != null)
            {
                Color color = Color.FromArgb(colorItem.R, colorItem.G, colorItem.B);
                // The swatch inset is 20% of the smaller side; for example, a 50×30 button gives
                // min(10, 6) = 6 and a 38×18 swatch.
                int sizeX = Math.Min((int)(panelBounds.Width * 0.2), (int)(panelBounds.Height * 0.2));
                Rectangle colorRectangle = Rectangle.Inflate(panelBounds, -sizeX, -sizeX);

                Brush brush = new SolidBrush(color);
                e.Graphics.FillRectangle(brush, colorRectangle);
                brush.Dispose();

                if(color.GetBrightness() < 0.5)
                {
                    textColor = Color.White;
                }
                else
                {
                    textColor = Color.Black;
                }
            }
            if(!this.Enabled)
            {
                textColor = SystemColors.GrayText;
            }

            string text = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_LAYER;
            TextFormatFlags textFlags = TextFormatFlags.VerticalCenter
                | TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(e.Graphics, text, this.Font, panelBounds, textColor, textFlags);

            // Draw the focus indication if necessary
            if(this.Focused)
            {
                Rectangle newRect = this.ClientRectangle;
                // The focus cue is inset 10% of the smaller side, for example 3 pixels on a 50×30
                // button.
                int sizeX = Math.Min((int)(newRect.Width * 0.1), (int)(newRect.Height * 0.1));
                newRect.Inflate(-sizeX, -sizeX);
                ControlPaint.DrawFocusRectangle(e.Graphics, newRect, this.ForeColor, this.BackColor);
            }
        }
    }
}
