namespace ObleTia.WelnoRex
{
    /// <summary>A shape was changed; OldShape is a temporary shape as it was before.</summary>
    public abstract class ShapeChangedEventArgs : ShapeEventArgs
    {
        public abstract Shape OldShape { get; }
    }
}
