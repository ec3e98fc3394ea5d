/*
 * Represents a tagged choice between a ColWidth (variant 0) and a ColPct (variant 1), with the
 * chosen payload held untyped in value. Values are made only through createWidth or createPct, or
 * through mkWidth and mkPct, which first build the payload from a raw number. The private
 * constructor rejects a null payload. Readers test isWidth or isPct and then call the matching
 * asWidth or asPct, which fails its ensure check if the wrong variant is requested.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWidthOrPct : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Seed stored in place of a computed hash of 0.
        /// </summary>
        private const int TYPE_HASH =  -1440581800;
        /// <summary>
        /// Cached hash. The value 0 means it has not been computed yet.
        /// </summary>
        private int hash = 0;

        /// <summary>
        /// 0 for width and 1 for pct. isWidth, isPct and eq all read this tag rather than the
        /// runtime type of value.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private ColWidthOrPct(int variant, object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }


        public static genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct createWidth(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth value) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct(0, value);
        }

        public static genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct createPct(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct value) {
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct(1, value);
        }

        /// <summary>
        /// Passes len to ColWidth.create and wraps the result as the width variant.
        /// </summary>
        public static genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct mkWidth(long len) {
            return createWidth(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.create(len));
        }

        /// <summary>
        /// Passes pct to ColPct.create and wraps the result as the pct variant.
        /// </summary>
        public static genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct mkPct(double pct) {
            return createPct(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.create(pct));
        }

        public virtual bool isWidth() {
            return variant == 0;
        }

        /// <summary>
        /// Throws through SchemaException.ensure unless variant is 0, so callers that do not know
        /// the variant should check isWidth first.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth asWidth() {
            SchemaException.ensure(isWidth());
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth) value;
        }

        public virtual bool isPct() {
            return variant == 1;
        }

        /// <summary>
        /// Throws through SchemaException.ensure unless variant is 1.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct asPct() {
            SchemaException.ensure(isPct());
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct) value;
        }

        public virtual void match() {
            if(isWidth()) {
            }
            else if(isPct()) {
            }
            else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Calls the accessor for the current variant, which repeats its ensure check. A variant
        /// that is neither 0 nor 1 ends in Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if(isWidth()) {
                this.asWidth();
            }
            else if(isPct()) {
                this.asPct();
            }
            else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Gives width(W) or pct(P) using the payload's own string form. The final throw covers a
        /// variant that is neither.
        /// </summary>
        public override string ToString() {
            if(isWidth())
                return new StringBuffer().append("width(").append(asWidth()).append(")").ToString();
            if(isPct())
                return new StringBuffer().append("pct(").append(asPct()).append(")").ToString();
            throw SchemaException.err();
        }

        /// <summary>
        /// Two values are equal when they have the same variant and their payloads match under
        /// Equals, not the payload's eq. A width and a pct are therefore never equal.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct obj) {
            if(obj == null) {
                return false;
            }
            if((ColWidthOrPct) this == (ColWidthOrPct) obj) {
                return true;
            }
            return variant == obj.variant && ((value != null) ? (obj.value != null && value.Equals(obj.value)) : obj.value == null);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct) obj);
        }

        /// <summary>
        /// Seeds with variant*(variant-79)+1601, which gives 1601 for width and 1*(1-79)+1601 =
        /// 1523 for pct. It then XORs in the payload's hash, using StringImpl.hashCode for a string
        /// and ObjectImpl.hashCode otherwise. A result of 0 is stored as TYPE_HASH so the cache
        /// check stays meaningful.
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0) {
                int hash = variant * (variant - 79) + 1601;
                if(value != null) {
                    hash ^= value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
                }
                else {
                    hash ^= ColWidthOrPct.TYPE_HASH;
                }
                this.hash = (hash != 0) ? hash : ColWidthOrPct.TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Runs ObjectImpl.clone first and then returns a shallow copy that shares value with the
        /// original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
