/*
 * Abstract indexed list of the layouts of one drawing. Implementations supply the indexer, Count,
 * removal and ID lookup, and this class adds name lookup and enumeration.
 */
using System.Collections;

namespace ObleTia.WelnoRex
{
    /// <summary>The layouts of a drawing.</summary>
    public abstract class LayoutCollection : IEnumerable
    {
        public abstract Layout this[int index] { get; }

        public abstract int Count { get; }

        public abstract Drawing Drawing { get; }

        public abstract void Remove(Layout layout);

        public abstract void RemoveAt(int index);

        public abstract void RemoveByName(string name);

        public abstract int IndexOf(Layout layout);

        public abstract int IndexOfID(int id);

        /// <summary>
        /// Returns the index of the first layout whose Name equals the argument by ordinal,
        /// case-sensitive comparison, or -1. A null argument matches only a null Name.
        /// </summary>
        public int IndexOfName(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Yields through the indexer in index order, reading Count again before each item.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }
    }
}
