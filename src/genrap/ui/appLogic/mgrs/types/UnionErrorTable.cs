/*
 * Keeps an ordered list of UnionErrorHeader values in an ObjectArray and never changes it. add,
 * put, insert, remove and move each return a new table built from the array operation's result,
 * and the receiver keeps its old contents. Equality and hashing defer to the backing array, so two
 * tables holding equal element sequences compare equal.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionErrorTable : ImmObject
	{
		/// <summary>
		/// Shared empty table. The public constructor yields an equal one, so either can be the
		/// starting point for a chain of add calls.
		/// </summary>
		public static readonly UnionErrorTable EMPTY = new UnionErrorTable();
		
		private readonly ObjectArray arr;
		
		private UnionErrorTable(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public UnionErrorTable() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(UnionErrorTable obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			return obj is UnionErrorTable && eq((UnionErrorTable) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual UnionErrorTable add(UnionErrorHeader elem)
		{
			// A null element fails the ensure check here and in put and insert. These three are
			// the only ways an element enters the table; concat goes through add.
			SchemaException.ensure(elem != null);
			return new UnionErrorTable(arr.add(elem));
		}
		
		public virtual UnionErrorTable put(int i, UnionErrorHeader elem)
		{
			SchemaException.ensure(elem != null);
			return new UnionErrorTable(arr.put(i, elem));
		}
		
		public virtual UnionErrorTable insert(int pos, UnionErrorHeader elem)
		{
			SchemaException.ensure(elem != null);
			return new UnionErrorTable(arr.insert(pos, elem));
		}
		
		public virtual UnionErrorTable remove(int index)
		{
			return new UnionErrorTable(arr.remove(index));
		}
		
		public virtual UnionErrorTable move(int oldpos, int newpos)
		{
			return new UnionErrorTable(arr.move(oldpos, newpos));
		}
		
		public virtual UnionErrorTable concat(UnionErrorTable obj)
		{
			// Starts from this table and appends obj's elements in order through add, so each is
			// null-checked again. An empty obj returns this very instance, and [a] concat [b, c]
			// yields [a, b, c].
			UnionErrorTable retVal = this;
			for (int i = 0; (i < obj.size()); i++)
			{
				retVal = retVal.add(obj.get(i));
			}
			return retVal;
		}
		
		public virtual UnionErrorHeader get(int ix)
		{
			return ((UnionErrorHeader) arr.get(ix));
		}
		
		public virtual int find(UnionErrorHeader elem)
		{
			return arr.find(elem);
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; (i < size()); i++)
			{
				sb.append((Object) get(i));
				if ((i < (size() - 1)))
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
