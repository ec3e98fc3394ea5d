using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema.repository
{

	public partial class RRepDirectories : ImmObject
	{
		/* static field */
		public static readonly  RRepDirectories EMPTY = new RRepDirectories();
		/// <summary>
		/// Every change yields a new list; the wrapped array is never mutated here.
		/// </summary>
		private readonly ObjectArray arr;

		/* private ctor */
		private RRepDirectories(ObjectArray arr)
		{
			this.arr = arr;
		}

		/* no-arg ctor that builds an empty immutable array */
		public RRepDirectories()
			: this(ObjectArray.ZERO)
		{
		}

		/* eq to other */
		public virtual bool eq(RRepDirectories obj)
		{
			// A null argument throws instead of returning false.
			return arr.Equals((object)obj.arr);
		}

		/* Object */
		public override bool Equals(object obj)
		{
			return obj is RRepDirectories && eq((RRepDirectories)obj);
		}

		/* selector */
		public virtual int size()
		{
			return arr.size();
		}

		/* return new array with added element at end */
		public virtual RRepDirectories add(RRepDirectory elem)
		{
			// Null folders are refused on every insertion path.
			SchemaException.ensure(elem != null);
			return new RRepDirectories(arr.add(elem));
		}

		/* return new array with element changed at passed index */
		public virtual RRepDirectories put(int i, RRepDirectory elem)
		{
			SchemaException.ensure(elem != null);
			return new RRepDirectories(arr.put(i, elem));
		}

		/* return new array with added element at pos */
		public virtual RRepDirectories insert(int pos, RRepDirectory elem)
		{
			SchemaException.ensure(elem != null);
			return new RRepDirectories(arr.insert(pos, elem));
		}

		/* return new array minus element at index */
		public virtual RRepDirectories remove(int index)
		{
			return new RRepDirectories(arr.remove(index));
		}

		/// <summary>
		/// Returns a reordered copy; which positions are valid is decided by ObjectArray.move.
		/// </summary>
		public virtual RRepDirectories move(int oldpos, int newpos)
		{
			return new RRepDirectories(arr.move(oldpos, newpos));
		}

		/* return new array resulted of concatenating this and obj */
		public virtual RRepDirectories concat(RRepDirectories obj)
		{
			// Repeated add copies the whole list each time, giving quadratic cost for long inputs.
			RRepDirectories t = this;
			for (int i = 0; i < obj.size(); i++)
			{
				t = t.add(obj.get(i));
			}
			return t;
		}

		/* selector, takes index as parameter and returns element at that index */
		public virtual RRepDirectory get(int ix)
		{
			// The cast holds because only RRepDirectory values are ever inserted through this
			// type.
			return (RRepDirectory)arr.get(ix);
		}

		/* position of passed element */
		public virtual int find(RRepDirectory elem)
		{
			return arr.find(elem);
		}

		/* Object.toString() */
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < size() - 1)
				{
					// Comma only between items; an empty list prints "[]".
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		/* Object.hashCode() */
		public override int GetHashCode()
		{
			// Hash follows the array so it agrees with eq.
			return arr.GetHashCode();
		}
	}
}
