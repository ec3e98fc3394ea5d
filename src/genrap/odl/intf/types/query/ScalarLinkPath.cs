/*
 * Tagged union of two link-path forms. Variant 0 holds an AggrLinkPath, built by createAggr or by
 * mkAggr from a LinkPath and an AggrFunction; variant 1 holds a plain LinkPath from createSimple.
 * Callers check isAggr or isSimple and read with asAggr or asSimple, which fail through
 * SchemaException.ensure on the wrong case. ToString, match and matchUnpack dispatch the same way,
 * and equality and hashing combine the variant with the held object.
 */
using System;

using Serializable = java.io.Serializable;
using SchemaException = schema.runtime.err.SchemaException;
using java;

using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.query{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ScalarLinkPath : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 330473323;
	
	private int hash;
	
	/// <summary>
	/// 0 means AggrLinkPath and 1 means LinkPath. Only the two create factories set it.
	/// </summary>
	private readonly int variant;
	
	private readonly System.Object value;
	
	private ScalarLinkPath(int variant, System.Object value)
	{
		hash = 0;
        // Both factories go through this check, so neither form can hold null.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
		this.value = value;
	}
	
	public static ScalarLinkPath createAggr(AggrLinkPath value)
	{
        
        return new ScalarLinkPath(0, value);
	}
	
	public static ScalarLinkPath createSimple(genrap.odl.intf.types.expr.LinkPath value)
	{
        
        return new ScalarLinkPath(1, value);
	}
	
	public static ScalarLinkPath mkAggr(genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl.intf.types.expr.AggrFunction aggrKind)
	{
		return createAggr(AggrLinkPath.create(linkPath, aggrKind));
	}
	
	public virtual bool isAggr()
	{
		return variant == 0;
	}
	
	public virtual AggrLinkPath asAggr()
	{
        // Fails before the cast when this holds the simple form, so the cast never sees a plain
        // LinkPath.
        schema.runtime.err.SchemaException.ensure(isAggr());
        return (AggrLinkPath) value;
	}
	
	public virtual bool isSimple()
	{
		return variant == 1;
	}
	
	public virtual genrap.odl.intf.types.expr.LinkPath asSimple()
	{
        schema.runtime.err.SchemaException.ensure(isSimple());
        return (genrap.odl.intf.types.expr.LinkPath) value;
	}
	
	public virtual void match()
	{
		if (isAggr())
		{
			return ;
		}
		else if (isSimple())
		{
			return ;
		}
		
		throw ocean.common.Err.errM(this);
	}
	
	/// <summary>
	/// Calls the accessor for the current form and drops the result, so its effect is the
	/// accessor's case check.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isAggr())
		{
			asAggr();
		}
		else if (isSimple())
		{
			asSimple();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	public  override System.String ToString()
	{
		if (isAggr())
		{
			return "aggr(" + asAggr() + ")";
		}
		else if (isSimple())
		{
			return "simple(" + asSimple() + ")";
		}
		
		// Only reached when the variant is neither 0 nor 1, which no factory produces.
		throw schema.runtime.err.SchemaException.err();
	}
	
	public virtual bool eq(ScalarLinkPath obj)
	{
        
        if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Requires the same variant and then uses the held object's Equals, not eq.
		return variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
	}
	
	public  override bool Equals(Object obj)
	{
		return obj is ScalarLinkPath && eq((ScalarLinkPath) obj);
	}
	
	public  override int GetHashCode()
	{
		if (hash == 0)
		{
			// The seed is 1601 for variant 0 and 1*(-78)+1601 = 1523 for variant 1, so the two
			// forms start from different numbers.
			int h = variant * (variant - 79) + 1601;
			if (value != null)
			{
				h ^= com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
			}
			else
			{
				h ^= TYPE_HASH;
			}
			// A computed zero is stored as TYPE_HASH to keep the zero-means-unset cache working.
			hash = h == 0?TYPE_HASH:h;
		}
		return hash;
	}
}
}
