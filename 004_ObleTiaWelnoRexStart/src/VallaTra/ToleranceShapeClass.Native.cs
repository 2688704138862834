namespace VallaTra
{
    // The part that the decompiled class lacks: the frame text, which the core takes or refuses.
    internal partial class ToleranceShapeClass
    {
        private unsafe bool TrySetText(string text)
        {
            EnsureObject();
            // Only a 1 from the core means the text was taken; any other value gives false.
            return NativeMethods.ToleranceSetText((Tolerance2dFeature*)GetNativeFeature(), text) == 1;
        }
    }
}
