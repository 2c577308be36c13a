using System;
using System.Collections.Generic;

namespace EltaDor.Collections

{
	/// <summary>
	/// Interface providing behavior & methods of a key based collection
	/// </summary>
	/// <typeparam name="K">The type to be used as key</typeparam>
	/// <typeparam name="V">The type to be used as value</typeparam>
	public interface ICollection<K, V >
	{
		/// <summary>
		/// Add a new key with the value.
		/// </summary>
		/// <param name="Key">The key to use for addition</param>
		/// <param name="Value">The value for the key to be added</param>
		/// <returns>true/false indicating whether the addition was successful</returns>
		bool Add(K Key, V Value);
		/// <summary>
		/// Removes the Key from the collection
		/// </summary>
		/// <param name="Key">The key to be removed</param>
		/// <returns>true/false indicating success or failure</returns>
		bool Remove(K Key);
		/// <summary>
		/// Clears the entire collection
		/// </summary>
		void Clear();
		/// <summary>
		/// Returns the count of elements (Key, Values) in the collection
		/// </summary>
		int Count
		{
			// Read-only count of key/value pairs. Callers size the target array passed to CopyTo
			// from it, so it should match the number of entries CopyTo writes.
			get;
		}
		/// <summary>
		/// Returns true/false depending on whether the collection contains the key provided
		/// </summary>
		/// <param name="Key">The key to search for</param>
		/// <returns>True/false depending on whether the key exists in the collection</returns>
		bool Contains(K Key);
		/// <summary>
		/// Copies the collection to the given array starting from the index specified
		/// </summary>
		/// <param name="array">The array to copy the collection to</param>
		/// <param name="Index">The index in the array from which copying should start</param>
		void CopyTo(Array array, int Index);
	}
}
