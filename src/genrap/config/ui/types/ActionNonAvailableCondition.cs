/*
 * Holds a single non-null string key as an immutable value. create and setKey both check the key
 * and build a fresh instance. Equality and hashing go by the key text alone, and the hash is
 * computed on first request and cached in the one mutable field.
 */
namespace genrap.config.ui.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable condition, named by its key, under which an action is not available.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActionNonAvailableCondition : ImmObject
    {
        /// <summary>
        /// Seed of the hash. It is also the stored value when the mixed result is zero, because
        /// zero marks the hash as not yet computed.
        /// </summary>
        private const int TYPE_HASH = -1602348727;
        private int hash;
        private readonly String key;
        private ActionNonAvailableCondition(String key)
        {
            this.hash = 0;
            this.key = key;
        }
        public static ActionNonAvailableCondition create(String key)
        {
            {
                SchemaException.ensure(key != null);
            }
            ;
            return new ActionNonAvailableCondition(key);
        }
        public virtual String getKey()
        {
            return key;
        }
        /// <summary>
        /// Leaves this instance alone and returns a new condition with the given key, whose cached
        /// hash starts at zero.
        /// </summary>
        public virtual ActionNonAvailableCondition setKey(String key)
        {
            {
                SchemaException.ensure(key != null);
            }
            ;
            return new ActionNonAvailableCondition(key);
        }
        public override bool Equals(Object obj)
        {
            return obj is ActionNonAvailableCondition && this.eq((ActionNonAvailableCondition)obj);
        }
        public virtual bool eq(ActionNonAvailableCondition obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Two distinct instances are equal when their key strings hold the same characters, as
            // with create("a") and create("a").
            return eqKey(this, obj);
        }
        private static bool eqKey(ActionNonAvailableCondition o1, ActionNonAvailableCondition o2)
        {
            String v1 = o1.getKey();
            String v2 = o2.getKey();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        public override String ToString()
        {
            // Produces text such as {key=x} for the key "x".
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("key=");
            v.append(this.getKey());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Zero doubles as the not-computed marker, so a real result of zero is replaced by
            // TYPE_HASH to keep it from being recomputed on every call.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.key) + -1780165574;
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
