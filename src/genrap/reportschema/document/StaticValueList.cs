/*
 * Wraps an ObjectArray as a list of non-null strings whose editing methods never reassign the
 * wrapped array; each one returns a new StaticValueList around whatever the ObjectArray call gives
 * back. add, put and insert reject a null element before delegating, while remove and move pass
 * straight through. concat is built on add, one element at a time. Equality and hashing both defer
 * to the wrapped array, so the two stay consistent.
 */
namespace genrap.reportschema.document
{
	using System;
	using schema.runtime.err;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StaticValueList : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO, the same starting array the public constructor
		/// uses.
		/// </summary>
		public static readonly StaticValueList EMPTY = new StaticValueList();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private StaticValueList(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public StaticValueList()
			:
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(genrap.reportschema.document.StaticValueList obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return ( (obj is genrap.reportschema.document.StaticValueList) && eq( (genrap.reportschema.document.StaticValueList) obj));
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual genrap.reportschema.document.StaticValueList add(String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.StaticValueList(this.arr.add(elem));
		}

		public virtual genrap.reportschema.document.StaticValueList put(int i, String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.StaticValueList(this.arr.put(i, elem));
		}

		public virtual genrap.reportschema.document.StaticValueList insert(int pos, String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.StaticValueList(this.arr.insert(pos, elem));
		}

		public virtual genrap.reportschema.document.StaticValueList remove(int index)
		{
			return new genrap.reportschema.document.StaticValueList(this.arr.remove(index));
		}

		public virtual genrap.reportschema.document.StaticValueList move(int oldpos, int newpos)
		{
			return new genrap.reportschema.document.StaticValueList(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements in index order through add, so each one passes add's null check:
		/// [a, b] concat [c] goes to [a, b, c], and an empty obj returns this very instance.
		/// </summary>
		public virtual genrap.reportschema.document.StaticValueList concat(genrap.reportschema.document.StaticValueList obj)
		{
			genrap.reportschema.document.StaticValueList acc = this;
			for (int i = 0; i < obj.size(); ++i)
			{
				acc = acc.add(obj.get(i));
			}
			return acc;
		}

		public virtual String get(int ix)
		{
			// The cast expects a String, which add, put and insert ensure through their parameter
			// type.
			return ((String) (this.arr.get(ix)));
		}

		public virtual int find(String elem)
		{
			return this.arr.find(elem);
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append( "[");
			for (int i = 0; i < size(); ++i)
			{
				buf.append( get(i));
				// The separator goes only between elements: two give "[a, b]", one gives "[a]" and
				// none gives "[]".
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append( "]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}



		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is not used; the returned shallow copy
			// shares the same wrapped array.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}		
	}
}
