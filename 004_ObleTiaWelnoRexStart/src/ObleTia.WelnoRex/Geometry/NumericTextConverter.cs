/*
 * Abstract converter between degree values and angle texts. Formatting takes a unit format, a
 * precision, a degree text and several zero-display flags.
 */
namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>Converts angles to texts and back.</summary>
    public abstract class NumericTextConverter
    {
        public abstract string DegreeToDmsText(double degree, AngleUnitFormatType formatType, int precision, string dText, bool visibleZero, bool aboveZeroVisible, bool angleDMZeroVisible, bool angleMSZeroVisible, bool angleMS2Width);

        public abstract double DmsTextToDegree(string dmsText);
    }
}
