// Stand-in for the native CAD core of ObleTia WelnoRex: the dimension records. A dimension keeps its
// geometry as a feature does (points, lengths and angles: see CoreHost for each kind's) and a copy of the
// dimension settings it was drawn with, with the text's font, its colour and where the text came from.
internal class CoreDimension : CoreFeature
{
    internal CoreDimensionSetting Setting = new CoreDimensionSetting();
    internal bool UserText, Bold;
    internal int TextPositionFreeMode;
    internal short TextColor = 1;
    internal double Slant, FontHeight = 3.5, WidthScale = 1, Spacing;
    // A tolerance's frame text.
    internal string Text;
}
