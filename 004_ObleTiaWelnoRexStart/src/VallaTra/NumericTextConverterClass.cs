/*
 * Converts angles between decimal degrees and degree-minute-second text. Both public methods pass
 * their arguments unchanged to AngleDegreeToText and TextToAngleDegree, adding no checks of their
 * own.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace VallaTra
{
    internal partial class NumericTextConverterClass : NumericTextConverter
    {
        public NumericTextConverterClass()
        {
        }

        /// <summary>
        /// Every formatting flag is marshalled as one byte, and the arguments keep the callee's
        /// order.
        /// </summary>
        public override string DegreeToDmsText(double degree, AngleUnitFormatType formatType, int precision, string dText, [MarshalAs(UnmanagedType.U1)] bool visibleZero, [MarshalAs(UnmanagedType.U1)] bool aboveZeroVisible, [MarshalAs(UnmanagedType.U1)] bool angleDMZeroVisible, [MarshalAs(UnmanagedType.U1)] bool angleMSZeroVisible, [MarshalAs(UnmanagedType.U1)] bool angleMS2Width)
        {
            return this.AngleDegreeToText(degree, formatType, precision, dText, visibleZero, aboveZeroVisible, angleDMZeroVisible, angleMSZeroVisible, angleMS2Width);
        }

        public override double DmsTextToDegree(string dmsText)
        {
            return this.TextToAngleDegree(dmsText);
        }
    }
}
