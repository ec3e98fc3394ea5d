/*
 * Binds a user id to an ODDLParamKeys value as an immutable command. Instances come only from
 * create, setUserId and setParamKey, and each checks its argument with SchemaException.ensure
 * before calling the private constructor, so no field is null. A setter gives back a new command
 * with one field replaced. Equality needs matching user id strings and ODDLParamKeys.eq on the
 * keys. GetHashCode mixes both fields once and caches the outcome.
 */
namespace genrap.logic.intf.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable command that removes the given ODDL parameters for a user.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RemoveOddlParamCmd : ImmObject
    {
        /// <summary>
        /// Base of the hash mix. It also serves as the stored hash when mixing produces 0, since 0
        /// in hash means "not computed".
        /// </summary>
        private const int TYPE_HASH = -850568082;
        private int hash;
        private readonly String userId;
        private readonly ODDLParamKeys paramKey;
        private RemoveOddlParamCmd(String userId, ODDLParamKeys paramKey)
        {
            this.hash = 0;
            this.userId = userId;
            this.paramKey = paramKey;
        }
        /// <summary>
        /// The userId check is made before the paramKey check. Both must pass before an instance
        /// exists.
        /// </summary>
        public static RemoveOddlParamCmd create(String userId, ODDLParamKeys paramKey)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            {
                SchemaException.ensure(paramKey != null);
            }
            ;
            return new RemoveOddlParamCmd(userId, paramKey);
        }
        public virtual String getUserId()
        {
            return userId;
        }
        public virtual ODDLParamKeys getParamKey()
        {
            return paramKey;
        }
        public virtual RemoveOddlParamCmd setUserId(String userId)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            return new RemoveOddlParamCmd(userId, paramKey);
        }
        /// <summary>
        /// Copies the current userId. The cached hash is not copied; the new command computes its
        /// own.
        /// </summary>
        public virtual RemoveOddlParamCmd setParamKey(ODDLParamKeys paramKey)
        {
            {
                SchemaException.ensure(paramKey != null);
            }
            ;
            return new RemoveOddlParamCmd(userId, paramKey);
        }
        public override bool Equals(Object obj)
        {
            return obj is RemoveOddlParamCmd && this.eq((RemoveOddlParamCmd)obj);
        }
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise paramKey is compared only
        /// after the user ids have matched.
        /// </summary>
        public virtual bool eq(RemoveOddlParamCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && eqParamKey(this, obj);
        }
        private static bool eqUserId(RemoveOddlParamCmd o1, RemoveOddlParamCmd o2)
        {
            String v1 = o1.getUserId();
            String v2 = o2.getUserId();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqParamKey(RemoveOddlParamCmd o1, RemoveOddlParamCmd o2)
        {
            ODDLParamKeys v1 = o1.getParamKey();
            ODDLParamKeys v2 = o2.getParamKey();
            // The key sets are compared through ODDLParamKeys.eq, so keys with equal contents
            // count as equal.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            // Produces {userId=u1, paramKey=...}, where the paramKey part is the keys' own
            // ToString.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("userId=");
            v.append(this.getUserId());
            v.append(", ");
            v.append("paramKey=");
            v.append((Object)this.getParamKey());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Computed lazily. The hashes of userId and paramKey, each plus its own constant, are
            // XORed into TYPE_HASH. A result of 0 is replaced by TYPE_HASH so that the non-zero
            // cache marks the work as done.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.userId) + -260161594;
                v ^= this.paramKey.GetHashCode() + 531027986;
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // The shallow copy shares userId and paramKey and keeps the cached hash, which stays
            // correct because neither field changes.
            return base.MemberwiseClone();
        }
    }
}
