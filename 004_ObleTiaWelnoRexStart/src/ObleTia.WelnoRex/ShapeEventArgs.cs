namespace ObleTia.WelnoRex
{
    /// <summary>Something happened to a shape.</summary>
    public abstract class ShapeEventArgs : System.EventArgs
    {
        protected Shape shape;

        public Shape Shape => shape;
    }
}
