/*
 * Wraps an ObjectArray as an immutable list of RSDualCaret elements. Each edit (add, put, insert,
 * remove, move) passes the work to the matching ObjectArray call and wraps the returned array in a
 * new instance, while this one keeps its own arr reference. add, put and insert reject a null
 * element first. Equality and hashing both delegate to the wrapped array, so they agree with each
 * other.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSDualCaretArray : schema.runtime.datatypes.ImmObject
	{
		private RSDualCaretArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Starts from ObjectArray.ZERO, and EMPTY is built through this constructor.
		/// </summary>
		public RSDualCaretArray()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Compares the wrapped arrays with ObjectArray's Equals, so the elements are compared in
		/// the way that array defines.
		/// </summary>
		public virtual bool eq(RSDualCaretArray obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is RSDualCaretArray && this.eq((RSDualCaretArray)obj);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual RSDualCaretArray add(RSDualCaret elem)
		{
			SchemaException.ensure(elem != null);
			return new RSDualCaretArray(this.arr.add(elem));
		}

		public virtual RSDualCaretArray put(int i, RSDualCaret elem)
		{
			SchemaException.ensure(elem != null);
			return new RSDualCaretArray(this.arr.put(i, elem));
		}

		public virtual RSDualCaretArray insert(int pos, RSDualCaret elem)
		{
			SchemaException.ensure(elem != null);
			return new RSDualCaretArray(this.arr.insert(pos, elem));
		}

		public virtual RSDualCaretArray remove(int index)
		{
			return new RSDualCaretArray(this.arr.remove(index));
		}

		public virtual RSDualCaretArray move(int oldpos, int newpos)
		{
			return new RSDualCaretArray(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's elements one at a time through add, so each step makes a new wrapper and
		/// checks the element for null again. With an empty obj the loop does not run and this same
		/// instance is returned.
		/// </summary>
		public virtual RSDualCaretArray concat(RSDualCaretArray obj)
		{
			RSDualCaretArray rsdualCaretArray = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rsdualCaretArray = rsdualCaretArray.add(obj.get(i));
			}
			return rsdualCaretArray;
		}

		/// <summary>
		/// Casts the stored object back to RSDualCaret. The public edits put only RSDualCaret
		/// elements into the array.
		/// </summary>
		public virtual RSDualCaret get(int ix)
		{
			return (RSDualCaret)this.arr.get(ix);
		}

		public virtual int find(RSDualCaret elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Separators go only between elements, so an empty list gives [] and two elements give [a,
		/// b].
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append((object)this.get(i));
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
			return this.arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly ObjectArray arr;
		public static readonly RSDualCaretArray EMPTY = new RSDualCaretArray();
	}
}
