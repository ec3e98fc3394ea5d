/*
 * Pairs an RSFont with an RSParElemKind in an immutable value. create and both setters reject
 * null, so both fields are always set. The setters return a new instance and leave the receiver
 * unchanged. Equality checks font first and then kind, and the hash is computed once and cached.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    /**
     * \content
     * <code>
     * record RSParElem {
     *   font: RSFont,          # font
     *   kind: RSParElemKind,   # element kind
     * }
     * </code>
     * \endcontent
     */
    public class RSParElem : ImmObject
    {
        /// <summary>
        /// Hash seed, also stored in place of a computed result of 0.
        /// </summary>
        private const int TYPE_HASH = 1607281231;
        private int hash = 0;

        private readonly RSFont font;
        private readonly RSParElemKind kind;

        private RSParElem(RSFont font, RSParElemKind kind)
        {
            this.font = font;
            this.kind = kind;
        }

        /// <summary>
        /// Throws via SchemaException.ensure if either argument is null.
        /// </summary>
        public static RSParElem create(RSFont font, RSParElemKind kind)
        {
            SchemaException.ensure(font != null);
            SchemaException.ensure(kind != null);
            return new RSParElem(font, kind);
        }

        public virtual RSFont getFont()
        {
            return font;
        }

        public virtual RSParElemKind getKind()
        {
            return kind;
        }

        public virtual RSParElem setFont(RSFont font)
        {
            SchemaException.ensure(font != null);
            return new RSParElem(font, kind);
        }

        public virtual RSParElem setKind(RSParElemKind kind)
        {
            SchemaException.ensure(kind != null);
            return new RSParElem(font, kind);
        }

        public override bool Equals(object obj)
        {
            return obj is RSParElem && eq((RSParElem) obj);
        }

        /// <summary>
        /// Returns true at once on reference identity; otherwise both font and kind must match
        /// through their own eq methods.
        /// </summary>
        public virtual bool eq(RSParElem obj)
        {
            if (obj == null) return false;
            if (this == (object) obj) return true;
            return eqFont(this, obj) && eqKind(this, obj);
        }

        private static bool eqFont(RSParElem o1, RSParElem o2)
        {
            RSFont a = o1.getFont();
            RSFont b = o2.getFont();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqKind(RSParElem o1, RSParElem o2)
        {
            RSParElemKind a = o1.getKind();
            RSParElemKind b = o2.getKind();
            return a == null ? b == null : b != null && a.eq(b);
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("font=");
            sb.Append((object) getFont() ?? "null");
            sb.Append(", ");
            sb.Append("kind=");
            sb.Append((object) getKind() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Combines the seed with the font and kind hashes, each offset by a fixed constant. A zero
        /// result is replaced by the seed, so the cached field never holds 0 once computed.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= font.GetHashCode() + -606049889;
                h ^= kind.GetHashCode() + -605906716;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
