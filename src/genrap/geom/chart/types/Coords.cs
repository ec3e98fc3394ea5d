/*
 * Keeps an immutable list of doubles, each boxed as a java.lang.Double inside a ListObjectArray.
 * Only appending and indexed reads exist: add returns a new Coords with one more value, and get
 * unboxes the value at an index. eq returns false for null and true for the same reference before
 * comparing the backing arrays. The hash is the array's hash.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Coords : ImmObject
	{
		new public static readonly Coords EMPTY = new Coords();

		private readonly ListObjectArray arr;

		private Coords(ListObjectArray arr)
		{
			this.arr = arr;
		}

		public Coords() : this(ListObjectArray.ZERO)
		{
		}

		public virtual bool eq(Coords obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj) { return obj is Coords && eq((Coords)obj); }

		public virtual int size() { return arr.size(); }

		public virtual Coords add(double elem)
		{
			SchemaException.ensure(true);
			return new Coords(arr.add(new java.lang.Double(elem)));
		}

		/// <summary>
		/// add is the only method here that stores values, and it boxes them as java.lang.Double,
		/// which is what makes this cast hold.
		/// </summary>
		public virtual double get(int ix) { return ((java.lang.Double)arr.get(ix)).doubleValue(); }

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				if (i < size() - 1) { buf.append(", "); }
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
