/*
 * Keeps an ordered list of SupportedDataSource values inside an ObjectArray held in a readonly
 * field. Each change builds a new SupportedDataSources around whatever the matching ObjectArray
 * call returns, and the receiver's own field is never reassigned. add, put and insert check for a
 * non-null element with SchemaException.ensure. remove and move pass their indexes straight to
 * ObjectArray. Equality and hashing are both delegated to the wrapped array, so the two stay
 * consistent.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class SupportedDataSources : ImmObject
	{
		/// <summary>
		/// Shared empty instance built on ObjectArray.ZERO, the same starting array the public
		/// constructor uses.
		/// </summary>
		public static readonly SupportedDataSources EMPTY = new SupportedDataSources();
	
		private readonly ObjectArray arr;
		
		private SupportedDataSources(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public SupportedDataSources() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(SupportedDataSources obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return ((obj is SupportedDataSources) && eq((SupportedDataSources)obj));
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual SupportedDataSources add(SupportedDataSource elem)
		{
			SchemaException.ensure((elem != null));
			return new SupportedDataSources(this.arr.add(elem));
		}
		
		public virtual SupportedDataSources put(int i, SupportedDataSource elem)
		{
			SchemaException.ensure((elem != null));
			return new SupportedDataSources(this.arr.put(i, elem));
		}
		
		public virtual SupportedDataSources insert(int pos, SupportedDataSource elem)
		{
			SchemaException.ensure((elem != null));
			return new SupportedDataSources(this.arr.insert(pos, elem));
		}
		
		public virtual SupportedDataSources remove(int index)
		{
			return new SupportedDataSources(this.arr.remove(index));
		}
		
		public virtual SupportedDataSources move(int oldpos, int newpos)
		{
			return new SupportedDataSources(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time through add, so each one passes the non-null check
		/// and one intermediate instance is made per element. Concatenating [a] with itself gives
		/// [a, a], because obj.size() is read from the unchanged argument.
		/// </summary>
		public virtual SupportedDataSources concat(SupportedDataSources obj)
		{
			SupportedDataSources result = this;
			for (int i = 0; (i < obj.size()); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual SupportedDataSource get(int ix)
		{
			return (SupportedDataSource)this.arr.get(ix);
		}
		
		public virtual int find(SupportedDataSource elem)
		{
			return this.arr.find(elem);
		}
		
		public override string ToString()
		{
			StringBuffer result = new StringBuffer();
			// Renders as "[x, y]". The separator is written before every element except the last,
			// and an empty list prints "[]".
			result.append('[');
			for (int i = 0; (i < size()); i++)
			{
				result.append((get(i)));
				if ((i < (size() - 1)))
				{
					result.append(", ");
				}
			}
			result.append(']');
			return result.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
