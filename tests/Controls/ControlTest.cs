using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using VallaTra;

namespace WelnoRex.Tests.Controls
{
    // The UI controls (002) on a window under Xvfb, bound to the running application as a caller binds them.
    public abstract class ControlTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own application and
        /// document.
        /// </summary>
        private protected readonly ApplicationClass app = new ApplicationClass();
        /// <summary>
        /// The manual start position fixes the form's place on the screen, so screen coordinates in
        /// the drop-down tests can be worked out from it.
        /// </summary>
        protected readonly Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(20, 20), Size = new Size(480, 360) };

        protected Document Doc
        {
            get { return app.ActiveDocument; }
        }

        /// <summary>
        /// Pumping after Show lets the control's creation and first layout messages run before the
        /// test reads it.
        /// </summary>
        protected T Show<T>(T control) where T : Control
        {
            form.Controls.Add(control);
            form.Show();
            Pump();
            return control;
        }

        /// <summary>
        /// Read again from the active document on every access, so it follows whichever document is
        /// active; changes made here show through Doc's tables.
        /// </summary>
        private unsafe CoreDocument Core
        {
            get { return CoreRecord.Of<CoreDocument>(((DocumentClass)Doc).GetNativeDrawDocument()); }
        }

        // A layer or a layer group added to the document, as the CAD core adds one for the layer commands.
        private protected Layer AddLayer(string name, Layer parent = null, bool group = false)
        {
            // -1 asks for a layer at the top level, under the root.
            CoreLayer layer = Core.AddLayer(parent == null ? -1 : parent.ID, name);
            layer.IsGroup = group;
            // Looked up by ID so the test holds the document's Layer, not the core record.
            return Doc.LayerTable.GetLayerByID(layer.Id);
        }

        // A part drawing, or a layout of the first paper, added to the document as the CAD core adds them.
        private protected Drawing AddPart()
        {
            // NextId is advanced so a later addition never reuses this ID.
            CoreDrawing part = new CoreDrawing { Id = Core.NextId++, Type = (int)DrawingType.Part };
            Core.Drawings.Add(part);
            return Doc.Drawings.GetDrawingByID(part.Id);
        }

        private protected void AddLayout(string name)
        {
            // Drawings[0] is the start paper; the new layout names it both as parent and as its
            // drawing.
            CoreDrawing paper = Core.Drawings[0];
            paper.Layouts.Add(new CoreLayout { Id = Core.NextId++, ParentDrawingId = paper.Id, DrawingId = paper.Id, Name = name });
        }

        /// <summary>
        /// Runs the message loop for a wall-clock time, sleeping 10 ms between rounds; the default
        /// 200 ms gives about 20 rounds.
        /// </summary>
        protected static void Pump(int milliseconds = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // What the user's click or key raises on a control.
        protected static void Raise(Control control, string method, EventArgs e)
        {
            // The method is found by name and by the argument's own type; if none is found,
            // GetMethod gives null and the call throws.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        protected static void Click(Control control)
        {
            // A single left click at (2, 2), inside the control.
            Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
        }

        public void Dispose()
        {
            // Disposing the form disposes the controls shown on it; the application is left as it
            // is.
            form.Dispose();
        }
    }
}
