namespace ObleTia.WelnoRex
{
    /// <summary>How the shapes of a layer are printed: in their own colours, in the layer's print colour, or in black.</summary>
    public enum LayerPrintColorMode
    {
    }
}
