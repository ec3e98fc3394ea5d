/*
 * Keeps an ordered, unchangeable list of Property items over an ObjectArray, and Tag uses it as
 * its style. add, put, insert, remove and move each wrap the array's result in a new declaration
 * and leave the receiver unchanged. The methods that take an element refuse null. EMPTY and the
 * public constructor start from ObjectArray.ZERO, and equality and hashing are those of the
 * wrapped array.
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
	public class StyleDeclaration : ImmObject
	{

		public static readonly StyleDeclaration EMPTY = new StyleDeclaration();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private StyleDeclaration(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public StyleDeclaration():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(StyleDeclaration obj)
		{
			// Precondition: obj must be non-null, because its array is read directly. Equals meets
			// this through its type test.
			return arr.Equals(obj.arr);
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is StyleDeclaration) && eq((StyleDeclaration) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual StyleDeclaration add(Property elem)
		{
			SchemaException.ensure(elem != null);
			return new StyleDeclaration(arr.add(elem));
		}

		public virtual StyleDeclaration put(int i, Property elem)
		{
			SchemaException.ensure(elem != null);
			return new StyleDeclaration(arr.put(i, elem));
		}

		public virtual StyleDeclaration insert(int pos, Property elem)
		{
			SchemaException.ensure(elem != null);
			return new StyleDeclaration(arr.insert(pos, elem));
		}

		public virtual StyleDeclaration remove(int index)
		{
			return new StyleDeclaration(arr.remove(index));
		}

		public virtual StyleDeclaration move(int oldpos, int newpos)
		{
			return new StyleDeclaration(arr.move(oldpos, newpos));
		}

		public virtual StyleDeclaration concat(StyleDeclaration obj)
		{
			// Adds the argument onto this declaration by repeated add, so its items follow the
			// existing ones in their own order. An empty argument returns this same instance.
			StyleDeclaration result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual Property get(int ix)
		{
			// Casts the stored object back to Property. Items enter arr only through this class's
			// methods, which take only Property.
			return (Property) (System.Object) arr.get(ix);
		}

		public virtual int find(Property elem)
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
