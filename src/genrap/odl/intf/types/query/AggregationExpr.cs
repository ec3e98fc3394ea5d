/*
 * Immutable triple of a ForExpr, a ValueExpr and an AggrFunction. Fields are set only through
 * create or the setters, all of which reject null, so every instance has all three and GetHashCode
 * uses them unchecked. Each setter copies the other two fields into a new instance. eq stops at
 * the first differing field, checking iter, then expr, then aggrFunc, and the hash is cached after
 * its first use.
 */
namespace genrap.odl.intf.types.query;

using System;
using System.Text;

using genrap.odl.intf.types.expr;
using schema.runtime.err;

public class AggregationExpr : schema.runtime.datatypes.ImmObject
{
	const int TYPE_HASH = -762688553;
	
	/// <summary>
	/// Lazily cached hash; 0 means not computed yet.
	/// </summary>
	int hash = 0;
	
	readonly ForExpr iter;
	readonly ValueExpr expr;
	readonly AggrFunction aggrFunc;
	
	AggregationExpr(ForExpr iter, ValueExpr expr, AggrFunction aggrFunc)
	{
		this.iter = iter;
		this.expr = expr;
		this.aggrFunc = aggrFunc;
	}
	
	public static AggregationExpr create(ForExpr iter, ValueExpr expr, AggrFunction aggrFunc)
	{
		SchemaException.ensure(iter != null);
		SchemaException.ensure(expr != null);
		SchemaException.ensure(aggrFunc != null);
		return new AggregationExpr(iter, expr, aggrFunc);
	}
	
	public virtual ForExpr getIter()
	{
		return iter;
	}
	
	public virtual ValueExpr getExpr()
	{
		return expr;
	}

	public virtual AggrFunction getAggrFunc()
	{
		return aggrFunc;
	}
	
	public virtual AggregationExpr setIter(ForExpr iter)
	{
		SchemaException.ensure(iter != null);
		return new AggregationExpr(iter, expr, aggrFunc);
	}
	
	public virtual AggregationExpr setExpr(ValueExpr expr)
	{
		SchemaException.ensure(expr != null);
		return new AggregationExpr(iter, expr, aggrFunc);
	}
	
	public virtual AggregationExpr setAggrFunc(AggrFunction aggrFunc)
	{
		SchemaException.ensure(aggrFunc != null);
		return new AggregationExpr(iter, expr, aggrFunc);
	}
	
	public override bool Equals(Object obj)
	{
		return obj is AggregationExpr && eq((AggregationExpr)obj);
	}
	
	/// <summary>
	/// The identity check skips the field comparisons when the same instance is passed; otherwise
	/// each field's own eq decides.
	/// </summary>
	public virtual bool eq(AggregationExpr obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		
		if (!eqIter(this, obj))
		{
			return false;
		}		
		if (!eqExpr(this, obj))
		{
			return false;
		}		
		if (!eqAggrFunc(this, obj))
		{
			return false;
		}		
		return true;
	}
	
	static bool eqIter(AggregationExpr o1, AggregationExpr o2)
	{
		var v1 = o1.getIter();
		var v2 = o2.getIter();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	
	static bool eqExpr(AggregationExpr o1, AggregationExpr o2)
	{
		var v1 = o1.getExpr();
		var v2 = o2.getExpr();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	
	static bool eqAggrFunc(AggregationExpr o1, AggregationExpr o2)
	{
		var v1 = o1.getAggrFunc();
		var v2 = o2.getAggrFunc();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	/// <summary>
	/// Produces {iter=..., expr=..., aggrFunc=...}, with each field rendered by its own ToString.
	/// </summary>
	public override String ToString()
	{
		var result = new StringBuilder();
		result.Append('{');
		result.Append("iter=").Append(getIter());
		result.Append(", ");
		result.Append("expr=").Append(getExpr());
		result.Append(", ");
		result.Append("aggrFunc=").Append(getAggrFunc());
		result.Append('}');
		return result.ToString();
	}
	
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Every field is offset by its own constant before XOR so identical field hashes don't
			// erase each other; a zero total is swapped for TYPE_HASH to keep zero free as the
			// "not computed" marker.
			var result = TYPE_HASH;
			result ^= (iter.GetHashCode() + -605955992);
			result ^= (expr.GetHashCode() + -606070971);
			result ^= (aggrFunc.GetHashCode() + 29377349);
			
			hash = result != 0 ? result : TYPE_HASH;
		}

		return hash;
	}
}
