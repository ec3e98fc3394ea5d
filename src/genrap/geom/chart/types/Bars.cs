/*
 * Holds an immutable, ordered list of BarWithDepth elements on top of an ObjectArray. Every change
 * returns a new Bars that wraps the array produced by the ObjectArray operation. Both EMPTY and
 * the public constructor start from ObjectArray.ZERO. Equality and hashing defer to the backing
 * array.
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
	public class Bars : ImmObject
	{
		new public static readonly Bars EMPTY = new Bars();

		private readonly ObjectArray arr;

		private Bars(ObjectArray arr)
		{
			this.arr = arr;
		}

		public Bars() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(Bars obj) { return arr.Equals(obj.arr); }
		public override bool Equals(object obj) { return obj is Bars && eq((Bars)obj); }

		public virtual int size() { return arr.size(); }

		public virtual Bars add(BarWithDepth elem)
		{
			SchemaException.ensure(elem != null);
			return new Bars(arr.add(elem));
		}

		public virtual Bars put(int i, BarWithDepth elem)
		{
			SchemaException.ensure(elem != null);
			return new Bars(arr.put(i, elem));
		}

		public virtual Bars insert(int pos, BarWithDepth elem)
		{
			SchemaException.ensure(elem != null);
			return new Bars(arr.insert(pos, elem));
		}

		public virtual Bars remove(int index) { return new Bars(arr.remove(index)); }

		public virtual Bars move(int oldpos, int newpos) { return new Bars(arr.move(oldpos, newpos)); }

		/// <summary>
		/// Appends obj's elements one at a time through add, creating an intermediate Bars for each
		/// element. When obj is empty, the loop never runs and this very instance is returned.
		/// Example: [a, b] concat [c] gives [a, b, c].
		/// </summary>
		public virtual Bars concat(Bars obj)
		{
			Bars res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual BarWithDepth get(int ix) { return (BarWithDepth)arr.get(ix); }

		public virtual int find(BarWithDepth elem) { return arr.find(elem); }

		/// <summary>
		/// Elements are joined by ", " inside square brackets, so an empty list prints [].
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append((object)get(i));
				if (i < size() - 1) { buf.append(", "); }
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
