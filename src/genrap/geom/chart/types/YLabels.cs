/*
 * YLabels is an immutable list of non-null strings that wraps an ObjectArray. It starts from EMPTY
 * or from the public constructor over ObjectArray.ZERO. Each editing method passes the change to
 * the wrapped array and returns a new YLabels around the array that call gives back, so the caller
 * must keep the returned object. The arr field is readonly and never reassigned. Equality and
 * hashing defer wholly to the wrapped array.
 */
using System;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.chart.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class YLabels : schema.runtime.datatypes.ImmObject
	{
		public static readonly YLabels EMPTY = new YLabels();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private YLabels(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public YLabels() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(YLabels obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is YLabels) || !this.eq((YLabels)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// Null is refused through SchemaException.ensure before the array is touched; put and
		/// insert below check the same way.
		/// </summary>
		public virtual YLabels add(string elem)
		{
			int a;
			if (elem == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new YLabels(this.arr.add(elem));
		}

		public virtual YLabels put(int i, string elem)
		{
			int a;
			if (elem == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new YLabels(this.arr.put(i, elem));
		}

		public virtual YLabels insert(int pos, string elem)
		{
			int a;
			if (elem == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new YLabels(this.arr.insert(pos, elem));
		}

		public virtual YLabels remove(int index)
		{
			return new YLabels(this.arr.remove(index));
		}

		public virtual YLabels move(int oldpos, int newpos)
		{
			return new YLabels(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each is checked for null and a
		/// fresh YLabels is built per element; e.g. ["a"] concat ["b","c"] gives ["a", "b", "c"],
		/// and neither input changes.
		/// </summary>
		public virtual YLabels concat(YLabels obj)
		{
			YLabels labels = this;
			for (int i = 0; i < obj.size(); i++)
			{
				labels = labels.add(obj.get(i));
			}
			return labels;
		}

		public virtual string get(int ix)
		{
			return VerifierFix.genCastToString(this.arr.get(ix));
		}

		public virtual int find(string elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Joins the elements with ", " inside brackets, e.g. "[x, y]"; an empty list prints "[]".
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append(this.get(i));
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

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
