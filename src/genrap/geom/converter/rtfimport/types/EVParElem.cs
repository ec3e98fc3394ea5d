/*
 * Pairs a font with an EVParElemKind as an immutable value, one piece of paragraph content with
 * its own font. create checks both parts against null, and setFont and setKind return new
 * instances instead of changing this one. Equality and hashing both cover the two fields, and the
 * hash is cached on first use.
 */
namespace genrap.geom.converter.rtfimport.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVParElem : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 267849183;
        /// <summary>
        /// Cached hash; zero means not yet computed, and GetHashCode fills it in.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSFont font;
        private readonly genrap.geom.converter.rtfimport.types.EVParElemKind kind;

        private EVParElem(genrap.reportschema.document.RSFont font, genrap.geom.converter.rtfimport.types.EVParElemKind kind)
        {
            this.hash = 0;
            this.font = font;
            this.kind = kind;
        }
        
        /// <summary>
        /// The only public builder. Both arguments go through ensure against null, the rule
        /// GetHashCode relies on when it reads font and kind directly.
        /// </summary>
        public static EVParElem create(genrap.reportschema.document.RSFont font, genrap.geom.converter.rtfimport.types.EVParElemKind kind)
        {
            schema.runtime.err.SchemaException.ensure(font != null);
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new genrap.geom.converter.rtfimport.types.EVParElem(font, kind);
        }
        
        public virtual genrap.reportschema.document.RSFont getFont()
        {
            return this.font;
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVParElemKind getKind()
        {
            return this.kind;
        }
        
        /// <summary>
        /// Returns a new element with the given font and this element's kind; the receiver is
        /// unchanged and the copy starts uncached.
        /// </summary>
        public virtual genrap.geom.converter.rtfimport.types.EVParElem setFont(genrap.reportschema.document.RSFont font)
        {
            schema.runtime.err.SchemaException.ensure(font != null);
            return new genrap.geom.converter.rtfimport.types.EVParElem(font, this.kind);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVParElem setKind(genrap.geom.converter.rtfimport.types.EVParElemKind kind)
        {
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new genrap.geom.converter.rtfimport.types.EVParElem(this.font, kind);
        }

        public override bool Equals(object obj)
        {
            return obj is genrap.geom.converter.rtfimport.types.EVParElem && this.eq((genrap.geom.converter.rtfimport.types.EVParElem)obj);
        }

        /// <summary>
        /// null gives false and the identical reference gives true. Otherwise font is compared
        /// first, then kind, each through its component's eq, and a font mismatch skips the kind
        /// comparison.
        /// </summary>
        public virtual bool eq(genrap.geom.converter.rtfimport.types.EVParElem obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            return genrap.geom.converter.rtfimport.types.EVParElem.eqFont(this, obj) && genrap.geom.converter.rtfimport.types.EVParElem.eqKind(this, obj);
        }

        /// <summary>
        /// Null-tolerant comparison shared with eqKind: two nulls match, one null does not,
        /// otherwise the component's eq decides.
        /// </summary>
        private static bool eqFont(genrap.geom.converter.rtfimport.types.EVParElem o1, genrap.geom.converter.rtfimport.types.EVParElem o2)
        {
            genrap.reportschema.document.RSFont first = o1.getFont();
            genrap.reportschema.document.RSFont second = o2.getFont();
            return first == null ? second == null : second != null && first.eq(second);
        }

        private static bool eqKind(genrap.geom.converter.rtfimport.types.EVParElem o1, genrap.geom.converter.rtfimport.types.EVParElem o2)
        {
            genrap.geom.converter.rtfimport.types.EVParElemKind first = o1.getKind();
            genrap.geom.converter.rtfimport.types.EVParElemKind second = o2.getKind();
            return first == null ? second == null : second != null && first.eq(second);
        }

        /// <summary>
        /// Prints as {font=..., kind=...}, using each component's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("font=");
            sb.append((object)this.getFont());
            sb.append(", ");
            sb.append("kind=");
            sb.append((object)this.getKind());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Each field hash is offset by its own constant and xored into TYPE_HASH. A zero result is
        /// replaced by TYPE_HASH (267849183), so the zero "unset" marker never gets cached and
        /// recomputation stops after the first call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= this.font.GetHashCode() + -606049889;
                result ^= this.kind.GetHashCode() + -605906716;
                this.hash = result != 0 ? result : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Shallow copy that shares font and kind and keeps the cached hash, which cannot go stale
        /// since neither field changes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
