/*
 * Five-way enumeration of report iteration rows (header, page header, detail, page footer,
 * footer), held as an immutable object with a private integer tag from 0 to 4. Each createX
 * factory returns one shared constant, and every query, ToString, eq and GetHashCode decides by
 * comparing that tag. ToString returns the camel-case names, such as pageHeader.
 */
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

using ocean.common;

namespace genrap.reportschema.document
{
public class RSIterRow : ImmObject
{

	private const int TYPE_HASH = 222986785;

	private static readonly RSIterRow CONST_HEADER = new RSIterRow(0);

	private static readonly RSIterRow CONST_PAGEHEADER = new RSIterRow(1);

	private static readonly RSIterRow CONST_DETAIL = new RSIterRow(2);

	private static readonly RSIterRow CONST_PAGEFOOTER = new RSIterRow(3);

	private static readonly RSIterRow CONST_FOOTER = new RSIterRow(4);

	/// <summary>
	/// Tag order is 0 header, 1 pageHeader, 2 detail, 3 pageFooter, 4 footer; only the five
	/// constants set it.
	/// </summary>
	private readonly int variant;

	private RSIterRow(int variant)
	{
		this.variant = variant;
	}

	public static RSIterRow createHeader()
	{
		return CONST_HEADER;
	}

	public static RSIterRow createPageHeader()
	{
		return CONST_PAGEHEADER;
	}

	public static RSIterRow createDetail()
	{
		return CONST_DETAIL;
	}

	public static RSIterRow createPageFooter()
	{
		return CONST_PAGEFOOTER;
	}

	public static RSIterRow createFooter()
	{
		return CONST_FOOTER;
	}

	/// <summary>
	/// Only checks that the tag is one of the five known values; Err.errM is thrown for anything
	/// else.
	/// </summary>
	public virtual void match()
	{
		if (isHeader()) 
		{
		}
		else if (isPageHeader())
		{
		}
		else if (isDetail())
		{
		}
		else if (isPageFooter())
		{
		}
		else if (isFooter())
		{
		}
		else
		{
			throw Err.errM(this);
		}
	}

	public virtual bool isHeader()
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

	public virtual bool isPageHeader()
	{
		return (variant == 1) ? true : false;
	}

	public virtual bool isDetail()
	{
		return (variant == 2) ? true : false;
	}

	public virtual bool isPageFooter()
	{
		return (variant == 3) ? true : false;
	}

	public virtual bool isFooter()
	{
		return (variant == 4) ? true : false;
	}

	public override string ToString()
	{
		if (isHeader())
		{
			return "header";
		}
		if (isPageHeader())
		{
			return "pageHeader";
		}
		if (isDetail())
		{
			return "detail";
		}
		if (isPageFooter())
		{
			return "pageFooter";
		}
		if (isFooter())
		{
			return "footer";
		}
		throw SchemaException.err();
	}

	public virtual bool eq(RSIterRow obj)
	{
		if (obj == null)
		{
			return false;
		}
		// Compares tags, not references, so any two instances with the same tag are equal.
		return (variant == obj.variant) ? true : false;
	}

	public override bool Equals(object obj)
	{
		bool result;
		if (!(obj is RSIterRow) || !eq((RSIterRow)obj))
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
		// The + is applied before ^, so detail gives 2*(2-79)+1601 = 1447 and footer gives
		// 4*(-75)+1601 = 1301, each XORed with TYPE_HASH.
		return variant * (variant - 79) + 1601 ^ TYPE_HASH;
	}
}
}
