/*
 * Reads and changes the colour, linetype and linewidth tables of the start document, counting the
 * change events each table raises. It also checks which items and values the tables refuse. The
 * colour table holds 257 entries, including the layer colour. Linetypes are found by number,
 * reordered through Index and removed; linewidths are found by number and carry a Width.
 */
using System;
using ObleTia.WelnoRex;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Library
{
    // The colour, linetype and linewidth tables of the document the start opens.
    public class TableTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        private Document Doc
        {
            get { return app.ActiveDocument; }
        }

        [Fact]
        public void ReadAndChangeTheTables()
        {
            int colors = 0, linetypes = 0, linewidths = 0;
            // Each handler counts the events of one table, and the colour handler also checks that
            // the event names the active document.
            app.ColorsChanged += (s, e) => { Assert.Same(Doc, e.Document); colors++; };
            app.LinetypesChanged += (s, e) => linetypes++;
            app.LinewidthsChanged += (s, e) => linewidths++;

            Assert.Equal(257, Doc.Colors.Count);
            Assert.True(Doc.Colors.LayerColor.IsLayerColor);
            ColorItem color = Doc.Colors.GetColorByNumber(20);
            // SetRGB packs red into the low byte: R 10 = 0x0A, G 20 = 0x14 and B 30 = 0x1E give
            // 0x1E140A.
            color.SetRGB(10, 20, 30);
            Assert.Equal(0x1E140A, Doc.Colors[20].RGB);
            Assert.Equal(new byte[] { 10, 20, 30 }, new[] { color.R, color.G, color.B });

            Assert.Equal("Solid", Doc.Linetypes.GetLinetypeByNumber(1).Name);
            Assert.Empty(Doc.Linetypes.GetLinetypeByNumber(1).Pitches);
            LinetypeItem linetype = Doc.Linetypes.GetLinetypeByNumber(17);
            Assert.False(linetype.IsSystemLinetype);
            // Moving linetype number 17 to index 16 puts it in that slot, so from then on its
            // number and index differ.
            linetype.Index = 16;
            Assert.Equal(17, Doc.Linetypes[16].Number);
            int count = Doc.Linetypes.Count;
            // IndexOfLinetypeNumber finds the slot of number 16 after the move. Removing it drops
            // the count by one, and the number is then not found.
            Doc.Linetypes.RemoveAt(Doc.Linetypes.IndexOfLinetypeNumber(16));
            Assert.Equal(count - 1, Doc.Linetypes.Count);
            Assert.Equal(-1, Doc.Linetypes.IndexOfLinetypeNumber(16));

            LinewidthItem linewidth = Doc.Linewidths.GetLinewidthByNumber(12);
            linewidth.Width = 0.45;
            Assert.Equal(0.45, Doc.Linewidths[12].Width);
            Assert.True(Doc.Linewidths[3].IsSystemLinewidth);

            // The expected counts are one colour change, two linetype changes (the reorder and the
            // removal) and one linewidth change.
            Assert.Equal(new[] { 1, 2, 1 }, new[] { colors, linetypes, linewidths });
        }

        [Fact]
        public void SystemItemsAndBadValuesAreRefused()
        {
            // Colour 5 is a system entry and refuses a new RGB. Index 257 is one past the last
            // index, 256.
            Assert.Throws<NotSupportedException>(() => Doc.Colors[5].RGB = 0);
            Assert.Throws<ArgumentOutOfRangeException>(() => Doc.Colors[257]);
            // Linetype 3 is a system item and cannot move, and linetype 17 cannot move to index 3.
            Assert.Throws<NotSupportedException>(() => Doc.Linetypes.GetLinetypeByNumber(3).Index = 16);
            Assert.Throws<ArgumentOutOfRangeException>(() => Doc.Linetypes.GetLinetypeByNumber(17).Index = 3);
            Assert.Throws<NotSupportedException>(() => Doc.Linewidths[1].Width = 1);
            // A NaN width throws ArgumentException, while a negative width throws
            // InvalidOperationException.
            Assert.Throws<ArgumentException>(() => Doc.Linewidths[12].Width = double.NaN);
            Assert.Throws<InvalidOperationException>(() => Doc.Linewidths[12].Width = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => Doc.Linewidths.GetLinewidthByNumber(16));
        }

        [Fact]
        public void ALinetypeInUseIsNotRemoved()
        {
            Layer layer = Doc.LayerTable.CurrentLayer;
            // Giving the linetype to the current layer marks it in use, so removing it is refused.
            layer.Linetype = Doc.Linetypes.GetLinetypeByNumber(16);
            Assert.True(Doc.Linetypes.GetLinetypeByNumber(16).IsInUse);
            Assert.Throws<InvalidOperationException>(() => Doc.Linetypes.RemoveAt(Doc.Linetypes.IndexOfLinetypeNumber(16)));
            // Removing the item at index 1 is refused too.
            Assert.Throws<InvalidOperationException>(() => Doc.Linetypes.RemoveAt(1));
        }
    }
}
