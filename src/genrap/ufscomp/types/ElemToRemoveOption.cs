/*
 * Holds one of three cases. The elem case carries a non-null ElemToRemove, while none and
 * cantRemove carry nothing. The two payload-free cases are static singletons returned by their
 * factories, so each is one shared object; createElem builds a new instance on each call. Tags are
 * 0 for elem, 1 for none and 2 for cantRemove, and the accessors, equality, hashing and ToString
 * all branch on that tag.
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
    public class ElemToRemoveOption : ImmObject
    {
        /// <summary>
        /// Passing null fails in the two-argument constructor; null is not turned into none.
        /// </summary>
        public static ElemToRemoveOption createElem(ElemToRemove value)
        {
            return new ElemToRemoveOption(0, (object)value);
        }

        public static ElemToRemoveOption createNone()
        {
            return CONST_NONE;
        }

        public static ElemToRemoveOption createCantRemove()
        {
            return CONST_CANTREMOVE;
        }

        /// <summary>
        /// Serves only the two singleton fields, leaving value null for both none and cantRemove.
        /// </summary>
        private ElemToRemoveOption(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private ElemToRemoveOption(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isElem()
        {
            return variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure for none or cantRemove, which have no payload to
        /// return.
        /// </summary>
        public virtual ElemToRemove asElem()
        {
            SchemaException.ensure(isElem());
            return (ElemToRemove)value;
        }

        public virtual bool isNone()
        {
            return variant == 1;
        }

        public virtual bool isCantRemove()
        {
            return variant == 2;
        }

        /// <summary>
        /// Accepts tags 0, 1 and 2 and throws Err.errM for any other tag, which none of the
        /// factories can produce.
        /// </summary>
        public virtual void match()
        {
            if (!isElem())
            {
                if (isNone())
                {
                    return;
                }
                else if (isCantRemove())
                {
                    return;
                }
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isElem())
            {
                asElem();
                return;
            }
            else if (isNone())
            {
                return;
            }
            else if (isCantRemove())
            {
                return;
            }
            throw Err.errM(this);
        }

        public override string ToString()
        {
            if (isElem())
            {
                return new StringBuffer().append("elem(").append(asElem()).append(")").ToString();
            }
            else if (isNone())
            {
                return "none";
            }
            else if (isCantRemove())
            {
                return "cantRemove";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Both none and cantRemove hold a null value, so the tag comparison is what keeps them
        /// unequal.
        /// </summary>
        public virtual bool eq(ElemToRemoveOption obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((ElemToRemoveOption)this) == obj)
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
            return obj is ElemToRemoveOption && eq((ElemToRemoveOption)obj);
        }

        /// <summary>
        /// The seed differs per tag: 1601 for elem, 1*(1-79)+1601 = 1523 for none and 2*(2-79)+1601
        /// = 1447 for cantRemove. The two payload-free cases then XOR in TYPE_HASH, while elem XORs
        /// in the ElemToRemove hash. A zero result is stored as TYPE_HASH to keep the cache set.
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
        private const int TYPE_HASH = -1687377469;
        /// <summary>
        /// Initialised with the class, so createNone and createCantRemove hand back these same
        /// objects on every call.
        /// </summary>
        private static readonly ElemToRemoveOption CONST_NONE = new ElemToRemoveOption(1);
        private static readonly ElemToRemoveOption CONST_CANTREMOVE = new ElemToRemoveOption(2);
        private readonly int variant;

        private readonly object value;

        /// <summary>
        /// Returns the shallow copy made by the base MemberwiseClone, so the copy shares the
        /// payload reference and any hash already cached.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return (base.MemberwiseClone());
        }
    }
}
