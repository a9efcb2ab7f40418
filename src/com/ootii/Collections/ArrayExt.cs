using System;

namespace com.ootii.Collections
{
    /// <summary>
    /// Helper methods for basic arrays
    /// </summary>
    public static class ArrayExt
    {
        /// <summary>
        /// Removes an item from an existing array
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="rSource">Array to remove the item from</param>
        /// <param name="rIndex">Item index value</param>
        public static void RemoveAt<T>(ref T[] rSource, int rIndex)
        {
            // An empty array or an out-of-range index leaves rSource unchanged, without any error.
            if (rSource.Length == 0) { return; }
            if (rIndex < 0 || rIndex >= rSource.Length) { return; }

            T[] lList = new T[rSource.Length - 1];
            // Copies the items before and after the removed one. For length 5 and rIndex 2, items
            // 0 and 1 stay in place and items 3 and 4 move to slots 2 and 3.
            if (rIndex > 0) { Array.Copy(rSource, 0, lList, 0, rIndex); }
            if (rIndex < rSource.Length - 1) { Array.Copy(rSource, rIndex + 1, lList, rIndex, rSource.Length - rIndex - 1); }

            // Only the caller's variable is replaced. Other references still point at the
            // original, unshortened array.
            rSource = lList;
        }

        /// <summary>
        /// Sorts the array
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="rSource"></param>
        /// <param name="rComparison"></param>
        public static void Sort<T>(this T[] rSource, Comparison<T> rComparison)
        {
            // Arrays of 0 or 1 items are already sorted.
            if (rSource.Length <= 1) { return; }
            Array.Sort<T>(rSource, rComparison);
        }

        /// <summary>
        /// Determines of the array contains the given value
        /// </summary>
        public static bool Contains<T>(this T[] rArray, T rValue)
        {
            // Equals is called on each element, so a null element throws when T is a reference
            // type.
            return Array.Exists(rArray, item => item.Equals(rValue));
        }
    }
}
