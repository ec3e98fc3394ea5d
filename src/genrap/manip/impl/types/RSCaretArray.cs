/*
 * Wraps an ObjectArray as a typed list of RSCaret values that is compared by value. Each edit
 * method (add, put, insert, remove, move) hands the call to the wrapped array and returns a new
 * RSCaretArray around the result. This instance's array reference is never reassigned, so callers
 * must keep the returned value. Equality and hashing defer entirely to the wrapped array. EMPTY
 * and the public constructor both start from ObjectArray.ZERO.
 */
using genrap.reportschema.selAndPtrs;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSCaretArray : ImmObject
	{
		public static readonly RSCaretArray EMPTY = new RSCaretArray();
		private readonly ObjectArray arr;
		private RSCaretArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		public RSCaretArray() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// The argument must be non-null, because obj.arr is read directly; Equals supplies that
		/// guarantee through its type test before calling here.
		/// </summary>
		public virtual bool eq(RSCaretArray obj)
		{
			return arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSCaretArray) ? this.eq((RSCaretArray)obj) : false;
		}
		public virtual int size()
		{
			return arr.size();
		}
		/// <summary>
		/// Null elements are rejected here and in put and insert, but remove and move take no
		/// element and skip the check.
		/// </summary>
		public virtual RSCaretArray add(RSCaret elem)
		{
			SchemaException.ensure(elem != null);
			return new RSCaretArray(arr.add(elem));
		}
		public virtual RSCaretArray put(int i, RSCaret elem)
		{
			SchemaException.ensure(elem != null);
			return new RSCaretArray(arr.put(i, elem));
		}
		public virtual RSCaretArray insert(int pos, RSCaret elem)
		{
			SchemaException.ensure(elem != null);
			return new RSCaretArray(arr.insert(pos, elem));
		}
		public virtual RSCaretArray remove(int index)
		{
			return new RSCaretArray(arr.remove(index));
		}
		public virtual RSCaretArray move(int oldpos, int newpos)
		{
			return new RSCaretArray(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time through add, so each one is null-checked and each
		/// step builds an intermediate wrapper. An empty obj returns this itself. For a two-element
		/// a, a.concat(a) gives four elements, because obj.size() is read from the unchanged
		/// argument, not from res.
		/// </summary>
		public virtual RSCaretArray concat(RSCaretArray obj)
		{
			RSCaretArray res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual RSCaret get(int ix)
		{
			return (RSCaret)(arr.get(ix));
		}
		public virtual int find(RSCaret elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// Renders as "[a, b]": the separator is written only when another element follows, and an
		/// empty list gives "[]".
		/// </summary>
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("[");
			for (int i = 0; i < size(); i++)
			{
				s.append((object)this.get(i));
				if (i < size() - 1) s.append(", ");
			}
			s.append("]");
			return s.ToString();
		}
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
