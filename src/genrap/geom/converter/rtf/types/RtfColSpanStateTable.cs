/*
 * Keeps a list of ints by boxing each one into a java.lang.Integer inside a wrapped ObjectArray
 * and unboxing it again on get. Each editing method returns a new RtfColSpanStateTable around the
 * array that the matching ObjectArray call returns, and this instance's readonly field is left in
 * place. Equality and hashing come from the wrapped array, and EMPTY starts from ObjectArray.ZERO.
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
	public class RtfColSpanStateTable : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly RtfColSpanStateTable EMPTY = new RtfColSpanStateTable();

		private readonly ObjectArray arr;

		private RtfColSpanStateTable(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public RtfColSpanStateTable() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(RtfColSpanStateTable obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfColSpanStateTable && eq((RtfColSpanStateTable)obj) ? true : false);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// The int is boxed here; get relies on every stored element being a java.lang.Integer.
		/// </summary>
		public virtual RtfColSpanStateTable add(int elem)
		{
			SchemaException.ensure(true);
			return new RtfColSpanStateTable(this.arr.add(new java.lang.Integer(elem)));
		}

		public virtual RtfColSpanStateTable put(int i, int elem)
		{
			SchemaException.ensure(true);
			return new RtfColSpanStateTable(this.arr.put(i, new java.lang.Integer(elem)));
		}

		public virtual RtfColSpanStateTable insert(int pos, int elem)
		{
			SchemaException.ensure(true);
			return new RtfColSpanStateTable(this.arr.insert(pos, new java.lang.Integer(elem)));
		}

		public virtual RtfColSpanStateTable remove(int index)
		{
			return new RtfColSpanStateTable(this.arr.remove(index));
		}

		public virtual RtfColSpanStateTable move(int oldpos, int newpos)
		{
			return new RtfColSpanStateTable(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Copies obj's values one by one through get and add, so [1] concat [2, 3] gives [1, 2, 3]
		/// after two intermediate tables; an empty obj returns this same instance.
		/// </summary>
		public virtual RtfColSpanStateTable concat(RtfColSpanStateTable obj)
		{
			RtfColSpanStateTable rslt = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rslt = rslt.add(obj.get(i));
			}
			return rslt;
		}

		public virtual int get(int ix)
		{
			// The cast would fail only on a non-Integer element, and the shown editing methods
			// store only Integers.
			java.lang.Integer tmp = (java.lang.Integer)this.arr.get(ix);
			return tmp.intValue();
		}

		public virtual int find(int elem)
		{
			// A fresh Integer is passed in, so a match depends on ObjectArray.find comparing
			// elements by value rather than by reference.
			return this.arr.find(new java.lang.Integer(elem));
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				// Appends the unboxed int, so a table holding 1 and 2 prints [1, 2].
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
