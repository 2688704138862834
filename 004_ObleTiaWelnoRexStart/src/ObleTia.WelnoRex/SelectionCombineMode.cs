namespace ObleTia.WelnoRex
{
    /// <summary>How a selection joins the shapes already selected.</summary>
    public enum SelectionCombineMode
    {
        New,
        Add,
        Remove
    }
}
