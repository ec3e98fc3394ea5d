/*
 * Holds an immutable equality condition between two attribute references, col1 and col2, which
 * create and each setter require to be non-null. Setters return a new EqCond with one side
 * replaced. Equality compares the sides position by position using AttrRef.eq. The hash, cached
 * after the first call, mixes both sides with different offsets.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EqCond : ImmObject
    {
        private const int TYPE_HASH = 2081875470;

        public static EqCond create(AttrRef col1, AttrRef col2)
        {
            SchemaException.ensure(col1 != null);
            SchemaException.ensure(col2 != null);
            return new EqCond(col1, col2);
        }

        /// <summary>
        /// Hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly AttrRef col1;
        private readonly AttrRef col2;

        private EqCond(AttrRef col1, AttrRef col2)
        {
            this.hash = 0;
            this.col1 = col1;
            this.col2 = col2;
        }

        public virtual AttrRef getCol1()
        {
            return this.col1;
        }
        public virtual AttrRef getCol2()
        {
            return this.col2;
        }

        public virtual EqCond setCol1(AttrRef col1)
        {
            SchemaException.ensure(col1 != null);
            return new EqCond(col1, this.col2);
        }

        /// <summary>
        /// Keeps col1 and swaps in col2, producing a new object with a fresh hash cache.
        /// </summary>
        public virtual EqCond setCol2(AttrRef col2)
        {
            SchemaException.ensure(col2 != null);
            return new EqCond(this.col1, col2);
        }

        public override bool Equals(Object obj)
        {
            return obj is EqCond && this.eq((EqCond)obj);
        }

        public virtual bool eq(EqCond obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Order matters: EqCond(a, b) and EqCond(b, a) are equal only when the corresponding
            // columns compare equal, since col1 is compared with col1 and col2 with col2.
            return eqCol1(this, obj) && eqCol2(this, obj);
        }

        private static bool eqCol1(EqCond o1, EqCond o2)
        {
            AttrRef __v1 = o1.getCol1();
            AttrRef __v2 = o2.getCol1();
        return (__v1 == null ? __v2 == null : __v2 != null && __v1.eq(__v2));
        }

        private static bool eqCol2(EqCond o1, EqCond o2)
        {
            AttrRef __v1 = o1.getCol2();
            AttrRef __v2 = o2.getCol2();
        return (__v1 == null ? __v2 == null : __v2 != null && __v1.eq(__v2));
        }

        public override String ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            // Produces text such as {col1=..., col2=...} using each AttrRef's ToString.
            res.append("{");
            res.append("col1=");
            res.append((Object)this.getCol1());
            res.append(", ");
            res.append("col2=");
            res.append((Object)this.getCol2());
            res.append("}");
            return res.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // The two offsets differ by one, so equal columns do not cancel each other in the
                // XOR; with equal offsets they would leave just TYPE_HASH.
                h ^= this.col1.GetHashCode() + -606139391;
                h ^= this.col2.GetHashCode() + -606139390;
                // A zero result is stored as TYPE_HASH so the cache check keeps working.
                this.hash = h != 0 ? h : TYPE_HASH;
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
