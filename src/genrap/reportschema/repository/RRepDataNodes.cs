using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema.repository
{

	public partial class RRepDataNodes : ImmObject
	{
		/* static field */
		public static readonly  RRepDataNodes EMPTY = new RRepDataNodes();
		/// <summary>
		/// Every operation returns a new wrapper over a new array, so a list is never changed in
		/// place.
		/// </summary>
		private readonly ObjectArray arr;

		/* private ctor */
		private RRepDataNodes(ObjectArray arr)
		{
			this.arr = arr;
		}

		/* no-arg ctor that builds an empty immutable array */
		public RRepDataNodes()
			: this(ObjectArray.ZERO)
		{
		}

		/* eq to other */
		public virtual bool eq(RRepDataNodes obj)
		{
			// Throws on a null argument, unlike the element types' eq, which returns false.
			return arr.Equals((object)obj.arr);
		}

		/* Object */
		public override bool Equals(object obj)
		{
			return obj is RRepDataNodes && eq((RRepDataNodes)obj);
		}

		/* selector */
		public virtual int size()
		{
			return arr.size();
		}

		/* return new array with added element at end */
		public virtual RRepDataNodes add(RRepDataNode elem)
		{
			// Null elements are refused here and in put and insert, so get never yields null from
			// a list built through these methods.
			SchemaException.ensure(elem != null);
			return new RRepDataNodes(arr.add(elem));
		}

		/* return new array with element changed at passed index */
		public virtual RRepDataNodes put(int i, RRepDataNode elem)
		{
			SchemaException.ensure(elem != null);
			return new RRepDataNodes(arr.put(i, elem));
		}

		/* return new array with added element at pos */
		public virtual RRepDataNodes insert(int pos, RRepDataNode elem)
		{
			SchemaException.ensure(elem != null);
			return new RRepDataNodes(arr.insert(pos, elem));
		}

		/* return new array minus element at index */
		public virtual RRepDataNodes remove(int index)
		{
			return new RRepDataNodes(arr.remove(index));
		}

		/// <summary>
		/// Returns a reordered copy; the range rules for both positions are those of
		/// ObjectArray.move.
		/// </summary>
		public virtual RRepDataNodes move(int oldpos, int newpos)
		{
			return new RRepDataNodes(arr.move(oldpos, newpos));
		}

		/* return new array resulted of concatenating this and obj */
		public virtual RRepDataNodes concat(RRepDataNodes obj)
		{
			// Appends one element at a time, so each step copies the growing list and the cost is
			// quadratic in obj's length.
			RRepDataNodes t = this;
			for (int i = 0; i < obj.size(); i++)
			{
				t = t.add(obj.get(i));
			}
			return t;
		}

		/* selector, takes index as parameter and returns element at that index */
		public virtual RRepDataNode get(int ix)
		{
			return (RRepDataNode)arr.get(ix);
		}

		/* position of passed element */
		public virtual int find(RRepDataNode elem)
		{
			// Lookup follows ObjectArray.find, which matches by the nodes' value equality when
			// they override Equals.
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
				// Separator only between elements, so an empty list prints "[]".
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		/* Object.hashCode() */
		public override int GetHashCode()
		{
			// Delegates to the array so equal lists hash alike, consistent with eq.
			return arr.GetHashCode();
		}
	}
}
