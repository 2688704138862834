/*
 * Abstract indexed list of a group's child layers. Enumeration walks the indexer from 0 up to
 * Count, rereading Count each step.
 */
using System.Collections;

namespace ObleTia.WelnoRex
{
    /// <summary>The child layers of a layer group.</summary>
    public abstract class LayerCollection : IEnumerable
    {
        public abstract Layer this[int index] { get; }

        public abstract int Count { get; }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }
    }
}
