/*
 * Represents one of ten fixed date/time units, from year to milis, as immutable shared instances.
 * Each unit is an integer variant stored in a private field. The only instances are the ten static
 * constants, and the create methods hand those out, so callers never construct one. The is-methods
 * test the variant, and match and ToString walk the units in the same order. Equality and hashing
 * depend on the variant alone, so two DatePart values compare equal exactly when they name the
 * same unit.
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
    public class DatePart : ImmObject
    {
        /// <summary>
        /// Mixed into GetHashCode by XOR. EmptyValueExpr uses the same per-variant formula with a
        /// different constant, so the same variant number hashes differently in the two types.
        /// </summary>
        private const int TYPE_HASH = 1857266913;

        /// <summary>
        /// Variant codes 0 to 9 feed the hash formula directly, so renumbering one changes its
        /// GetHashCode value but not its equality.
        /// </summary>
        private const int VARIANT_YEAR = 0;
        private const int VARIANT_QUARTER = 1;
        private const int VARIANT_MONTH = 2;
        private const int VARIANT_DAYOFYEAR = 3;
        private const int VARIANT_DAY = 4;
        private const int VARIANT_WEEK = 5;
        private const int VARIANT_HOUR = 6;
        private const int VARIANT_MINUTE = 7;
        private const int VARIANT_SECOND = 8;
        private const int VARIANT_MILIS = 9;

        /// <summary>
        /// One shared instance per unit, built during static initialization. The create methods
        /// return these instead of new objects, so units obtained through them are also
        /// reference-equal, although eq compares variants.
        /// </summary>
        private static readonly DatePart CONST_YEAR
            = new DatePart(DatePart.VARIANT_YEAR);
        private static readonly DatePart CONST_QUARTER
            = new DatePart(DatePart.VARIANT_QUARTER);
        private static readonly DatePart CONST_MONTH
            = new DatePart(DatePart.VARIANT_MONTH);
        private static readonly DatePart CONST_DAYOFYEAR
            = new DatePart(DatePart.VARIANT_DAYOFYEAR);
        private static readonly DatePart CONST_DAY
            = new DatePart(DatePart.VARIANT_DAY);
        private static readonly DatePart CONST_WEEK
            = new DatePart(DatePart.VARIANT_WEEK);
        private static readonly DatePart CONST_HOUR
            = new DatePart(DatePart.VARIANT_HOUR);
        private static readonly DatePart CONST_MINUTE
            = new DatePart(DatePart.VARIANT_MINUTE);
        private static readonly DatePart CONST_SECOND
            = new DatePart(DatePart.VARIANT_SECOND);
        private static readonly DatePart CONST_MILIS
            = new DatePart(DatePart.VARIANT_MILIS);

        /// <summary>
        /// Returns the shared year instance; every call yields the same object.
        /// </summary>
        public static DatePart createYear()
        {
            return CONST_YEAR;
        }

        public static DatePart createQuarter()
        {
            return CONST_QUARTER;
        }

        public static DatePart createMonth()
        {
            return CONST_MONTH;
        }

        public static DatePart createDayofyear()
        {
            return CONST_DAYOFYEAR;
        }

        public static DatePart createDay()
        {
            return CONST_DAY;
        }

        public static DatePart createWeek()
        {
            return CONST_WEEK;
        }

        public static DatePart createHour()
        {
            return CONST_HOUR;
        }

        public static DatePart createMinute()
        {
            return CONST_MINUTE;
        }

        public static DatePart createSecond()
        {
            return CONST_SECOND;
        }

        public static DatePart createMilis()
        {
            return CONST_MILIS;
        }

        /// <summary>
        /// Set once in the constructor and the only state; eq, the is-methods, match, ToString and
        /// GetHashCode all read it.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Private, so only the static constants above create instances.
        /// </summary>
        private DatePart(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns normally when the variant is one of the ten units and throws the error built by
        /// Err.errM otherwise. The checks run in declaration order, the same order ToString uses.
        /// </summary>
        public virtual void match()
        {
            if (this.isYear())
            {
                return;
            }
            if (this.isQuarter())
            {
                return;
            }
            if (this.isMonth())
            {
                return;
            }
            if (this.isDayofyear())
            {
                return;
            }
            if (this.isDay())
            {
                return;
            }
            if (this.isWeek())
            {
                return;
            }
            if (this.isHour())
            {
                return;
            }
            if (this.isMinute())
            {
                return;
            }
            if (this.isSecond())
            {
                return;
            }
            if (this.isMilis())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isYear()
        {
            return this.variant == VARIANT_YEAR;
        }

        public virtual bool isQuarter()
        {
            return this.variant == VARIANT_QUARTER;
        }

        public virtual bool isMonth()
        {
            return this.variant == VARIANT_MONTH;
        }

        public virtual bool isDayofyear()
        {
            return this.variant == VARIANT_DAYOFYEAR;
        }

        public virtual bool isDay()
        {
            return this.variant == VARIANT_DAY;
        }

        public virtual bool isWeek()
        {
            return this.variant == VARIANT_WEEK;
        }

        public virtual bool isHour()
        {
            return this.variant == VARIANT_HOUR;
        }

        public virtual bool isMinute()
        {
            return this.variant == VARIANT_MINUTE;
        }

        public virtual bool isSecond()
        {
            return this.variant == VARIANT_SECOND;
        }

        public virtual bool isMilis()
        {
            return this.variant == VARIANT_MILIS;
        }

        /// <summary>
        /// Maps the variant to its lower-case keyword: the month constant gives "month" and the
        /// milis constant gives "milis". An unknown variant throws SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            if (this.isYear())
            {
                return "year";
            }
            if (this.isQuarter())
            {
                return "quarter";
            }
            if (this.isMonth())
            {
                return "month";
            }
            if (this.isDayofyear())
            {
                return "dayofyear";
            }
            if (this.isDay())
            {
                return "day";
            }
            if (this.isWeek())
            {
                return "week";
            }
            if (this.isHour())
            {
                return "hour";
            }
            if (this.isMinute())
            {
                return "minute";
            }
            if (this.isSecond())
            {
                return "second";
            }
            if (this.isMilis())
            {
                return "milis";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Null yields false; otherwise only the variant numbers are compared.
        /// </summary>
        public virtual bool eq(DatePart obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.variant == obj.variant;
        }

        /// <summary>
        /// Rejects null and other types through the is test before delegating to eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is DatePart && this.eq((DatePart)obj);
        }

        /// <summary>
        /// C# binds + before ^, so this is (variant * (variant - 79) + 1601) ^ TYPE_HASH. For month
        /// (2) that is 2 * -77 + 1601 = 1447, which is then XORed with TYPE_HASH. It is recomputed
        /// on each call, with no cache.
        /// </summary>
        public override int GetHashCode()
        {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone after calling ObjectImpl.clone(this).
        /// The copy is a separate object with the same variant, so it equals the original under
        /// Equals but not by reference.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
