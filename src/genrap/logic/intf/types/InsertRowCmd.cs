/*
 * Immutable pair of a user id string and a bool flag, built by create or by a setX copy method,
 * with the user id checked for null through SchemaException.ensure. Equality compares both values,
 * and the hash is computed once and cached.
 */
using genrap.odl.intf.types.erschema;
using genrap.manip.intf.types;
using schema.runtime.err;
using java.lang;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InsertRowCmd : ImmObject
    {
        private const int TYPE_HASH = 885267769;

        private int hash;
        private readonly string userId;
        private readonly bool isInsertedAbove;

        private InsertRowCmd(string userId, bool isInsertedAbove)
        {
            hash = 0;
            this.userId = userId;
            this.isInsertedAbove = isInsertedAbove;
        }

        public static InsertRowCmd create(string userId, bool isInsertedAbove)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(true);
            return new InsertRowCmd(userId, isInsertedAbove);
        }

        public virtual string getUserId() { return userId; }
        public virtual bool getIsInsertedAbove() { return isInsertedAbove; }

        /// <summary>
        /// Returns a new command with the flag kept; this object and its cached hash stay as they
        /// are.
        /// </summary>
        public virtual InsertRowCmd setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new InsertRowCmd(userId, isInsertedAbove);
        }

        public virtual InsertRowCmd setIsInsertedAbove(bool isInsertedAbove)
        {
            SchemaException.ensure(true);
            return new InsertRowCmd(userId, isInsertedAbove);
        }

        public override bool Equals(object obj)
        {
            return obj is InsertRowCmd && eq((InsertRowCmd)obj);
        }

        public virtual bool eq(InsertRowCmd obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // The user id is compared first, and the bool comparison runs only when the ids match.
            return eqUserId(this, obj) && eqIsInsertedAbove(this, obj);
        }

        private static bool eqUserId(InsertRowCmd o1, InsertRowCmd o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !StringImpl.equals(v1, v2)) {
                return false;
            }
            return true;
        }

        private static bool eqIsInsertedAbove(InsertRowCmd o1, InsertRowCmd o2)
        {
            bool v1 = o1.getIsInsertedAbove();
            bool v2 = o2.getIsInsertedAbove();
            return v1 == v2;
        }

        /// <summary>
        /// For userId "u1" and a true flag this yields {userId=u1, isInsertedAbove=true}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("userId=");
            sb.append(getUserId());
            sb.append(", ");
            sb.append("isInsertedAbove=");
            sb.append(getIsInsertedAbove());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Lazy cached hash: the StringImpl hash of the user id plus a constant, then one of two
        /// fixed values chosen by the flag, each XORed into TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0) {
                int res = TYPE_HASH;
                res ^= StringImpl.hashCode(userId) + 2134472598;
                // The two constants differ, so changing only the flag changes the hash: false XORs
                // in -1940727052 and true XORs in 1940727051.
                res ^= !isInsertedAbove ? -1940727052 : 1940727051;
                // A zero result becomes TYPE_HASH so that the cache never stays 0.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// The returned shallow copy from base.MemberwiseClone holds the same user id reference,
        /// flag and cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
