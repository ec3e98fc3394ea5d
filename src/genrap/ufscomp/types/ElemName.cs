/*
 * Represents an element name as one of two cases. The custom case wraps a non-null UFName, and the
 * default case carries no value. Both constructors are private, so instances come only from the
 * two static factories, and createDefault returns one shared object. Case tests, checked
 * accessors, equality, hashing and the text form all branch on the integer tag, which is 0 for
 * custom and 1 for default.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ElemName : ImmObject
    {
        /// <summary>
        /// Tag 0 marks the custom case. A null name fails in the two-argument constructor through
        /// SchemaException.ensure.
        /// </summary>
        public static ElemName createCustom(UFName value)
        {
            return new ElemName(0, (object)value);
        }

        /// <summary>
        /// Returns the cached singleton, so every default name is the same object and eq accepts it
        /// on reference identity.
        /// </summary>
        public static ElemName createDefault()
        {
            return CONST_DEFAULT;
        }

        /// <summary>
        /// Used only for the payload-free default case, so value is left null.
        /// </summary>
        private ElemName(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private ElemName(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isCustom()
        {
            return variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure on the default case instead of returning null, so
        /// callers test isCustom first.
        /// </summary>
        public virtual UFName asCustom()
        {
            SchemaException.ensure(isCustom());
            return (UFName)value;
        }

        public virtual bool isDefault()
        {
            return variant == 1;
        }

        /// <summary>
        /// Only checks that the tag is one of the two known cases and throws Err.errM otherwise.
        /// Nothing is returned or extracted.
        /// </summary>
        public virtual void match()
        {
            if (!isCustom())
            {
                if (isDefault())
                {
                    return;
                }
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match, but for the custom case it also runs the checked accessor and discards
        /// the result.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isCustom())
            {
                asCustom();
                return;
            }
            else if (isDefault())
            {
                return;
            }
            throw Err.errM(this);
        }

        public override string ToString()
        {
            if (isCustom())
            {
                return new StringBuffer().append("custom(").append(asCustom()).append(")").ToString();
            }
            else if (isDefault())
            {
                return "default";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Two names are equal when their tags match and their values are equal by Equals. Two
        /// default instances both hold null, so they compare equal.
        /// </summary>
        public virtual bool eq(ElemName obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((ElemName)this) == obj)
            {
                return true;
            }
            if ((variant == obj.variant) && (((value == null) ? (obj.value == null) : ((obj.value != null) && (value).Equals(obj.value)))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is ElemName && eq((ElemName)obj);
        }

        /// <summary>
        /// The hash is computed on the first call and cached in hash, where zero means not yet
        /// computed. For the default case, variant 1 gives k = 1*(1-79)+1601 = 1523, which is then
        /// XORed with TYPE_HASH because value is null. A custom name starts from 1601 and XORs in
        /// the UFName hash. A zero result is replaced by TYPE_HASH so the cache never holds zero
        /// and is not recomputed on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int k = (variant * (variant - 79)) + 1601;
                if (value != null)
                {
                    k ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    k ^= TYPE_HASH;
                }
                hash = k != 0 ? k : TYPE_HASH;
            }
            return hash;
        }
        private int hash;
        private const int TYPE_HASH = 55607002;
        private static readonly ElemName CONST_DEFAULT = new ElemName(1);
        private readonly int variant;

        private readonly object value;

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return (base.MemberwiseClone());
        }

    }
}
