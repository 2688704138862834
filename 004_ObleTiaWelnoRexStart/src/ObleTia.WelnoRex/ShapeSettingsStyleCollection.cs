/*
 * Declares a list of named setting styles with abstract add, clear, lookup and removal, and builds
 * enumeration on the indexer and Count.
 */
using System.Collections;

namespace ObleTia.WelnoRex
{
    /// <summary>The setting styles of one kind of shape settings.</summary>
    public abstract class ShapeSettingsStyleCollection : IEnumerable
    {
        public abstract ShapeSettingsStyle this[int index] { get; }

        public abstract int Count { get; }

        public abstract ShapeSettingsStyle Add(string name, ShapeSettings settings);

        public abstract void Clear();

        public abstract int IndexOf(ShapeSettingsStyle style);

        public abstract int IndexOfName(string name);

        public abstract void Remove(string name);

        public abstract void RemoveAt(int index);

        /// <summary>
        /// Reads Count again on each pass, so removing styles while enumerating cuts the walk
        /// short.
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
