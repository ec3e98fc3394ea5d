/*
 * Keeps an immutable, ordered list of non-null strings on top of an ObjectArray. Every edit (add,
 * put, insert, remove, move, concat) returns a new Names that wraps the array produced by the
 * matching ObjectArray operation, and this list stays unchanged. Equality and hashing are
 * delegated wholesale to that array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.metadata.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Names : ImmObject
	{
		/// <summary>
		/// Shared empty list. Both this and the public constructor wrap ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.odl_sql.metadata.types.Names EMPTY = new genrap.odl_sql.metadata.types.Names();

		private readonly ObjectArray arr;

		private Names(ObjectArray arr)
		{
			this.arr = arr;
		}

		public Names()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must not be null, because its arr field is read directly; a null argument throws
		/// NullReferenceException instead of returning false.
		/// </summary>
		public virtual System.Boolean eq(genrap.odl_sql.metadata.types.Names obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.odl_sql.metadata.types.Names && this.eq((genrap.odl_sql.metadata.types.Names)obj);
		}

		public virtual System.Int32 size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// Null strings are rejected here, in put and in insert, so stored elements are never null.
		/// </summary>
		public virtual genrap.odl_sql.metadata.types.Names add(System.String elem)
		{
			SchemaException.ensure(!((System.Object)elem == null));
			return new genrap.odl_sql.metadata.types.Names(this.arr.add(elem));
		}

		public virtual genrap.odl_sql.metadata.types.Names put(System.Int32 i, System.String elem)
		{
			SchemaException.ensure(!((System.Object)elem == null));
			return new genrap.odl_sql.metadata.types.Names(this.arr.put(i, elem));
		}

		public virtual genrap.odl_sql.metadata.types.Names insert(System.Int32 pos, System.String elem)
		{
			SchemaException.ensure(!((System.Object)elem == null));
			return new genrap.odl_sql.metadata.types.Names(this.arr.insert(pos, elem));
		}

		public virtual genrap.odl_sql.metadata.types.Names remove(System.Int32 index)
		{
			return new genrap.odl_sql.metadata.types.Names(this.arr.remove(index));
		}

		public virtual genrap.odl_sql.metadata.types.Names move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new genrap.odl_sql.metadata.types.Names(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, creating an intermediate Names for
		/// each element, and leaves both inputs unchanged. Example: ["a"] concat ["b", "c"] passes
		/// through ["a", "b"] and returns ["a", "b", "c"]. An empty obj returns this same instance.
		/// </summary>
		public virtual genrap.odl_sql.metadata.types.Names concat(genrap.odl_sql.metadata.types.Names obj)
		{
			genrap.odl_sql.metadata.types.Names names = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
			{
				names = names.add(obj.get(i));
			}
			return names;
		}

		public virtual System.String get(System.Int32 ix)
		{
			return (System.String)this.arr.get(ix);
		}

		public virtual System.Int32 find(System.String elem)
		{
			return this.arr.find(elem);
		}

		public override System.String ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			// The separator goes only between elements, so two elements give "[a, b]" and an empty
			// list gives "[]".
			for (System.Int32 i = 0; i < this.size(); i++)
			{
				stringBuffer.append(this.get(i));
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
