/*
 * Declares the linetype table as abstract indexing and lookups, and builds lookup by number and
 * enumeration on top of them.
 */
using System.Collections;

namespace ObleTia.WelnoRex
{
    /// <summary>The linetype table of a document.</summary>
    public abstract class LinetypeItemCollection : IEnumerable
    {
        public abstract LinetypeItem this[int index] { get; }

        public abstract int Count { get; }

        public abstract LinetypeItem LayerLinetype { get; }

        public abstract Document Document { get; }

        public abstract int IndexOfLinetypeNumber(int linetypeNumber);

        public abstract void RemoveAt(int index);

        /// <summary>
        /// Turns the number into a position with IndexOfLinetypeNumber and passes that result to
        /// the indexer unchecked.
        /// </summary>
        public LinetypeItem GetLinetypeByNumber(int linetypeNumber)
        {
            return this[IndexOfLinetypeNumber(linetypeNumber)];
        }

        /// <summary>
        /// Re-reads Count on every step, so a table that shrinks mid-walk ends the loop early.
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
