/*
 * Wraps exactly one ExplicitTableContent in an immutable value so it can serve as an element of
 * ExplicitDataRow. create and setTableContent both reject null and build a new instance through
 * the private constructor, so the readonly field never changes. Equality passes through
 * eqTableContent to ExplicitTableContent.eq, which compares the underlying arrays. The hash mixes
 * the content's hash into a per-type seed and caches the result.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExplicitContentData : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Seed for GetHashCode, and its replacement value when the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH =   -681995057;

        /// <summary>
        /// Cached hash. The value 0 means it has not been computed yet.
        /// </summary>
        private int hash = 0;

        private readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent tableContent;

        /// <summary>
        /// Private, so construction always goes through the null check in create or
        /// setTableContent.
        /// </summary>
        private ExplicitContentData(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent tableContent) {
            this.tableContent = tableContent;
        }

        public static genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData create(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent tableContent) {
            SchemaException.ensure(tableContent != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData(tableContent);
        }

        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent getTableContent() {
            return tableContent;
        }

        /// <summary>
        /// Returns a new wrapper around the given content and does not modify this one. A null
        /// argument fails the ensure check first.
        /// </summary>
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData setTableContent(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent tableContent) {
            SchemaException.ensure(tableContent != null);
            return new genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData(tableContent);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData && eq((genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData) obj);
        }

        /// <summary>
        /// A reference-identity match short-circuits to true. Otherwise the result rests entirely
        /// on the table content comparison.
        /// </summary>
        public virtual bool eq(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData obj) {
            if(obj == null) {
                return false;
            }
            if((ExplicitContentData) this == (ExplicitContentData) obj) {
                return true;
            }
            return eqTableContent(this, obj);
        }

        /// <summary>
        /// Uses ExplicitTableContent.eq. Two nulls count as equal and a single null as unequal.
        /// </summary>
        private static bool eqTableContent(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData o1, genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitContentData o2) {
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent v1 = o1.getTableContent();
            genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ExplicitTableContent v2 = o2.getTableContent();
            return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
        }

        /// <summary>
        /// Produces {tableContent=C}, where C is the bracketed list that
        /// ExplicitTableContent.ToString builds.
        /// </summary>
        public override string ToString() {
            StringBuffer res = new StringBuffer();
            res.append("{");
            res.append("tableContent=");
            res.append(getTableContent());
            res.append("}");
            return res.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with the content's hash plus a fixed offset. The content's hash in turn
        /// comes from its ObjectArray. A zero result is stored as TYPE_HASH so the cached value is
        /// never mistaken for not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0) {
                int hash = ExplicitContentData.TYPE_HASH;
                hash ^= tableContent.GetHashCode() +   -313566693;
                this.hash = (hash != 0) ? hash : ExplicitContentData.TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// ObjectImpl.clone runs first; the shallow copy shares tableContent and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
