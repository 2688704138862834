/*
 * Declares the linewidth table as abstract indexing and lookup, and builds lookup by number and
 * enumeration on top of them.
 */
using System.Collections;

namespace ObleTia.WelnoRex
{
    /// <summary>The linewidth table of a document.</summary>
    public abstract class LinewidthItemCollection : IEnumerable
    {
        public abstract LinewidthItem this[int index] { get; }

        public abstract int Count { get; }

        public abstract LinewidthItem LayerLinewidth { get; }

        public abstract Document Document { get; }

        public abstract int IndexOfLinewidthNumber(int linewidthNumber);

        /// <summary>
        /// Passes whatever IndexOfLinewidthNumber returns straight to the indexer, unchecked.
        /// </summary>
        public LinewidthItem GetLinewidthByNumber(int linewidthNumber)
        {
            return this[IndexOfLinewidthNumber(linewidthNumber)];
        }

        /// <summary>
        /// Re-reads Count on each step, so shrinking the table mid-walk ends the loop early.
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
