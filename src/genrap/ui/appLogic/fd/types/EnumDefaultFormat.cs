/*
 * Represents the enum format dialog's default choice as one of two variants, none or value, held
 * in a variant code with an optional payload object. The public factories hand out two shared
 * constants built without a payload, so their value field is null, while the two-argument
 * constructor requires a non-null payload. The is methods test the code, and match and matchUnpack
 * accept the two known variants and throw Err.errM otherwise. Equality and hashing combine the
 * code with the payload when one is present.
 */
namespace genrap.ui.appLogic.fd.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable choice of the enum format dialog's default: none, or a default value typed by the user.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EnumDefaultFormat : ImmObject
    {
        private const int TYPE_HASH = 979438071;

        private const int VARIANT_NONE = 0;
        private const int VARIANT_VALUE = 1;

        private static readonly EnumDefaultFormat CONST_NONE = new EnumDefaultFormat(EnumDefaultFormat.VARIANT_NONE);
        private static readonly EnumDefaultFormat CONST_VALUE = new EnumDefaultFormat(EnumDefaultFormat.VARIANT_VALUE);

        public static EnumDefaultFormat createNone()
        {
            return CONST_NONE;
        }

        public static EnumDefaultFormat createValue()
        {
            return CONST_VALUE;
        }

        private int hash;
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        private EnumDefaultFormat(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload constructor: SchemaException.ensure rejects a null value before the variant and
        /// value fields are set.
        /// </summary>
        private EnumDefaultFormat(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isNone()
        {
            return this.variant == VARIANT_NONE;
        }

        public virtual bool isValue()
        {
            return this.variant == VARIANT_VALUE;
        }

        /// <summary>
        /// Dispatches over the variants with no payload to hand on; any other code throws Err.errM
        /// with this object.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone())
            {
                return;
            }
            if (this.isValue())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (this.isNone())
            {
            }
            else if (this.isValue())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (this.isNone())
            {
                return "none";
            }
            if (this.isValue())
            {
                return "value";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(EnumDefaultFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Equal when the variant codes match and the payloads are both null or equal by
            // Equals; for example, createNone() and createValue() differ by code alone.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is EnumDefaultFormat && this.eq((EnumDefaultFormat)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Uses the same spread as the other variant types: none gives 1601, and value
                // gives 1*(1-79)+1601 = 1523.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // Strings hash through StringImpl.hashCode, and other payloads hash through
                    // ObjectImpl.hashCode.
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    // With no payload, as for both shared constants, TYPE_HASH is mixed in
                    // instead.
                    h ^= TYPE_HASH;
                }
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
