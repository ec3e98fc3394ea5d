/*
 * Wraps an ObjectArray as an immutable list of MouseContextType entries, used as the contents of a
 * submenu. Every change (add, put, insert, remove, move, concat) returns a new wrapper around the
 * array that ObjectArray hands back, and the receiver's readonly field is never reassigned. Size,
 * lookup, equality and hash all delegate to the wrapped ObjectArray.
 */
using vjsharp = com.ms.vjsharp;

namespace genrap.logic.intf.types
{
    using lang = com.ms.vjsharp.lang;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MouseContextTypeArr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO, the same starting point as the public
		/// constructor.
		/// </summary>
		public static readonly MouseContextTypeArr EMPTY = new MouseContextTypeArr();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private MouseContextTypeArr(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public MouseContextTypeArr() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual System.Boolean eq(MouseContextTypeArr obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is MouseContextTypeArr && this.eq(((MouseContextTypeArr)obj));
		}
		public virtual System.Int32 size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert reject a null element before delegating, while remove and move take
		/// only indexes.
		/// </summary>
		public virtual MouseContextTypeArr add(MouseContextType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MouseContextTypeArr(this.arr.add(elem));
		}

		public virtual MouseContextTypeArr put(System.Int32 i, MouseContextType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MouseContextTypeArr(this.arr.put(i, elem));
		}

		public virtual MouseContextTypeArr insert(System.Int32 pos, MouseContextType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new MouseContextTypeArr(this.arr.insert(pos, elem));
		}

		public virtual MouseContextTypeArr remove(System.Int32 index)
		{
			return new MouseContextTypeArr(this.arr.remove(index));
		}

		public virtual MouseContextTypeArr move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new MouseContextTypeArr(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements to this list one at a time with add, keeping their order: [a, b]
		/// concat [c] gives [a, b, c]. When obj is empty, this same instance is returned.
		/// </summary>
		public virtual MouseContextTypeArr concat(MouseContextTypeArr obj)
		{
			MouseContextTypeArr arr2 = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
			{
				arr2 = arr2.add(obj.get(i));
			}
			return arr2;
		}
		public virtual MouseContextType get(System.Int32 ix)
		{
			return ((MouseContextType)this.arr.get(ix));
		}

		public virtual System.Int32 find(MouseContextType elem)
		{
			return this.arr.find(elem);
		}
		/// <summary>
		/// Separators go only between elements, so a two-element list prints as [x, y] and an empty
		/// list as [].
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer tmp = new java.lang.StringBuffer();
			tmp.append("[");
			for (System.Int32 i = 0; i < this.size(); i++)
			{
				tmp.append(this.get(i));
				if (i < this.size() - 1)
				{
					tmp.append(", ");
				}
			}
			tmp.append("]");
			return tmp.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		#region Support for cloning

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			MouseContextTypeArr clone = (MouseContextTypeArr)base.MemberwiseClone();

			lang.ObjectImpl.clone(this);

			return clone;
		}
		#endregion
	}
}
