/*
 * Immutable list of BorderModifier values backed by an ObjectArray. Each add, put, insert, remove
 * and move leaves this instance untouched and returns a new wrapper around the array that the
 * ObjectArray operation produced. Equality and hashing are delegated to the underlying
 * ObjectArray, and both EMPTY and the public constructor start from ObjectArray.ZERO.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{
	public class BordersStyleArray : ImmObject
	{
		public static readonly BordersStyleArray EMPTY = new BordersStyleArray();
		private readonly ObjectArray arr;
		private BordersStyleArray(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public BordersStyleArray() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(BordersStyleArray obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is BordersStyleArray && eq((BordersStyleArray) obj);
		}

		public virtual System.Int32 size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Checks for a null element through SchemaException.ensure before delegating; put and
		/// insert do the same, while remove and move take only positions.
		/// </summary>
		public virtual BordersStyleArray add(genrap.manip.intf.types.BorderModifier elem)
		{
			SchemaException.ensure(elem != null);
			return new BordersStyleArray(this.arr.add(elem));
		}
		
		public virtual BordersStyleArray put(System.Int32 i, genrap.manip.intf.types.BorderModifier elem)
		{
			SchemaException.ensure(elem != null);
			return new BordersStyleArray(this.arr.put(i, elem));
		}
		
		public virtual BordersStyleArray insert(System.Int32 pos, genrap.manip.intf.types.BorderModifier elem)
		{
			SchemaException.ensure(elem != null);
			return new BordersStyleArray(this.arr.insert(pos, elem));
		}

		public virtual BordersStyleArray remove(System.Int32 index)
		{
			return new BordersStyleArray(this.arr.remove(index));
		}

		public virtual BordersStyleArray move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new BordersStyleArray(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one by one in order, building a new instance at each step;
		/// for example, [a, b] concat [c] gives [a, b, c], and an empty obj returns this same
		/// instance.
		/// </summary>
		public virtual BordersStyleArray concat(BordersStyleArray obj)
		{
			BordersStyleArray cur = this;
			for (System.Int32 i = 0; i < obj.size(); i ++)
			{
				cur = cur.add(obj.get(i));
			}
			return cur;
		}

		public virtual genrap.manip.intf.types.BorderModifier get(System.Int32 ix)
		{
			return (genrap.manip.intf.types.BorderModifier)this.arr.get(ix);
		}
		
		public virtual System.Int32 find(genrap.manip.intf.types.BorderModifier elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Produces a bracketed, comma-separated list such as [x, y], or [] when the list is empty;
		/// the separator is skipped after the last element.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (System.Int32 i = 0; i < size(); i ++)
			{
				buf.append(get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
