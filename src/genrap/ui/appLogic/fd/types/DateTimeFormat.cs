// The date/time radio choice of the format dialog.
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
    /// Immutable choice of the format dialog's date/time pattern: the built-in date pattern, the built-in
    /// time pattern, or a custom pattern typed by the user.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DateTimeFormat : ImmObject
    {
        private const int TYPE_HASH = 979438073;

        /// <summary>
        /// Variant codes; ToString, eq and GetHashCode all work from this number alone, since the
        /// type carries no payload.
        /// </summary>
        private const int VARIANT_DATE = 0;
        private const int VARIANT_TIME = 1;
        private const int VARIANT_CUSTOM = 2;

        /// <summary>
        /// Shared instances: each factory returns the same object on every call, so two
        /// createDate() results are the same reference and eq short-cuts on identity.
        /// </summary>
        private static readonly DateTimeFormat CONST_DATE = new DateTimeFormat(DateTimeFormat.VARIANT_DATE);
        private static readonly DateTimeFormat CONST_TIME = new DateTimeFormat(DateTimeFormat.VARIANT_TIME);
        private static readonly DateTimeFormat CONST_CUSTOM = new DateTimeFormat(DateTimeFormat.VARIANT_CUSTOM);

        public static DateTimeFormat createDate()
        {
            return CONST_DATE;
        }

        public static DateTimeFormat createTime()
        {
            return CONST_TIME;
        }

        public static DateTimeFormat createCustom()
        {
            return CONST_CUSTOM;
        }

        /// <summary>
        /// Lazily filled hash cache, with 0 meaning not computed yet.
        /// </summary>
        private int hash;
        private readonly int variant;

        /// <summary>
        /// Private: the three shared constants are the only instances this constructor builds.
        /// </summary>
        private DateTimeFormat(int variant)
        {
            this.hash = 0;
            this.variant = variant;
        }

        public virtual bool isDate()
        {
            return this.variant == VARIANT_DATE;
        }

        public virtual bool isTime()
        {
            return this.variant == VARIANT_TIME;
        }

        public virtual bool isCustom()
        {
            return this.variant == VARIANT_CUSTOM;
        }

        public override String ToString()
        {
            if (this.isDate())
            {
                return "date";
            }
            if (this.isTime())
            {
                return "time";
            }
            if (this.isCustom())
            {
                return "custom";
            }
            // Reached only by a variant outside the three codes.
            throw SchemaException.err();
        }

        public virtual bool eq(DateTimeFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Without a payload, two formats are equal exactly when their variant codes match.
            return this.variant == obj.variant;
        }

        public override bool Equals(Object obj)
        {
            return obj is DateTimeFormat && this.eq((DateTimeFormat)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Spreads the small variant codes apart before mixing in TYPE_HASH: date gives
                // 0*(0-79)+1601 = 1601, time gives 1*(1-79)+1601 = 1523, and custom gives
                // 2*(2-79)+1601 = 1447.
                int h = this.variant * (this.variant - 79) + 1601;
                h ^= TYPE_HASH;
                // A 0 result would look uncomputed, so TYPE_HASH is stored in its place.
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
