/*
 * Holds an immutable ordered list of ValAlias values backed by an ObjectArray. Each change (add,
 * put, insert, remove, move, concat) wraps the array that ObjectArray returns in a new ValAliases.
 * get casts the stored element back to ValAlias. Equality and the hash are taken straight from the
 * array.
 */
namespace genrap.odl_sql.engine.planner.types
{
	
	using System;
	using StringBuilder = java.lang.StringBuffer;
	
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValAliases : ImmObject
	{
		/// <summary>
		/// Shared default instance over ObjectArray.ZERO, the same state the public constructor
		/// builds.
		/// </summary>
		public static readonly ValAliases EMPTY = new ValAliases();
		
		private readonly ObjectArray arr;
		
		private ValAliases(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public ValAliases():this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(ValAliases obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ValAliases) && this.eq((ValAliases) obj));
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// add, put and insert reject a null element; remove and move pass their indexes to the
		/// array without checks here.
		/// </summary>
		public virtual ValAliases add(ValAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new ValAliases(arr.add(elem));
		}
		public virtual ValAliases put(int i, ValAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new ValAliases(arr.put(i, elem));
		}
		public virtual ValAliases insert(int pos, ValAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new ValAliases(arr.insert(pos, elem));
		}
		public virtual ValAliases remove(int index)
		{
			return new ValAliases(arr.remove(index));
		}
		public virtual ValAliases move(int oldpos, int newpos)
		{
			return new ValAliases(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one add at a time in index order. For example, [a] concat [b, c]
		/// builds [a, b] and then [a, b, c]. An empty obj returns this instance itself.
		/// </summary>
		public virtual ValAliases concat(ValAliases obj)
		{
			ValAliases ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		public virtual ValAlias get(int ix)
		{
			return (ValAlias) arr.get(ix);
		}
		public virtual int find(ValAlias elem)
		{
			return arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			StringBuilder s = new StringBuilder();
			s.append("[");
			// Prints each element's ToString separated by commas, for example "[x, y]" for two
			// elements.
			for (int i = 0; i < size(); i++)
			{
				s.append(get(i));
				if (i < size() - 1)
					s.append(", ");
			}
			s.append("]");
			return s.ToString();
		}
		
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
