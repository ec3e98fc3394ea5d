/*
 * Tags one content payload (standard formatting context, picture, color table, font table or
 * anchor), or an empty unknown case, with an integer variant in an immutable value. The mk
 * factories take the raw parts, build the matching content object, and wrap it. Readers test with
 * an is method before calling the matching as method, which raises a schema error on a kind
 * mismatch. Equality and the lazily cached hash both depend on the tag and the payload.
 */
using genrap.convertschema.rtf;
using schema.runtime.datatypes;
using schema.runtime.err;
using io = System.IO;
using genrap.reportschema.@base;

namespace genrap.rtfimporter.types
{

	public class GenericContent : ImmObject
	{
	
		/// <summary>
		/// XORed into the unknown case's hash and substituted whenever the computed hash is zero.
		/// </summary>
		private const int TYPE_HASH = 730734274;
		private int hash = 0;
		/// <summary>
		/// Shared instance returned by every createUnknown call.
		/// </summary>
		private static readonly GenericContent CONST_UNKNOWN = new GenericContent(5);
	
		/// <summary>
		/// 0 standard, 1 picture, 2 color table, 3 font table, 4 anchor, 5 unknown.
		/// </summary>
		private readonly int variant;
		private readonly object value;
	
		private GenericContent(int variant)
		{
			this.variant = variant;
			value = null;
		}
	
		/// <summary>
		/// Rejects a null payload, so a null value occurs only in the unknown singleton.
		/// </summary>
		private GenericContent(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
	
		public static GenericContent createStandard(StandardContent value)
		{
			return new GenericContent(0,  value);
		}

		public static GenericContent createPicture(PictureContent value)
		{
			return new GenericContent(1,  value);
		}

		public static GenericContent createColorTable(ColorContent value)
		{
			return new GenericContent(2,  value);
		}

		public static GenericContent createFontTable(FontContent value)
		{
			return new GenericContent(3,  value);
		}

		public static GenericContent createAnchor(AnchorContent value)
		{
			return new GenericContent(4,  value);
		}

		public static GenericContent createUnknown()
		{
			return CONST_UNKNOWN;
		}
	
		/// <summary>
		/// Passes all ten arguments unchanged to StandardContent.create and wraps the result as
		/// variant 0; whatever that call requires of the OrNull arguments applies here.
		/// </summary>
		public static GenericContent mkStandard(ColorTable /* ColorTable */ colorTableOrNull, FontTable /* FontTable */ fontTableOrNull, RtfParElems /* RtfParElems */ curParElems, NestingLevel curLevel, RtfPageSettings /* RtfPageSettings */ pageSettings, bool isLinkStarted, int linkLevel, bool ignoreFieldDefaultValue, bool isFootnoteText, int footnoteTextEndLevel)
		{
			return createStandard(StandardContent.create(colorTableOrNull,fontTableOrNull,curParElems,curLevel,pageSettings,isLinkStarted,linkLevel,ignoreFieldDefaultValue,isFootnoteText,footnoteTextEndLevel));
		}

		/// <summary>
		/// The image may be null; PictureContent accepts that and the wrapper still gets a non-null
		/// PictureContent.
		/// </summary>
		public static GenericContent mkPicture(RSImage picOrNull)
		{
			return createPicture(PictureContent.create(picOrNull));
		}

		public static GenericContent mkColorTable(ColorTable colors)
		{
			return createColorTable(ColorContent.create(colors));
		}

		public static GenericContent mkFontTable(FontTable /* FontTable */ fonts, int defaultCharsetIndex)
		{
			return createFontTable(FontContent.create(fonts,defaultCharsetIndex));
		}

		public static GenericContent mkAnchor(string anchorLabel)
		{
			return createAnchor(AnchorContent.create(anchorLabel));
		}



		public virtual bool isStandard()
		{
			return (variant == 0);
		}

		/// <summary>
		/// Checks the tag before casting, so a wrong-kind call surfaces as a schema error.
		/// </summary>
		public virtual StandardContent asStandard()
		{
			SchemaException.ensure(isStandard());
			return (StandardContent)value;
		}
	
		public virtual bool isPicture()
		{
			return (variant == 1);
		}

		public virtual PictureContent asPicture()
		{
			SchemaException.ensure(isPicture());
			return (PictureContent)value;
		}
	
		public virtual bool isColorTable()
		{
			return (variant == 2);
		}

		public virtual ColorContent asColorTable()
		{
			SchemaException.ensure(isColorTable());
			return (ColorContent)value;
		}
	
		public virtual bool isFontTable()
		{
			return (variant == 3);
		}

		public virtual FontContent asFontTable()
		{
			SchemaException.ensure(isFontTable());
			return (FontContent)value;
		}
	
		public virtual bool isAnchor()
		{
			return (variant == 4);
		}

		public virtual AnchorContent asAnchor()
		{
			SchemaException.ensure(isAnchor());
			return (AnchorContent)value;
		}
	
		public virtual bool isUnknown()
		{
			return (variant == 5);
		}
	





		/// <summary>
		/// Throws only if the tag is outside 0 to 5; matchUnpack additionally runs the accessor for
		/// the kind found.
		/// </summary>
		public virtual void match()
		{
			if (isStandard()) { } else
			if (isPicture()) { } else
			if (isColorTable()) { } else
			if (isFontTable()) { } else
			if (isAnchor()) { } else
			if (isUnknown()) { } else
				throw ocean.common.Err.errM(this);
		}
	
		public virtual void matchUnpack()
		{
			if (isStandard()) asStandard(); else
			if (isPicture()) asPicture(); else
			if (isColorTable()) asColorTable(); else
			if (isFontTable()) asFontTable(); else
			if (isAnchor()) asAnchor(); else
			if (isUnknown()) { } else
				throw ocean.common.Err.errM(this);
		}
	

		public override string ToString()
		{
			if (isStandard())
				return "standard(" + asStandard() + ")";
			if (isPicture())
				return "picture(" + asPicture() + ")";
			if (isColorTable())
				return "colorTable(" + asColorTable() + ")";
			if (isFontTable())
				return "fontTable(" + asFontTable() + ")";
			if (isAnchor())
				return "anchor(" + asAnchor() + ")";
			if (isUnknown())
				return "unknown";
			throw SchemaException.err();
		}

		public virtual bool eq(GenericContent obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Equal only when the tags match and the payloads are Equal; unknown values compare
			// equal through the null case.
			if (variant == obj.variant
				&& (
					(value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))
					))
				return true;
			return false;
		}
	
		public override bool Equals(object obj)
		{
			return (obj is GenericContent && eq((GenericContent)obj));
		}
	
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed from the tag, e.g. variant 2 gives 2 * (2 - 79) + 1601 = 1447, then XOR the
				// payload hash.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
					hash ^= (value is string) ? ((string)value).GetHashCode() : value.GetHashCode();
				else
					hash ^= TYPE_HASH;
				// Zero marks "not computed", so a zero result is replaced with TYPE_HASH.
				hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}
	}

}
