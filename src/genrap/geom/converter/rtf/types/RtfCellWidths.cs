/*
 * Wraps an ObjectArray of RtfCellWidth values as a list type. Each editing method returns a new
 * RtfCellWidths around the array that the matching ObjectArray call returns, and this instance's
 * readonly field is left in place. add, put and insert reject null elements, and index checks are
 * left to ObjectArray. Equality and hashing are delegated to the wrapped array, and EMPTY starts
 * from ObjectArray.ZERO.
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
	public class RtfCellWidths : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly RtfCellWidths EMPTY = new RtfCellWidths();

		private readonly ObjectArray arr;

		private RtfCellWidths(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public RtfCellWidths() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(RtfCellWidths obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfCellWidths && eq((RtfCellWidths)obj) ? true : false);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual RtfCellWidths add(RtfCellWidth elem)
		{
			SchemaException.ensure(elem != null);
			return new RtfCellWidths(this.arr.add(elem));
		}

		public virtual RtfCellWidths put(int i, RtfCellWidth elem)
		{
			SchemaException.ensure(elem != null);
			return new RtfCellWidths(this.arr.put(i, elem));
		}

		public virtual RtfCellWidths insert(int pos, RtfCellWidth elem)
		{
			SchemaException.ensure(elem != null);
			return new RtfCellWidths(this.arr.insert(pos, elem));
		}

		public virtual RtfCellWidths remove(int index)
		{
			return new RtfCellWidths(this.arr.remove(index));
		}

		public virtual RtfCellWidths move(int oldpos, int newpos)
		{
			return new RtfCellWidths(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so [a] concat [b, c] yields [a, b] and
		/// then [a, b, c]; an empty obj returns this same instance.
		/// </summary>
		public virtual RtfCellWidths concat(RtfCellWidths obj)
		{
			RtfCellWidths rslt = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rslt = rslt.add(obj.get(i));
			}
			return rslt;
		}

		public virtual RtfCellWidth get(int ix)
		{
			// The cast holds because elements only enter through add, put or insert, which accept
			// only RtfCellWidth.
			return (RtfCellWidth)this.arr.get(ix);
		}

		public virtual int find(RtfCellWidth elem)
		{
			return this.arr.find(elem);
		}

		public override System.String ToString()
		{
			// Each element prints through its own ToString, giving for example [percentage(...),
			// absoluteLength(...)]; an empty list prints [].
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(((System.Object)(this.get(i))));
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

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
