namespace VallaTra
{
    // The shape list parameter item, on the command parameter adapter.
    internal class ShapeListParameterItemClass : CommandParameterAdapter
    {
        public ShapeListParameterItemClass()
        {
        }
    }
}
