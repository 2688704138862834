namespace VallaTra
{
    // The multiple parameter item, on the command parameter adapter.
    internal class MultipleParameterItemClass : CommandParameterAdapter
    {
        public MultipleParameterItemClass()
        {
        }
    }
}
