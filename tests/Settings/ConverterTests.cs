/*
 * Checks the JW converter settings and the NumericTextConverter of a new ApplicationClass.
 * DmsTextToDegree parses degree, minute and second text into decimal degrees. DegreeToDmsText
 * formats degrees back into text, taking a unit format, a decimal count, a degree sign and five
 * flags, whose effects the comparisons below show.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Settings
{
    // The application's numeric text converter and JW converter settings.
    public class ConverterTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void ReadAndChangeTheJwConverterSettings()
        {
            JwLoadConverterSettings load = app.JwLoadConverterSettings;
            JwSaveConverterSettings save = app.JwSaveConverterSettings;
            // All four flags start false.
            Assert.False(load.ZeroLayerGroupOfScale1ToPaper || load.CopyTemplateSettingsMode || save.PriorityNotConvertPartdrawinglayoutToBlock || save.BasePointCenter);
            load.CopyTemplateSettingsMode = save.BasePointCenter = true;
            // A new ApplicationClass sees the change, so these settings are shared between
            // instances and outlive this test.
            Assert.True(new ApplicationClass().JwLoadConverterSettings.CopyTemplateSettingsMode);
            // Setting two flags leaves the other two as they were.
            Assert.False(load.ZeroLayerGroupOfScale1ToPaper);
            Assert.True(save.BasePointCenter);
            Assert.False(save.PriorityNotConvertPartdrawinglayoutToBlock);
            // Because the state is shared, it is reset here so that other tests see the defaults.
            load.CopyTemplateSettingsMode = save.BasePointCenter = false;
        }

        [Fact]
        public void ConvertDmsTextsAndValues()
        {
            NumericTextConverter converter = app.NumericTextConverter;
            // 30 + 15/60 + 45/3600 = 30 + 0.25 + 0.0125 = 30.2625.
            Assert.Equal(30.2625, converter.DmsTextToDegree("30°15'45\""), 12);
            Assert.Equal("30°15'45\"", converter.DegreeToDmsText(30.2625, AngleUnitFormatType.DegreeMinuteSecond, 0, "°", false, true, false, false, false));
            Assert.Throws<ArgumentException>(() => converter.DmsTextToDegree("north"));
        }

        [Fact]
        public void TextRules()
        {
            NumericTextConverter c = app.NumericTextConverter;
            // Surrounding spaces are ignored, and -30 minutes is -30/60 = -0.5 degrees.
            Assert.Equal(-0.5, c.DmsTextToDegree(" -30' "));
            Assert.Equal(12.5, c.DmsTextToDegree("12.5"));
            Assert.Equal(1.0 / 3600, c.DmsTextToDegree("1\""), 12);
            // A sign with no number is refused.
            Assert.Throws<ArgumentException>(() => c.DmsTextToDegree("-"));
            // Seconds before minutes is refused, so the parts must come in degree, minute, second
            // order.
            Assert.Throws<ArgumentException>(() => c.DmsTextToDegree("12\"30'"));

            // Comparing with the next line, the fifth and sixth arguments together decide between
            // the "-0.50" form and the ".5" form.
            Assert.Equal("-0.50d", c.DegreeToDmsText(-0.5, AngleUnitFormatType.Degree, 2, "d", true, true, false, false, false));
            Assert.Equal(".5°", c.DegreeToDmsText(0.5, AngleUnitFormatType.Degree, 2, "°", false, false, false, false, false));
            // Leading and trailing zero parts, a zero part between, two-digit minutes and seconds, rounding.
            Assert.Equal("30'", c.DegreeToDmsText(0.5, AngleUnitFormatType.DegreeMinuteSecond, 0, "°", false, true, false, false, false));
            Assert.Equal("0°30'0\"", c.DegreeToDmsText(0.5, AngleUnitFormatType.DegreeMinuteSecond, 0, "°", false, true, true, true, false));
            Assert.Equal("1°00'05\"", c.DegreeToDmsText(1 + 5.0 / 3600, AngleUnitFormatType.DegreeMinuteSecond, 0, "°", false, true, false, false, true));
            // 1.99999 × 3600 = 7199.964 seconds, which rounds to 7200 with 0 decimals; that
            // carries over into exactly 2°.
            Assert.Equal("2°", c.DegreeToDmsText(1.99999, AngleUnitFormatType.DegreeMinuteSecond, 0, "°", false, true, false, false, false));
            // Zero is still written as "0°" rather than an empty string.
            Assert.Equal("0°", c.DegreeToDmsText(0, AngleUnitFormatType.DegreeMinuteSecond, 1, "°", false, true, false, false, false));
            // 10.25 seconds with no degrees or minutes is written as the seconds part alone.
            Assert.Equal("10.25\"", c.DegreeToDmsText(10.25 / 3600, AngleUnitFormatType.DegreeMinuteSecond, 2, "°", false, true, false, false, false));
        }
    }
}
