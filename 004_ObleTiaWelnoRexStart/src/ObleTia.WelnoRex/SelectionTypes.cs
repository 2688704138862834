namespace ObleTia.WelnoRex
{
    /// <summary>How the shapes of a selection group were selected.</summary>
    public enum SelectionTypes
    {
        Point,
        Region,
        SelectShape,
        SelectAll,
        SelectVariableOffset
    }
}
