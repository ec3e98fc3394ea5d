/*
 * Holds an immutable pair of a ColPct and a ColWidth, both of which create and the setters require
 * to be non-null. Every instance comes from create or a setter through the private constructor, so
 * the readonly fields never change after construction. Equality runs Equals, then eq, then one
 * comparison per field using each field type's own eq. GetHashCode mixes the two field hashes into
 * a value it computes once and caches.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWidthAndPct : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Seed for GetHashCode, and the value stored instead whenever the mixed result comes out
        /// as exactly 0.
        /// </summary>
        private const int TYPE_HASH =  -2112287888;

        /// <summary>
        /// Cached hash. The value 0 means it has not been computed yet, which is why GetHashCode
        /// never stores 0.
        /// </summary>
        private int hash = 0;

        private readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct;
        private readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width;

        /// <summary>
        /// Private, so every instance passes through create or a setter, where the null checks sit.
        /// </summary>
        private ColWidthAndPct(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width) {
            this.pct = pct;
            this.width = width;
        }

        public static genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct create(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width) {
            SchemaException.ensure(pct != null);
            SchemaException.ensure(width != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct(pct, width);
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct getPct() {
            return pct;
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth getWidth() {
            return width;
        }

        /// <summary>
        /// Returns a new pair with the given pct and this pair's width, and leaves this object
        /// unchanged. A null pct fails the ensure check before anything is built.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct setPct(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct) {
            SchemaException.ensure(pct != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct(pct, width);
        }

        /// <summary>
        /// Mirror of setPct: keeps this pair's pct and replaces the width.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct setWidth(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width) {
            SchemaException.ensure(width != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct(pct, width);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct) obj);
        }

        /// <summary>
        /// A reference-identity match returns true before any field is compared. Otherwise both
        /// fields must match, and &amp;&amp; skips eqWidth once the pct differs.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct obj) {
            if(obj == null) {
                return false;
            }
            if((ColWidthAndPct) this == (ColWidthAndPct) obj) {
                return true;
            }
            return eqPct(this, obj) && eqWidth(this, obj);
        }

        /// <summary>
        /// Compares through ColPct.eq rather than Equals. Two nulls count as equal, and a null
        /// against a value counts as unequal.
        /// </summary>
        private static bool eqPct(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct o1, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct o2) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct v1 = o1.getPct();
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct v2 = o2.getPct();
            return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
        }

        private static bool eqWidth(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct o1, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct o2) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth v1 = o1.getWidth();
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth v2 = o2.getWidth();
            return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
        }

        /// <summary>
        /// Produces text of the form {pct=P, width=W}, where P and W are the field types' own
        /// string forms.
        /// </summary>
        public override string ToString() {
            StringBuffer res = new StringBuffer();
            res.append("{");
            res.append("pct=");
            res.append(getPct());
            res.append(", ");
            res.append("width=");
            res.append(getWidth());
            res.append("}");
            return res.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus that field's own fixed offset,
        /// then caches the result. A result of 0 is replaced by TYPE_HASH, so the check at the top
        /// does not mistake a computed value for an empty cache and recompute on every call.
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0) {
                int hash = ColWidthAndPct.TYPE_HASH;
                hash ^= pct.GetHashCode() +  1227385233;
                hash ^= width.GetHashCode() +  -1592165770;
                this.hash = (hash != 0) ? hash : ColWidthAndPct.TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Runs ObjectImpl.clone on this object first, then returns System.Object's shallow field
        /// copy. The copy shares pct, width and any cached hash with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
