/*
 * Holds an ordered list of FixerErrorLocation values on top of an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) returns a new FixerErrorLocations that wraps the array
 * returned by the matching ObjectArray call, and leaves this one as it was. Elements written
 * through add, put and insert are first checked to be non-null. Equality and hashing defer to the
 * wrapped array.
 */
using System;
using ma = schema.runtime.datatypes;
using mai = schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class FixerErrorLocations :  ma.ImmObject
	{
		
		/// <summary>
		/// Shared empty list. The public constructor builds an equal but separate instance around
		/// the same ZERO array.
		/// </summary>
		public static readonly FixerErrorLocations EMPTY = new FixerErrorLocations(mai.ObjectArray.ZERO);
		
		private readonly mai.ObjectArray arr;
		
		private FixerErrorLocations(mai.ObjectArray arr)
		{
			{
				this.arr = arr;
			}
		}
		
		public FixerErrorLocations() : this(mai.ObjectArray.ZERO)
		{	}
		
		public virtual bool eq(FixerErrorLocations obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is FixerErrorLocations && eq((FixerErrorLocations) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual FixerErrorLocations add(FixerErrorLocation elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FixerErrorLocations(arr.add(elem));
		}
		
		public virtual FixerErrorLocations put(int i, FixerErrorLocation elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FixerErrorLocations(arr.put(i, elem));
		}
		
		public virtual FixerErrorLocations insert(int pos, FixerErrorLocation elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FixerErrorLocations(arr.insert(pos, elem));
		}
		
		public virtual FixerErrorLocations remove(int index)
		{
			return new FixerErrorLocations(arr.remove(index));
		}
		
		public virtual FixerErrorLocations move(int oldpos, int newpos)
		{
			return new FixerErrorLocations(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time in index order, creating a new instance per
		/// element. For example, [filter] concat [sortOrder, expression] gives [filter, sortOrder,
		/// expression]. An empty obj returns this same instance.
		/// </summary>
		public virtual FixerErrorLocations concat(FixerErrorLocations obj)
		{
			FixerErrorLocations res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual FixerErrorLocation get(int ix)
		{
			return (FixerErrorLocation) arr.get(ix);
		}
		
		public virtual int find(FixerErrorLocation elem)
		{
			return arr.find(elem);
		}
		
		public override string ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < size(); i++)
			{
				// Renders text such as [sortOrder, filter]. The separator is skipped after the
				// last element, and an empty list yields [].
				res.Append(get(i));
				if (i < size() - 1)
				{
					res.Append(", ");
				}
			}
			res.Append("]");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
