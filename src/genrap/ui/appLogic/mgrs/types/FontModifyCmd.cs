/*
 * Tagged union of font edit commands. Variants 0 to 6 are plain flags, held as shared singletons
 * with no payload. Variants 7 to 12 carry a payload object, set by the typed create methods
 * through the second constructor, which rejects null. Callers test the tag with isX and then read
 * the payload with the matching asX, which asserts the tag before casting. eq and GetHashCode
 * combine the tag with the payload's own Equals and hash, and the hash is cached on first use.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using schema.runtime.datatypes;


	public class FontModifyCmd : ImmObject
	{

		private const int TYPE_HASH = 1066388081;


		/// <summary>
		/// Lazily computed hash, where 0 means not yet computed.
		/// </summary>
		private int hash;

		/// <summary>
		/// Tag from 0 to 12; it selects which isX test is true and which type value holds.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Null for the flag variants. For the rest it holds a ColorOption, UnderlineOption,
		/// FontNameOption, FontSizeOption or DensityInput, matching the tag.
		/// </summary>
		private readonly object value;


		private static readonly FontModifyCmd CONST_BOLD = new FontModifyCmd(0);
		private static readonly FontModifyCmd CONST_ITALIC = new FontModifyCmd(1);
		private static readonly FontModifyCmd CONST_SUBSCRIPT = new FontModifyCmd(2);
		private static readonly FontModifyCmd CONST_SUPSCRIPT = new FontModifyCmd(3);
		private static readonly FontModifyCmd CONST_SINGLESTRIKE = new FontModifyCmd(4);
		private static readonly FontModifyCmd CONST_DOUBLESTRIKE = new FontModifyCmd(5);
		private static readonly FontModifyCmd CONST_SHADE = new FontModifyCmd(6);

		/// <summary>
		/// Used only for the payload-free singletons, so value stays null.
		/// </summary>
		private FontModifyCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private FontModifyCmd(int variant, object value)
		{
			this.hash = 0;
			// Checked before the fields are set, so a null payload fails inside the factory, for
			// example in createColor(null).
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static FontModifyCmd createBold()
		{
			return CONST_BOLD;
		}

		public static FontModifyCmd createItalic()
		{
			return CONST_ITALIC;
		}

		public static FontModifyCmd createSubscript()
		{
			return CONST_SUBSCRIPT;
		}

		public static FontModifyCmd createSupscript()
		{
			return CONST_SUPSCRIPT;
		}

		public static FontModifyCmd createSingleStrike()
		{
			return CONST_SINGLESTRIKE;
		}

		public static FontModifyCmd createDoubleStrike()
		{
			return CONST_DOUBLESTRIKE;
		}

		public static FontModifyCmd createShade()
		{
			return CONST_SHADE;
		}

		/// <summary>
		/// Color and background color share the ColorOption payload type and differ only in the
		/// tag, 7 versus 8, so the same ColorOption yields two unequal commands.
		/// </summary>
		public static FontModifyCmd createColor(ColorOption value)
		{
			return new FontModifyCmd(7, value);
		}

		public static FontModifyCmd createBgColor(ColorOption value)
		{
			return new FontModifyCmd(8, value);
		}

		public static FontModifyCmd createUnderline(UnderlineOption value)
		{
			return new FontModifyCmd(9, value);
		}

		public static FontModifyCmd createFontName(FontNameOption value)
		{
			return new FontModifyCmd(10, value);
		}

		public static FontModifyCmd createFontSize(FontSizeOption value)
		{
			return new FontModifyCmd(11, value);
		}

		public static FontModifyCmd createDensity(DensityInput value)
		{
			return new FontModifyCmd(12, value);
		}

		/// <summary>
		/// Builds the DensityInput from the text and option first, then tags it as variant 12.
		/// </summary>
		public static FontModifyCmd mkDensity(string text, DensityOption value)
		{
			return FontModifyCmd.createDensity(DensityInput.create(text, value));
		}

		public virtual bool isBold()
		{
			return this.variant == 0;
		}

		public virtual bool isItalic()
		{
			return this.variant == 1;
		}

		public virtual bool isSubscript()
		{
			return this.variant == 2;
		}

		public virtual bool isSupscript()
		{
			return this.variant == 3;
		}

		public virtual bool isSingleStrike()
		{
			return this.variant == 4;
		}

		public virtual bool isDoubleStrike()
		{
			return this.variant == 5;
		}

		public virtual bool isShade()
		{
			return this.variant == 6;
		}

		public virtual bool isColor()
		{
			return this.variant == 7;
		}

		/// <summary>
		/// Fails through SchemaException.ensure when the tag is not 7, so the cast below runs only
		/// on a payload stored by createColor.
		/// </summary>
		public virtual ColorOption asColor()
		{
			schema.runtime.err.SchemaException.ensure(this.isColor());
			return (ColorOption)this.value;
		}

		public virtual bool isBgColor()
		{
			return this.variant == 8;
		}

		public virtual ColorOption asBgColor()
		{
			schema.runtime.err.SchemaException.ensure(this.isBgColor());
			return (ColorOption)this.value;
		}

		public virtual bool isUnderline()
		{
			return this.variant == 9;
		}

		public virtual UnderlineOption asUnderline()
		{
			schema.runtime.err.SchemaException.ensure(this.isUnderline());
			return (UnderlineOption)this.value;
		}

		public virtual bool isFontName()
		{
			return this.variant == 10;
		}

		public virtual FontNameOption asFontName()
		{
			schema.runtime.err.SchemaException.ensure(this.isFontName());
			return (FontNameOption)this.value;
		}

		public virtual bool isFontSize()
		{
			return this.variant == 11;
		}

		public virtual FontSizeOption asFontSize()
		{
			schema.runtime.err.SchemaException.ensure(this.isFontSize());
			return (FontSizeOption)this.value;
		}

		public virtual bool isDensity()
		{
			return this.variant == 12;
		}

		public virtual DensityInput asDensity()
		{
			schema.runtime.err.SchemaException.ensure(this.isDensity());
			return (DensityInput)this.value;
		}

		public virtual void match()
		{
			if (this.isBold())
			{
			}
			else if (this.isItalic())
			{
			}
			else if (this.isSubscript())
			{
			}
			else if (this.isSupscript())
			{
			}
			else if (this.isSingleStrike())
			{
			}
			else if (this.isDoubleStrike())
			{
			}
			else if (this.isShade())
			{
			}
			else if (this.isColor())
			{
			}
			else if (this.isBgColor())
			{
			}
			else if (this.isUnderline())
			{
			}
			else if (this.isFontName())
			{
			}
			else if (this.isFontSize())
			{
			}
			else if (this.isDensity())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but for payload variants it also calls the matching asX accessor, so the tag
		/// check and the cast on value both run; the results are discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isBold())
			{
			}
			else if (this.isItalic())
			{
			}
			else if (this.isSubscript())
			{
			}
			else if (this.isSupscript())
			{
			}
			else if (this.isSingleStrike())
			{
			}
			else if (this.isDoubleStrike())
			{
			}
			else if (this.isShade())
			{
			}
			else if (this.isColor())
			{
				this.asColor();
			}
			else if (this.isBgColor())
			{
				this.asBgColor();
			}
			else if (this.isUnderline())
			{
				this.asUnderline();
			}
			else if (this.isFontName())
			{
				this.asFontName();
			}
			else if (this.isFontSize())
			{
				this.asFontSize();
			}
			else if (this.isDensity())
			{
				this.asDensity();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}


		public override string ToString()
		{
			if (this.isBold())
			{
				return "bold";
			}
			else if (this.isItalic())
			{
				return "italic";
			}
			else if (this.isSubscript())
			{
				return "subscript";
			}
			else if (this.isSupscript())
			{
				return "supscript";
			}
			else if (this.isSingleStrike())
			{
				return "singleStrike";
			}
			else if (this.isDoubleStrike())
			{
				return "doubleStrike";
			}
			else if (this.isShade())
			{
				return "shade";
			}
			else if (this.isColor())
			{
				// Payload variants render as the command name with the payload's own ToString
				// inside parentheses, such as color(...) around the ColorOption text.
				return "" + "color(" + this.asColor() + ")";
			}
			else if (this.isBgColor())
			{
				return "" + "bgColor(" + this.asBgColor() + ")";
			}
			else if (this.isUnderline())
			{
				return "" + "underline(" + this.asUnderline() + ")";
			}
			else if (this.isFontName())
			{
				return "" + "fontName(" + this.asFontName() + ")";
			}
			else if (this.isFontSize())
			{
				return "" + "fontSize(" + this.asFontSize() + ")";
			}
			else if (this.isDensity())
			{
				return "" + "density(" + this.asDensity() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		public virtual bool eq(FontModifyCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Tags must match first, then payloads are compared with their own Equals. Flag
				// variants both hold a null value, so they are equal once their tags match.
				return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
			}
		}

		public override bool Equals(object obj)
		{
			return obj is FontModifyCmd && this.eq((FontModifyCmd)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The tag is mixed in through variant * (variant - 79) + 1601. For the same
				// ColorOption, color gives 7 * -72 + 1601 = 1097 and bgColor gives 8 * -71 + 1601
				// = 1033 before the payload hash is XORed in, so the two usually hash apart.
				int x = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object value = this.value;
					x = x ^ value.GetHashCode();
				}
				else
				{
					// Flag variants have no payload hash to add, so TYPE_HASH is folded in
					// instead.
					x = x ^ TYPE_HASH;
				}
				// A result of 0 is replaced by TYPE_HASH, since 0 marks the hash as not computed.
				this.hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}

	}

}
