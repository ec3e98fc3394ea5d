using System;
using ocean.common;

namespace genrap.odl_sql.engine.planner.types
{
	/// <summary> Immutable, multi-variant object FlatAggrExpr.
	/// 
	/// </summary>
	public class FlatAggrExpr:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 148755423;
		
		// type hashcode
		private int hash;
		
		private readonly int variant;
		private readonly System.Object value;
		
		/// <summary>
		/// Both variants carry a payload, so value is never null; the null branches in eq and
		/// GetHashCode are never reached here.
		/// </summary>
		private FlatAggrExpr(int variant, System.Object value)
		{
			
			this.hash = 0;
			
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static FlatAggrExpr createAggr(genrap.odl.intf.types.query.AggregationExpr value)
		{
			// Variant 0 is aggr and variant 1 is count; these numbers must match isAggr and
			// isCount.
			return new FlatAggrExpr(0, value);
		}
		
		public static FlatAggrExpr createCount(genrap.odl.intf.types.expr.ForExpr value)
		{
			return new FlatAggrExpr(1, value);
		}
		
		/// <summary> Check if this object is aggr.
		/// 
		/// </summary>
		public virtual bool isAggr()
		{
			return variant == 0;
		}
		
		/// <summary> Cast this object to aggr.
		/// 
		/// This method can throw classCastException when this object cannot be casted.
		/// </summary>
		public virtual genrap.odl.intf.types.query.AggregationExpr asAggr()
		{
			schema.runtime.err.SchemaException.ensure(isAggr());
			return (genrap.odl.intf.types.query.AggregationExpr) value;
		}
		
		/// <summary> Check if this object is count.
		/// 
		/// </summary>
		public virtual bool isCount()
		{
			return variant == 1;
		}
		
		/// <summary> Cast this object to count.
		/// 
		/// This method can throw classCastException when this object cannot be casted.
		/// </summary>
		public virtual genrap.odl.intf.types.expr.ForExpr asCount()
		{
			schema.runtime.err.SchemaException.ensure(isCount());
			return (genrap.odl.intf.types.expr.ForExpr) value;
		}
		
		/// <summary> Ensure that only object with valid type can pass through.
		/// Throws an exception if this object does not match any valid type.
		/// 
		/// </summary>
		public virtual void  match()
		{
			if (isAggr())
				return ;
			if (isCount())
				return ;
			throw Err.errM(this);
		}
		
		/// <summary> Ensure that only namesake object with valid type can pass through.
		/// Throws an exception if this object does not match any valid type.
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Unpacking runs the checked cast only for its validation; the result is discarded.
			if (isAggr())
				asAggr();
			else if (isCount())
				asCount();
			else
				throw Err.errM(this);
		}
		
		public override System.String ToString()
		{
			if (isAggr())
				return new System.Text.StringBuilder().Append("aggr(").Append(asAggr()).Append(")").ToString();
			if (isCount())
				return new System.Text.StringBuilder().Append("count(").Append(asCount()).Append(")").ToString();
			throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary> Returns information about FlatAggrExpr object.
		/// 
		/// </summary>
		/// <param name="obj">compared object
		/// 
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public virtual bool eq(FlatAggrExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant == obj.variant)
			{
				// Payloads compare with Equals. An aggr and a count never compare equal, even when
				// their payloads are equal, because the variant is checked first.
				if (this.value == null?obj.value == null:this.value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary> Returns true if and only if the argument is an FlatAggrExpr 
		/// object, that object is not null, and eq((FlatAggrExpr)obj) returns true.
		/// 
		/// </summary>
		/// <param name="obj">compared object
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			return (obj is FlatAggrExpr) && eq((FlatAggrExpr) obj);
		}
		
		/// <summary> Returns hash code for this object. 
		/// 
		/// </summary>
		/// <returns> hash code
		/// </returns>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Variant 0 seeds 1601 and variant 1 seeds 1523, so the two kinds start from
				// different hashes.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object o = value;
					h ^= (o is System.String)?o.ToString().GetHashCode():o.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is kept to mean "not cached", so it is swapped for TYPE_HASH.
				this.hash = h == 0?TYPE_HASH:h;
			}
			return this.hash;
		}
	}
}
