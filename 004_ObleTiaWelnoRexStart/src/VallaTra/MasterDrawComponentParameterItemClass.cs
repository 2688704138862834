namespace VallaTra
{
    // The master draw component parameter item, on the command parameter adapter.
    internal class MasterDrawComponentParameterItemClass : CommandParameterAdapter
    {
        public MasterDrawComponentParameterItemClass()
        {
        }
    }
}
