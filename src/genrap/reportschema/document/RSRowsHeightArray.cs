/*
 * Immutable list of RSRowsHeight values backed by an ObjectArray. Every edit (add, put, insert,
 * remove, move) returns a new wrapper around the array that the ObjectArray call gives back, and
 * this instance stays unchanged. add, put and insert reject null elements through
 * SchemaException.ensure, while remove and move pass their indexes straight to ObjectArray.
 * Equality and hashing delegate to the backing array.
 */
namespace genrap.reportschema.document
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using ocean.common;
	using System;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSRowsHeightArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance; it wraps ObjectArray.ZERO, as the public constructor does.
		/// </summary>
		public static readonly RSRowsHeightArray EMPTY = new RSRowsHeightArray();
		private readonly ObjectArray arr;
		private RSRowsHeightArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		public RSRowsHeightArray()
			: this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(RSRowsHeightArray obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSRowsHeightArray && this.eq((RSRowsHeightArray)obj);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual RSRowsHeightArray add(RSRowsHeight elem)
		{
			SchemaException.ensure(elem != null);
			return new RSRowsHeightArray(this.arr.add(elem));
		}

		public virtual RSRowsHeightArray put(int i, RSRowsHeight elem)
		{
			SchemaException.ensure(elem != null);
			return new RSRowsHeightArray(this.arr.put(i, elem));
		}

		public virtual RSRowsHeightArray insert(int pos, RSRowsHeight elem)
		{
			SchemaException.ensure(elem != null);
			return new RSRowsHeightArray(this.arr.insert(pos, elem));
		}

		public virtual RSRowsHeightArray remove(int index)
		{
			return new RSRowsHeightArray(this.arr.remove(index));
		}

		public virtual RSRowsHeightArray move(int oldpos, int newpos)
		{
			return new RSRowsHeightArray(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each element gets the null check
		/// and each step makes a new array; when obj is empty, this same instance is returned.
		/// </summary>
		public virtual RSRowsHeightArray concat(RSRowsHeightArray obj)
		{
			RSRowsHeightArray result = this;
			for (int i = 0; i < obj.size(); ++i) {
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual RSRowsHeight get(int ix)
		{
			return (RSRowsHeight)this.arr.get(ix);
		}

		public virtual int find(RSRowsHeight elem)
		{
			return this.arr.find(elem);
		}

		public override String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("[");
			// Puts ", " between elements but not after the last one, so two heightless elements
			// print as "[{height=null}, {height=null}]" and an empty array prints as "[]".
			for (int i = 0; i < this.size(); ++i) {
				result.append(this.get(i));
				if (i < this.size() - 1) {
					result.append(", ");
				}
			}
			result.append("]");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
