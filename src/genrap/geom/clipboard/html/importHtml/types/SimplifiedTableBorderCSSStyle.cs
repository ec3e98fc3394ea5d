/*
 * Holds an immutable triple of border width, line style and color, and any of the three may be
 * null. Instances come only from create or from the set methods. Each of these builds a fresh
 * object and leaves the receiver unchanged. Equality compares the three parts pairwise and treats
 * two nulls as equal. GetHashCode caches its result in the one mutable field, so later calls reuse
 * it.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    public class SimplifiedTableBorderCSSStyle : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1264723312;

        /// <summary>
        /// Cached hash. Zero means not yet computed: the constructor sets it to zero for every new
        /// instance, and GetHashCode fills it on the first call.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.@base.Length width;
        private readonly genrap.reportschema.@base.LineStyle style;
        private readonly genrap.reportschema.@base.Color color;

        private SimplifiedTableBorderCSSStyle(genrap.reportschema.@base.Length width
            , genrap.reportschema.@base.LineStyle style
            , genrap.reportschema.@base.Color color)
        {
            this.hash = 0;
            this.width = width;
            this.style = style;
            this.color = color;
        }



        /// <summary>
        /// No argument is checked for null, so each part may be absent; the matching tryGet method
        /// then returns null for that part.
        /// </summary>
        public static SimplifiedTableBorderCSSStyle create(genrap.reportschema.@base.Length widthOrNull
            , genrap.reportschema.@base.LineStyle styleOrNull
            , genrap.reportschema.@base.Color colorOrNull)
        {
            return new SimplifiedTableBorderCSSStyle(widthOrNull
                , styleOrNull
                , colorOrNull);
        }


        public virtual genrap.reportschema.@base.Length tryGetWidth()
        {
            return width;
        }

        public virtual genrap.reportschema.@base.LineStyle tryGetStyle()
        {
            return style;
        }

        public virtual genrap.reportschema.@base.Color tryGetColor()
        {
            return color;
        }


        /// <summary>
        /// Copies style and color unchanged into a new instance with an empty hash cache; the
        /// receiver keeps its old width and its own cached hash.
        /// </summary>
        public virtual SimplifiedTableBorderCSSStyle setWidth(genrap.reportschema.@base.Length widthOrNull)
        {
            return new SimplifiedTableBorderCSSStyle(widthOrNull
                , this.style
                , this.color);
        }

        public virtual SimplifiedTableBorderCSSStyle setStyle(genrap.reportschema.@base.LineStyle styleOrNull)
        {
            return new SimplifiedTableBorderCSSStyle(this.width
                , styleOrNull
                , this.color);
        }

        public virtual SimplifiedTableBorderCSSStyle setColor(genrap.reportschema.@base.Color colorOrNull)
        {
            return new SimplifiedTableBorderCSSStyle(this.width
                , this.style
                , colorOrNull);
        }


        public override bool Equals(object obj)
        {
            return obj is SimplifiedTableBorderCSSStyle && eq((SimplifiedTableBorderCSSStyle)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference before any field is read, then
        /// requires width, style and color to match, in that order.
        /// </summary>
        public virtual bool eq(SimplifiedTableBorderCSSStyle obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;

            return eqWidth(this, obj)
                && eqStyle(this, obj)
                && eqColor(this, obj);
        }

        private static bool eqWidth(SimplifiedTableBorderCSSStyle o1
            , SimplifiedTableBorderCSSStyle o2)
        {
            genrap.reportschema.@base.Length x = o1.tryGetWidth();
            genrap.reportschema.@base.Length y = o2.tryGetWidth();

            // Two nulls are equal, exactly one null is unequal, and otherwise the Length's own eq
            // decides.
            return x == null
                ? y == null
                : y != null && x.eq(y);
        }
        private static bool eqStyle(SimplifiedTableBorderCSSStyle o1
            , SimplifiedTableBorderCSSStyle o2)
        {
            genrap.reportschema.@base.LineStyle x = o1.tryGetStyle();
            genrap.reportschema.@base.LineStyle y = o2.tryGetStyle();

            return x == null
                ? y == null
                : y != null && x.eq(y);
        }
        private static bool eqColor(SimplifiedTableBorderCSSStyle o1
            , SimplifiedTableBorderCSSStyle o2)
        {
            genrap.reportschema.@base.Color x = o1.tryGetColor();
            genrap.reportschema.@base.Color y = o2.tryGetColor();

            return x == null
                ? y == null
                : y != null && x.eq(y);
        }


        /// <summary>
        /// Produces {width=W, style=S, color=C} from each part's own string form; the casts to
        /// object select the object overload of append.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("width=");
            buf.append((object)tryGetWidth());
            buf.append(", ");
            buf.append("style=");
            buf.append((object)tryGetStyle());
            buf.append(", ");
            buf.append("color=");
            buf.append((object)tryGetColor());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // A null part contributes only its offset constant. A present part adds its hash
                // to a constant that differs per field before the XOR, so the same value in two
                // fields does not cancel to zero.
                result ^= width != null ? (width.GetHashCode() + -1592165770) : -1592165770;
                result ^= style != null ? (style.GetHashCode() + -1595512223) : -1595512223;
                result ^= color != null ? (color.GetHashCode() + -1610449901) : -1610449901;

                // A zero mix is stored as TYPE_HASH, because a stored zero would read as not
                // computed and force a recompute on every call.
                this.hash = (result != 0 ? result : TYPE_HASH);
            }
            return hash;
        }
    }
}
