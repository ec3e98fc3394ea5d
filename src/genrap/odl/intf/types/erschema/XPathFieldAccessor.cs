/*
 * Represents a two-case value: an element case holding an XPathStep (variant 0) or an attr case
 * holding an XPathNameTest (variant 1), both required to be non-null by the constructor. Callers
 * test the case with isElement or isAttr and read the payload with the matching as method, which
 * rejects the other case through SchemaException.ensure. Equality compares variant and payload.
 * The hash mixes both and is cached after first use.
 */
using System;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{

    public class XPathFieldAccessor : ImmObject
    {
        private const int TYPE_HASH = 1418907588;

        private int hash;

        private readonly int variant;

        private readonly object value;

        private XPathFieldAccessor(int variant, object value)
        {
            {
                hash = 0;
                SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }
        }

        /// <summary>
        /// The two create methods are the only callers of the private constructor, so the variant
        /// number always matches the payload type.
        /// </summary>
        public static XPathFieldAccessor createElement(XPathStep value)
        {
            return new XPathFieldAccessor(0, value);
        }

        public static XPathFieldAccessor createAttr(XPathNameTest value)
        {
            return new XPathFieldAccessor(1, value);
        }
        public virtual bool isElement()
        {
            return variant == 0;
        }

        public virtual XPathStep asElement()
        {
            SchemaException.ensure(isElement());
            return (XPathStep)value;
        }
        public virtual bool isAttr()
        {
            return variant == 1;
        }

        public virtual XPathNameTest asAttr()
        {
            SchemaException.ensure(isAttr());
            return (XPathNameTest)value;
        }

        public virtual void match()
        {
            if (isElement())
            {
            }
            else
            {
                if (!isAttr())
                {
                    throw Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Works like match, but also calls the as method for the case found, which casts the
        /// payload to its type.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isElement())
            {
                asElement();
            }
            else if (isAttr())
            {
                asAttr();
            }
            else
            {
                throw Err.errM(this);
            }
        }


        /// <summary>
        /// For example, an element prints as "element(" plus the step's text plus ")" and an attr
        /// prints as "attr(" plus the name test's text plus ")".
        /// </summary>
        public override string ToString()
        {
            if (isElement())
            {
                return "element" + "(" + asElement() + ")";
            }
            if (isAttr())
            {
                return "attr" + "(" + asAttr() + ")";
            }
            throw SchemaException.err();
        }


        public virtual bool eq(XPathFieldAccessor obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Both variant and payload must match; payloads are compared with their own Equals,
            // not eq.
            if (variant != obj.variant || (value == null ? (obj.value != null) : !value.Equals(obj.value)))
            {
                return false;
            }
            return true;
        }


        public override bool Equals(object obj)
        {
            if (!(obj is XPathFieldAccessor) || !eq((XPathFieldAccessor)obj))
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
                    // The seed is 1601 for element and 1*(1-79)+1601 = 1523 for attr, XORed with
                    // the payload's hash. A 0 result becomes TYPE_HASH so the cache check is not
                    // repeated.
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
