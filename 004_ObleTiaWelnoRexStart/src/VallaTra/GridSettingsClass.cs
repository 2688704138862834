using ObleTia.WelnoRex;

namespace VallaTra
{
    // The grid settings of a drawing.
    internal class GridSettingsClass : GridSettings
    {
        protected Drawing drawing;

        public GridSettingsClass(Drawing drawing)
        {
            this.drawing = drawing;
        }
    }
}
