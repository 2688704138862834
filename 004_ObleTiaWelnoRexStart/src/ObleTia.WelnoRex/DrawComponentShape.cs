namespace ObleTia.WelnoRex
{
    /// <summary>A draw component: a placement of a master draw component.</summary>
    public abstract class DrawComponentShape : Shape
    {
    }
}
