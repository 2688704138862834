namespace VallaTra
{
    // The shape multi list parameter item, on the command parameter adapter.
    internal class ShapeMultiListParameterItemClass : CommandParameterAdapter
    {
        public ShapeMultiListParameterItemClass()
        {
        }
    }
}
