namespace ObleTia.WelnoRex
{
    /// <summary>The selection groups of a document.</summary>
    public abstract class SelectionGroupCollection
    {
        public abstract SelectionGroup this[int index] { get; }

        public abstract int Count { get; }
    }
}
