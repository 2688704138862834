using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;

namespace VallaTra
{
    // The tab of the program's window that shows a drawing.
    internal class DrawingViewClass : DrawingView
    {
        protected Drawing drawing;

        public DrawingViewClass(Drawing drawing)
        {
            this.drawing = drawing;
        }

        public override TabViewType TabViewType
        {
            get { return TabViewType.Drawing; }
        }

        public override Drawing Drawing
        {
            get { return drawing; }
        }
    }
}
