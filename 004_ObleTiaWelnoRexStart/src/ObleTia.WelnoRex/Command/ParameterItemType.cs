/*
 * Kinds of value a command can ask for; ParameterItemCollection.Add takes one to create each item.
 */
namespace ObleTia.WelnoRex.Command
{
    public enum ParameterItemType
    {
        Point,
        PointList,
        Length,
        Angle,
        Double,
        Integer,
        Scale,
        Text,
        List,
        Shape,
        ShapeGroup,
        Multiple,
        MasterDrawComponent,
        ShapeList,
        ShapeMultiList
    }
}
