/*
 * Represents a font size as an optional integer plus a boolean sign flag, immutable, with value
 * equality and a cached hash. setSize and setSign return new instances that keep the other field.
 * eqSize treats two missing sizes as equal and compares present ones with Integer.Equals. In the
 * hash, a missing size contributes only its offset constant.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

public class SimplifiedHTMLFontSize : ImmObject
{
	private const Int32 TYPE_HASH = 94170419  ;


	/// <summary>
	/// Cached hash, where 0 means not yet computed; GetHashCode writes it on first use.
	/// </summary>
	private Int32 hash = 0;

	/// <summary>
	/// Null when no size is given; tryGetSize returns it unchanged, so callers must handle null.
	/// </summary>
	private readonly java.lang.Integer size;
	private readonly Boolean sign;

	private SimplifiedHTMLFontSize(java.lang.Integer size, Boolean sign)
	{
		this.size = size;
		this.sign = sign;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static SimplifiedHTMLFontSize create(java.lang.Integer sizeOrNull, Boolean sign)
	{
		// Nothing is validated: sizeOrNull may be null and sign is unrestricted, since the ensure
		// call gets constant true.
		SchemaException.ensure(true);
		return new SimplifiedHTMLFontSize(sizeOrNull, sign);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual java.lang.Integer tryGetSize()
	{
		return size;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean getSign()
	{
		return sign;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual SimplifiedHTMLFontSize setSize(java.lang.Integer sizeOrNull)
	{
		// The new instance keeps this object's sign; a null argument clears the size.
		return new SimplifiedHTMLFontSize(sizeOrNull, sign);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual SimplifiedHTMLFontSize setSign(Boolean sign)
	{
		SchemaException.ensure(true);
		return new SimplifiedHTMLFontSize(size, sign);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is SimplifiedHTMLFontSize && eq((SimplifiedHTMLFontSize)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(SimplifiedHTMLFontSize obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Sizes are compared first; sign is compared only when the sizes match.
		return
			eqSize(this, obj) &&
			eqSign(this, obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqSize(SimplifiedHTMLFontSize o1, SimplifiedHTMLFontSize o2)
	{
		java.lang.Integer a = o1.tryGetSize();
		java.lang.Integer b = o2.tryGetSize();
		// Two missing sizes are equal, and a missing size never equals a present one.
		if (a == null)
		{
			return b == null;
		}
		else if (b == null)
		{
			return false;
		}
		else
		{
			// Present sizes compare by numeric value through Integer.Equals, not by reference.
			return a.Equals(b);
		}
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqSign(SimplifiedHTMLFontSize o1, SimplifiedHTMLFontSize o2)
	{
		Boolean a = o1.getSign();
		Boolean b = o2.getSign();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("size=");
		buf.append((Object)tryGetSize());
		buf.append(", ");
		buf.append("sign=");
		buf.append(getSign());
		buf.append("}");
		return buf.ToString();
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Int32 GetHashCode()
	{
		//cache hash
		if (hash == 0)
		{
			Int32 sum = TYPE_HASH;
			// A null size contributes just -605668015, while a present size adds its hash to that
			// constant.
			sum = sum ^ (size != null ? (size.GetHashCode() + -605668015) : -605668015);
			// -605668595 is ~605668594, so two instances that differ only in sign get
			// bitwise-complement hashes, apart from the zero substitution on the next line.
			sum = sum ^ (sign ? -605668595 : 605668594);
			// Keeps the cache non-zero so the hash is not recomputed on later calls.
			hash = (sum != 0) ? sum : TYPE_HASH;
		}
		return hash;
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// The shallow copy holds the same boxed size reference and cached hash, so it equals the
		// original.
		return base.MemberwiseClone();
	}

}

} //namespace
