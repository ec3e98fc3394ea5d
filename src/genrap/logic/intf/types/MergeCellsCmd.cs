/*
 * Carries a single required user id as an immutable command value, with equality, hash and text
 * form based on that id alone. create and setUserId both check that the id is non-null through
 * SchemaException.ensure before calling the private constructor.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MergeCellsCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1441146783;
        
        private int hash;
        
        private readonly string userId;
        
        private MergeCellsCmd(string userId) {
            this.hash = 0;
            this.userId = userId;
        }
        
        public static MergeCellsCmd create(string userId) {
            int result = ((userId != null)? 1 : 0);
            schema.runtime.err.SchemaException.ensure((result != 0));
            return new MergeCellsCmd(userId);
        }
        
        public virtual string getUserId() {
            return userId;
        }
        
        /// <summary>
        /// Builds a new command with the given id and leaves the receiver untouched; since the id
        /// is the only field, this gives the same result as calling create.
        /// </summary>
        public virtual MergeCellsCmd setUserId(string userId) {
            int result = ((userId != null)? 1 : 0);
            schema.runtime.err.SchemaException.ensure((result != 0));
            return new MergeCellsCmd(userId);
        }
        
        public override bool Equals(object obj) {
            int result;
            bool temp4;
            if ((obj is MergeCellsCmd)) {
                temp4 = eq(((MergeCellsCmd)(obj)));
            }
            else {
                temp4 = false;
            }
            if (temp4) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        public virtual bool eq(MergeCellsCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return eqUserId(this, obj);
        }
        
        /// <summary>
        /// Compares the id text through StringImpl.equals rather than by reference. The null
        /// branches keep the helper total, even though both construction paths check for null.
        /// </summary>
        private static bool eqUserId(MergeCellsCmd o1, MergeCellsCmd o2) {
            string left = o1.getUserId();
            string right = o2.getUserId();
            int result;
            if ((left == null)) {
                if ((right == null)) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            else if (((right != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(left, right))) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        public override string ToString() {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("userId=");
            s.append(this.getUserId());
            s.append("}");
            return s.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                // StringImpl.hashCode is called on userId with no null check, relying on the
                // non-null check at construction. The sum is XORed into TYPE_HASH, and a zero
                // result is swapped for TYPE_HASH so the cache counts as filled.
                hash = (hash ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598));
                this.hash = ((hash != 0)? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Shallow copy that shares the id string and the cached hash with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
