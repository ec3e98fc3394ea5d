/*
 * Represents a two-case value: either a key holding a non-null XMLPrimKey (variant 0) or none
 * (variant 1, a single shared instance with no value). Callers test the case with isKey or isNone
 * and read the key with asKey, which rejects the none case through SchemaException.ensure.
 * Equality compares variant and value, and the hash mixes both and is cached after first use.
 */
using System;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{

    public class XMLPrimKeys : ImmObject
    {
        private const int TYPE_HASH = 1798984401;

        private int hash;

        /// <summary>
        /// createNone always returns this instance, so every none value shares one object and its
        /// value stays null.
        /// </summary>
        private static readonly XMLPrimKeys CONST_NONE = new XMLPrimKeys(1);

        private readonly int variant;

        private readonly object value;

        private XMLPrimKeys(int variant)
        {
            {
                hash = 0;
                this.variant = variant;
                value = null;
            }
        }

        private XMLPrimKeys(int variant, object value)
        {
            {
                hash = 0;
                // Every key value must be non-null; only the none constructor leaves value null.
                SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }
        }

        public static XMLPrimKeys createKey(XMLPrimKey value)
        {
            return new XMLPrimKeys(0, value);
        }

        public static XMLPrimKeys createNone()
        {
            return CONST_NONE;
        }
        public virtual bool isKey()
        {
            return variant == 0;
        }

        public virtual XMLPrimKey asKey()
        {
            SchemaException.ensure(isKey());
            return (XMLPrimKey)value;
        }
        public virtual bool isNone()
        {
            return variant == 1;
        }

        public virtual void match()
        {
            if (isKey())
            {
            }
            else
            {
                if (!isNone())
                {
                    throw Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Works like match, but for a key it also calls asKey, which casts the stored value to
        /// XMLPrimKey.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isKey())
            {
                asKey();
            }
            else
            {
                if (!isNone())
                {
                    throw Err.errM(this);
                }
            }
        }


        /// <summary>
        /// For example, a key gives "key(" plus the key's text plus ")"; none gives "none".
        /// </summary>
        public override string ToString()
        {
            if (isKey())
            {
                return "key" + "(" + asKey() + ")";
            }
            if (isNone())
            {
                return "none";
            }
            throw SchemaException.err();
        }


        public virtual bool eq(XMLPrimKeys obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // A single check covers both cases: for none both values are null, so only the
            // variants decide.
            if (variant != obj.variant || (value == null ? (obj.value != null) : !value.Equals(obj.value)))
            {
                return false;
            }
            return true;
        }


        public override bool Equals(object obj)
        {
            if (!(obj is XMLPrimKeys) || !eq((XMLPrimKeys)obj))
            {
                return false;
            }
            return true;
        }


        public override int GetHashCode()
        {
            {
                if (hash == 0)
                {
                    // The seed depends on the variant: 0*(0-79)+1601 = 1601 for key and
                    // 1*(1-79)+1601 = 1523 for none. A key XORs in its value's hash, while none,
                    // having no value, XORs in TYPE_HASH. A 0 result becomes TYPE_HASH so the
                    // cache is not recomputed.
                    int x = variant * (variant - 79) + 1601;
                    if (value != null)
                    {
                        int prev = x;
                        object o = value;
                        x = prev ^ (!(o is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o));
                    }
                    else
                    {
                        x ^= TYPE_HASH;
                    }
                    hash = (x != 0) ? x : TYPE_HASH;
                }
                return hash;
            }
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
