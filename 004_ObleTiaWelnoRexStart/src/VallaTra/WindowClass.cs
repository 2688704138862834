/*
 * Gives the tab view for the active document's current drawing. One view is created per drawing on
 * first request and reused after that.
 */
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;

namespace VallaTra
{
    // The program's window: one tab per drawing, the active one showing the current drawing.
    internal class WindowClass : Window
    {
        protected ApplicationClass app;
        protected Dictionary<Drawing, DrawingViewClass> views = new Dictionary<Drawing, DrawingViewClass>();

        public WindowClass(ApplicationClass app)
        {
            this.app = app;
        }

        public override unsafe TabView ActiveTabView
        {
            get
            {
                DocumentClass doc = (DocumentClass)app.ActiveDocument;
                Drawing drawing = doc.GetDrawingByID(doc.GetNativeDrawDocument()->GetCurrentDrawingID());
                // Views are keyed by the Drawing object, so the cached view is found only when
                // GetDrawingByID returns the same instance for the same id.
                if (!views.ContainsKey(drawing))
                {
                    views.Add(drawing, new DrawingViewClass(drawing));
                }
                return views[drawing];
            }
        }
    }
}
