/*
 * Wraps a single required user id string in an immutable value object with value equality and a
 * cached hash. Both create and setUserId reject a null id through SchemaException.ensure, and
 * setUserId returns a new object instead of changing this one.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ToogleBreakGridRowsCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1773683064;
        /// <summary>
        /// Cached hash, which stays zero until GetHashCode first runs.
        /// </summary>
        private int hash;
        private readonly string userId;
        /// <summary>
        /// Private, so that each instance has passed the null check in create or in setUserId.
        /// </summary>
        private ToogleBreakGridRowsCmd(string userId) {
            hash = 0;
            this.userId = userId;
        }
        public static ToogleBreakGridRowsCmd create(string userId) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            return new ToogleBreakGridRowsCmd(userId);
        }
        public virtual string getUserId() {
            return userId;
        }
        /// <summary>
        /// Ignores the current id entirely and returns a new command that holds only the given id.
        /// </summary>
        public virtual ToogleBreakGridRowsCmd setUserId(string userId) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            return new ToogleBreakGridRowsCmd(userId);
        }
        public override bool Equals(object obj) {
            return obj is ToogleBreakGridRowsCmd && eq((ToogleBreakGridRowsCmd)obj);
        }
        public virtual bool eq(ToogleBreakGridRowsCmd obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            return eqUserId(this, obj);
        }
        private static bool eqUserId(ToogleBreakGridRowsCmd o1, ToogleBreakGridRowsCmd o2) {
            string first = o1.getUserId();
            string second = o2.getUserId();
            if (first == null) {
                return second == null;
            }
            // Uses StringImpl.equals, which pairs with StringImpl.hashCode in GetHashCode, so
            // equal ids give equal hashes.
            return second != null && com.ms.vjsharp.lang.StringImpl.equals(first, second);
        }
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("userId=");
            buffer.append(getUserId());
            buffer.append("}");
            return buffer.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                // Needs no null check, because every constructor call is guarded by ensure(userId
                // != null). The id's hash plus a fixed constant is XORed into the seed.
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                // Zero is swapped for TYPE_HASH, so the cached value never equals the not-computed
                // marker.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
