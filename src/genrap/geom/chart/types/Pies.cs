/*
 * A list of Pie values that cannot change, held in an ObjectArray. It works like Pieparts: add,
 * put, insert, remove and move each return a new Pies around the array that ObjectArray gives
 * back, and the receiver is not changed. Null elements are rejected when they are stored.
 * Equality, hashing and find are passed on to the inner array.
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
	public class Pies : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly Pies EMPTY = new Pies();
		
		private readonly ObjectArray arr;
		
		private Pies(ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		
		public Pies() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(Pies obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is Pies) && eq((Pies)obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// The null check runs first, so ObjectArray never stores a null Pie.
		/// </summary>
		public virtual Pies add(Pie elem)
		{
			SchemaException.ensure(elem != null);
			return new Pies(arr.add(elem));
		}
		
		public virtual Pies put(int i, Pie elem)
		{
			SchemaException.ensure(elem != null);
			return new Pies(arr.put(i, elem));
		}
		
		public virtual Pies insert(int pos, Pie elem)
		{
			SchemaException.ensure(elem != null);
			return new Pies(arr.insert(pos, elem));
		}
		
		public virtual Pies remove(int index)
		{
			return new Pies(arr.remove(index));
		}
		
		public virtual Pies move(int oldpos, int newpos)
		{
			return new Pies(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds the elements of obj to the receiver one by one, so the result keeps the receiver's
		/// elements first. An empty obj returns the receiver unchanged.
		/// </summary>
		public virtual Pies concat(Pies obj)
		{
			Pies tmp = this;
			for (int i = 0; i < obj.size(); i ++)
			{
				tmp = tmp.add(obj.get(i));
			}
			return tmp;
		}
		
		/// <summary>
		/// The cast to Pie works because add, put and insert accept only Pie.
		/// </summary>
		public virtual Pie get(int ix)
		{
			return (Pie)arr.get(ix);
		}
		
		public virtual int find(Pie elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// For two pies p and q, this prints [p, q], using each pie's ToString.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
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
		
		[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
