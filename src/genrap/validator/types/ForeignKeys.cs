/*
 * Wraps an ObjectArray as an immutable, ordered list of ForeignKey values. Each change (add, put,
 * insert, remove, move) wraps the ObjectArray returned by the matching call in a new ForeignKeys.
 * Equality and hashing are handed to the ObjectArray.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.validator.types
{
	public class ForeignKeys : ImmObject
	{
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO.
        /// </summary>
        public static readonly ForeignKeys EMPTY = new ForeignKeys();

		private readonly ObjectArray arr;

		private ForeignKeys(ObjectArray arr)
		{
			this.arr = arr;
		}

		public ForeignKeys() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(ForeignKeys obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return (((obj is ForeignKeys) && eq((ForeignKeys)obj)) ? 1 : 0) != 0;
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// Null elements are refused here and in put and insert. remove and move take only
		/// positions.
		/// </summary>
		public virtual ForeignKeys add(ForeignKey elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ForeignKeys(arr.add(elem));
		}

		public virtual ForeignKeys put(int i, ForeignKey elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ForeignKeys(arr.put(i, elem));
		}

		public virtual ForeignKeys insert(int pos, ForeignKey elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ForeignKeys(arr.insert(pos, elem));
		}

		public virtual ForeignKeys remove(int index)
		{
			return new ForeignKeys(arr.remove(index));
		}

		public virtual ForeignKeys move(int oldpos, int newpos)
		{
			return new ForeignKeys(arr.move(oldpos, newpos));
		}

		public virtual ForeignKeys concat(ForeignKeys obj)
		{
			// Starts from this and adds obj's elements one at a time, in order; an empty obj
			// returns this same instance. For example, [a] concat [b, c] passes through [a, b] and
			// ends as [a, b, c].
			ForeignKeys ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}

		/// <summary>
		/// Casts the stored object back to ForeignKey.
		/// </summary>
		public virtual ForeignKey get(int ix)
		{
			return (ForeignKey)(arr.get(ix));
		}

		/// <summary>
		/// The search is delegated to ObjectArray.find, which defines both the returned index and
		/// the not-found value.
		/// </summary>
		public virtual int find(ForeignKey elem)
		{
			return arr.find(elem);
		}

		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
