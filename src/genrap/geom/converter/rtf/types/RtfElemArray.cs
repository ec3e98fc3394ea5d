/*
 * Wraps an ObjectArray of strings as a list type. add, put, insert, remove and move each return a
 * new RtfElemArray around the array that the matching ObjectArray call returns, and this
 * instance's readonly field is left in place. add, put and insert reject null strings, so every
 * element is non-null, and index bounds are left to ObjectArray. Equality and hashing delegate to
 * the wrapped array, and EMPTY starts from ObjectArray.ZERO.
 */
using System;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using genrap.geom.converter.rtf;
using genrap.geom.converter.rtf.types;

namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfElemArray : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly RtfElemArray EMPTY = new RtfElemArray();

		private readonly ObjectArray arr;

		private RtfElemArray(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public RtfElemArray() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(RtfElemArray obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfElemArray && eq((RtfElemArray)obj) ? true : false);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual RtfElemArray add(System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new RtfElemArray(this.arr.add(elem));
		}

		public virtual RtfElemArray put(int i, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new RtfElemArray(this.arr.put(i, elem));
		}

		public virtual RtfElemArray insert(int pos, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new RtfElemArray(this.arr.insert(pos, elem));
		}

		public virtual RtfElemArray remove(int index)
		{
			return new RtfElemArray(this.arr.remove(index));
		}

		public virtual RtfElemArray move(int oldpos, int newpos)
		{
			return new RtfElemArray(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's strings one by one, so [a] concat [b] gives [a, b]; an empty obj returns this
		/// same instance.
		/// </summary>
		public virtual RtfElemArray concat(RtfElemArray obj)
		{
			RtfElemArray rslt = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rslt = rslt.add(obj.get(i));
			}
			return rslt;
		}

		public virtual System.String get(int ix)
		{
			return (System.String)this.arr.get(ix);
		}

		public virtual int find(System.String elem)
		{
			return this.arr.find(elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				// Strings print without quotes, so elements a and b print [a, b], and one element
				// that contains a comma looks the same as two.
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
