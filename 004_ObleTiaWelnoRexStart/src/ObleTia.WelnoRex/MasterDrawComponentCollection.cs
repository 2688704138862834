/*
 * Declares the list of master draw components, with abstract indexing, removal by object, position
 * or name, and lookup of positions by object, ID or name.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The master draw components of a document.</summary>
    public abstract class MasterDrawComponentCollection
    {
        public abstract MasterDrawComponent this[int index] { get; }

        public abstract int Count { get; }

        public abstract void Remove(MasterDrawComponent master);

        public abstract void RemoveAt(int index);

        public abstract void RemoveByName(string name);

        public abstract int IndexOf(MasterDrawComponent master);

        public abstract int IndexOfID(int id);

        public abstract int IndexOfName(string name);
    }
}
