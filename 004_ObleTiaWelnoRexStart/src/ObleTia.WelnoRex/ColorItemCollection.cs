/*
 * The document's colour table, reached by index or by colour number.
 */
using System.Collections;

namespace ObleTia.WelnoRex
{
    /// <summary>The colour table of a document.</summary>
    public abstract class ColorItemCollection : IEnumerable
    {
        public abstract ColorItem this[int index] { get; }

        public abstract int Count { get; }

        public abstract ColorItem LayerColor { get; }

        public abstract Document Document { get; }

        public abstract int IndexOfColorNumber(int colorNumber);

        /// <summary>
        /// Turns a number into an item in two steps: IndexOfColorNumber finds its position, then
        /// the indexer fetches the item.
        /// </summary>
        public ColorItem GetColorByNumber(int colorNumber)
        {
            return this[IndexOfColorNumber(colorNumber)];
        }

        /// <summary>
        /// Yields this[0] to this[Count - 1], reading Count again at each step. Items come out as
        /// object.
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
