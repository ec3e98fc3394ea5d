/*
 * Holds an immutable bundle of paragraph and cell formatting. It has a required font, border and
 * paragraph margin, plus nine optional settings: tab position, vertical and horizontal alignment,
 * cell margin, text alignment, direction, line spacing, indentation and background. Instances come
 * only from create, which rejects a null required field. Every set method returns a fresh copy
 * with one field replaced, so a style never changes once built. Equality compares each field with
 * that field type's own eq, treating two absent optional values as equal. GetHashCode folds the
 * same twelve fields into a value cached in the one mutable field.
 */
using System;
using genrap.manip.intf.types;

namespace genrap.manip.intf.types
{
    /// <summary>
    /// Manipostyl combined
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ManipStyle : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once
        /// filled the cache is reused. This is the only field assigned after construction.
        /// </summary>
        private int hash;
        /// <summary>
        /// Font, border and margin are held non-null by create and their set methods, so
        /// GetHashCode hashes them without a null test. The other nine style fields may hold null,
        /// meaning the setting is absent.
        /// </summary>
        private readonly ManipFontStyle font;
        private readonly ManipBorderStyle border;
        private readonly genrap.reportschema.RSHTabPosStyle hTabPos;
        private readonly genrap.reportschema.document.RSVAlign vAlign;
        private readonly genrap.reportschema.document.RSHAlign hAlign;
        private readonly genrap.reportschema.document.RSMargin cellMargin;
        private readonly ParMargin margin;
        private readonly genrap.reportschema.document.RSTextAlign textAlign;
        private readonly genrap.reportschema.document.RSDirection direction;
        private readonly genrap.reportschema.document.RSLineSpacing lineSpacing;
        private readonly genrap.reportschema.document.RSTextIndent indentation;
        private readonly genrap.reportschema.document.BackgroundStyle backgroundStyle;

        /// <summary>
        /// Performs no validation. The null checks for the required fields live in create, setFont,
        /// setBorder and setMargin, so any new path that builds an instance must repeat them.
        /// </summary>
        private ManipStyle(ManipFontStyle font, ManipBorderStyle border, genrap.reportschema.RSHTabPosStyle hTabPos, genrap.reportschema.document.RSVAlign vAlign, genrap.reportschema.document.RSHAlign hAlign, genrap.reportschema.document.RSMargin cellMargin, ParMargin margin, genrap.reportschema.document.RSTextAlign textAlign, genrap.reportschema.document.RSDirection direction, genrap.reportschema.document.RSLineSpacing lineSpacing, genrap.reportschema.document.RSTextIndent indentation, genrap.reportschema.document.BackgroundStyle backgroundStyle)
        {
            // Starting the cache at 0 makes the first GetHashCode call compute the value.
            this.hash = 0;
            this.font = font;
            this.border = border;
            this.hTabPos = hTabPos;
            this.vAlign = vAlign;
            this.hAlign = hAlign;
            this.cellMargin = cellMargin;
            this.margin = margin;
            this.textAlign = textAlign;
            this.direction = direction;
            this.lineSpacing = lineSpacing;
            this.indentation = indentation;
            this.backgroundStyle = backgroundStyle;
        }

        /// <summary>
        /// Create ManipStyle
        /// </summary>
        public static ManipStyle create(ManipFontStyle font, ManipBorderStyle border, genrap.reportschema.RSHTabPosStyle hTabPosOrNull, genrap.reportschema.document.RSVAlign vAlignOrNull, genrap.reportschema.document.RSHAlign hAlignOrNull, genrap.reportschema.document.RSMargin cellMarginOrNull, ParMargin margin, genrap.reportschema.document.RSTextAlign textAlignOrNull, genrap.reportschema.document.RSDirection directionOrNull, genrap.reportschema.document.RSLineSpacing lineSpacingOrNull, genrap.reportschema.document.RSTextIndent indentationOrNull, genrap.reportschema.document.BackgroundStyle backgroundStyleOrNull)
        {
            // Only font, border and margin are guarded by SchemaException.ensure. The nine
            // parameters named OrNull pass through unchecked, and a null there records an absent
            // setting.
            schema.runtime.err.SchemaException.ensure(font != null);
            schema.runtime.err.SchemaException.ensure(border != null);
            schema.runtime.err.SchemaException.ensure(margin != null);
            return new ManipStyle(font, border, hTabPosOrNull, vAlignOrNull, hAlignOrNull, cellMarginOrNull, margin, textAlignOrNull, directionOrNull, lineSpacingOrNull, indentationOrNull, backgroundStyleOrNull);
        }

        /// <summary>
        /// Getter method for font
        /// </summary>
        public virtual ManipFontStyle getFont()
        {
            // Getters without the try prefix serve the three required fields and return non-null
            // for any instance made through create or the set methods.
            return this.font;
        }

        /// <summary>
        /// Getter method for border
        /// </summary>
        public virtual ManipBorderStyle getBorder()
        {
            return this.border;
        }

        /// <summary>
        /// Try getter method for hTabPos
        /// </summary>
        public virtual genrap.reportschema.RSHTabPosStyle tryGetHTabPos()
        {
            // Try getters return null when the setting was never given, so callers must test the
            // result before using it.
            return this.hTabPos;
        }

        /// <summary>
        /// Try getter method for vAlign
        /// </summary>
        public virtual genrap.reportschema.document.RSVAlign tryGetVAlign()
        {
            return this.vAlign;
        }

        /// <summary>
        /// Try getter method for hAlign
        /// </summary>
        public virtual genrap.reportschema.document.RSHAlign tryGetHAlign()
        {
            return this.hAlign;
        }

        /// <summary>
        /// Try getter method for cellMargin
        /// </summary>
        public virtual genrap.reportschema.document.RSMargin tryGetCellMargin()
        {
            return this.cellMargin;
        }

        /// <summary>
        /// Getter method for margin
        /// </summary>
        public virtual ParMargin getMargin()
        {
            return this.margin;
        }

        /// <summary>
        /// Try getter method for textAlign
        /// </summary>
        public virtual genrap.reportschema.document.RSTextAlign tryGetTextAlign()
        {
            return this.textAlign;
        }

        /// <summary>
        /// Try getter method for direction
        /// </summary>
        public virtual genrap.reportschema.document.RSDirection tryGetDirection()
        {
            return this.direction;
        }

        /// <summary>
        /// Try getter method for lineSpacing
        /// </summary>
        public virtual genrap.reportschema.document.RSLineSpacing tryGetLineSpacing()
        {
            return this.lineSpacing;
        }

        /// <summary>
        /// Try getter method for indentation
        /// </summary>
        public virtual genrap.reportschema.document.RSTextIndent tryGetIndentation()
        {
            return this.indentation;
        }

        /// <summary>
        /// Try getter method for backgroundStyle
        /// </summary>
        public virtual genrap.reportschema.document.BackgroundStyle tryGetBackgroundStyle()
        {
            return this.backgroundStyle;
        }

        /// <summary>
        /// Modifier for font
        /// </summary>
        public virtual ManipStyle setFont(ManipFontStyle font)
        {
            // Returns a new style with only the font swapped; the receiver is untouched, so the
            // caller must keep the returned value. A chain such as s.setFont(f).setBorder(b)
            // creates two new instances.
            schema.runtime.err.SchemaException.ensure(font != null);
            return new ManipStyle(font, this.border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, this.margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for border
        /// </summary>
        public virtual ManipStyle setBorder(ManipBorderStyle border)
        {
            // The border follows the same non-null rule as in create.
            schema.runtime.err.SchemaException.ensure(border != null);
            return new ManipStyle(this.font, border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, this.margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for hTabPos
        /// </summary>
        public virtual ManipStyle setHTabPos(genrap.reportschema.RSHTabPosStyle hTabPosOrNull)
        {
            // No check is made here, so passing null clears the tab position in the returned copy.
            // The same holds for every set method whose parameter is named OrNull.
            return new ManipStyle(this.font, this.border, hTabPosOrNull, this.vAlign, this.hAlign, this.cellMargin, this.margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for vAlign
        /// </summary>
        public virtual ManipStyle setVAlign(genrap.reportschema.document.RSVAlign vAlignOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, vAlignOrNull, this.hAlign, this.cellMargin, this.margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for hAlign
        /// </summary>
        public virtual ManipStyle setHAlign(genrap.reportschema.document.RSHAlign hAlignOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, hAlignOrNull, this.cellMargin, this.margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for cellMargin
        /// </summary>
        public virtual ManipStyle setCellMargin(genrap.reportschema.document.RSMargin cellMarginOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, this.hAlign, cellMarginOrNull, this.margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for margin
        /// </summary>
        public virtual ManipStyle setMargin(ParMargin margin)
        {
            // Margin is required, so unlike cellMargin it cannot be cleared with null.
            schema.runtime.err.SchemaException.ensure(margin != null);
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for textAlign
        /// </summary>
        public virtual ManipStyle setTextAlign(genrap.reportschema.document.RSTextAlign textAlignOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, this.margin, textAlignOrNull, this.direction, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for direction
        /// </summary>
        public virtual ManipStyle setDirection(genrap.reportschema.document.RSDirection directionOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, this.margin, this.textAlign, directionOrNull, this.lineSpacing, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for lineSpacing
        /// </summary>
        public virtual ManipStyle setLineSpacing(genrap.reportschema.document.RSLineSpacing lineSpacingOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, this.margin, this.textAlign, this.direction, lineSpacingOrNull, this.indentation, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for indentation
        /// </summary>
        public virtual ManipStyle setIndentation(genrap.reportschema.document.RSTextIndent indentationOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, this.margin, this.textAlign, this.direction, this.lineSpacing, indentationOrNull, this.backgroundStyle);
        }

        /// <summary>
        /// Modifier for backgroundStyle
        /// </summary>
        public virtual ManipStyle setBackgroundStyle(genrap.reportschema.document.BackgroundStyle backgroundStyleOrNull)
        {
            return new ManipStyle(this.font, this.border, this.hTabPos, this.vAlign, this.hAlign, this.cellMargin, this.margin, this.textAlign, this.direction, this.lineSpacing, this.indentation, backgroundStyleOrNull);
        }
        public override bool Equals(Object obj)
        {
            // The type test turns null or any non-ManipStyle argument into false before eq is
            // reached. A subclass instance also passes the test.
            return (obj is ManipStyle) && eq(((ManipStyle)(obj)));
        }
        public virtual bool eq(ManipStyle obj)
        {
            if
                (obj == null)
            {
                return false;
            }
            // The reference shortcut skips all twelve field comparisons when both sides are the
            // same object.
            if ((Object)this == obj)
                return true;
            // The && chain stops at the first differing field. The order of the helpers affects
            // only how much work is done, not the answer.
            return eqFont(this, obj) && eqBorder(this, obj) && eqHTabPos(this, obj) && eqVAlign(this, obj) && eqHAlign(this, obj) && eqCellMargin(this, obj) && eqMargin(this, obj) && eqTextAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndentation(this, obj) && eqBackgroundStyle(this, obj);
        }
        private static bool eqFont(ManipStyle o1, ManipStyle o2)
        {
            ManipFontStyle f1 = o1.getFont();
            ManipFontStyle f2 = o2.getFont();
            // Each helper applies one three-way rule. Two nulls are equal, null against non-null
            // is unequal, and two values are compared with the field type's eq rather than Equals.
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqBorder(ManipStyle o1, ManipStyle o2)
        {
            ManipBorderStyle f1 = o1.getBorder();
            ManipBorderStyle f2 = o2.getBorder();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqHTabPos(ManipStyle o1, ManipStyle o2)
        {
            // For optional fields the null branches matter. A style with no tab position equals
            // only another style that also has none.
            genrap.reportschema.RSHTabPosStyle f1 = o1.tryGetHTabPos();
            genrap.reportschema.RSHTabPosStyle f2 = o2.tryGetHTabPos();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqVAlign(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.RSVAlign f1 = o1.tryGetVAlign();
            genrap.reportschema.document.RSVAlign f2 = o2.tryGetVAlign();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqHAlign(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.RSHAlign f1 = o1.tryGetHAlign();
            genrap.reportschema.document.RSHAlign f2 = o2.tryGetHAlign();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqCellMargin(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.RSMargin f1 = o1.tryGetCellMargin();
            genrap.reportschema.document.RSMargin f2 = o2.tryGetCellMargin();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqMargin(ManipStyle o1, ManipStyle o2)
        {
            ParMargin f1 = o1.getMargin();
            ParMargin f2 = o2.getMargin();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqTextAlign(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.RSTextAlign f1 = o1.tryGetTextAlign();
            genrap.reportschema.document.RSTextAlign f2 = o2.tryGetTextAlign();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqDirection(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.RSDirection f1 = o1.tryGetDirection();
            genrap.reportschema.document.RSDirection f2 = o2.tryGetDirection();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqLineSpacing(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.RSLineSpacing f1 = o1.tryGetLineSpacing();
            genrap.reportschema.document.RSLineSpacing f2 = o2.tryGetLineSpacing();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqIndentation(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.RSTextIndent f1 = o1.tryGetIndentation();
            genrap.reportschema.document.RSTextIndent f2 = o2.tryGetIndentation();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        private static bool eqBackgroundStyle(ManipStyle o1, ManipStyle o2)
        {
            genrap.reportschema.document.BackgroundStyle f1 = o1.tryGetBackgroundStyle();
            genrap.reportschema.document.BackgroundStyle f2 = o2.tryGetBackgroundStyle();
            return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.eq(f2)));
        }
        public override System.String ToString()
        {
            // Produces a brace-wrapped list of name=value pairs in field order, such as {font=...,
            // border=..., hTabPos=..., ...}. Absent optional fields are still appended, so all
            // twelve names always appear.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("font=").append(getFont());
            buf.append(", ");
            buf.append("border=").append(getBorder());
            buf.append(", ");
            buf.append("hTabPos=").append(tryGetHTabPos());
            buf.append(", ");
            buf.append("vAlign=").append(tryGetVAlign());
            buf.append(", ");
            buf.append("hAlign=").append(tryGetHAlign());
            buf.append(", ");
            buf.append("cellMargin=").append(tryGetCellMargin());
            buf.append(", ");
            buf.append("margin=").append(getMargin());
            buf.append(", ");
            buf.append("textAlign=").append(tryGetTextAlign());
            buf.append(", ");
            buf.append("direction=").append(tryGetDirection());
            buf.append(", ");
            buf.append("lineSpacing=").append(tryGetLineSpacing());
            buf.append(", ");
            buf.append("indentation=").append(tryGetIndentation());
            buf.append(", ");
            buf.append("backgroundStyle=").append(tryGetBackgroundStyle());
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Seed for the fold, and the replacement when the folded result comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -1055154608;
        public override int GetHashCode()
        {
            // Returns the cached value. Zero serves as the not-computed marker.
            if (hash != 0)
                return hash;
            // With unchecked, the constant additions wrap on overflow instead of throwing, even
            // when the project compiles in checked mode.
            unchecked
            {
                int __h = TYPE_HASH;

                // Each field's hash is shifted by its own constant before the XOR. As a result,
                // two fields with the same hash do not cancel each other out.
                __h ^= this.font.GetHashCode() + -606049889;

                __h ^= this.border.GetHashCode() + 1587199356;

                // An absent optional field still XORs in its bare constant. For example, a style
                // with every optional field null hashes from TYPE_HASH, the twelve constants, and
                // the hashes of font, border and margin alone.
                __h ^= hTabPos != null ? (this.hTabPos.GetHashCode() + -2095139401) : -2095139401;

                __h ^= vAlign != null ? (this.vAlign.GetHashCode() + 2117126527) : 2117126527;

                __h ^= hAlign != null ? (this.hAlign.GetHashCode() + 1716318413) : 1716318413;

                __h ^= cellMargin != null ? (this.cellMargin.GetHashCode() + 664865536) : 664865536;

                __h ^= this.margin.GetHashCode() + 1889193726;

                __h ^= textAlign != null ? (this.textAlign.GetHashCode() + -301790584) : -301790584;

                __h ^= direction != null ? (this.direction.GetHashCode() + -198869969) : -198869969;

                __h ^= lineSpacing != null ? (this.lineSpacing.GetHashCode() + -2128758177) : -2128758177;

                __h ^= indentation != null ? (this.indentation.GetHashCode() + 1482022521) : 1482022521;

                __h ^= backgroundStyle != null ? (this.backgroundStyle.GetHashCode() + 881006035) : 881006035;

                // A fold of exactly 0 would look like an empty cache, so TYPE_HASH is stored and
                // returned instead. The assignment inside the expression fills the cache for later
                // calls.
                return (hash = __h == 0 ? TYPE_HASH : __h);
            }
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone with a public version. It first calls
        /// ObjectImpl.clone on this, which the attribute declares may throw
        /// CloneNotSupportedException. It then returns base.MemberwiseClone(), a shallow copy that
        /// shares every field object and carries over the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
