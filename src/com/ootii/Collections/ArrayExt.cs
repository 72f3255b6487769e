using System;

namespace com.ootii.Collections
{
	public static class ArrayExt
	{
		#region Mutators
		/// <summary>
		/// Used to remove an item at a specific spot while still
		/// maintaining an array of the same type
		/// </summary>
		public static void RemoveAt<T>(ref T[] rSource, int rIndex)
		{
			// An empty array or an out-of-range index leaves rSource unchanged without reporting
			// it. A null array throws here.
			if (rSource.Length == 0) { return; }
			if (rIndex < 0 || rIndex >= rSource.Length) { return; }

			// Example: length 5, index 2 copies items 0 and 1, then items 3 and 4 into slots 2 and
			// 3.
			T[] lTemp = new T[rSource.Length - 1];
			if (rIndex > 0)
			{
				Array.Copy(rSource, 0, lTemp, 0, rIndex);
			}

			if (rIndex < rSource.Length - 1)
			{
				Array.Copy(rSource, rIndex + 1, lTemp, rIndex, rSource.Length - rIndex - 1);
			}

			// The caller's variable is swapped for the new shorter array; other references keep
			// the old one.
			rSource = lTemp;
		}
		#endregion

		#region Operations
		public static void Sort<T>(this T[] rSource, Comparison<T> rComparison)
		{
			// Sorting is unstable, so equal items may change order.
			if (rSource.Length <= 1) { return; }
			Array.Sort(rSource, rComparison);
		}
		#endregion

		#region Contains
		public static bool Contains<T>(this T[] rArray, T rValue)
		{
			// object.Equals lets a null value match null items.
			return Array.Exists(rArray, item => (object.Equals(item, rValue)));
		}
		#endregion
	}
}
