/*
 * Declares the docking bars as read-only indexed access with a count.
 */
namespace ObleTia.WelnoRex.UI
{
    /// <summary>The docking bars.</summary>
    public abstract class DockingBarCollection
    {
        public abstract DockingBar this[int index] { get; }

        public abstract int Count { get; }
    }
}
