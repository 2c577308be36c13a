namespace EltaDor.Collections
{
	/// <summary>
	/// Interface for fast iteration
	/// </summary>
	public interface IEnumerator<K, V>
	{
		/// <summary>
		/// Proceed to the next element
		/// </summary>
		/// <returns>False if we reach the end</returns>
		bool MoveNext();

		/// <summary>
		/// Key of the current element. Read it only after MoveNext has returned true; the interface
		/// does not define the value before the first move or after the end.
		/// </summary>
		K Key
		{
			get;
		}
		/// <summary>
		/// Value paired with Key at the current position.
		/// </summary>
		V Value
		{
			get;
		}
	}
}
