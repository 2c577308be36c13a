using System;

namespace EltaDor.Collections
{
	
	/// <summary>
	/// Interface implemented by objects that Can order themselves relative to other objects of the same type
	/// </summary>
	/// <remarks>
	/// For example, used with Sort functions (SortedList or ArrayList).
	/// </remarks>
	public interface Comparable
	{
		/// <summary>
		/// Returns -1, or 0 or 1 depending if this object is LowerThan, EqualTo, or Greater than o
		/// </summary>
		// This enables us to compare user-defined types
		int compareTo(System.Object o);
	}
}
