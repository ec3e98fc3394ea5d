/*
 * Immutable tagged union describing line spacing in one of three forms: a multiple stored as a
 * boxed java.lang.Double (tag 0), an exact Length (tag 1) or a minimum Length (tag 2). The private
 * constructor requires a non-null payload, and each asX accessor first ensures that the matching
 * isX holds before casting the shared value field. eq, ToString and GetHashCode combine the tag
 * with that payload, and the hash is cached after its first computation.
 */
using System;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

using java.lang;

using ocean.common;

using genrap.reportschema.@base;

namespace genrap.reportschema.document
{
public class RSLineSpacing : ImmObject
{

	private const int TYPE_HASH = -417526610;

	private int hash;

	private readonly int variant;

	/// <summary>
	/// Payload for whichever variant is active; its runtime type follows the tag, so an asX cast
	/// lines up only when it is called for the right variant.
	/// </summary>
	private readonly object value;

	private RSLineSpacing(int variant, object value)
	{
		hash = 0;
		bool hasValue;
		if (value == null)
		{
			hasValue = false;
		}
		else 
		{
			hasValue = true;
		}
		SchemaException.ensure(hasValue);
		this.variant = variant;
		this.value = value;
	}

	public static RSLineSpacing createMultiple(double value)
	{
		// The double is boxed so that all variants can share one object field; asMultiple unboxes
		// it again with doubleValue.
		return new RSLineSpacing(0, new java.lang.Double(value));
	}

	public static RSLineSpacing createAccurate(Length value)
	{
		return new RSLineSpacing(1, value);
	}

	public static RSLineSpacing createAtLeast(Length value)
	{
		return new RSLineSpacing(2, value);
	}

	public virtual bool isMultiple()
	{
		bool result;
		if (variant != 0) 
		{
			result = false;
		}
		else 
		{
			result = true;
		}
		return result;
	}

	public virtual double asMultiple()
	{
		SchemaException.ensure(isMultiple());
		return ((java.lang.Double)value).doubleValue();
	}

	public virtual bool isAccurate()
	{
		return (variant == 1) ? true : false;
	}

	public virtual Length asAccurate()
	{
		SchemaException.ensure(isAccurate());
		return (Length)value;
	}

	public virtual bool isAtLeast()
	{
		return (variant == 2) ? true : false;
	}

	public virtual Length asAtLeast()
	{
		SchemaException.ensure(isAtLeast());
		return (Length)value;
	}

	public virtual void match()
	{
		if (isMultiple()) 
		{
		}
		else if (isAccurate())
		{
		}
		else if (isAtLeast())
		{
		}
		else
		{
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Runs the accessor of the current variant and discards its result, so the tag check and the
	/// cast are both exercised; an unknown tag raises Err.errM.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isMultiple()) 
		{
			asMultiple();
		}
		else if (isAccurate())
		{
			asAccurate();
		}
		else if (isAtLeast())
		{
			asAtLeast();
		}
		else
		{
			throw Err.errM(this);
		}
	}

	public override string ToString()
	{
		if (isMultiple())
		{
			return new StringBuffer().append("multiple(").append(asMultiple()).append(")").ToString();
		}
		if (isAccurate())
		{
			return new StringBuffer().append("accurate(").append(asAccurate()).append(")").ToString();
		}
		if (isAtLeast())
		{
			return new StringBuffer().append("atLeast(").append(asAtLeast()).append(")").ToString();
		}
		throw SchemaException.err();
	}

	public virtual bool eq(RSLineSpacing obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Equal only when the tags match and the payloads are equal by their own Equals, so
		// accurate(x) and atLeast(x) differ even though they hold the same Length.
		if (variant == obj.variant)
		{
			bool sameValue;
			if (value == null)
			{
				if (obj.value != null)
				{
					sameValue = false;
				}
				else 
				{
					sameValue = true;
				}
			}
			else if (obj.value == null || !value.Equals(obj.value))
			{
				sameValue = false;
			}
			else 
			{
				sameValue = true;
			}
			if (sameValue)
			{
				return true;
			}
		}
		return false;
	}

	public override bool Equals(object obj)
	{
		bool result;
		if (!(obj is RSLineSpacing) || !eq((RSLineSpacing)obj))
		{
			result = false;
		}
		else 
		{
			result = true;
		}
		return result;
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = variant * (variant - 79) + 1601;
			if (value != null)
			{
				int prev = h;
				object v = value;
				h = prev ^ ((!(v is string)) ? v.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)v));
			}
			else 
			{
				h ^= TYPE_HASH;
			}
			// A computed 0 is replaced by TYPE_HASH, so the cache check above does not recompute.
			hash = (h != 0) ? h : TYPE_HASH;
		}
		return hash;
	}
}
}
