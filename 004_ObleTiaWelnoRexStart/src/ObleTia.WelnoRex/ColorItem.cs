/*
 * One entry of the colour table, found by Number through ColorItemCollection. Its colour is
 * written either as a packed int through RGB or as bytes through SetRGB, and read back as R, G and
 * B.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>An entry of the colour table.</summary>
    public abstract class ColorItem
    {
        public abstract int Number { get; }

        public abstract Document Document { get; }

        public abstract bool IsSystemColor { get; }

        public abstract bool IsLayerColor { get; }

        public abstract int RGB { get; set; }

        public abstract void SetRGB(byte r, byte g, byte b);

        public abstract byte R { get; }

        public abstract byte G { get; }

        public abstract byte B { get; }
    }
}
