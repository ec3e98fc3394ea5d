/*
 * Presents an ObjectArray as a list of non-null strings in which every editing call yields a fresh
 * StringArray around the array that ObjectArray returns, while the receiver's readonly field stays
 * as it was. Writers that take a string check it with SchemaException.ensure first, and concat
 * reuses add so that it inherits the same check. Equals and GetHashCode both go to the wrapped
 * array.
 */
namespace genrap.reportschema.document
{
	using System;
	using schema.runtime.err;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StringArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO, the same array a new StringArray() starts
		/// from.
		/// </summary>
		public static readonly StringArray EMPTY = new StringArray();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public StringArray()
			:
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(genrap.reportschema.document.StringArray obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return ( (obj is genrap.reportschema.document.StringArray) && eq( (genrap.reportschema.document.StringArray) obj));
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// Null is refused before delegating; the new StringArray holds what ObjectArray.add
		/// returns.
		/// </summary>
		public virtual genrap.reportschema.document.StringArray add(String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.StringArray(this.arr.add(elem));
		}

		public virtual genrap.reportschema.document.StringArray put(int i, String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.StringArray(this.arr.put(i, elem));
		}

		public virtual genrap.reportschema.document.StringArray insert(int pos, String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.StringArray(this.arr.insert(pos, elem));
		}

		public virtual genrap.reportschema.document.StringArray remove(int index)
		{
			return new genrap.reportschema.document.StringArray(this.arr.remove(index));
		}

		public virtual genrap.reportschema.document.StringArray move(int oldpos, int newpos)
		{
			return new genrap.reportschema.document.StringArray(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Starts from this and adds each element of obj in turn: ["x"] concat ["y", "z"] passes
		/// through ["x", "y"] to ["x", "y", "z"]. An empty obj hands back this unchanged.
		/// </summary>
		public virtual genrap.reportschema.document.StringArray concat(genrap.reportschema.document.StringArray obj)
		{
			genrap.reportschema.document.StringArray acc = this;
			for (int i = 0; i < obj.size(); ++i)
			{
				acc = acc.add(obj.get(i));
			}
			return acc;
		}

		public virtual String get(int ix)
		{
			// Relies on each element being a String, which the string-typed writers provide.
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
				// A comma separator only between neighbours, giving "[x, y]" for two items and
				// "[]" when empty.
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
			ObjectImpl.clone(this);
			// Shallow copy: the clone shares this instance's ObjectArray.
			return base.MemberwiseClone();
		}		
	}
}
