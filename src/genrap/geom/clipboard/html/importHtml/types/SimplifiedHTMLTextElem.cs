/*
 * Represents one piece of imported HTML text as a tagged union selected by an integer variant.
 * Variant 0 is a caption carrying a string, variants 1 to 4 are payload-free markers (paragraph
 * break, soft paragraph break, tab, non-breaking space), and variant 5 carries an RSImage. Marker
 * factories return shared instances, while caption and image factories build a new object each
 * time. The is methods test the variant; the as methods assert it before casting the payload.
 * match, matchUnpack and ToString walk the variants in the same order and fail on any other code.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimplifiedHTMLTextElem : ImmObject
	{
		private const int TYPE_HASH = -1275514209;

		private int hash;
		/// <summary>
		/// Shared marker instances, so repeated createParBreak calls return the same object and eq
		/// settles them at its reference check.
		/// </summary>
		private static readonly SimplifiedHTMLTextElem CONST_PARBREAK = new SimplifiedHTMLTextElem(1);
		private static readonly SimplifiedHTMLTextElem CONST_SOFTPARBREAK = new SimplifiedHTMLTextElem(2);
		private static readonly SimplifiedHTMLTextElem CONST_TAB = new SimplifiedHTMLTextElem(3);
		private static readonly SimplifiedHTMLTextElem CONST_NBSP = new SimplifiedHTMLTextElem(4);

		/// <summary>
		/// Ranges from 0 to 5; value is null exactly for codes 1 to 4, which use the payload-free
		/// constructor.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		private SimplifiedHTMLTextElem(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Rejects a null payload, so createCaption(null) or createImage(null) fails here.
		/// </summary>
		private SimplifiedHTMLTextElem(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static SimplifiedHTMLTextElem createCaption(System.String value)
		{
			return new SimplifiedHTMLTextElem(0, value);
		}

		public static SimplifiedHTMLTextElem createParBreak()
		{
			return CONST_PARBREAK;
		}

		public static SimplifiedHTMLTextElem createSoftParBreak()
		{
			return CONST_SOFTPARBREAK;
		}

		public static SimplifiedHTMLTextElem createTab()
		{
			return CONST_TAB;
		}

		public static SimplifiedHTMLTextElem createNbsp()
		{
			return CONST_NBSP;
		}

		public static SimplifiedHTMLTextElem createImage(RSImage value)
		{
			return new SimplifiedHTMLTextElem(5, value);
		}

		public virtual System.Boolean isCaption()
		{
			return 0 == variant;
		}

		public virtual System.String asCaption()
		{
			// The ensure call makes a non-caption variant fail here instead of casting a null or
			// an RSImage to string.
			SchemaException.ensure(isCaption());
			return ((System.String)value);
		}

		public virtual System.Boolean isParBreak()
		{
			return 1 == variant;
		}

		public virtual System.Boolean isSoftParBreak()
		{
			return 2 == variant;
		}

		public virtual System.Boolean isTab()
		{
			return 3 == variant;
		}

		public virtual System.Boolean isNbsp()
		{
			return 4 == variant;
		}

		public virtual System.Boolean isImage()
		{
			return 5 == variant;
		}

		public virtual RSImage asImage()
		{
			SchemaException.ensure(isImage());
			return ((RSImage)value);
		}

		public virtual void match()
		{
			if (isCaption())
			{
			}
			else if (isParBreak())
			{
			}
			else if (isSoftParBreak())
			{
			}
			else if (isTab())
			{
			}
			else if (isNbsp())
			{
			}
			else if (isImage())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isCaption())
			{
				System.String unpacked = asCaption();
			}
			else if (isParBreak())
			{
			}
			else if (isSoftParBreak())
			{
			}
			else if (isTab())
			{
			}
			else if (isNbsp())
			{
			}
			else if (isImage())
			{
				RSImage unpacked = asImage();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isCaption())
			{
				return new StringBuffer().append("caption(").append(asCaption()).append(")").ToString();
			}
			else if (isParBreak())
			{
				return "parBreak";
			}
			else if (isSoftParBreak())
			{
				return "softParBreak";
			}
			else if (isTab())
			{
				return "tab";
			}
			else if (isNbsp())
			{
				return "nbsp";
			}
			else if (isImage())
			{
				return new StringBuffer().append("image(").append((System.Object)asImage()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual System.Boolean eq(SimplifiedHTMLTextElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two elements are equal when the variants match and the payloads are both null or
			// equal by Equals; two captions with the same text count as equal even as separate
			// objects.
			if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			return false;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is SimplifiedHTMLTextElem && eq((SimplifiedHTMLTextElem)obj);
		}

		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				// Gives each variant a distinct base: variant 0 gives 0*(-79)+1601 = 1601, variant
				// 1 gives 1*(-78)+1601 = 1523, and variant 5 gives 5*(-74)+1601 = 1231.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Hashes string payloads through the Java string hash and others through
					// ObjectImpl.hashCode, so captions with equal text hash alike.
					h ^= (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH so the cache test above stays meaningful.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
