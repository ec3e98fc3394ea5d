/*
 * Holds one table cell's style as an immutable value: vertical and horizontal alignment,
 * direction, background style, width, border, and column and row span. Only the background style
 * is required. create and setBgStyle reject a null one through SchemaException.ensure, and every
 * other setter copies the current bgStyle, so no instance can hold a null background. Each setter
 * returns a new instance with one field replaced and the rest carried over, and leaves the
 * receiver unchanged. Equality and the hash both go field by field, with two nulls counting as
 * equal, and the hash is computed once and then cached.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;
using schema.runtime.err;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace genrap.geom.clipboard.html.importHtml.types
{
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1801:ReviewUnusedParameters", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "out", Justification = "<Pending>")]
    public class SimplifiedHTMLTableCellStyle : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and also the value stored instead when the combined hash comes out
        /// as exactly zero.
        /// </summary>
        private const int TYPE_HASH = (800738116);

        /// <summary>
        /// Cached hash, where zero means not yet computed. The constructor sets it to zero and
        /// GetHashCode fills it on the first call. Because it is volatile, a value written by one
        /// thread is seen by reads on other threads.
        /// </summary>
        private volatile int hash;

        private readonly RSVAlign vAlign;


        private readonly RSHAlign hAlign;


        private readonly RSDirection direction;


        private readonly SimplifiedHTMLBackgroundStyle bgStyle;


        private readonly Length width;


        private readonly SimplifiedTableBorderCSS border;


        private readonly java.lang.Integer colspan;


        private readonly java.lang.Integer rowspan;

        /// <summary>
        /// Stores every argument as given, with no checks. The public paths that call it either
        /// check bgStyle first or pass along one that was already checked.
        /// </summary>
        private SimplifiedHTMLTableCellStyle(RSVAlign vAlign,
        RSHAlign hAlign,
        RSDirection direction,
        SimplifiedHTMLBackgroundStyle bgStyle,
        Length width,
        SimplifiedTableBorderCSS border,
        java.lang.Integer colspan,
        java.lang.Integer rowspan
        )
        {
            hash = (0);
            this.vAlign = vAlign;
            this.hAlign = hAlign;
            this.direction = direction;
            this.bgStyle = bgStyle;
            this.width = width;
            this.border = border;
            this.colspan = colspan;
            this.rowspan = rowspan;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public static SimplifiedHTMLTableCellStyle create(
        RSVAlign vAlignOrNull,
        RSHAlign hAlignOrNull,
        RSDirection directionOrNull,
        SimplifiedHTMLBackgroundStyle bgStyle,
        Length widthOrNull,
        SimplifiedTableBorderCSS borderOrNull,
        java.lang.Integer colspanOrNull,
        java.lang.Integer rowspanOrNull
        )
        {
            // bgStyle is the one required argument. The other seven parameters may be null and
            // pass straight through, meaning the cell has no such setting.
            SchemaException.ensure(bgStyle != null);

            return new SimplifiedHTMLTableCellStyle(
            vAlignOrNull,
            hAlignOrNull,
            directionOrNull,
            bgStyle,
            widthOrNull,
            borderOrNull,
            colspanOrNull,
            rowspanOrNull
            );
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual RSVAlign tryGetVAlign()
        {
            // Returns null when no vertical alignment was set. Every tryGet accessor here may
            // return null, because create accepts null for each of those fields.
            return vAlign;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual RSHAlign tryGetHAlign()
        {
            return hAlign;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual RSDirection tryGetDirection()
        {
            return direction;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLBackgroundStyle getBgStyle()
        {
            // Never null, because every construction path either checks bgStyle or copies one that
            // was already checked.
            return bgStyle;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual Length tryGetWidth()
        {
            return width;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedTableBorderCSS tryGetBorder()
        {
            return border;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual java.lang.Integer tryGetColspan()
        {
            // Spans are held as boxed java.lang.Integer values, so an unset span is null rather
            // than any number.
            return colspan;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual java.lang.Integer tryGetRowspan()
        {
            return rowspan;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setVAlign(
        RSVAlign vAlignOrNull
        )
        {
            // Builds a new instance with only the vertical alignment replaced, and passing null
            // clears it. The new object starts with a zero hash cache, so its hash is computed
            // from the new field values and not copied from this one.
            return new SimplifiedHTMLTableCellStyle(
            vAlignOrNull,
            hAlign,
            direction,
            bgStyle,
            width,
            border,
            colspan,
            rowspan);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setHAlign(
        RSHAlign hAlignOrNull
        )
        {
            return new SimplifiedHTMLTableCellStyle(
            vAlign,
            hAlignOrNull,
            direction,
            bgStyle,
            width,
            border,
            colspan,
            rowspan);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setDirection(
        RSDirection directionOrNull
        )
        {
            return new SimplifiedHTMLTableCellStyle(
            vAlign,
            hAlign,
            directionOrNull,
            bgStyle,
            width,
            border,
            colspan,
            rowspan);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setBgStyle(
        SimplifiedHTMLBackgroundStyle bgStyle)
        {
            // This is the same check create makes. It matters here because GetHashCode calls
            // bgStyle.GetHashCode with no null test.
            SchemaException.ensure(bgStyle != null);

            return new SimplifiedHTMLTableCellStyle(
            vAlign,
            hAlign,
            direction,
            bgStyle,
            width,
            border,
            colspan,
            rowspan);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setWidth(
        Length widthOrNull)
        {
            return new SimplifiedHTMLTableCellStyle(
            vAlign,
            hAlign,
            direction,
            bgStyle,
            widthOrNull,
            border,
            colspan,
            rowspan);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setBorder(
        SimplifiedTableBorderCSS borderOrNull)
        {
            return new SimplifiedHTMLTableCellStyle(
            vAlign,
            hAlign,
            direction,
            bgStyle,
            width,
            borderOrNull,
            colspan,
            rowspan);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setColspan(
        java.lang.Integer colspanOrNull)
        {
            return new SimplifiedHTMLTableCellStyle(
            vAlign,
            hAlign,
            direction,
            bgStyle,
            width,
            border,
            colspanOrNull,
            rowspan);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCellStyle setRowspan(
        java.lang.Integer rowspanOrNull)
        {
            return new SimplifiedHTMLTableCellStyle(
            vAlign,
            hAlign,
            direction,
            bgStyle,
            width,
            border,
            colspan,
            rowspanOrNull);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is test is false for null and for other types, so eq only ever receives an
            // instance of this class or a subclass.
            return ((obj is SimplifiedHTMLTableCellStyle) && eq((SimplifiedHTMLTableCellStyle)obj));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual bool eq(SimplifiedHTMLTableCellStyle obj)
        {
            if (obj == null) return false;
            // When both sides are the same object, the result is true without comparing any
            // fields.
            if (this == obj) return true;

            // Fields are compared in declaration order, and the && chain stops at the first field
            // that differs.
            return
            eqVAlign(this, obj) &&
            eqHAlign(this, obj) &&
            eqDirection(this, obj) &&
            eqBgStyle(this, obj) &&
            eqWidth(this, obj) &&
            eqBorder(this, obj) &&
            eqColspan(this, obj) &&
            eqRowspan(this, obj);
        }

        /// <summary>
        /// Every field helper follows the same null-aware rule: both null is equal, exactly one
        /// null is unequal, and otherwise the value's own eq decides. For example, a cell with no
        /// vAlign and a cell with a set vAlign differ here, even if all their other fields match.
        /// </summary>
        private static bool eqVAlign(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            RSVAlign v1 = o1.tryGetVAlign();
            RSVAlign v2 = o2.tryGetVAlign();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        private static bool eqHAlign(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            RSHAlign v1 = o1.tryGetHAlign();
            RSHAlign v2 = o2.tryGetHAlign();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        private static bool eqDirection(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            RSDirection v1 = o1.tryGetDirection();
            RSDirection v2 = o2.tryGetDirection();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        private static bool eqBgStyle(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            SimplifiedHTMLBackgroundStyle v1 = o1.getBgStyle();
            SimplifiedHTMLBackgroundStyle v2 = o2.getBgStyle();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        private static bool eqWidth(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            Length v1 = o1.tryGetWidth();
            Length v2 = o2.tryGetWidth();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        private static bool eqBorder(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            SimplifiedTableBorderCSS v1 = o1.tryGetBorder();
            SimplifiedTableBorderCSS v2 = o2.tryGetBorder();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        private static bool eqColspan(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            java.lang.Integer v1 = o1.tryGetColspan();
            java.lang.Integer v2 = o2.tryGetColspan();

            // Spans are compared with Equals rather than an eq method, so the comparison is left
            // to java.lang.Integer.
            return v1 == null
            ? v2 == null
            : v2 != null && v1.Equals(v2);
        }

        private static bool eqRowspan(SimplifiedHTMLTableCellStyle o1, SimplifiedHTMLTableCellStyle o2)
        {
            java.lang.Integer v1 = o1.tryGetRowspan();
            java.lang.Integer v2 = o2.tryGetRowspan();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.Equals(v2);
        }

        /// <summary>
        /// Writes every field as name=value inside braces, separated by commas, in declaration
        /// order. An unset field shows as null, for example {vAlign=null, hAlign=null, ...}.
        /// </summary>
        public override string ToString()
        {
            StringBuilder __tmp_b = new StringBuilder();

            __tmp_b.Append("{");
            __tmp_b.Append("vAlign=");
            // The cast to object lets ?? pair the field with the string literal, so a null field
            // appends the text null and the call does not fail.
            __tmp_b.Append((object)this.tryGetVAlign() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("hAlign=");
            __tmp_b.Append((object)this.tryGetHAlign() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("direction=");
            __tmp_b.Append((object)this.tryGetDirection() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("bgStyle=");
            __tmp_b.Append((object)this.getBgStyle() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("width=");
            __tmp_b.Append((object)this.tryGetWidth() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("border=");
            __tmp_b.Append((object)this.tryGetBorder() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("colspan=");
            __tmp_b.Append((object)this.tryGetColspan() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("rowspan=");
            __tmp_b.Append((object)this.tryGetRowspan() ?? "null");
            __tmp_b.Append("}");

            return __tmp_b.ToString();
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override int GetHashCode()
        {
            // Zero marks an empty cache, so the hash is computed on the first call and reused
            // after that. All the fields it reads are readonly, so the cached value cannot go
            // stale.
            if (hash == 0)
            {
                int tmp = TYPE_HASH;
                // Each field adds its own hash to a fixed constant, or uses the constant alone
                // when the field is null, and XORs the result into the running value. For example,
                // with only bgStyle set, the result is TYPE_HASH XOR the seven null constants XOR
                // (bgStyle hash + 1701373212). Under C#'s default unchecked arithmetic, the
                // addition wraps on overflow.
                tmp = tmp ^ (this.vAlign == null ? 2117126527 : this.vAlign.GetHashCode() + 2117126527);
                tmp = tmp ^ (this.hAlign == null ? 1716318413 : this.hAlign.GetHashCode() + 1716318413);
                tmp = tmp ^ (this.direction == null ? -198869969 : this.direction.GetHashCode() + -198869969);
                // There is no null test here because bgStyle is never null in any instance.
                tmp = tmp ^ (this.bgStyle.GetHashCode() + 1701373212);
                tmp = tmp ^ (this.width == null ? -1592165770 : this.width.GetHashCode() + -1592165770);
                tmp = tmp ^ (this.border == null ? 1587199356 : this.border.GetHashCode() + 1587199356);
                tmp = tmp ^ (this.colspan == null ? -1454007942 : this.colspan.GetHashCode() + -1454007942);
                tmp = tmp ^ (this.rowspan == null ? -1016195884 : this.rowspan.GetHashCode() + -1016195884);

                // A combined value of exactly zero is replaced with TYPE_HASH. Otherwise it would
                // look like an empty cache and be recomputed on every call. The swap is the same
                // every time, so equal objects still get equal hashes.
                hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            return hash;
        }

    }
}
