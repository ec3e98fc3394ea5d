/*
 * Keeps FunctionSpec values in an ObjectRecord keyed by each spec's name. put and remove return a
 * new dictionary that wraps the map returned by the record, so callers chain them from the shared
 * EMPTY instance. Lookups go through hasKey and tryGet. getAll and ToString read the values in
 * iterator order. Equality and hashing both walk the values, and the hash is cached in the one
 * mutable field.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types {
    
    
    public class FunctionDict : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty dictionary that create returns. Because changes produce new dictionaries,
        /// this single instance serves as the start for every caller.
        /// </summary>
        public static readonly FunctionDict EMPTY = new FunctionDict();
        
        private const int TYPE_HASH = -47342642;
        
        /// <summary>
        /// Entries are keyed by FunctionSpec.getName(), the key that put computes.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Cached hash; zero means not yet computed.
        /// </summary>
        private int hash;
        
        private FunctionDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private FunctionDict() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static FunctionDict create() {
            return FunctionDict.EMPTY;
        }
        
        /// <summary>
        /// Unequal sizes end the comparison early. Otherwise each value here is looked up in obj by
        /// its name. A null from tryGet counts as a missing key, and any value not eq to its
        /// counterpart makes the result false.
        /// </summary>
        public virtual bool eq(FunctionDict obj) {
            FunctionDict temp_this = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator v0 = this.map.iterator();
            while (v0.hasNext()) {
                object v1 = ((object)(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(v0.next())).value));
                genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec v2 = FunctionDict.castElem(v1);
                genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec v3 = obj.tryGet(temp_this.getKey(v2));
                if ((v3 == null)) {
                    return false;
                }
                if (!FunctionDict.eqElem(v2, v3)) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec o1, genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec o2) {
            if ((o1 == null)) {
                return (o2 == null);
            }
            else {
                return ((o2 != null) 
                            && o1.eq(o2));
            }
        }
        
        public override bool Equals(object obj) {
            return ((obj is FunctionDict) 
                        && this.eq(((FunctionDict)(obj))));
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec castElem(object obj) {
            return ((genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec)(obj));
        }
        
        /// <summary>
        /// Returns the record's value for key, cast to FunctionSpec. eq treats a null result as a
        /// missing key.
        /// </summary>
        public virtual FunctionSpec tryGet(string key) {
            return ((FunctionSpec)(FunctionDict.castElem(this.map.get(key))));
        }
        
        /// <summary>
        /// Copies the values into a new array sized by size(), filling slots in iterator order. The
        /// sign check throws NegativeArraySizeException before allocation if the size were
        /// negative.
        /// </summary>
        public virtual FunctionSpec[] getAll() {
            genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec[] res;
            int p = 0;
            java.util.Iterator q;
            object e;
            int s = this.map.size();
            if ((s >= 0)) {
            }
            else {
                throw new java.lang.NegativeArraySizeException();
            }
            res = new FunctionSpec[s];
            q = this.map.iterator();
            while (q.hasNext()) {
                e = ((object)(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(q.next())).value));
                res[p++] = FunctionDict.castElem(e);
            }
            return res;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// Requires a non-null spec with a non-null name, because the name becomes the map key. The
        /// record's put result is wrapped in a new dictionary.
        /// </summary>
        public virtual FunctionDict put(FunctionSpec elem) {
            FunctionDict temp_this = this;
            schema.runtime.err.SchemaException.ensure(
                ((elem != null) 
                            && (temp_this.getKey(elem) != null)));
            return new FunctionDict(this.map.put(temp_this.getKey(elem), ((object)(elem))));
        }
        
        private string getKey(FunctionSpec elem) {
            return elem.getName();
        }
        
        /// <summary>
        /// Requires a non-null key and wraps the record's removeKey result in a new dictionary.
        /// </summary>
        public virtual FunctionDict remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new FunctionDict(this.map.removeKey(key));
        }
        
        /// <summary>
        /// A separator is written only while i &lt; size-1. With three specs a, b and c, commas
        /// follow a and b, giving [a, b, c]; an empty dictionary gives [].
        /// </summary>
        public override string ToString() {
            genrap.ui.appLogic.ctrls.exprcreator.types.FunctionSpec[] objs = this.getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < objs.Length); i++) {
                sb.append(((object)(objs[i])));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Starts from the cached value, which is zero on this branch, and XORs in each value's
        /// hash, so the result does not depend on iteration order. Keys are not mixed in. An empty
        /// map XORs nothing and gets 0, so TYPE_HASH is cached instead.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int res = this.hash;
                java.util.Iterator v0 = this.map.iterator();
                while (v0.hasNext()) {
                    object v1 = ((object)(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(v0.next())).value));
                    res = (res 
                                ^ (((v1 is string)
                                ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(v1))) : ((object)(v1)).GetHashCode())));
                }
                this.hash = ((res == 0) 
                            ? FunctionDict.TYPE_HASH : res);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone and ignores its result, then returns a shallow copy that shares
        /// the map and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
    }
}
