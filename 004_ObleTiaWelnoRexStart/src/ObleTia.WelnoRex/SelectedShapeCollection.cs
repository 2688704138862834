namespace ObleTia.WelnoRex
{
    /// <summary>Selected shapes: of a document, of a selection group or of a shape parameter item.</summary>
    public abstract class SelectedShapeCollection
    {
    }
}
