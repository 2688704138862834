/*
 * Reads and changes the shape settings of a new ApplicationClass's active document. Each settings
 * object has a Styles collection whose styles hold their own copy of the settings. CopyTo applies
 * a style's settings to the live settings, and CopyToShape writes them to a drawn shape. The
 * expected values show the document's defaults and what its single style of each kind sets.
 */
using System;
using System.Linq;
using ObleTia.WelnoRex;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Settings
{
    // The default shape settings (but not the dimension settings) and setting styles of the document the start opens.
    public class ShapeSettingsTests
    {
        private readonly Document doc = new ApplicationClass().ActiveDocument;

        [Fact]
        public void ReadAndChangeTheBasicShapeSettings()
        {
            BasicShapeSettings settings = doc.BasicShapeSettings;
            // The settings know the document they belong to.
            Assert.Same(doc, settings.Document);
            // Color, linetype and linewidth all start at number 1.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { settings.Color.Number, settings.Linetype.Number, settings.Linewidth.Number });
            settings.Styles[0].Settings.CopyTo(settings);
            // Reading the settings from the document again shows the style's linewidth, so the
            // property hands out the same live state. The color is not changed by the style.
            Assert.Equal(0.5, doc.BasicShapeSettings.Linewidth.Width);
            Assert.Equal(1, settings.Color.Number);

            Shape circle = CoreHost.DrawCircle(doc.Drawings[0], new ObleTia.WelnoRex.Geometry.Point2d(0, 0), 1);
            settings.CopyToShape(circle);
            // CopyToShape writes the current settings, here the linewidth number, onto the circle.
            Assert.Equal(settings.Linewidth.Number, circle.LinewidthNumber);
            Assert.Throws<ArgumentNullException>(() => settings.CopyToShape(null));
        }

        [Fact]
        public void ListAddFindAndApplyTheSettingStyles()
        {
            TextSettings settings = doc.TextSettings;
            ShapeSettingsStyleCollection styles = settings.Styles;
            // Each read of Styles returns the same collection instance.
            Assert.Same(styles, doc.TextSettings.Styles);
            Assert.Equal(new[] { "Title" }, styles.Cast<ShapeSettingsStyle>().Select(s => s.Name));

            // Add takes a copy of the current settings (font height 3.5) under "Mine". Applying
            // Title afterwards raises the live height to 7 but leaves the copy at 3.5.
            ShapeSettingsStyle mine = styles.Add("Mine", settings);
            styles[styles.IndexOfName("Title")].Settings.CopyTo(settings);
            // New styles go after Title, at index 1.
            Assert.Equal(1, styles.IndexOf(mine));
            Assert.Equal(3.5, ((TextSettings)mine.Settings).FontHeight);
            Assert.Equal(7, settings.FontHeight);
            mine.Settings.CopyTo(settings);
            // Title sets Bold, so applying Mine's copy turns it off again.
            Assert.False(settings.Bold);

            styles.Remove("Mine");
            Assert.Equal(1, styles.Count);
            // A name that is not present gives -1 here, while Remove with such a name throws.
            Assert.Equal(-1, styles.IndexOfName("Mine"));
            // A removed style cannot be used any more.
            Assert.Throws<ObjectDisposedException>(() => mine.Name);
        }

        [Fact]
        public void ReadAndChangeTextLeadHatchAndPointMarkerSettings()
        {
            TextSettings text = doc.TextSettings;
            LeadSettings lead = doc.LeadSettings;
            HatchSettings hatch = doc.HatchSettings;
            PointMarkerSettings marker = doc.PointMarkerSettings;
            Assert.Equal(new object[] { 3.5, false, 1.0, false, 8 }, new object[] { text.FontHeight, text.Bold, text.WidthScale, text.DirectionVertical, text.BackgroundColor.Number });
            Assert.Equal(new object[] { ArrowType.ARROW_CLOSED_FILLED, 2.5, false, 1 }, new object[] { lead.ArrowType, lead.ArrowSize, lead.TextUnderline, lead.Linewidth.Number });
            Assert.Equal(new object[] { true, 1, 8, 1f }, new object[] { hatch.ShowRegion, hatch.RegionColor.Number, hatch.BackgroundColor.Number, hatch.GradientPosition2 });
            Assert.Equal(new object[] { 1, 2.0, 0.0 }, new object[] { marker.Color.Number, marker.Size, marker.Angle });

            // Each kind of settings applies the first style of its own collection through the
            // common ShapeSettings base.
            foreach (ShapeSettings settings in new ShapeSettings[] { text, lead, hatch, marker })
            {
                settings.Styles[0].Settings.CopyTo(settings);
            }
            Assert.Equal(new object[] { 7.0, true }, new object[] { text.FontHeight, text.Bold });
            Assert.Equal(new object[] { 4.0, true }, new object[] { lead.ArrowSize, lead.TextUnderline });
            // The hatch and gradient types are compared as enum values cast from numbers.
            Assert.Equal(new object[] { false, (HatchType)2, (GradientType)1 }, new object[] { hatch.ShowRegion, hatch.HatchType, hatch.GradientType });
            Assert.Equal(5, marker.Size);
        }

        [Fact]
        public void StylesRefuseWhatDoesNotFit()
        {
            ShapeSettingsStyleCollection styles = doc.LeadSettings.Styles;
            // Adding a lead style named "Note" is refused.
            Assert.Throws<ArgumentException>(() => styles.Add("Note", doc.LeadSettings));
            // Settings of another kind do not fit a lead collection, and CopyTo also refuses to
            // copy them across kinds.
            Assert.Throws<ArgumentException>(() => styles.Add("Text", doc.TextSettings));
            Assert.Throws<ArgumentException>(() => doc.TextSettings.CopyTo(doc.LeadSettings));
            Assert.Throws<ArgumentException>(() => styles.Remove("none"));
            // There is only one style, so index 1 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => styles[1]);
            Assert.Throws<ArgumentNullException>(() => doc.LeadSettings.CopyTo(null));
            // None of the refused calls changed the collection.
            Assert.Equal(1, styles.Count);
        }
    }
}
