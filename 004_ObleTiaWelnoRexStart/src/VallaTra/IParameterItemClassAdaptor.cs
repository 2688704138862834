using VallaTra;

// What the parameter item classes offer to the other classes.
internal interface IParameterItemClassAdaptor
{
    enum ParameterItemClassType
    {
        Command,
        MultipleParameter
    }

    void SetCommandParameterItem(CommandClass command, int paramID);
}
