/*
 * Holds an immutable ordered list of TypedValRef values backed by an ObjectArray, with EMPTY as
 * the shared default instance. Changes go through add, put, insert, remove, move and concat, each
 * wrapping the array that ObjectArray returns in a new ValRefs. get casts the stored element back
 * to TypedValRef. Equality and the hash come straight from the array.
 */
namespace genrap.odl_sql.engine.planner.types
{
	
	using System;
	using StringBuilder = java.lang.StringBuffer;
	
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValRefs : ImmObject
	{
		public static readonly ValRefs EMPTY = new ValRefs();
		
		private readonly ObjectArray arr;
		
		private ValRefs(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public ValRefs():this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(ValRefs obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ValRefs) && this.eq((ValRefs) obj));
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// add, put and insert reject a null element; remove and move hand their indexes to the
		/// array without checks here.
		/// </summary>
		public virtual ValRefs add(TypedValRef elem)
		{
			SchemaException.ensure(elem != null);
			return new ValRefs(arr.add(elem));
		}
		public virtual ValRefs put(int i, TypedValRef elem)
		{
			SchemaException.ensure(elem != null);
			return new ValRefs(arr.put(i, elem));
		}
		public virtual ValRefs insert(int pos, TypedValRef elem)
		{
			SchemaException.ensure(elem != null);
			return new ValRefs(arr.insert(pos, elem));
		}
		public virtual ValRefs remove(int index)
		{
			return new ValRefs(arr.remove(index));
		}
		public virtual ValRefs move(int oldpos, int newpos)
		{
			return new ValRefs(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements in index order with one add each. For example, [p] concat [q, r]
		/// yields [p, q, r] by way of [p, q]. An empty obj returns this instance.
		/// </summary>
		public virtual ValRefs concat(ValRefs obj)
		{
			ValRefs ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		public virtual TypedValRef get(int ix)
		{
			return (TypedValRef) arr.get(ix);
		}
		public virtual int find(TypedValRef elem)
		{
			return arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			StringBuilder s = new StringBuilder();
			s.append("[");
			// The separator follows every element except the last, so two elements print as "[p,
			// q]".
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
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
