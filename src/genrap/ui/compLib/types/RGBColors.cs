/*
 * Keeps an immutable list of RGBColor values on top of an ObjectArray. Each editing call returns a
 * new RGBColors around the array that ObjectArray's matching operation returns, and the receiver
 * is left as it was. add, put and insert reject a null color first. Equality and hashing defer to
 * the wrapped array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RGBColors : ImmObject
	{
		/// <summary>
		/// Both EMPTY and the public constructor wrap ObjectArray.ZERO.
		/// </summary>
		public static readonly RGBColors EMPTY = new RGBColors();
		
		private readonly ObjectArray arr;
		
		private RGBColors(ObjectArray arr):base()
		{
			this.arr = arr;
		}
		
		public RGBColors():this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(RGBColors obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RGBColors && eq((RGBColors) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual RGBColors add(RGBColor elem)
		{
			SchemaException.ensure(elem != null);
			return new RGBColors(arr.add(elem));
		}
		
		public virtual RGBColors put(int i, RGBColor elem)
		{
			SchemaException.ensure(elem != null);
			return new RGBColors(arr.put(i, elem));
		}
		
		public virtual RGBColors insert(int pos, RGBColor elem)
		{
			SchemaException.ensure(elem != null);
			return new RGBColors(arr.insert(pos, elem));
		}
		
		public virtual RGBColors remove(int index)
		{
			return new RGBColors(arr.remove(index));
		}
		
		public virtual RGBColors move(int oldpos, int newpos)
		{
			return new RGBColors(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends the colors of obj one at a time through add, so each element builds an
		/// intermediate RGBColors; concatenating an empty list returns this same instance.
		/// </summary>
		public virtual RGBColors concat(RGBColors obj)
		{
			RGBColors res = this;
			for (int i = 0, n = obj.size(); i < n; ++i)
				res = res.add(obj.get(i));
			return res;
		}
		
		public virtual RGBColor get(int ix)
		{
			return (RGBColor) arr.get(ix);
		}
		
		public virtual int find(RGBColor elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0, n = size(); i < n; ++i)
			{
				sb.Append(get(i));
				// Separators go only between items, so two colors print as "[a, b]" and an empty
				// list as "[]".
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
