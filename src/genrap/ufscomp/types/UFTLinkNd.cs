/*
 * Describes one relationship link as an immutable record: a RelRef, the Relationship it refers to,
 * a direction flag and an optional name string. The create factory and the set copy methods
 * require relRef and rel to be non-null, while the name may be null and is read back through
 * tryGetUfnName. Every set method returns a new node built from the receiver's other fields.
 * Equality checks all four fields in turn, with two null names counting as equal. The hash is
 * computed once and cached.
 */
namespace genrap.ufscomp.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.expr;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTLinkNd : ImmObject {
        
        /// <summary>
        /// Seed for the hash, and the fallback stored when the combined hash comes out zero.
        /// </summary>
        private const int TYPE_HASH = -2055069421;
        
        /// <summary>
        /// Cached hash; zero means not computed yet.
        /// </summary>
        private int hash;
        
        private readonly RelRef relRef;
        
        private readonly Relationship rel;
        
        private readonly bool forward;
        
        /// <summary>
        /// May be null; create and setUfnName store it without any check.
        /// </summary>
        private readonly String ufnName;
        
        private UFTLinkNd(RelRef relRef, Relationship rel, bool forward, String ufnName) {
            this.hash = 0;
            this.relRef = relRef;
            this.rel = rel;
            this.forward = forward;
            this.ufnName = ufnName;
        }
        
        /// <summary>
        /// Rejects a null relRef or rel; ufnNameOrNull is stored as given, null included.
        /// </summary>
        public static UFTLinkNd create(RelRef relRef, Relationship rel, bool forward, String ufnNameOrNull) {
            SchemaException.ensure((relRef != null));
            SchemaException.ensure((rel != null));
            SchemaException.ensure(true);
            return new UFTLinkNd(relRef, rel, forward, ufnNameOrNull);
        }
        
        public virtual RelRef getRelRef() {
            return this.relRef;
        }
        
        public virtual Relationship getRel() {
            return this.rel;
        }
        
        public virtual bool getForward() {
            return this.forward;
        }
        
        public virtual String tryGetUfnName() {
            return this.ufnName;
        }
        
        public virtual UFTLinkNd setRelRef(RelRef relRef) {
            SchemaException.ensure((relRef != null));
            return new UFTLinkNd(relRef, this.rel, this.forward, this.ufnName);
        }
        
        public virtual UFTLinkNd setRel(Relationship rel) {
            SchemaException.ensure((rel != null));
            return new UFTLinkNd(this.relRef, rel, this.forward, this.ufnName);
        }
        
        public virtual UFTLinkNd setForward(bool forward) {
            SchemaException.ensure(true);
            return new UFTLinkNd(this.relRef, this.rel, forward, this.ufnName);
        }
        
        /// <summary>
        /// The only setter without a check, because null is an accepted name here.
        /// </summary>
        public virtual UFTLinkNd setUfnName(String ufnNameOrNull) {
            return new UFTLinkNd(this.relRef, this.rel, this.forward, ufnNameOrNull);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFTLinkNd) 
                        && this.eq(((UFTLinkNd)(obj))));
        }
        
        public virtual bool eq(UFTLinkNd obj) {
            if ((null == obj)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Fields are compared in declaration order, and && stops at the first mismatch, so
            // once one comparison fails the later ones are skipped.
            return (((UFTLinkNd.eqRelRef(this, obj) 
                        && UFTLinkNd.eqRel(this, obj)) 
                        && UFTLinkNd.eqForward(this, obj)) 
                        && UFTLinkNd.eqUfnName(this, obj));
        }
        
        private static bool eqRelRef(UFTLinkNd o1, UFTLinkNd o2) {
            RelRef r1 = o1.getRelRef();
            RelRef r2 = o2.getRelRef();
            if ((r1 == null)) {
                return (r2 == null);
            }
            return ((r2 != null) 
                        && r1.eq(r2));
        }
        
        private static bool eqRel(UFTLinkNd o1, UFTLinkNd o2) {
            Relationship r1 = o1.getRel();
            Relationship r2 = o2.getRel();
            if ((r1 == null)) {
                return (r2 == null);
            }
            return ((r2 != null) 
                        && r1.eq(r2));
        }
        
        private static bool eqForward(UFTLinkNd o1, UFTLinkNd o2) {
            bool f1 = o1.getForward();
            bool f2 = o2.getForward();
            return ((f1 == f2));
        }
        
        /// <summary>
        /// Two null names are equal and a null never equals a non-null name; otherwise the names
        /// compare by string content.
        /// </summary>
        private static bool eqUfnName(UFTLinkNd o1, UFTLinkNd o2) {
            String name1 = o1.tryGetUfnName();
            String name2 = o2.tryGetUfnName();
            if ((name1 == null)) {
                return (name2 == null);
            }
            return ((name2 != null) 
                        && StringImpl.equals(((String)(name1)), ((Object)(name2))));
        }
        
        /// <summary>
        /// Prints all four fields in braces, for example {relRef=..., rel=..., forward=true,
        /// ufnName=null} for a link without a name.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("relRef=");
            sb.append(((Object)(this.getRelRef())));
            sb.append(", ");
            sb.append("rel=");
            sb.append(((Object)(this.getRel())));
            sb.append(", ");
            sb.append("forward=");
            sb.append(this.getForward());
            sb.append(", ");
            sb.append("ufnName=");
            sb.append(this.tryGetUfnName());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs each field's hash plus a fixed offset into TYPE_HASH. The flag contributes one of
        /// two fixed constants, and a null name contributes the offset alone, so the null name is
        /// never dereferenced. A zero result is replaced by TYPE_HASH before caching so the cache
        /// check still works.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = UFTLinkNd.TYPE_HASH;
                tmp = (tmp ^ (this.relRef.GetHashCode() + 2035834506));
                tmp = (tmp ^ (this.rel.GetHashCode() + 1227387209));
                tmp = (tmp ^ ((((this.forward)) 
                            ? 1214149493 : -1214149494)));
                tmp = (tmp ^ (((this.ufnName != null)) 
                            ? (StringImpl.hashCode(this.ufnName) + 1379224792) : 1379224792));
                this.hash = (((tmp == 0)) 
                            ? UFTLinkNd.TYPE_HASH : tmp);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // Returns a shallow copy from base.MemberwiseClone that shares every field, including
            // the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
