/*
 * Holds how a break symbol is formatted, as an immutable value with three cases: none, default, or
 * a defined string. The two cases without a payload are shared static instances. createDefine
 * builds a new object on every call and stores its string in value. Callers test the case with the
 * is methods and read the string with asDefine, which checks the case first. Equality compares
 * both case and payload, and the hash code is computed on first use and kept in hash.
 */
#pragma warning disable 1591

namespace genrap.reportschema.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BreakSymbolFormat : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1976512046;

        private static readonly BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);
        private static readonly BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);

        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode never stores zero, so once
        /// this field is set the stored value is reused.
        /// </summary>
        private int hash;

        private BreakSymbolFormat(int variant)
            : base()
        {
            this.hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Only the define case uses this constructor; value is checked against null through
        /// SchemaException.ensure before any field is set.
        /// </summary>
        private BreakSymbolFormat(int variant, object value)
            : base()
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static BreakSymbolFormat createNone()
        {
            return CONST_NONE;
        }

        public static BreakSymbolFormat createDefault()
        {
            return CONST_DEFAULT;
        }

        /// <summary>
        /// Each call returns a new object, so two defines with the same text are equal under Equals
        /// but are not the same reference.
        /// </summary>
        public static BreakSymbolFormat createDefine(string value)
        {
            return new BreakSymbolFormat(2, value);
        }

        public virtual bool isNone()
        {
            return variant == 0;
        }

        public virtual bool isDefault()
        {
            return variant == 1;
        }

        public virtual bool isDefine()
        {
            return variant == 2;
        }

        /// <summary>
        /// Checks isDefine first, so a call on none or default fails that check instead of
        /// returning null.
        /// </summary>
        public virtual string asDefine()
        {
            schema.runtime.err.SchemaException.ensure(isDefine());
            return (string)(value);
        }

        public virtual void match()
        {
            if (isNone());
            else if (isDefault());
            else if (isDefine());
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match, but for a define it also calls asDefine and discards the string.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNone());
            else if (isDefault());
            else if (isDefine())
            {
                asDefine();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (isNone())
            {
                return "none";
            }
            else if (isDefault())
            {
                return "default";
            }
            else if (isDefine())
            {
                // For example, createDefine("*") prints as "define(*)".
                return new System.Text.StringBuilder().Append("define(").Append(asDefine()).Append(")").ToString();
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(BreakSymbolFormat obj)
        {
            // The same reference gives true at once. Otherwise the variants must match and both
            // payloads must be null or equal by string content, so two createDefine("x") objects
            // are equal.
            return obj != null
                && (this == obj
                    || (variant == obj.variant
                        && ((value == null) ? (obj.value == null)
                        : (obj.value != null && value.Equals(obj.value)))));
        }

        public override bool Equals(object obj)
        {
            return obj is BreakSymbolFormat
                && eq((BreakSymbolFormat)obj);
        }

        /// <summary>
        /// For a define, variant 2 gives 2*(-77)+1601 = 1447, which is XORed with the string's
        /// hash; none and default use 1601 or 1523 XOR TYPE_HASH. A result of exactly 0 is stored
        /// as TYPE_HASH, so a zero in hash still means not computed.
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

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
