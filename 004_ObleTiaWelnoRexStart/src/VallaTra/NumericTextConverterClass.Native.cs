/*
 * Bridges angle text conversion to native calls, formatting a degree value as text and parsing
 * text back into degrees.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class NumericTextConverterClass
    {
        private string AngleDegreeToText(double degree, AngleUnitFormatType formatType, int precision, string dText, bool visibleZero, bool aboveZeroVisible, bool angleDMZeroVisible, bool angleMSZeroVisible, bool angleMS2Width)
        {
            // The format type goes as its int value and every flag as 1 or 0.
            return NativeMethods.AngleDegreeToText(degree, (int)formatType, precision, dText, visibleZero ? 1 : 0, aboveZeroVisible ? 1 : 0, angleDMZeroVisible ? 1 : 0, angleMSZeroVisible ? 1 : 0, angleMS2Width ? 1 : 0);
        }

        // A text that is no angle is refused.
        private unsafe double TextToAngleDegree(string text)
        {
            double degree;
            // The native call writes degree through its address and returns 0 when the text cannot
            // be parsed.
            if (NativeMethods.TextToAngleDegree(text, &degree) == 0)
            {
                throw new ArgumentException();
            }
            return degree;
        }
    }
}
