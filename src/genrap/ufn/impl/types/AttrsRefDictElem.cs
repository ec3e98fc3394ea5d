/*
 * Immutable element of AttrsRefDict carrying a single non-null string key, which is also the key
 * the dictionary stores it under. setKey builds a fresh element, equality compares the key by
 * content, and the hash is derived from the key string and cached.
 */
namespace genrap.ufn.impl.types
{
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrsRefDictElem : ImmObject
    {
        /// <summary>
        /// Hash cache; zero means not yet computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 541837366;
        private readonly string key;
        
        private AttrsRefDictElem(string key)
        {
            this.hash = 0;
            this.key = key;
        }

        public static AttrsRefDictElem create(string key)
        {
            // A null key is refused here, so an element from create always has a key for
            // AttrsRefDict to store it under.
            SchemaException.ensure(key != null);
            return new AttrsRefDictElem(key);
        }

        public virtual string getKey()
        {
            return this.key;
        }

        public virtual AttrsRefDictElem setKey(string key)
        {
            SchemaException.ensure(key != null);
            // The result depends only on the argument, the same as create(key).
            return new AttrsRefDictElem(key);
        }

        public override bool Equals(object obj)
        {
            return obj is AttrsRefDictElem && this.eq((AttrsRefDictElem) obj);
        }

        public virtual bool eq(AttrsRefDictElem obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return AttrsRefDictElem.eqKey(this, obj);
        }

        private static bool eqKey(AttrsRefDictElem o1, AttrsRefDictElem o2)
        {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            // Content comparison through StringImpl.equals, so separate string objects with the
            // same characters match.
            return v1 == null? v2 == null: (v2 != null && StringImpl.equals(v1, v2));
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = AttrsRefDictElem.TYPE_HASH;
                // Equal key strings give equal hashes here, which keeps GetHashCode consistent
                // with eq.
                h ^= StringImpl.hashCode(this.key) + 1227380495;
                // Zero is replaced by TYPE_HASH so the cache test stays meaningful.
                this.hash = h != 0? h: AttrsRefDictElem.TYPE_HASH;
            }

            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
