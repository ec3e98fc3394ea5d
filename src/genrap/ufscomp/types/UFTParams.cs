/*
 * Groups two parameter collections in an immutable pair: the object parameters as a UFTParamNds
 * list and the value parameters as a UFTValueParamNds collection. create and both set copy methods
 * refuse null for either part, so an instance always holds two collections, which may be empty.
 * The setters return a new pair and leave the receiver alone. Equality compares both parts through
 * their own eq methods, and the hash combines their hash codes and is cached after the first call.
 */
namespace genrap.ufscomp.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTParams : ImmObject {
        
        /// <summary>
        /// Hash seed, and the substitute for a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -1947830455;
        
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly UFTParamNds objectParam;
        
        private readonly UFTValueParamNds valueParams;
        
        private UFTParams(UFTParamNds objectParam, UFTValueParamNds valueParams) {
            this.hash = 0;
            this.objectParam = objectParam;
            this.valueParams = valueParams;
        }
        
        public static UFTParams create(UFTParamNds objectParam, UFTValueParamNds valueParams) {
            SchemaException.ensure((objectParam != null));
            SchemaException.ensure((valueParams != null));
            return new UFTParams(objectParam, valueParams);
        }
        
        public virtual UFTParamNds getObjectParam() {
            return this.objectParam;
        }
        
        public virtual UFTValueParamNds getValueParams() {
            return this.valueParams;
        }
        
        public virtual UFTParams setObjectParam(UFTParamNds objectParam) {
            SchemaException.ensure((objectParam != null));
            return new UFTParams(objectParam, this.valueParams);
        }
        
        public virtual UFTParams setValueParams(UFTValueParamNds valueParams) {
            SchemaException.ensure((valueParams != null));
            return new UFTParams(this.objectParam, valueParams);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFTParams) 
                        && this.eq(((UFTParams)(obj))));
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true; otherwise objectParam
        /// must match before valueParams is compared at all.
        /// </summary>
        public virtual bool eq(UFTParams obj) {
            if ((null == obj)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (UFTParams.eqObjectParam(this, obj) 
                        && UFTParams.eqValueParams(this, obj));
        }
        
        /// <summary>
        /// Null equals only null; otherwise the comparison goes to UFTParamNds.eq. eqValueParams
        /// does the same through UFTValueParamNds.eq.
        /// </summary>
        private static bool eqObjectParam(UFTParams o1, UFTParams o2) {
            UFTParamNds p1 = o1.getObjectParam();
            UFTParamNds p2 = o2.getObjectParam();
            if ((p1 == null)) {
                return (p2 == null);
            }
            return ((p2 != null) 
                        && p1.eq(p2));
        }
        
        private static bool eqValueParams(UFTParams o1, UFTParams o2) {
            UFTValueParamNds p1 = o1.getValueParams();
            UFTValueParamNds p2 = o2.getValueParams();
            if ((p1 == null)) {
                return (p2 == null);
            }
            return ((p2 != null) 
                        && p1.eq(p2));
        }
        
        /// <summary>
        /// Nests each part's own string form, for example {objectParam=[...], valueParams=...}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("objectParam=");
            sb.append(((Object)(this.getObjectParam())));
            sb.append(", ");
            sb.append("valueParams=");
            sb.append(((Object)(this.getValueParams())));
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs each part's hash plus its fixed offset into TYPE_HASH and caches the result,
        /// swapping a zero result for TYPE_HASH so the cache check stays valid. Both parts are
        /// non-null by construction, so neither GetHashCode call meets a null.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = UFTParams.TYPE_HASH;
                tmp = (tmp ^ (this.objectParam.GetHashCode() + -1795244738));
                tmp = (tmp ^ (this.valueParams.GetHashCode() + -2031687929));
                this.hash = (((tmp == 0)) 
                            ? UFTParams.TYPE_HASH : tmp);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            // Returns a shallow copy from base.MemberwiseClone that shares both collections and
            // the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
