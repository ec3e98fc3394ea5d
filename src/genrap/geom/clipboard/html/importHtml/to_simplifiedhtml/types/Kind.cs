/*
 * Represents a two-way choice between the ol and ul variants, and ToString returns those two
 * names. The constructor is private and both factories return the shared instances, so the code
 * here creates no other variant. Equality compares only the variant number.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

public class Kind : ImmObject
{
	private const Int32 TYPE_HASH = 1273437869  ;

	private static readonly Kind CONST_OL = new Kind(0);
	private static readonly Kind CONST_UL = new Kind(1);
	/// <summary>
	/// 0 for ol and 1 for ul; isOl, isUl, eq and GetHashCode all read this one field.
	/// </summary>
	private readonly Int32 variant;

	private Kind(Int32 variant)
	{
		this.variant = variant;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static Kind createOl()
	{
		return CONST_OL;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static Kind createUl()
	{
		return CONST_UL;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual void match()
	{
		if (isOl())
		{
			return;
		}
		else if (isUl())
		{
			return;
		}
		// Reached only for a variant other than 0 or 1; for the two known variants match simply
		// returns.
		throw Err.errM(this);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isOl()
	{
		return variant == 0;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isUl()
	{
		return variant == 1;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		if (isOl())
		{
			return "ol";
		}
		else if (isUl())
		{
			return "ul";
		}
		// Same rule as match: any variant other than ol or ul makes ToString throw.
		throw SchemaException.err();
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(Kind obj)
	{
		if (obj == null)
		{
			return false;
		}
		// There is no payload, so equal variant numbers mean full equality; null gives false.
		return variant == obj.variant;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is Kind && eq((Kind)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Int32 GetHashCode()
	{
		// Computed on every call, not cached. Because + binds tighter than ^, this is
		// (variant*(variant-79)+1601) ^ TYPE_HASH: before the XOR, ol gives 1601 and ul gives
		// 1*(-78)+1601 = 1523.
		return variant * (variant - 79) + 1601 ^ TYPE_HASH;
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

} //namespace
