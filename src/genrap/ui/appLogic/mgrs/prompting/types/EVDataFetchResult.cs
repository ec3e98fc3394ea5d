/*
 * An immutable value that pairs a PromptingEntityValues payload with a flag saying whether more
 * entries remain to be fetched. Instances come only from create, setData and setHasMore, and each
 * of these rejects a null payload through SchemaException.ensure before building the object. The
 * set methods return a new result rather than changing the current one. Equality compares the
 * payload through its own eq and the flag by value, and the hash is computed on first use and then
 * cached.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVDataFetchResult : global::schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 2006812796;
        
        /// <summary>
        /// Cached hash code: zero means it has not been computed yet, and GetHashCode fills it in
        /// on first call.
        /// </summary>
        private int hash;
        
        private readonly global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data;
        
        private readonly bool hasMore;
        
        /// <summary>
        /// Private, so every instance goes through a factory or a set method, each of which has
        /// already checked data.
        /// </summary>
        private EVDataFetchResult(global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore) {
            this.hash = 0;
            this.data = data;
            this.hasMore = hasMore;
        }
        
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult create(global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data, bool hasMore) {
            // Rejects a null payload before construction. GetHashCode relies on this because it
            // dereferences data without a null check.
            global::schema.runtime.err.SchemaException.ensure(!(data == null));
            global::schema.runtime.err.SchemaException.ensure(true);
            return new global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult(data, hasMore);
        }
        
        public virtual global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues getData() {
            return this.data;
        }
        
        public virtual bool getHasMore() {
            return this.hasMore;
        }
        
        /// <summary>
        /// Copy-on-write: builds a new result with the given payload and this result's flag, and
        /// leaves this instance unchanged.
        /// </summary>
        public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult setData(global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data) {
            global::schema.runtime.err.SchemaException.ensure(!(data == null));
            return new global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult(data, this.hasMore);
        }
        
        /// <summary>
        /// Builds a new result with this payload and the given flag, so the payload is shared
        /// between the old and new instances.
        /// </summary>
        public virtual global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult setHasMore(bool hasMore) {
            global::schema.runtime.err.SchemaException.ensure(true);
            return new global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult(this.data, hasMore);
        }
        
        /// <summary>
        /// Returns true only when obj is an EVDataFetchResult and eq accepts it. The is test is
        /// already false for null.
        /// </summary>
        public override bool Equals(object obj) {
            if ((!(obj is global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult) 
                        || (!(this.eq(((global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult)(obj)))) || (obj == null)))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Same reference skips the field checks. Otherwise both the payload and the flag must
        /// match.
        /// </summary>
        public virtual bool eq(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult obj) {
            if ((obj == null)) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            if ((!(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult.eqData(this, obj)) 
                        || !(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult.eqHasMore(this, obj)))) {
                return false;
            }
            return true;
        }
        
        private static bool eqData(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult o1, global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult o2) {
            global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data1 = o1.getData();
            global::genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues data2 = o2.getData();
            // False when exactly one payload is null, or when both are non-null and not eq. For
            // example, with both null the left part is true and the right part is false, so the
            // whole test fails and the method returns true.
            if ((((data1 == null) 
                        || ((data2 == null) 
                            || !(data1.eq(data2)))) 
                        && ((data1 != null) 
                            || (!(data2 == null))))) {
                return false;
            }
            return true;
        }
        
        private static bool eqHasMore(global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult o1, global::genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult o2) {
            bool hasMore1 = o1.getHasMore();
            bool hasMore2 = o2.getHasMore();
            if ((hasMore1 != hasMore2)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gives text such as {data=…, hasMore=true}, with the payload shown in its own string
        /// form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("data=");
            sb.append(this.getData());
            sb.append(", ");
            sb.append("hasMore=");
            sb.append(this.getHasMore());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int curHash = TYPE_HASH;
                // Mixes the payload's hash, offset by a fixed constant, into the type seed.
                curHash = (curHash ^ (this.data.GetHashCode() + -606122758));
                // Each flag value contributes a different constant, so results with the same
                // payload but different flags usually hash differently.
                curHash = (curHash ^ ((!(this.hasMore) ? 1706932800 : -1706932801)));
                // A computed value of zero is replaced by TYPE_HASH, so the cache never stays at
                // the not-yet-computed marker and the hash is not recomputed on every call.
                this.hash = ((curHash != 0x0) ? curHash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
