namespace ObleTia.WelnoRex
{
    /// <summary>The shapes selected by one pick, region or command.</summary>
    public abstract class SelectionGroup
    {
        public abstract SelectionTypes SelectionType { get; }

        public abstract SelectedShapeCollection Items { get; }

        public abstract Document Document { get; }
    }
}
