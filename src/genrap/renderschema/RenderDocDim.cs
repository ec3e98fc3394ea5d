/*
 * Holds a page setup as an immutable value: page width and height, orientation, margin and a
 * logical pixel dpi. Instances come from create, and each set method builds a fresh copy through
 * the private constructor with one field swapped, so no readonly field ever changes after
 * construction. Equality goes through eq, which compares the numeric fields with == and hands
 * orient and margin to their own eq methods. GetHashCode computes once from the numeric fields and
 * caches the result in hash, which stays valid because those inputs are readonly.
 */
namespace genrap.renderschema
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RenderDocDim : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 471618950;
        /// <summary>
        /// Zero until GetHashCode first computes it from the numeric fields; then it is cached.
        /// </summary>
        private int hash;
        private readonly long pageWidth;
        private readonly long pageHeight;
        private readonly RenderPageOrient orient;
        private readonly RenderPageMargin pageMargin;
        private readonly double logPxDpi;
        private RenderDocDim(long pageWidth, long pageHeight, RenderPageOrient orient, RenderPageMargin pageMargin, double logPxDpi)
        {
            this.hash = 0;
            this.pageWidth = pageWidth;
            this.pageHeight = pageHeight;
            this.orient = orient;
            this.pageMargin = pageMargin;
            this.logPxDpi = logPxDpi;
        }

        /// <summary>
        /// Width, height and dpi accept any value, including zero or negative; only orient and
        /// pageMargin are required non-null.
        /// </summary>
        public static RenderDocDim create(long pageWidth, long pageHeight, RenderPageOrient orient, RenderPageMargin pageMargin, double logPxDpi)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(orient != null);
            schema.runtime.err.SchemaException.ensure(pageMargin != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new RenderDocDim(pageWidth, pageHeight, orient, pageMargin, logPxDpi);
        }

        public virtual long getPageWidth()
        {
            return this.pageWidth;
        }

        public virtual long getPageHeight()
        {
            return this.pageHeight;
        }

        public virtual RenderPageOrient getOrient()
        {
            return this.orient;
        }

        public virtual RenderPageMargin getPageMargin()
        {
            return this.pageMargin;
        }

        public virtual double getLogPxDpi()
        {
            return this.logPxDpi;
        }

        /// <summary>
        /// Returns a new instance with only pageWidth replaced and leaves this one untouched; the
        /// copy starts with hash 0, so its hash is recomputed on first use.
        /// </summary>
        public virtual RenderDocDim setPageWidth(long pageWidth)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new RenderDocDim(pageWidth, this.pageHeight, this.orient, this.pageMargin, this.logPxDpi);
        }

        public virtual RenderDocDim setPageHeight(long pageHeight)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new RenderDocDim(this.pageWidth, pageHeight, this.orient, this.pageMargin, this.logPxDpi);
        }

        public virtual RenderDocDim setOrient(RenderPageOrient orient)
        {
            // Rejects null as create does, so instances built through create and the set methods
            // keep a non-null orient; setPageMargin below does the same for the margin.
            schema.runtime.err.SchemaException.ensure(orient != null);
            return new RenderDocDim(this.pageWidth, this.pageHeight, orient, this.pageMargin, this.logPxDpi);
        }

        public virtual RenderDocDim setPageMargin(RenderPageMargin pageMargin)
        {
            schema.runtime.err.SchemaException.ensure(pageMargin != null);
            return new RenderDocDim(this.pageWidth, this.pageHeight, this.orient, pageMargin, this.logPxDpi);
        }

        public virtual RenderDocDim setLogPxDpi(double logPxDpi)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new RenderDocDim(this.pageWidth, this.pageHeight, this.orient, this.pageMargin, logPxDpi);
        }

        public override bool Equals(object obj)
        {
            // The type test turns null and unrelated objects into false before the cast, so eq is
            // never reached with null from here.
            return obj is RenderDocDim && this.eq((RenderDocDim)obj);
        }

        public override int GetHashCode()
        {
            // A computed hash that happens to be 0 looks the same as not yet computed, so such an
            // instance recomputes on every call; the result is the same each time because the
            // inputs are readonly.
            if (this.hash == 0)
            {
                // Only the numeric fields are hashed, since orient and margin compare through eq.
                double dpi = this.logPxDpi == 0.0 ? 0.0 : this.logPxDpi;
                // Seeds with TYPE_HASH and folds each field as h * 31 + fieldHash, with unchecked
                // letting the multiply wrap on overflow instead of throwing. dpi was first mapped
                // so -0.0 becomes 0.0, which keeps the hash consistent with eqLogPxDpi, where the
                // two compare equal.
                int h = TYPE_HASH;
                unchecked
                {
                    // Int64.GetHashCode xors the low and high 32 bits, so a width of 100
                    // contributes 100, while widths that differ only in matching bits of both
                    // words can collide.
                    h = h * 31 + this.pageWidth.GetHashCode();
                    h = h * 31 + this.pageHeight.GetHashCode();
                    h = h * 31 + dpi.GetHashCode();
                }
                this.hash = h;
            }
            return this.hash;
        }

        public virtual bool eq(RenderDocDim obj)
        {
            // A null argument yields false instead of throwing; the this == obj shortcut below
            // then skips the field comparisons for the same reference.
            if (obj == null)
            {
                return false;
            }
            // Every field takes part in equality, so two dims differing only in dpi are unequal.
            return this == obj || RenderDocDim.eqPageWidth(this, obj) && RenderDocDim.eqPageHeight(this, obj) && RenderDocDim.eqOrient(this, obj) && RenderDocDim.eqPageMargin(this, obj) && RenderDocDim.eqLogPxDpi(this, obj);
        }

        private static bool eqPageWidth(RenderDocDim o1, RenderDocDim o2)
        {
            long n = o1.getPageWidth();
            long n2 = o2.getPageWidth();
            return n == n2;
        }

        private static bool eqPageHeight(RenderDocDim o1, RenderDocDim o2)
        {
            long n = o1.getPageHeight();
            long n2 = o2.getPageHeight();
            return n == n2;
        }

        private static bool eqOrient(RenderDocDim o1, RenderDocDim o2)
        {
            RenderPageOrient renderPageOrient = o1.getOrient();
            RenderPageOrient renderPageOrient2 = o2.getOrient();
            // Two null orients count as equal, exactly one null as unequal, and otherwise
            // RenderPageOrient.eq decides; eqPageMargin follows the same pattern for margins.
            return (renderPageOrient == null) ? (renderPageOrient2 == null) : (renderPageOrient2 != null && renderPageOrient.eq(renderPageOrient2));
        }

        private static bool eqPageMargin(RenderDocDim o1, RenderDocDim o2)
        {
            RenderPageMargin renderPageMargin = o1.getPageMargin();
            RenderPageMargin renderPageMargin2 = o2.getPageMargin();
            return (renderPageMargin == null) ? (renderPageMargin2 == null) : (renderPageMargin2 != null && renderPageMargin.eq(renderPageMargin2));
        }

        /// <summary>
        /// Compared with ==, so NaN never equals itself and a dim holding NaN dpi is unequal even
        /// to its own copy through this check; this == obj in eq still makes an instance equal to
        /// itself.
        /// </summary>
        private static bool eqLogPxDpi(RenderDocDim o1, RenderDocDim o2)
        {
            double n = o1.getLogPxDpi();
            double n2 = o2.getLogPxDpi();
            // 0.0 and -0.0 compare equal here.
            return n == n2;
        }

        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            // For width 210, height 297 and dpi 96 this produces {pageWidth=210, pageHeight=297,
            // orient=..., pageMargin=..., logPxDpi=96.0}, with orient and margin rendered by their
            // own string forms.
            stringBuffer.append("{");
            stringBuffer.append("pageWidth=");
            stringBuffer.append(this.getPageWidth());
            stringBuffer.append(", ");
            stringBuffer.append("pageHeight=");
            stringBuffer.append(this.getPageHeight());
            stringBuffer.append(", ");
            stringBuffer.append("orient=");
            stringBuffer.append(this.getOrient());
            stringBuffer.append(", ");
            stringBuffer.append("pageMargin=");
            stringBuffer.append(this.getPageMargin());
            stringBuffer.append(", ");
            stringBuffer.append("logPxDpi=");
            // The double is printed by the Java runtime's formatting, e.g. 96.0 rather than 96.
            stringBuffer.append(this.getLogPxDpi());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this and ignores its return value, then returns the
            // shallow copy from Object.MemberwiseClone, which shares the orient and margin
            // references with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
