/*
 * Wraps an optional ElemName as a two-case value. The value case holds a non-null ElemName, and
 * the none case holds nothing. Both constructors are private, so instances come only from
 * createValue and createNone, and createNone hands back one shared object. Accessors, equality,
 * hashing and ToString all branch on the integer tag, which is 0 for value and 1 for none.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ufscomp.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ElemNameOption : ImmObject
    {
        /// <summary>
        /// A null argument fails in the two-argument constructor rather than producing an empty
        /// option. Absence is expressed through createNone.
        /// </summary>
        public static ElemNameOption createValue(ElemName value)
        {
            return new ElemNameOption(0, (object)value);
        }

        public static ElemNameOption createNone()
        {
            return CONST_NONE;
        }

        /// <summary>
        /// Reached only for CONST_NONE, which leaves value null.
        /// </summary>
        private ElemNameOption(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private ElemNameOption(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isValue()
        {
            return variant == 0;
        }

        /// <summary>
        /// Throws through SchemaException.ensure on the none case, so callers test isValue first.
        /// </summary>
        public virtual ElemName asValue()
        {
            SchemaException.ensure(isValue());
            return (ElemName)value;
        }

        public virtual bool isNone()
        {
            return variant == 1;
        }

        /// <summary>
        /// Validates the tag and throws Err.errM for anything other than the two known cases. The
        /// factories never produce such a tag.
        /// </summary>
        public virtual void match()
        {
            if (!isValue())
            {
                if (isNone())
                {
                    return;
                }
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isValue())
            {
                asValue();
                return;
            }
            else if (isNone())
            {
                return;
            }
            throw Err.errM(this);
        }

        public override string ToString()
        {
            if (isValue())
            {
                // Renders nested text such as value(default), because appending the ElemName uses
                // that object's own text form.
                return new StringBuffer().append("value(").append(asValue()).append(")").ToString();
            }
            else if (isNone())
            {
                return "none";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Equality requires the same tag and, in the value case, ElemName.Equals on the payloads,
        /// which in turn compares their tags and wrapped names.
        /// </summary>
        public virtual bool eq(ElemNameOption obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((ElemNameOption)this) == obj)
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
            return obj is ElemNameOption && eq((ElemNameOption)obj);
        }

        /// <summary>
        /// The hash is cached on the first call, with zero as the unset marker. The none case gives
        /// 1*(1-79)+1601 = 1523 XORed with TYPE_HASH. The value case gives 1601 XORed with the
        /// ElemName hash. A zero outcome is stored as TYPE_HASH so the cache stays set.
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
        private const int TYPE_HASH = 834136047;
        private static readonly ElemNameOption CONST_NONE = new ElemNameOption(1);
        private readonly int variant;

        private readonly object value;

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return (base.MemberwiseClone());
        }
    }
}
