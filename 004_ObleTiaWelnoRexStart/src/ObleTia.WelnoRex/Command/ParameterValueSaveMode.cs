namespace ObleTia.WelnoRex.Command
{
    /// <summary>Whether a parameter item keeps its value for the next run of the command.</summary>
    public enum ParameterValueSaveMode
    {
        None,
        Command,
        Application
    }
}
