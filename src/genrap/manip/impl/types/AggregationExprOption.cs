/*
 * Holds either an aggregation expression with its position (variant 0) or an expression error
 * description (variant 1), as an immutable value. The constructor requires a non-null payload.
 * Each asExpr or asError accessor checks the variant through ensure before casting. ToString,
 * match and matchUnpack branch on the variant and throw for any other variant.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
using genrap.odl.intf.types.expr;
using java.lang;

namespace genrap.manip.impl.types
{
public class AggregationExprOption : ImmObject
{
	
	private const int TYPE_HASH = -1326365908;
	
	private int hash = 0;
	
	private readonly int variant;
	private readonly object value;
	
	/// <summary>
	/// Rejecting a null value here means every instance built through these factories carries a
	/// payload.
	/// </summary>
	private AggregationExprOption(int variant, object value)
	{
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	public static AggregationExprOption createExpr(AggregationExprWithPos value)
	{
		return new AggregationExprOption(0, value);
	}
	
	public static AggregationExprOption createError(genrap.manip.intf.types.ExprErrorDescr value)
	{
		return new AggregationExprOption(1, value);
	}
	
	/// <summary>
	/// Wraps the aggregation expression and its index in an AggregationExprWithPos via create, then
	/// stores that as the expression variant.
	/// </summary>
	public static AggregationExprOption mkExpr(genrap.odl.intf.types.expr.AggregationWithRefExpr aggregExpr, int ix)
	{
		return createExpr(AggregationExprWithPos.create(aggregExpr, ix));
	}
	
	public virtual bool isExpr()
	{
		return variant == 0;
	}
	
	/// <summary>
	/// Fails through ensure when the option holds an error, so callers test isExpr first or call
	/// matchUnpack.
	/// </summary>
	public virtual AggregationExprWithPos asExpr()
	{
		SchemaException.ensure(isExpr());
		return (AggregationExprWithPos)value;
	}
	
	public virtual bool isError()
	{
		return variant == 1;
	}
	
	public virtual genrap.manip.intf.types.ExprErrorDescr asError()
	{
		SchemaException.ensure(isError());
		return (genrap.manip.intf.types.ExprErrorDescr)value;
	}
	
	public virtual void match()
	{
		if (isExpr())
		{
		}
		else if (isError())
		{
		}
		else
		{
			// Reached only for a variant other than 0 or 1; the factories shown pass only those
			// two.
			throw ocean.common.Err.errM(this);
		}
	}
	
	public virtual void matchUnpack()
	{
		if (isExpr())
		{
			asExpr();
		}
		else if (isError())
		{
			asError();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	public override string ToString()
	{
		if (isExpr())
		{
			return new StringBuffer().append("expr(").append(asExpr()).append(")").ToString();
		}
		else if (isError())
		{
			return new StringBuffer().append("error(").append(asError()).append(")").ToString();
		}
		throw SchemaException.err();
	}
	
	public virtual bool eq(AggregationExprOption obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Compares the variant first, so an expression and an error never count as equal even if
		// their payloads compare equal; after that it uses the payload's Equals.
		return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
	}
	
	public override bool Equals(object obj)
	{
		return (obj is AggregationExprOption) && eq((AggregationExprOption)obj);
	}
	
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// The base depends only on the variant: variant 0 gives 0*(0-79)+1601 = 1601, and
			// variant 1 gives 1*(1-79)+1601 = 1523. The payload's hash is then XORed in.
			int h_ = ((int)(variant * (variant - 79))) + 1601;
			if (value != null)
			{
				h_ ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
			}
			else
			{
				h_ ^= TYPE_HASH;
			}
			// A result of 0 is replaced with TYPE_HASH, so the cache check above never sees a
			// stored 0.
			hash = h_ != 0 ? h_ : TYPE_HASH;
		}
		return hash;
	}
	
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}}
