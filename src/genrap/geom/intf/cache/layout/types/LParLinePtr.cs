/*
 * Two-case value: either pos, which carries a ParLinePtr, or last, which carries nothing. variant
 * holds 0 for pos and 1 for last, and value is non-null exactly in the pos case. Callers test with
 * isPos or isLast and then read the ParLinePtr with asPos; match and matchUnpack walk the same two
 * cases and throw for anything else. The last case is one shared instance, so createLast always
 * returns the same object.
 */
using genrap.reportschema;
using ocean.common;
using schema.runtime.datatypes;


namespace genrap.geom.intf.cache.layout.types
{
    ///<summary> Option for ParLinePtr </summary>

    public class LParLinePtr : ImmObject
    {
        // constructElementType- genrap.reportschema.ParLinePtr

        private int hash = 0;

        private const int POS = 0;

        private static readonly LParLinePtr CONST_LAST = new LParLinePtr(1);

        /// <summary>
        /// 0 (POS) or 1 (last); both constructors are private, so only createPos and CONST_LAST set
        /// it.
        /// </summary>
        private readonly int variant;

        private readonly System.Object value;

        private LParLinePtr(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used only for the pos case, so a null ParLinePtr passed to createPos fails the check
        /// here.
        /// </summary>
        private LParLinePtr(int variant, System.Object value)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static LParLinePtr createPos(ParLinePtr value)
        {
            return new LParLinePtr(POS, value);
        }

        public static LParLinePtr createLast()
        {
            return CONST_LAST;
        }

        public virtual bool isPos()
        {
            return (variant == POS);
        }

        /// <summary>
        /// Fails through SchemaException.ensure when called on last; test isPos first.
        /// </summary>
        public virtual ParLinePtr asPos()
        {
            schema.runtime.err.SchemaException.ensure(isPos());
            return (ParLinePtr)value;
        }

        public virtual bool isLast()
        {
            return (variant == 1);
        }

        public virtual void match()
        {
            if (isPos())
                return;

            if (isLast())
                return;

            throw Err.errM(this);
        }

        /// <summary>
        /// In the pos case asPos is called only for its check, and the value it returns is dropped.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isPos())
            {
                asPos();
                return;
            }

            if (isLast())
            {
                return;
            }

            throw Err.errM(this);
        }

        public override System.String ToString()
        {
            if (isPos())
            {
                return (("pos(" + asPos()) + ")");
            }

            if (isLast())
            {
                return "last";
            }

            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// The variants must match, and value is then compared with Equals rather than eq; for last
        /// both values are null and count as equal.
        /// </summary>
        public virtual bool eq(LParLinePtr obj)
        {
            if (obj == null)
                return false;

            if ((System.Object)this == (System.Object)obj)
                return true;

            if ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value == null) ? false : value.Equals(obj.value))))
                return true;

            return false;
        }

        public override bool Equals(System.Object obj)
        {
            return (((obj is LParLinePtr) && (eq((LParLinePtr)obj))));
        }

        private const int TYPE_HASH = 1758471141;

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seed comes from variant alone: pos (0) gives 0*(0-79)+1601 = 1601, last (1)
                // gives 1*(1-79)+1601 = 1523.
                int h = variant * (variant - 79) + 1601;

                // Pos mixes in the hash of its ParLinePtr; last has no value, so TYPE_HASH is
                // XORed in instead.
                if (value != null)
                {
                    int h_ = h;
                    System.Object o = value;
                    h = h_ ^ ((o is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
                }
                else
                {
                    h ^= TYPE_HASH;
                }

                // A zero result is replaced by TYPE_HASH because 0 in hash marks the value as not
                // computed yet.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
