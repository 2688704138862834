namespace ObleTia.WelnoRex.Command
{
    /// <summary>What a macro command runs.</summary>
    public delegate void MacroCommandCallback();
}
