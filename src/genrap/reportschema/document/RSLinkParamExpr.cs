/*
 * Immutable two-way union for the value a link parameter passes: either an IdentExpr (tag 0) or an
 * ExprKind (tag 1), both from the query types. The private constructor rejects a null payload, and
 * asIdentExpr and asValueExpr ensure the tag matches before casting the shared value field. match
 * and matchUnpack dispatch on the tag, while eq, ToString and the cached GetHashCode combine the
 * tag and the payload.
 */
using System;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

using java.lang;

using ocean.common;

using genrap.odl.intf.types.query;

namespace genrap.reportschema.document
{
public class RSLinkParamExpr : ImmObject
{

	private const int TYPE_HASH = -87254905;

	private int hash;

	private readonly int variant;

	/// <summary>
	/// Holds either an IdentExpr or an ExprKind, as fixed by the factory that built the instance.
	/// </summary>
	private readonly object value;

	private RSLinkParamExpr(int variant, object value)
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

	public static RSLinkParamExpr createIdentExpr(IdentExpr value)
	{
		return new RSLinkParamExpr(0, value);
	}

	public static RSLinkParamExpr createValueExpr(ExprKind value)
	{
		return new RSLinkParamExpr(1, value);
	}

	public virtual bool isIdentExpr()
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

	public virtual IdentExpr asIdentExpr()
	{
		SchemaException.ensure(isIdentExpr());
		return (IdentExpr)value;
	}

	public virtual bool isValueExpr()
	{
		return (variant == 1) ? true : false;
	}

	public virtual ExprKind asValueExpr()
	{
		SchemaException.ensure(isValueExpr());
		return (ExprKind)value;
	}

	public virtual void match()
	{
		if (isIdentExpr()) 
		{
		}
		else if (isValueExpr())
		{
		}
		else
		{
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Calls the accessor for the current tag and drops the result; Err.errM is thrown for a tag
	/// other than 0 or 1.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isIdentExpr()) 
		{
			asIdentExpr();
		}
		else if (isValueExpr())
		{
			asValueExpr();
		}
		else
		{
			throw Err.errM(this);
		}
	}

	public override string ToString()
	{
		if (isIdentExpr())
		{
			return new StringBuffer().append("identExpr(").append(asIdentExpr()).append(")").ToString();
		}
		if (isValueExpr())
		{
			return new StringBuffer().append("valueExpr(").append(asValueExpr()).append(")").ToString();
		}
		throw SchemaException.err();
	}

	public virtual bool eq(RSLinkParamExpr obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// The tags must match first, so an identExpr and a valueExpr never compare equal; the
		// payloads are then compared with their own Equals, not eq.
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
		if (!(obj is RSLinkParamExpr) || !eq((RSLinkParamExpr)obj))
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
			// The tag seed is 0*(-79)+1601 = 1601 for identExpr and 1*(-78)+1601 = 1523 for
			// valueExpr, and it is then XORed with the payload's hash.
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
			hash = (h != 0) ? h : TYPE_HASH;
		}
		return hash;
	}
}
}
