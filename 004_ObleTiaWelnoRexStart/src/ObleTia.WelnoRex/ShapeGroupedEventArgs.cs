namespace ObleTia.WelnoRex
{
    /// <summary>A shape was grouped into a draw group.</summary>
    public abstract class ShapeGroupedEventArgs : ShapeEventArgs
    {
        public abstract DrawGroupShape DrawGroup { get; }
    }
}
