namespace ObleTia.WelnoRex
{
    /// <summary>A named setting style: settings kept to be applied.</summary>
    public abstract class ShapeSettingsStyle
    {
        public abstract string Name { get; }

        public abstract ShapeSettings Settings { get; }

        public abstract Document Document { get; }
    }
}
