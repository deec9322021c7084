using System.Collections.Generic;

namespace Alea.IL
{
    /// <summary>
    /// Extension methods for arrays.
    /// </summary>
    internal static class ArrayExtensions
    {
        /// <summary>
        /// Performs a deep copy.
        /// </summary>
        /// <typeparam name="T">The type of the elements.</typeparam>
        /// <param name="this">The array.</param>
        /// <returns>the clone.</returns>
        internal static T[] DeepClone<T>(this T[] @this)
            where T : struct
        {
            // Array.Clone copies the elements one by one; with struct elements that already gives
            // independent values, so the caller may change the copy freely.
            return (T[])@this.Clone();
        }

        /// <summary>
        /// Adds a sequence of elements to a <see cref="HashSet{T}"/>.
        /// </summary>
        /// <typeparam name="T">The type of the elements.</typeparam>
        /// <param name="hashSet">The set.</param>
        /// <param name="elements">The elements.</param>
        internal static void AddRange<T>(this HashSet<T> hashSet, IEnumerable<T> elements)
        {
            // Elements that are already present are skipped without error, as HashSet.Add ignores
            // duplicates.
            foreach (var @element in elements)
                hashSet.Add(@element);
        }
    }
}
