// Stand-in for the vault server's COM API (see README): the one-based collections of the API.
using System.Collections;
using System.Collections.Generic;

namespace CyviRelAPI
{
	/// <summary>
	/// A COM-style collection: indexes start at 1, and <see cref="Add"/> with index -1 (or another index outside the collection) appends.
	/// As a COM object of the API, it crosses application domains by reference.
	/// </summary>
	public abstract class VaultCollection<T> : System.MarshalByRefObject, IEnumerable<T>
	{
		protected readonly List<T> items = new List<T>();

		protected VaultCollection()
		{
		}

		public int Count => items.Count;

		public T this[int index]
		{
			get => items[index - 1];
			set => items[index - 1] = value;
		}

		public void Add(int index, T item)
		{
			if (index < 1 || index > items.Count)
				items.Add(item);
			else
				items.Insert(index - 1, item);
		}

		public void Remove(int index) => items.RemoveAt(index - 1);

		public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
	}
}
