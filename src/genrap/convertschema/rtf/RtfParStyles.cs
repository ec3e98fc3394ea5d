/*
 * Holds nine paragraph formatting settings for RTF output as one immutable value. create and every
 * setX check their argument for null and build a fresh instance, so each field of any instance is
 * non-null. A setX call copies the other eight fields unchanged and leaves the receiver as it was.
 * eq compares the fields one by one through each field type's own eq, and GetHashCode combines the
 * field hashes and caches the result.
 */
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.convertschema.rtf
{
    public class RtfParStyles : ImmObject
    {
        /// <summary>
        /// Starting value of the combined hash, also used in place of a result of zero.
        /// </summary>
        private const int TYPE_HASH = 407085823;

        /// <summary>
        /// Cache for GetHashCode; zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        private readonly RtfFont font;
        private readonly RSHTabPosArray hTabPos;
        private readonly RSMargin margins;
        private readonly RtfBorderSet borders;
        private readonly RSTextAlign align;
        private readonly RSLineSpacing lineSpacing;
        private readonly RSTextIndent indent;
        private readonly RSDirection direction;
        private readonly BackgroundStyle backgroundStyle;

        /// <summary>
        /// Stores the arguments without checking them; every caller in this class checks for null
        /// first, which keeps all nine fields non-null.
        /// </summary>
        private RtfParStyles(RtfFont font, RSHTabPosArray hTabPos, RSMargin margins, RtfBorderSet borders, RSTextAlign align, RSLineSpacing lineSpacing, RSTextIndent indent, RSDirection direction, BackgroundStyle backgroundStyle) :  base()
        {
            this.hash = 0;
            this.font = font;
            this.hTabPos = hTabPos;
            this.margins = margins;
            this.borders = borders;
            this.align = align;
            this.lineSpacing = lineSpacing;
            this.indent = indent;
            this.direction = direction;
            this.backgroundStyle = backgroundStyle;
        }

        /// <summary>
        /// The only public way to build an instance. It fails through SchemaException.ensure on the
        /// first null argument, checking them in parameter order.
        /// </summary>
        public static RtfParStyles create(RtfFont font, RSHTabPosArray hTabPos, RSMargin margins, RtfBorderSet borders, RSTextAlign align, RSLineSpacing lineSpacing, RSTextIndent indent, RSDirection direction, BackgroundStyle backgroundStyle)
        {
            SchemaException.ensure(font != null);
            SchemaException.ensure(hTabPos != null);
            SchemaException.ensure(margins != null);
            SchemaException.ensure(borders != null);
            SchemaException.ensure(align != null);
            SchemaException.ensure(lineSpacing != null);
            SchemaException.ensure(indent != null);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(backgroundStyle != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfFont getFont()
        {
            return font;
        }

        public virtual RSHTabPosArray getHTabPos()
        {
            return hTabPos;
        }

        public virtual RSMargin getMargins()
        {
            return margins;
        }

        public virtual RtfBorderSet getBorders()
        {
            return borders;
        }

        public virtual RSTextAlign getAlign()
        {
            return align;
        }

        public virtual RSLineSpacing getLineSpacing()
        {
            return lineSpacing;
        }

        public virtual RSTextIndent getIndent()
        {
            return indent;
        }

        public virtual RSDirection getDirection()
        {
            return direction;
        }

        public virtual BackgroundStyle getBackgroundStyle()
        {
            return backgroundStyle;
        }

        /// <summary>
        /// Each setX returns a new instance that differs in that one field alone and refuses null,
        /// while the receiver stays unchanged. Chained calls such as
        /// create(...).setFont(f).setAlign(a) therefore build up a new style step by step.
        /// </summary>
        public virtual RtfParStyles setFont(RtfFont font)
        {
            SchemaException.ensure(font != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setHTabPos(RSHTabPosArray hTabPos)
        {
            SchemaException.ensure(hTabPos != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setMargins(RSMargin margins)
        {
            SchemaException.ensure(margins != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setBorders(RtfBorderSet borders)
        {
            SchemaException.ensure(borders != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setAlign(RSTextAlign align)
        {
            SchemaException.ensure(align != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setLineSpacing(RSLineSpacing lineSpacing)
        {
            SchemaException.ensure(lineSpacing != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setIndent(RSTextIndent indent)
        {
            SchemaException.ensure(indent != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setDirection(RSDirection direction)
        {
            SchemaException.ensure(direction != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        public virtual RtfParStyles setBackgroundStyle(BackgroundStyle backgroundStyle)
        {
            SchemaException.ensure(backgroundStyle != null);
            return new RtfParStyles(font, hTabPos, margins, borders, align, lineSpacing, indent, direction, backgroundStyle);
        }

        //## Object.equals ##
        public override bool Equals(object obj)
        {
            return obj is RtfParStyles && eq((RtfParStyles)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it compares all nine
        /// fields in declaration order and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(RtfParStyles obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqFont(this, obj) && eqHTabPos(this, obj) && eqMargins(this, obj) && eqBorders(this, obj) && eqAlign(this, obj) && eqLineSpacing(this, obj) && eqIndent(this, obj) && eqDirection(this, obj) && eqBackgroundStyle(this, obj);
        }

        /// <summary>
        /// Compares with null in mind: two nulls are equal, a single null is not, and otherwise the
        /// field type's eq decides. Because fields are never null here, only that last case arises
        /// for instances of this class.
        /// </summary>
        private static bool eqFont(RtfParStyles o1, RtfParStyles o2)
        {
            RtfFont a = o1.getFont();
            RtfFont b = o2.getFont();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqHTabPos(RtfParStyles o1, RtfParStyles o2)
        {
            RSHTabPosArray a = o1.getHTabPos();
            RSHTabPosArray b = o2.getHTabPos();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqMargins(RtfParStyles o1, RtfParStyles o2)
        {
            RSMargin a = o1.getMargins();
            RSMargin b = o2.getMargins();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqBorders(RtfParStyles o1, RtfParStyles o2)
        {
            RtfBorderSet a = o1.getBorders();
            RtfBorderSet b = o2.getBorders();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqAlign(RtfParStyles o1, RtfParStyles o2)
        {
            RSTextAlign a = o1.getAlign();
            RSTextAlign b = o2.getAlign();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqLineSpacing(RtfParStyles o1, RtfParStyles o2)
        {
            RSLineSpacing a = o1.getLineSpacing();
            RSLineSpacing b = o2.getLineSpacing();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqIndent(RtfParStyles o1, RtfParStyles o2)
        {
            RSTextIndent a = o1.getIndent();
            RSTextIndent b = o2.getIndent();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqDirection(RtfParStyles o1, RtfParStyles o2)
        {
            RSDirection a = o1.getDirection();
            RSDirection b = o2.getDirection();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The last check in eq, reached only when the eight fields before it all match.
        /// </summary>
        private static bool eqBackgroundStyle(RtfParStyles o1, RtfParStyles o2)
        {
            BackgroundStyle a = o1.getBackgroundStyle();
            BackgroundStyle b = o2.getBackgroundStyle();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        //## Object.toString ##
        public override string ToString()
        {
            // Prints every field as name=value inside braces, separated by commas, as in
            // {font=..., hTabPos=..., ...}, in the same order eq compares them.
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("font=");
            sb.append(this.getFont());
            sb.append(", ");
            sb.append("hTabPos=");
            sb.append(this.getHTabPos());
            sb.append(", ");
            sb.append("margins=");
            sb.append(this.getMargins());
            sb.append(", ");
            sb.append("borders=");
            sb.append(this.getBorders());
            sb.append(", ");
            sb.append("align=");
            sb.append(this.getAlign());
            sb.append(", ");
            sb.append("lineSpacing=");
            sb.append(this.getLineSpacing());
            sb.append(", ");
            sb.append("indent=");
            sb.append(this.getIndent());
            sb.append(", ");
            sb.append("direction=");
            sb.append(this.getDirection());
            sb.append(", ");
            sb.append("backgroundStyle=");
            sb.append(this.getBackgroundStyle());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Computed once and cached; the fields never change after construction, so the cached
            // value stays valid.
            if (hash == 0)
            {
                // The GetHashCode calls below need no null checks because every field is non-null.
                int hashTmp = TYPE_HASH;
                // Each field's hash is offset by its own constant before being XORed in, so two
                // fields with equal hashes do not cancel each other out. The additions wrap on
                // overflow in the default unchecked context.
                hashTmp ^= font.GetHashCode() + -606049889;
                hashTmp ^= hTabPos.GetHashCode() + -2095139401;
                hashTmp ^= margins.GetHashCode() + -1564536523;
                hashTmp ^= borders.GetHashCode() + 1958539895;
                hashTmp ^= align.GetHashCode() + -1612389451;
                hashTmp ^= lineSpacing.GetHashCode() + -2128758177;
                hashTmp ^= indent.GetHashCode() + 1786264060;
                hashTmp ^= direction.GetHashCode() + -198869969;
                hashTmp ^= backgroundStyle.GetHashCode() + 881006035;
                // Zero is swapped for TYPE_HASH because a zero cache means not computed, and would
                // otherwise force a recomputation on every call.
                hash = hashTmp == 0 ? TYPE_HASH : hashTmp;
            }
            return hash;
        }


        /// <summary>
        /// Calls ObjectImpl.clone on this instance, then returns what the base MemberwiseClone
        /// returns.
        /// </summary>
        public virtual object MemberwiseClone()
        {
		// vjsc.linked issue: no support for covariant types so called directly the base version
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
    }
}
