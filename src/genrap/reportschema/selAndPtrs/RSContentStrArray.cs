/*
 * Immutable list of RSContentStr values backed by a schema ObjectArray. Each change (add, put,
 * insert, remove, move, concat) builds a new instance around whatever the ObjectArray operation
 * returns. This instance's readonly arr field keeps pointing at the array it started with.
 * Equality and hashing are both handed to the wrapped array, so the two stay consistent with each
 * other.
 */
namespace genrap.reportschema.selAndPtrs
{
	using System;

	using java.lang;

	public class RSContentStrArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, built through the public constructor over ObjectArray.ZERO.
		/// </summary>
		public static readonly RSContentStrArray EMPTY = new RSContentStrArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private RSContentStrArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public RSContentStrArray() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(RSContentStrArray obj)
		{
			// Caller must pass a non-null obj. Equals screens null out with its type test before
			// it gets here.
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return ((! (obj is RSContentStrArray)) 
						|| (! this.eq((RSContentStrArray) obj))) ? 
							false : true;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual RSContentStrArray add(RSContentStr elem)
		{
			// The element is checked non-null through SchemaException.ensure, as in put and
			// insert. remove and move take only positions and do no such check.
			schema.runtime.err.SchemaException.ensure((elem != null) ? 
                           true : false);
			return new RSContentStrArray(arr.add(elem));
		}

		public virtual RSContentStrArray put(int i, RSContentStr elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null) ? 
                           true : false);
			return new RSContentStrArray(arr.put(i, elem));
		}

		public virtual RSContentStrArray insert(int pos, RSContentStr elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null) ? 
                           true : false);
			return new RSContentStrArray(arr.insert(pos, elem));
		}

		public virtual RSContentStrArray remove(int index)
		{
			return new RSContentStrArray(this.arr.remove(index));
		}

		public virtual RSContentStrArray move(int oldpos, int newpos)
		{
			return new RSContentStrArray(this.arr.move(oldpos, newpos));
		}

		public virtual RSContentStrArray concat(RSContentStrArray obj)
		{
			// Appends obj's elements in order, one add at a time, so each goes through the null
			// check. With an empty obj the loop is skipped and this same instance is returned.
			// Example: [a] concat [b, c] gives [a, b, c].
			RSContentStrArray retVal = this;
			for (int i = 0; i < obj.size(); i++)
			{
				retVal = retVal.add(obj.get(i));
			}
			return retVal;
		}

		public virtual RSContentStr get(int ix)
		{
			return (RSContentStr) this.arr.get(ix);
		}

		public virtual int find(RSContentStr elem)
		{
			return this.arr.find(elem);
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.append((object) this.get(i));
				// The separator goes only between elements: two items give "[x, y]", and zero give
				// "[]".
				if (i < this.size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
	}
}
