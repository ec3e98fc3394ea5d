/*
 * Tagged union over a parameter array: variant 0 carries an OddlParameterArray, while 1, 2 and 3
 * are the payload-free error, not-found and cancel cases. The payload-free cases are shared
 * singletons, and createParam builds the carrying case fresh. Callers test with the isX methods
 * before unpacking with asParam, which enforces that check. Equality compares variant plus
 * payload, and the hash is computed once and cached.
 */
namespace genrap.odl.intf.types.parameters;

using System;

using ocean.common;
using schema.runtime.err;

public class OddlParameterArrayOption : schema.runtime.datatypes.ImmObject
{
	const int TYPE_HASH = -341778014;
	
	/// <summary>
	/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
	/// </summary>
	int hash = 0;
	
	static readonly OddlParameterArrayOption CONST_ERROR = new OddlParameterArrayOption(1);
	static readonly OddlParameterArrayOption CONST_NOTFOUND = new OddlParameterArrayOption(2);
	static readonly OddlParameterArrayOption CONST_CANCEL = new OddlParameterArrayOption(3);
	
	readonly int variant;
	readonly Object value;
	
	OddlParameterArrayOption(int variant)
	{
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// Rejects a null payload, so createParam(null) fails here, and a null value is left only for
	/// the singleton variants.
	/// </summary>
	OddlParameterArrayOption(int variant, Object value)
	{
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	
	public static OddlParameterArrayOption createParam(OddlParameterArray value)
	{
		return new OddlParameterArrayOption(0, value);
	}
	
	public static OddlParameterArrayOption createError()
	{
		return CONST_ERROR;
	}
	
	public static OddlParameterArrayOption createNotFound()
	{
		return CONST_NOTFOUND;
	}
	
	public static OddlParameterArrayOption createCancel()
	{
		return CONST_CANCEL;
	}
	
	
	public virtual bool isParam()
	{
		return variant == 0;
	}
	
	public virtual OddlParameterArray asParam()
	{
		SchemaException.ensure(isParam());
		return (OddlParameterArray)value;
	}
	
	
	public virtual bool isError()
	{
		return variant == 1;
	}
	
	public virtual bool isNotFound()
	{
		return variant == 2;
	}
	
	public virtual bool isCancel()
	{
		return variant == 3;
	}
	
	
	public virtual void match()
	{
		if (isParam())
		{
			return;
		}
		if (isError())
		{
			return;
		}
		if (isNotFound())
		{
			return;
		}
		if (isCancel())
		{
			return;
		}
		// Reached only for a variant outside 0 to 3, which none of the factories create.
		throw Err.errM((Object)this);
	}
	
	public virtual void matchUnpack()
	{
		if (isParam())
		{
			asParam();
			return;
		}
		if (isError())
		{
			return;
		}
		if (isNotFound())
		{
			return;
		}
		if (isCancel())
		{
			return;
		}
		throw Err.errM((Object)this);
	}
	
	public override String ToString()
	{
		if (isParam())
		{
			return "param(" + asParam() + ")";
		}
		if (isError())
		{
			return "error";
		}
		if (isNotFound())
		{
			return "notFound";
		}
		if (isCancel())
		{
			return "cancel";
		}
		throw SchemaException.err();
	}
	
	public virtual bool eq(OddlParameterArrayOption obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Singletons hold null, so for them the variant alone decides; for param the payloads are
		// compared with Equals, which for OddlParameterArray goes down to the inner array.
		if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
		{
			return true;
		}
		return false;
	}
	
	public override bool Equals(Object obj)
	{
		return obj is OddlParameterArrayOption && eq((OddlParameterArrayOption)obj);
	}
	
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Seed from the variant: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373.
			// The payload's hash is mixed in next, or TYPE_HASH when there is no payload.
			var result = ((variant * (variant - 79)) + 1601);
			if (value != null)
			{
				{
					var o = value;
					result ^= o is String ? ((String)o).GetHashCode() : o.GetHashCode();
				}
			}
			else
			{
				result ^= TYPE_HASH;
			}
			
			hash = result != 0 ? result : TYPE_HASH;
		}

		return hash;
	}
}
