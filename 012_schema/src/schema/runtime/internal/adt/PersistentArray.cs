// Schema runtime (missing type written from its callers): the immutable list behind ObjectArray.
using System;
using java.util;
using SchemaException = schema.runtime.err.SchemaException;

namespace schema.runtime.@internal.adt
{
	/// <summary>
	/// An immutable list of objects. set, insert and remove leave this array unchanged and return a
	/// new one (copy on write); null elements are allowed.
	/// </summary>
	public class PersistentArray : System.Object
	{
		private static readonly object[] NONE = new object[0];

		private readonly object[] elems;

		public PersistentArray()
		{
			this.elems = NONE;
		}

		private PersistentArray(object[] elems)
		{
			this.elems = elems;
		}

		public virtual int size()
		{
			return elems.Length;
		}

		public virtual System.Object get(int i)
		{
			SchemaException.ensure(i >= 0 && i < elems.Length);
			return elems[i];
		}

		public virtual PersistentArray set(int i, System.Object v)
		{
			SchemaException.ensure(i >= 0 && i < elems.Length);
			object[] n = (object[]) elems.Clone();
			n[i] = v;
			return new PersistentArray(n);
		}

		/// <summary>
		/// pos may be size(), which appends.
		/// </summary>
		public virtual PersistentArray insert(int pos, System.Object v)
		{
			SchemaException.ensure(pos >= 0 && pos <= elems.Length);
			object[] n = new object[elems.Length + 1];
			System.Array.Copy(elems, 0, n, 0, pos);
			n[pos] = v;
			System.Array.Copy(elems, pos, n, pos + 1, elems.Length - pos);
			return new PersistentArray(n);
		}

		public virtual PersistentArray remove(int index)
		{
			SchemaException.ensure(index >= 0 && index < elems.Length);
			object[] n = new object[elems.Length - 1];
			System.Array.Copy(elems, 0, n, 0, index);
			System.Array.Copy(elems, index + 1, n, index, elems.Length - index - 1);
			return new PersistentArray(n);
		}

		public virtual Iterator getIterator()
		{
			return new ElemIterator(elems);
		}

		private class ElemIterator : Iterator
		{
			private readonly object[] elems;
			private int pos;

			public ElemIterator(object[] elems)
			{
				this.elems = elems;
				this.pos = 0;
			}

			public virtual bool hasNext()
			{
				return pos < elems.Length;
			}

			public virtual object next()
			{
				if (pos >= elems.Length)
					throw new java.lang.IllegalStateException("no more elements");
				return elems[pos++];
			}

			public virtual void remove()
			{
				throw new java.lang.UnsupportedOperationException();
			}
		}
	}
}
