/*
 * A list of PiePart3D values that cannot change, held in an ObjectArray. Each change (add, put,
 * insert, remove, move) returns a new Pieparts that wraps the array returned by the matching
 * ObjectArray call, and the receiver is left as it was. Null elements are rejected when they are
 * stored. Equality and hashing are passed on to the inner array, and ToString lists the elements
 * as [a, b, c].
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Pieparts : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly Pieparts EMPTY = new Pieparts();
		
		private readonly ObjectArray arr;
		
		private Pieparts(ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		
		public Pieparts() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Compares only through ObjectArray.Equals on the two inner arrays.
		/// </summary>
		public virtual bool eq(Pieparts obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is Pieparts) && eq((Pieparts)obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual Pieparts add(PiePart3D elem)
		{
			SchemaException.ensure(elem != null);
			return new Pieparts(arr.add(elem));
		}
		
		public virtual Pieparts put(int i, PiePart3D elem)
		{
			SchemaException.ensure(elem != null);
			return new Pieparts(arr.put(i, elem));
		}
		
		public virtual Pieparts insert(int pos, PiePart3D elem)
		{
			SchemaException.ensure(elem != null);
			return new Pieparts(arr.insert(pos, elem));
		}
		
		public virtual Pieparts remove(int index)
		{
			return new Pieparts(arr.remove(index));
		}
		
		public virtual Pieparts move(int oldpos, int newpos)
		{
			return new Pieparts(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds the elements of obj one at a time, which creates one new list for each element. For
		/// example, [a] concat [b, c] gives [a, b, c], and obj is not changed. When obj is empty,
		/// the receiver itself is returned.
		/// </summary>
		public virtual Pieparts concat(Pieparts obj)
		{
			Pieparts tmp = this;
			for (int i = 0; i < obj.size(); i ++)
			{
				tmp = tmp.add(obj.get(i));
			}
			return tmp;
		}
		
		/// <summary>
		/// The cast works because add, put and insert accept only PiePart3D. Index handling is left
		/// to ObjectArray.get.
		/// </summary>
		public virtual PiePart3D get(int ix)
		{
			return (PiePart3D)arr.get(ix);
		}
		
		public virtual int find(PiePart3D elem)
		{
			return arr.find(elem);
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			// Puts a separator after every element except the last, so an empty list prints as []
			// and a single element prints as [a].
			for (int i = 0; i < size(); i++)
			{
				buf.append((object)get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
