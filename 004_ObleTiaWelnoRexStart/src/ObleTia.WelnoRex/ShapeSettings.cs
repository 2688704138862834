namespace ObleTia.WelnoRex
{
    /// <summary>The settings a new shape takes, of the document or of a setting style.</summary>
    public abstract class ShapeSettings
    {
        public abstract Document Document { get; }

        public abstract ShapeSettingsStyleCollection Styles { get; }

        public abstract void CopyToShape(Shape shape);

        public abstract void CopyTo(ShapeSettings setting);

        public abstract void Dispose();
    }
}
