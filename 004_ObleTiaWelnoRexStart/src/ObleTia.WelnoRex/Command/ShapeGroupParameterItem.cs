namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a group of shapes.</summary>
    public abstract class ShapeGroupParameterItem : ParameterItem
    {
        public abstract SelectedShapeCollection SelectedShapes { get; }
    }
}
