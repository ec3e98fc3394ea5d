/*
 * Keeps an ordered sequence of ColPctOrMin values in an ObjectArray and wraps each result of that
 * storage's add, put, insert, remove and move in a new ColPctOrMinArray. add, put and insert
 * refuse a null element before the storage is touched. remove and move pass their indices straight
 * to ObjectArray. Equality and hashing both defer to the wrapped storage, so they always agree
 * with each other. concat builds its result through repeated add calls.
 */
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using java.io;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types
{
	/// <summary>
	/// Immutable list of ColPctOrMin values; each mutator returns a new instance.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColPctOrMinArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// A shared starting value that wraps ObjectArray.ZERO, the same storage the public
		/// constructor uses.
		/// </summary>
		public static readonly ColPctOrMinArray EMPTY = new ColPctOrMinArray();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// This constructor is private, so callers get instances only from the public constructor
		/// or from the mutators. The storage reference is kept as given and is not copied.
		/// </summary>
		private ColPctOrMinArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public ColPctOrMinArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Throws when obj is null; Equals is the null-tolerant form.
		/// </summary>
		public virtual bool eq(ColPctOrMinArray obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is ColPctOrMinArray) || !this.eq((ColPctOrMinArray)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// Null elements are rejected, so get always returns a non-null value.
		/// </summary>
		public virtual ColPctOrMinArray add(ColPctOrMin elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new ColPctOrMinArray(this.arr.add(elem));
		}

		public virtual ColPctOrMinArray put(int i, ColPctOrMin elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// This method does no bounds check on i and leaves that to ObjectArray.put.
			return new ColPctOrMinArray(this.arr.put(i, elem));
		}

		public virtual ColPctOrMinArray insert(int pos, ColPctOrMin elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new ColPctOrMinArray(this.arr.insert(pos, elem));
		}

		public virtual ColPctOrMinArray remove(int index)
		{
			// No element is added here, so there is no null check. The index goes to ObjectArray
			// unchecked.
			return new ColPctOrMinArray(this.arr.remove(index));
		}

		public virtual ColPctOrMinArray move(int oldpos, int newpos)
		{
			return new ColPctOrMinArray(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends element by element through add; an empty obj returns this unchanged.
		/// </summary>
		public virtual ColPctOrMinArray concat(ColPctOrMinArray obj)
		{
			ColPctOrMinArray colPctOrMinArray = this;
			for (int i = 0; i < obj.size(); i++)
			{
				// Each add makes a new wrapper, so appending n elements builds n intermediate
				// arrays along the way.
				colPctOrMinArray = colPctOrMinArray.add(obj.get(i));
			}
			return colPctOrMinArray;
		}

		public virtual ColPctOrMin get(int ix)
		{
			// The cast holds because add, put and insert accept only ColPctOrMin elements.
			return (ColPctOrMin)this.arr.get(ix);
		}

		public virtual int find(ColPctOrMin elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Formats as "[x, y]" using each element's own ToString.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append(this.get(i));
				// The separator goes only between elements, so an empty array prints as "[]" and a
				// single element prints with no comma.
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			// The hash comes from the storage, which keeps it consistent with eq, since eq
			// compares the same storage.
			return this.arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
