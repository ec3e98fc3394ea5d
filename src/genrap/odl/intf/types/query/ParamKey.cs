/*
 * Wraps a single non-null string key as an immutable value. create and setKey reject null, and
 * setKey returns a new instance. Equality compares the strings by content, and the hash is
 * computed once and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParamKey : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and the fallback when the mix yields zero.
        /// </summary>
        private const int TYPE_HASH = 1236044466;

        /// <summary>
        /// Cached hash; zero means not computed yet.
        /// </summary>
        private int hash;

        private readonly System.String key;

        private ParamKey(System.String key)
        {
            this.hash = 0;
            this.key = key;
        }

        public static ParamKey create(System.String key)
        {
            SchemaException.ensure(key != null);
            return new ParamKey(key);
        }

        public virtual System.String getKey()
        {
            return key;
        }

        /// <summary>
        /// Returns a new ParamKey with the given key; the receiver keeps its old key.
        /// </summary>
        public virtual ParamKey setKey(System.String key)
        {
            SchemaException.ensure(key != null);
            return new ParamKey(key);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is ParamKey && eq((ParamKey)obj);
        }

        public virtual bool eq(ParamKey obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqKey(this, obj);
        }

        /// <summary>
        /// Compares by string content through StringImpl.equals rather than by reference.
        /// </summary>
        private static bool eqKey(ParamKey o1, ParamKey o2)
        {
            System.String p1 = o1.getKey();
            System.String p2 = o2.getKey();
            return p1 == null ? p2 == null :
                    p2 != null && StringImpl.equals(p1, p2);
        }

        /// <summary>
        /// Produces text such as {key=abc}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(getKey());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Mixes the key's string hash plus a constant into the seed. If that gives zero, TYPE_HASH
        /// is cached instead, so the check above still sees a filled cache.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(key) + 1227380495;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
