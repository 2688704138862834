/*
 * Abstract indexed list of a document's drawings. Implementations supply the indexer, Count,
 * removal and lookup by ID, and this class builds name lookup and non-generic enumeration on the
 * indexer and Count alone.
 */
using System.Collections;

namespace ObleTia.WelnoRex
{
    /// <summary>The drawings of a document.</summary>
    public abstract class DrawingCollection : IEnumerable
    {
        public abstract Drawing this[int index] { get; }

        public abstract int Count { get; }

        public abstract int PaperCount { get; }

        public abstract int PartCount { get; }

        public abstract void Remove(Drawing drawing);

        public abstract void RemoveAt(int index);

        public abstract void RemoveByName(string name);

        public abstract int IndexOf(Drawing drawing);

        public abstract int IndexOfID(int id);

        public abstract Drawing GetDrawingByID(int id);

        /// <summary>
        /// Linear scan with ordinal, case-sensitive string equality that returns the first match.
        /// With drawings named A at index 1 and index 3 it returns 1, and it returns -1 when none
        /// matches.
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
        /// Count is read again before each item, and items are yielded in index order through the
        /// indexer.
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
