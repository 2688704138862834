namespace ObleTia.WelnoRex
{
    /// <summary>A shape was ungrouped out of a draw group.</summary>
    public abstract class ShapeUngroupedEventArgs : ShapeEventArgs
    {
        public abstract DrawGroupShape DrawGroup { get; }
    }
}
