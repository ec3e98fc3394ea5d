/*
 * Holds a parameter value as one of two variants, tagged 0 or 1: a simple string or a
 * ConnectionParameters value. Values come only from createSimple and createArray and are read back
 * through isSimple/asSimple and isArray/asArray. They compare by variant plus value.Equals, and
 * the hash is kept after first use.
 */
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.@base.connection
{
    public class ParameterValue : ImmObject
    {
        private int variant;
        private object value;
        private int hash;
        private ParameterValue(int variant, object value) : base()
        {
            this.hash = 0;
            // A null value fails ensure, so both variants always hold a non-null object.
            SchemaException.ensure((!ReferenceEquals(value, null)));
            this.variant = variant;
            this.value = value;
        }

        public static ParameterValue createSimple(string value)
        {
            return new ParameterValue(0, value);
        }

        public static ParameterValue createArray(ConnectionParameters value)
        {
            return new ParameterValue(1, value);
        }

        public virtual bool isSimple()
        {
            return variant == 0;
        }

        public virtual string asSimple()
        {
            SchemaException.ensure(isSimple());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
        }

        public virtual bool isArray()
        {
            return variant == 1;
        }

        /// <summary>
        /// asArray and asSimple both throw through ensure on the wrong variant, so test isArray or
        /// isSimple first.
        /// </summary>
        public virtual ConnectionParameters asArray()
        {
            SchemaException.ensure(isArray());
            return (ConnectionParameters)value;
        }

        /// <summary>
        /// Only checks that the tag is 0 or 1 and throws Err.errM(this) for any other value.
        /// matchUnpack also calls the matching accessor and discards its result.
        /// </summary>
        public virtual void match()
        {
            if (isSimple())
            {
            }
            else
            {
                if (isArray())
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        public virtual void matchUnpack()
        {
            if (isSimple())
            {
                asSimple();
            }
            else
            {
                if (isArray())
                {
                    asArray();
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        public override string ToString()
        {
            if (isSimple())
            {
                // Prints simple(text) or array(...), where the text inside array comes from the
                // ConnectionParameters value's own string form.
                return new java.lang.StringBuffer().append("simple").append("(").append(asSimple()).append(")").ToString();
            }
            else
            {
                if (isArray())
                {
                    return new java.lang.StringBuffer().append("array").append("(").append((object)asArray()).append(")").ToString();
                }
                else
                {
                    throw SchemaException.err();
                }
            }
        }

        public virtual bool eq(ParameterValue obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Since value is never null, this reduces to the same variant plus value.Equals, so a
            // simple value and an array value never compare equal.
            if ((variant == obj.variant) && (ReferenceEquals(value, null) ? ReferenceEquals(obj.value, null) : (!ReferenceEquals(obj.value, null) && value.Equals(obj.value))))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            return obj is ParameterValue && eq((ParameterValue)obj);
        }

        private const int TYPE_HASH = 122461032;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seeds h with variant*(variant-79)+1601, which gives 1601 for simple and 1523 for
                // array (1*(-78)+1601). It then XORs in the string hash or the object hash. A
                // result of 0 becomes TYPE_HASH, so the not-yet-computed marker 0 is never stored.
                int h = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    h = h ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                }
                else
                {
                    h = h ^ TYPE_HASH;
                }
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


    }
}
