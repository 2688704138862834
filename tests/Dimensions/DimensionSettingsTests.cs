/*
 * Reads the active document's dimension settings and checks their default values. It then copies
 * the settings of the style named "Tolerance" onto them and checks that the tolerance values took
 * effect.
 */
using ObleTia.WelnoRex;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Dimensions
{
    // The dimension settings: read the document's dimension settings and change them from a setting style.
    public class DimensionSettingsTests
    {
        /// <summary>
        /// xUnit constructs the class once per test, so each test gets its own application object.
        /// </summary>
        private readonly Document doc = new ApplicationClass().ActiveDocument;

        [Fact]
        public void ReadAndChangeTheDimensionSettings()
        {
            DimensionSettings settings = doc.DimensionSettings;
            // The property returns the same object each time. Changes made through settings are
            // therefore seen through doc.DimensionSettings, as the check after CopyTo relies on.
            Assert.Same(settings, doc.DimensionSettings);
            Assert.Equal(new object[] { true, true, 2.5, true, 1.0, 0, (DimensionToleranceType)0, 0.0, 1, 1 },
                new object[] { settings.ShowStartDimensionLine, settings.ShowEndProjectionLine, settings.EndArrowSize, settings.AutoArrowPosition, settings.LengthScale,
                    settings.LengthPrecision, settings.ToleranceType, settings.Tolerance1, settings.Color.Number, settings.ProjectionLineLinewidth.Number });

            // IndexOfName finds the style by its name. CopyTo writes that style's values into the
            // live settings object rather than returning a new one.
            settings.Styles[settings.Styles.IndexOfName("Tolerance")].Settings.CopyTo(settings);
            Assert.Equal(new object[] { (DimensionToleranceType)1, 0.1, -0.2, 2 },
                new object[] { doc.DimensionSettings.ToleranceType, settings.Tolerance1, settings.Tolerance2, settings.LengthPrecision });
        }
    }
}
