using System;

namespace EltaDor.Collections
{
	
	/// <summary>
	/// Interface implemented by objects that Compare external objects of a particular type.
	/// </summary>
	/// <remarks>Used, for example, with the Sort functions.</remarks>
	public interface Comparator
	{
		/// <summary>
		/// Returns -1, or 0 or 1 depending if o1 is LowerThan, EqualTo, or Greater than o2
		/// </summary>
		int compare(System.Object o1, System.Object o2);

		bool Equals(System.Object obj);
	}
}
