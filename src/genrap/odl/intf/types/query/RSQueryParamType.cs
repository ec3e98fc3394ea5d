/*
 * Tagged union that holds either a ParamDataType (variant 0, the value case) or an EntityRef
 * (variant 1, the entity case) in one untyped field. Callers test the case with isValue or
 * isEntity, then read it with the matching asValue or asEntity, which fails through
 * SchemaException.ensure if the case is wrong. mkValue first builds the ParamDataType from a data
 * type and a list flag. Equality and hashing combine the variant number with the held object.
 */
using System;

using Serializable = java.io.Serializable;
using SchemaException = schema.runtime.err.SchemaException;
using java;

using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.query{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSQueryParamType : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -1787247072;
	
	private int hash;
	
	/// <summary>
	/// 0 selects ParamDataType and 1 selects EntityRef. It is set only by the two create factories.
	/// </summary>
	private readonly int variant;
	
	private readonly System.Object value;
	
	private RSQueryParamType(int variant, System.Object value)
	{
		hash = 0;
        
        // Both factories pass their argument through here, so a null value is rejected for either
        // case.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
		this.value = value;
	}
	
	public static RSQueryParamType createValue(ParamDataType value)
	{
        
        return new RSQueryParamType(0, value);
	}
	
	public static RSQueryParamType createEntity(genrap.odl.intf.types.expr.EntityRef value)
	{
        
        return new RSQueryParamType(1, value);
	}
	
	public static RSQueryParamType mkValue(genrap.odl.intf.types.datatypes.DataType simpleType, bool list)
	{
		return createValue(ParamDataType.create(simpleType, list));
	}
	
	public virtual bool isValue()
	{
		return variant == 0;
	}
	
	/// <summary>
	/// The cast is reached only after the variant check passes, so it cannot meet an EntityRef.
	/// </summary>
	public virtual ParamDataType asValue()
	{
        
        schema.runtime.err.SchemaException.ensure(isValue());
        return (ParamDataType) value;
	}
	
	public virtual bool isEntity()
	{
		return variant == 1;
	}
	
	public virtual genrap.odl.intf.types.expr.EntityRef asEntity()
	{
        
        schema.runtime.err.SchemaException.ensure(isEntity());
        return (genrap.odl.intf.types.expr.EntityRef) value;
	}
	
	public virtual void match()
	{
		if (isValue())
		{
			return ;
		}
		else if (isEntity())
		{
			return ;
		}
		
		// Only reached if the variant is neither 0 nor 1, which the factories never produce.
		throw ocean.common.Err.errM(this);
	}
	
	/// <summary>
	/// Calls the accessor for the current case and discards its result, so it only exercises that
	/// accessor's case check.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isValue())
		{
			asValue();
		}
		else if (isEntity())
		{
			asEntity();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	public  override System.String ToString()
	{
		if (isValue())
		{
			return "value(" + asValue() + ")";
		}
		else if (isEntity())
		{
			return "entity(" + asEntity() + ")";
		}
		
		throw schema.runtime.err.SchemaException.err();
	}
	
	public virtual bool eq(RSQueryParamType obj)
	{
		
        if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Uses the held object's own Equals rather than eq. Two instances holding equal objects
		// under different variants are still unequal.
		return variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
	}
	
	public  override bool Equals(Object obj)
	{
		return obj is RSQueryParamType && eq((RSQueryParamType) obj);
	}
	
	public  override int GetHashCode()
	{
		if (hash == 0)
		{
			// The seed depends only on the variant. Variant 0 gives 0*(-79)+1601 = 1601, and
			// variant 1 gives 1*(-78)+1601 = 1523, so the two cases start from different numbers.
			int h = variant * (variant - 79) + 1601;
			if (value != null)
			{
				h ^= com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
			}
			else
			{
				h ^= TYPE_HASH;
			}
			// Zero is swapped for TYPE_HASH so that the cached field, where zero means not yet
			// computed, keeps working.
			hash = h == 0?TYPE_HASH:h;
		}
		return hash;
	}
}
}
