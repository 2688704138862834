// Stand-in for the native CAD core of ObleTia WelnoRex: the dimension and tolerance functions the managed code
// calls as NativeMethods.ReadableName. They act on the dimension records of CoreDimension.cs.
internal static partial class NativeMethods
{
    internal static unsafe double DimensionGetSpacing(Dimension2dFeatureBase* dimension) => CoreRecord.Of<CoreDimension>(dimension).Spacing;

    // Sets a tolerance's frame text: 1, or 0 when the core refuses it (no text).
    internal static unsafe int ToleranceSetText(Tolerance2dFeature* tolerance, string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return 0;
        }
        CoreRecord.Of<CoreDimension>(tolerance).Text = text;
        return 1;
    }
}
