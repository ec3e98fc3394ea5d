using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;
using genrap.reportschema.@base;


namespace genrap.geom.converter.evdom.impl.types
{
	 ///<summary><p>Indeksy w tej tablicy odpowiadają indeksom w tablicy elKeepWidths (modyfikowanej w fazie 1).</p></summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RealWidths : schema.runtime.datatypes.ImmObject
	{
		static public readonly RealWidths EMPTY = new RealWidths();
		/// <summary>
		/// Every change to the list builds a new RealWidths around the array returned by the
		/// operation, and the receiver stays unchanged.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private RealWidths(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// The empty list is built on ObjectArray.ZERO.
		/// </summary>
		public RealWidths():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		//Translated from - public boolean equals(java.lang.Object obj)
		public override bool Equals(System.Object obj)
		{
			return obj is RealWidths && this.eq((RealWidths)obj);
		}

		//Translated from - public boolean eq(RealWidths obj)
		public virtual bool eq(RealWidths obj)
		{
			// obj must not be null, because its array is read without a check. Equality and
			// hashing come from the array.
			return this.arr.Equals(obj.arr);
		}

		//Translated from - public int size()
		public virtual int size()
		{
			return this.arr.size();
		}

		//Translated from - public RealWidths add(RealWidth elem)
		public virtual RealWidths @add(RealWidth elem)
		{
			// Null elements are refused on add, put and insert, so get never returns null for an
			// element stored through these methods.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RealWidths(this.arr.@add(elem));
		}

		//Translated from - public RealWidths put(int i, RealWidth elem)
		public virtual RealWidths put(int i, RealWidth elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RealWidths(this.arr.put(i, elem));
		}

		//Translated from - public RealWidths insert(int pos, RealWidth elem)
		public virtual RealWidths insert(int pos, RealWidth elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RealWidths(this.arr.insert(pos, elem));
		}

		//Translated from - public RealWidths remove(int index)
		public virtual RealWidths @remove(int index)
		{
			return new RealWidths(this.arr.@remove(index));
		}

		//Translated from - public RealWidths move(int oldpos, int newpos)
		public virtual RealWidths move(int oldpos, int newpos)
		{
			return new RealWidths(this.arr.move(oldpos, newpos));
		}

		//Translated from - public RealWidths concat(RealWidths obj)
		public virtual RealWidths concat(RealWidths obj)
		{
			// Appends the elements of obj one at a time, each add making a new list. An empty obj
			// returns this instance.
			RealWidths curr = this;
			for (int i = 0; i < obj.size(); i++)
			{
				curr = curr.@add(obj.@get(i));
			}
			return curr;
		}

		//Translated from - public RealWidth get(int ix)
		public virtual RealWidth @get(int ix)
		{
			// The cast fails if the array holds something other than a RealWidth.
			return (RealWidth)this.arr.@get(ix);
		}

		//Translated from - public int find(RealWidth elem)
		public virtual int find(RealWidth elem)
		{
			return this.arr.find(elem);
		}

		//Translated from - public java.lang.String toString()
		public override System.String ToString()
		{
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buff.append(this.@get(i));
				// A separator goes only between elements, so an empty list prints "[]" and one
				// element prints "[x]".
				if (i < this.size() - 1)
				{
					buff.append(", ");
				}
			}
			buff.append("]");
			return buff.ToString();
		}

		//Translated from - public int hashCode()
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
