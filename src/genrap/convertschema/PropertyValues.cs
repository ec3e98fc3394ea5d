/*
 * Keeps an ordered, unchangeable list of PropertyValue items on top of an ObjectArray. Every
 * change method wraps the array operation's result in a new list and leaves the receiver as it
 * was, so instances can be shared. EMPTY and the public constructor both start from
 * ObjectArray.ZERO. The element-taking methods reject null items, and get casts each stored object
 * back to PropertyValue.
 */
namespace genrap.convertschema
{
	using System;
	using System.Text;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using ocean.common;
	
	/// <summary> <p>** Represents unmodifieable array of elements.</p>
	/// 
	/// </summary>
	/// <seealso cref="ObjectArray">
	/// </seealso>
	public class PropertyValues : ImmObject
	{

		public static readonly PropertyValues EMPTY = new PropertyValues();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private PropertyValues(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public PropertyValues():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(PropertyValues obj)
		{
			// Equality and hashing both defer to the wrapped array's own comparison.
			return arr.Equals(obj.arr);
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is PropertyValues) && eq((PropertyValues) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual PropertyValues add(PropertyValue elem)
		{
			SchemaException.ensure(elem != null);
			return new PropertyValues(arr.add(elem));
		}

		public virtual PropertyValues put(int i, PropertyValue elem)
		{
			SchemaException.ensure(elem != null);
			return new PropertyValues(arr.put(i, elem));
		}

		public virtual PropertyValues insert(int pos, PropertyValue elem)
		{
			SchemaException.ensure(elem != null);
			return new PropertyValues(arr.insert(pos, elem));
		}

		public virtual PropertyValues remove(int index)
		{
			return new PropertyValues(arr.remove(index));
		}

		public virtual PropertyValues move(int oldpos, int newpos)
		{
			return new PropertyValues(arr.move(oldpos, newpos));
		}

		public virtual PropertyValues concat(PropertyValues obj)
		{
			// Adds the argument's items one at a time, and each add makes a new list. For example,
			// [a] concat [b, c] builds [a, b] and then [a, b, c]. An empty argument returns this
			// same instance.
			PropertyValues result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual PropertyValue get(int ix)
		{
			return (PropertyValue) (System.Object) arr.get(ix);
		}

		public virtual int find(PropertyValue elem)
		{
			return arr.find(elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				// The separator goes only between items, so two items print as "[x, y]" and an
				// empty list prints as "[]".
				if (i < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			return arr.GetHashCode();
		}

		virtual public System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
