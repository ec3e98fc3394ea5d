// zalvoza.ocean.adt.PersistentArray: the immutable indexed list of the zalvoza.ocean values.
using System;

namespace zalvoza.ocean.adt
{
	/// <summary>
	/// An immutable list: set, insert and remove return a new array and leave this one unchanged,
	/// each in O(log n). It is the schema runtime's PersistentArray under this namespace's name.
	/// </summary>
	public class PersistentArray
	{
		private readonly schema.runtime.@internal.adt.PersistentArray arr;

		public PersistentArray()
		{
			this.arr = new schema.runtime.@internal.adt.PersistentArray();
		}

		private PersistentArray(schema.runtime.@internal.adt.PersistentArray arr)
		{
			this.arr = arr;
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual object get(int i)
		{
			return arr.get(i);
		}

		public virtual PersistentArray set(int i, object v)
		{
			return new PersistentArray(arr.set(i, v));
		}

		/// <summary>
		/// pos may equal size, which appends.
		/// </summary>
		public virtual PersistentArray insert(int pos, object v)
		{
			return new PersistentArray(arr.insert(pos, v));
		}

		public virtual PersistentArray remove(int i)
		{
			return new PersistentArray(arr.remove(i));
		}

		public virtual java.util.Iterator getIterator()
		{
			return arr.getIterator();
		}
	}
}
