/*
 * Option-like union of none (variant 0, a shared singleton) and result (variant 1, wrapping a
 * ColArray). Callers test isResult before calling asResult, which enforces that check. Equality
 * compares variant and payload, and the hash is built from both and then cached.
 */
namespace genrap.odl.intf.types.query;

using System;

using ocean.common;
using schema.runtime.err;

public class ColArrayOption : schema.runtime.datatypes.ImmObject
{
	const int TYPE_HASH = 1314914990;
	
	int hash = 0;

	/// <summary>
	/// Only none is shared; each createResult call allocates a fresh instance, so compare results
	/// with Equals, not by reference.
	/// </summary>
	static readonly ColArrayOption CONST_NONE = new ColArrayOption(0);
	
	readonly int variant;
	readonly Object value;
	
	ColArrayOption(int variant)
	{
		this.variant = variant;
		this.value = null;
	}
	ColArrayOption(int variant, Object value)
	{
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	
	public static ColArrayOption createNone()
	{
		return CONST_NONE;
	}
	
	/// <summary>
	/// Passing null fails the constructor's non-null check, so absence must be expressed with
	/// createNone.
	/// </summary>
	public static ColArrayOption createResult(ColArray value)
	{
		return new ColArrayOption(1, value);
	}
	
	
	public virtual bool isNone()
	{
		return variant == 0;
	}
	
	public virtual bool isResult()
	{
		return variant == 1;
	}
	
	public virtual ColArray asResult()
	{
		SchemaException.ensure(isResult());
		return (ColArray)value;
	}
	
	
	public virtual void match()
	{
		if (isNone())
		{
			return;
		}
		if (isResult())
		{
			return;
		}
		throw Err.errM((Object)this);
	}
	
	/// <summary>
	/// For result, asResult runs its variant check, but the array it returns is dropped.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isNone())
		{
			return;
		}
		if (isResult())
		{
			asResult();
			return;
		}
		throw Err.errM((Object)this);
	}
	
	public override String ToString()
	{
		if (isNone())
		{
			return "none"; 
		}
		if (isResult())
		{
			return "result(" + asResult() + ")";
		}
		throw SchemaException.err();
	}
	
	public virtual bool eq(ColArrayOption obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
		{
			return true;
		}
		return false;
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ColArrayOption && eq((ColArrayOption)obj);
	}
	
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Seed is 1601 for none and 1523 for result. Then none XORs in TYPE_HASH and result
			// XORs in its ColArray's hash. A zero outcome is replaced by TYPE_HASH so the cache
			// stays meaningful.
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
