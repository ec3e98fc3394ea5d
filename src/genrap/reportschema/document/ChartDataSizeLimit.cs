/*
 * Describes a cap on chart data size as an immutable value that is either no limit or a limit
 * carrying an int. The no-limit case is one shared instance. createLimit boxes its number in a
 * java.lang.Integer and builds a new object on each call. Callers branch with isNolimit and
 * isLimit and read the number with asLimit, which checks the case first. Equality compares both
 * case and boxed number, and the hash code is computed once and kept in hash.
 */
#pragma warning disable 1591

namespace genrap.reportschema.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChartDataSizeLimit : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -331755374;

        private static readonly ChartDataSizeLimit CONST_NOLIMIT = new ChartDataSizeLimit(0);

        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode replaces a computed zero, so
        /// once this field is set it is reused.
        /// </summary>
        private int hash;

        private ChartDataSizeLimit(int variant)
            : base()
        {
            this.hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Only the limit case uses this constructor; the ensure check on null passes for the boxed
        /// Integer that createLimit supplies.
        /// </summary>
        private ChartDataSizeLimit(int variant, object value)
            : base()
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ChartDataSizeLimit createNolimit()
        {
            return CONST_NOLIMIT;
        }

        /// <summary>
        /// No range check is made, so zero or negative numbers are stored as given; for example,
        /// createLimit(-1) prints as "limit(-1)".
        /// </summary>
        public static ChartDataSizeLimit createLimit(int value)
        {
            return new ChartDataSizeLimit(1, new java.lang.Integer(value));
        }

        public virtual bool isNolimit()
        {
            return variant == 0;
        }

        public virtual bool isLimit()
        {
            return variant == 1;
        }

        /// <summary>
        /// Unboxes the stored Integer only after ensure confirms that this is the limit case.
        /// </summary>
        public virtual int asLimit()
        {
            schema.runtime.err.SchemaException.ensure(isLimit());
            return ((java.lang.Integer)value).intValue();
        }

        public virtual void match()
        {
            if (isNolimit());
            else if (isLimit());
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match, but for a limit it also unboxes the number through asLimit and
        /// discards it.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNolimit());
            else if (isLimit())
            {
                asLimit();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (isNolimit())
            {
                return "nolimit";
            }
            else if (isLimit())
            {
                return new System.Text.StringBuilder().Append("limit(").Append(asLimit()).Append(")").ToString();
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(ChartDataSizeLimit obj)
        {
            // Two separate createLimit(10) objects are equal because Integer.equals compares the
            // numbers, even though they are different references.
            return obj != null
                && (this == obj
                    || (variant == obj.variant
                        && ((value == null) ? (obj.value == null)
                        : (obj.value != null && value.Equals(obj.value)))));
        }

        public override bool Equals(object obj)
        {
            return obj is ChartDataSizeLimit
                && eq((ChartDataSizeLimit)obj);
        }

        /// <summary>
        /// A limit uses 1*(-78)+1601 = 1523 XOR the Integer's hash, and no-limit uses 1601 XOR
        /// TYPE_HASH. A zero result is replaced by TYPE_HASH, so a zero in the cache field still
        /// means not computed.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    hash ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                else
                {
                    hash ^= TYPE_HASH;
                }
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs first, so a failure there stops the shallow copy, which would
            // share the same boxed value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
