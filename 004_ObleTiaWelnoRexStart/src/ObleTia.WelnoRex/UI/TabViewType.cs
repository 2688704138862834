namespace ObleTia.WelnoRex.UI
{
    /// <summary>What a tab of the program's window shows.</summary>
    public enum TabViewType
    {
        Document,
        Drawing,
        Layout
    }
}
