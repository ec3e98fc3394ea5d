/*
 * Holds one parameter as an immutable record of three required strings: an id, a title and an
 * entity name. The create factory and each set copy method reject null before calling the private
 * constructor, so all three fields are non-null in every instance. Each setter returns a new
 * record that keeps the other two fields. Equality compares the three strings by content, and the
 * hash code is computed on first use and then cached.
 */
namespace genrap.ufscomp.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTParamNd : ImmObject {
        
        /// <summary>
        /// Hash seed, also stored in place of a zero result.
        /// </summary>
        private const int TYPE_HASH = -253203008;
        
        /// <summary>
        /// Cached hash; 0 means not computed.
        /// </summary>
        private int hash;
        
        private readonly String id;
        
        private readonly String title;
        
        private readonly String entity;
        
        private UFTParamNd(String id, String title, String entity) {
            this.hash = 0;
            this.id = id;
            this.title = title;
            this.entity = entity;
        }
        
        public static UFTParamNd create(String id, String title, String entity) {
            SchemaException.ensure((id != null));
            SchemaException.ensure((title != null));
            SchemaException.ensure((entity != null));
            return new UFTParamNd(id, title, entity);
        }
        
        public virtual String getId() {
            return this.id;
        }
        
        public virtual String getTitle() {
            return this.title;
        }
        
        public virtual String getEntity() {
            return this.entity;
        }
        
        /// <summary>
        /// Returns a copy with only id replaced; the receiver keeps its old id.
        /// </summary>
        public virtual UFTParamNd setId(String id) {
            SchemaException.ensure((id != null));
            return new UFTParamNd(id, this.title, this.entity);
        }
        
        public virtual UFTParamNd setTitle(String title) {
            SchemaException.ensure((title != null));
            return new UFTParamNd(this.id, title, this.entity);
        }
        
        public virtual UFTParamNd setEntity(String entity) {
            SchemaException.ensure((entity != null));
            return new UFTParamNd(this.id, this.title, entity);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFTParamNd) 
                        && this.eq(((UFTParamNd)(obj))));
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true; otherwise id, title and
        /// entity must all match, checked in that order with short-circuiting.
        /// </summary>
        public virtual bool eq(UFTParamNd obj) {
            if ((null == obj)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((UFTParamNd.eqId(this, obj) 
                        && UFTParamNd.eqTitle(this, obj)) 
                        && UFTParamNd.eqEntity(this, obj));
        }
        
        /// <summary>
        /// Compares strings while tolerating null: null equals only null, and non-null strings
        /// compare by content. eqTitle and eqEntity follow the same pattern.
        /// </summary>
        private static bool eqId(UFTParamNd o1, UFTParamNd o2) {
            String id1 = o1.getId();
            String id2 = o2.getId();
            if ((id1 == null)) {
                return (id2 == null);
            }
            return ((id2 != null) 
                        && StringImpl.equals(((String)(id1)), ((Object)(id2))));
        }
        
        private static bool eqTitle(UFTParamNd o1, UFTParamNd o2) {
            String title1 = o1.getTitle();
            String title2 = o2.getTitle();
            if ((title1 == null)) {
                return (title2 == null);
            }
            return ((title2 != null) 
                        && StringImpl.equals(((String)(title1)), ((Object)(title2))));
        }
        
        private static bool eqEntity(UFTParamNd o1, UFTParamNd o2) {
            String enti1 = o1.getEntity();
            String enti2 = o2.getEntity();
            if ((enti1 == null)) {
                return (enti2 == null);
            }
            return ((enti2 != null) 
                        && StringImpl.equals(((String)(enti1)), ((Object)(enti2))));
        }
        
        /// <summary>
        /// Prints as {id=..., title=..., entity=...} in field order.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("id=");
            sb.append(this.getId());
            sb.append(", ");
            sb.append("title=");
            sb.append(this.getTitle());
            sb.append(", ");
            sb.append("entity=");
            sb.append(this.getEntity());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each string's hash plus its own fixed offset. A zero
        /// result is swapped for TYPE_HASH, so the cached value is never 0 and later calls reuse it
        /// instead of recomputing.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = UFTParamNd.TYPE_HASH;
                tmp = (tmp ^ (StringImpl.hashCode(this.id) + -1345880469));
                tmp = (tmp ^ (StringImpl.hashCode(this.title) + -1594921208));
                tmp = (tmp ^ (StringImpl.hashCode(this.entity) + 1672228147));
                this.hash = (((tmp == 0)) 
                            ? UFTParamNd.TYPE_HASH : tmp);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            // Returns a shallow copy from base.MemberwiseClone, sharing the three strings and the
            // cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
