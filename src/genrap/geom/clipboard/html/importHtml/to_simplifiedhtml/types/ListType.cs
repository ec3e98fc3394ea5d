/*
 * Encodes a list marker style as a tagged variant: number, lower or upper alpha, lower or upper
 * roman, circle, square, disc, image or none. The image variant carries an RSImage. The nine
 * payload-free variants are shared static instances returned by their create methods, while
 * createImage builds a new object on each call and stores the image in value. The is tests compare
 * the variant number, and asImage returns the payload. match, matchUnpack and ToString test the
 * ten variants in the same order, while eq and GetHashCode combine the variant with the payload.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using ocean.common;
using genrap.reportschema.@base;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

public class ListType : ImmObject
{
	/// <summary>
	/// XORed into the hash only for payload-free variants, and also used as the replacement for a
	/// zero sum.
	/// </summary>
	private const Int32 TYPE_HASH = 1410308376  ;


	/// <summary>
	/// Cached hash. On the shared singletons it is computed once and then reused by every holder of
	/// that instance.
	/// </summary>
	private Int32 hash = 0;

	private static readonly ListType CONST_NUMBER = new ListType(0);
	private static readonly ListType CONST_LOWERALPHA = new ListType(1);
	private static readonly ListType CONST_UPPERALPHA = new ListType(2);
	private static readonly ListType CONST_LOWERROMAN = new ListType(3);
	private static readonly ListType CONST_UPPERROMAN = new ListType(4);
	private static readonly ListType CONST_CIRCLE = new ListType(5);
	private static readonly ListType CONST_SQUARE = new ListType(6);
	private static readonly ListType CONST_DISC = new ListType(7);
	/// <summary>
	/// Number 8 is skipped among the constants because the image variant needs a payload and is
	/// built per call by createImage.
	/// </summary>
	private static readonly ListType CONST_NONE = new ListType(9);
	private readonly Int32 variant;

	/// <summary>
	/// Null for every payload-free variant; for variant 8 it holds the RSImage given to
	/// createImage.
	/// </summary>
	private readonly Object value;

	private ListType(Int32 variant)
	{
		this.variant = variant;
		this.value = null;
	}

	private ListType(Int32 variant, Object value)
	{
		// The payload constructor passes value != null to SchemaException.ensure, whereas the
		// payload-free constructor sets value to null directly.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createNumber()
	{
		return CONST_NUMBER;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createLowerAlpha()
	{
		return CONST_LOWERALPHA;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createUpperAlpha()
	{
		return CONST_UPPERALPHA;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createLowerRoman()
	{
		return CONST_LOWERROMAN;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createUpperRoman()
	{
		return CONST_UPPERROMAN;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createCircle()
	{
		return CONST_CIRCLE;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createSquare()
	{
		return CONST_SQUARE;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createDisc()
	{
		return CONST_DISC;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createImage(RSImage value)
	{
		// A fresh instance on each call, so two image ListTypes can be distinct objects yet equal
		// through eq when their images are Equals.
		return new ListType(8, value);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ListType createNone()
	{
		return CONST_NONE;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isNumber()
	{
		return variant == 0;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isLowerAlpha()
	{
		return variant == 1;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isUpperAlpha()
	{
		return variant == 2;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isLowerRoman()
	{
		return variant == 3;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isUpperRoman()
	{
		return variant == 4;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isCircle()
	{
		return variant == 5;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isSquare()
	{
		return variant == 6;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isDisc()
	{
		return variant == 7;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isImage()
	{
		return variant == 8;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual RSImage asImage()
	{
		// On any other variant isImage() is false, and that false goes to SchemaException.ensure
		// before the cast is reached.
		SchemaException.ensure(isImage());
		return (RSImage)value;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean isNone()
	{
		return variant == 9;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual void match()
	{
		if (isNumber())
		{
			return;
		}
		else if (isLowerAlpha())
		{
			return;
		}
		else if (isUpperAlpha())
		{
			return;
		}
		else if (isLowerRoman())
		{
			return;
		}
		else if (isUpperRoman())
		{
			return;
		}
		else if (isCircle())
		{
			return;
		}
		else if (isSquare())
		{
			return;
		}
		else if (isDisc())
		{
			return;
		}
		else if (isImage())
		{
			return;
		}
		else if (isNone())
		{
			return;
		}
		// Reached only if the variant matches none of the ten known numbers; match extracts no
		// payload.
		throw Err.errM(this);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual void matchUnpack()
	{
		if (isNumber())
		{
			return;
		}
		else if (isLowerAlpha())
		{
			return;
		}
		else if (isUpperAlpha())
		{
			return;
		}
		else if (isLowerRoman())
		{
			return;
		}
		else if (isUpperRoman())
		{
			return;
		}
		else if (isCircle())
		{
			return;
		}
		else if (isSquare())
		{
			return;
		}
		else if (isDisc())
		{
			return;
		}
		else if (isImage())
		{
			// Calls asImage, which checks the variant and casts the payload to RSImage; the
			// returned value is not used.
			asImage();
			return;
		}
		else if (isNone())
		{
			return;
		}
		throw Err.errM(this);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		if (isNumber())
		{
			return "number";
		}
		else if (isLowerAlpha())
		{
			return "lowerAlpha";
		}
		else if (isUpperAlpha())
		{
			return "upperAlpha";
		}
		else if (isLowerRoman())
		{
			return "lowerRoman";
		}
		else if (isUpperRoman())
		{
			return "upperRoman";
		}
		else if (isCircle())
		{
			return "circle";
		}
		else if (isSquare())
		{
			return "square";
		}
		else if (isDisc())
		{
			return "disc";
		}
		else if (isImage())
		{
			// String concatenation inserts the payload through RSImage's own ToString.
			return "image(" + asImage() + ")";
		}
		else if (isNone())
		{
			return "none";
		}
		// Like match, any variant number outside the ten known ones makes ToString throw.
		throw SchemaException.err();
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(ListType obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Variants must match and so must the payloads. Two nulls are equal, null against non-null
		// is not, and otherwise value.Equals decides. For the singletons both values are null, so
		// the variant alone decides.
		return variant == obj.variant
							&& (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is ListType && eq((ListType)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Int32 GetHashCode()
	{
		//cache hash
		if (hash == 0)
		{
			// Same base formula as Kind: number (0) gives 1601, image (8) gives 8*(-71)+1601 =
			// 1033, and none (9) gives 9*(-70)+1601 = 971.
			Int32 sum = variant * (variant - 79) + 1601;
			if (value != null)
			{
				{
				    Object _name = value;
				    // The payload hash comes from StringImpl.hashCode if value is a String and
				    // from ObjectImpl.hashCode otherwise; image variants therefore hash by variant
				    // together with their image.
				    sum = sum ^ (_name is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)_name) : com.ms.vjsharp.lang.ObjectImpl.hashCode(_name));
				}
			}
			else
			{
				// Payload-free variants mix in TYPE_HASH instead of a payload hash.
				sum = sum ^ TYPE_HASH;
			}
			// A zero sum would look uncomputed, so TYPE_HASH is cached instead.
			hash = (sum != 0) ? sum : TYPE_HASH;
		}
		return hash;
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// A clone of a shared constant is a separate object but still equal through eq, which
		// compares variant and value rather than identity.
		return base.MemberwiseClone();
	}

}

} //namespace
