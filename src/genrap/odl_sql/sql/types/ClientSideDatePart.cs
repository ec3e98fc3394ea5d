/*
 * Models a closed set of ten date and time units, from year down to milis, as a class with one
 * shared instance per unit. The constructor is private, and the create methods hand out ten static
 * constants, each tagged by an integer variant from 0 to 9. The is methods test that tag, while
 * match and ToString walk the same ten cases in order and fail on any other tag. Equality and
 * hashing depend only on the tag.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql.sql.types
{
    public class ClientSideDatePart : ImmObject
    {

        private const int TYPE_HASH = 2108810947;
        /// <summary>
        /// Tag that identifies the unit: 0 year, 1 quarter, 2 month, 3 dayofyear, 4 day, 5 week, 6
        /// hour, 7 minute, 8 second, 9 milis. The is methods, ToString and GetHashCode all rely on
        /// this numbering, so changing a number means changing all of them.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Built once when the class is initialized. The create methods return these same objects,
        /// so repeated calls for one unit give the same reference.
        /// </summary>
        private static readonly ClientSideDatePart CONST_YEAR = new ClientSideDatePart(0);
        private static readonly ClientSideDatePart CONST_QUARTER = new ClientSideDatePart(1);
        private static readonly ClientSideDatePart CONST_MONTH = new ClientSideDatePart(2);
        private static readonly ClientSideDatePart CONST_DAYOFYEAR = new ClientSideDatePart(3);
        private static readonly ClientSideDatePart CONST_DAY = new ClientSideDatePart(4);
        private static readonly ClientSideDatePart CONST_WEEK = new ClientSideDatePart(5);
        private static readonly ClientSideDatePart CONST_HOUR = new ClientSideDatePart(6);
        private static readonly ClientSideDatePart CONST_MINUTE = new ClientSideDatePart(7);
        private static readonly ClientSideDatePart CONST_SECOND = new ClientSideDatePart(8);
        private static readonly ClientSideDatePart CONST_MILIS = new ClientSideDatePart(9);

        private ClientSideDatePart(int variant)
        {
            this.variant = variant;
        }

        public static ClientSideDatePart createYear()
        {
            return CONST_YEAR;
        }

        public static ClientSideDatePart createQuarter()
        {
            return CONST_QUARTER;
        }

        public static ClientSideDatePart createMonth()
        {
            return CONST_MONTH;
        }

        public static ClientSideDatePart createDayofyear()
        {
            return CONST_DAYOFYEAR;
        }

        public static ClientSideDatePart createDay()
        {
            return CONST_DAY;
        }

        public static ClientSideDatePart createWeek()
        {
            return CONST_WEEK;
        }

        public static ClientSideDatePart createHour()
        {
            return CONST_HOUR;
        }

        public static ClientSideDatePart createMinute()
        {
            return CONST_MINUTE;
        }

        public static ClientSideDatePart createSecond()
        {
            return CONST_SECOND;
        }

        public static ClientSideDatePart createMilis()
        {
            return CONST_MILIS;
        }

        /// <summary>
        /// Exhaustiveness check with empty branches. It does nothing for a known tag and throws the
        /// error from Err.errM for any tag outside 0 to 9. Adding a unit means adding a branch
        /// here, a branch in ToString and a matching is method.
        /// </summary>
        public virtual void match()
        {
            if (isYear())
            {
            }
            else if (isQuarter())
            {
            }
            else if (isMonth())
            {
            }
            else if (isDayofyear())
            {
            }
            else if (isDay())
            {
            }
            else if (isWeek())
            {
            }
            else if (isHour())
            {
            }
            else if (isMinute())
            {
            }
            else if (isSecond())
            {
            }
            else if (isMilis())
            {
            }

            else
            {
                throw Err.errM(this);
            }
        }

        public virtual bool isYear()
        {
            return variant == 0;
        }

        public virtual bool isQuarter()
        {
            return variant == 1;
        }

        public virtual bool isMonth()
        {
            return variant == 2;
        }

        public virtual bool isDayofyear()
        {
            return variant == 3;
        }

        public virtual bool isDay()
        {
            return variant == 4;
        }

        public virtual bool isWeek()
        {
            return variant == 5;
        }

        public virtual bool isHour()
        {
            return variant == 6;
        }

        public virtual bool isMinute()
        {
            return variant == 7;
        }

        public virtual bool isSecond()
        {
            return variant == 8;
        }

        public virtual bool isMilis()
        {
            return variant == 9;
        }

        /// <summary>
        /// Returns the lower-case unit name, for example dayofyear for tag 3. A tag outside 0 to 9
        /// falls through to the throw.
        /// </summary>
        public override string ToString()
        {
            if (isYear())
            {
                return "year";
            }
            if (isQuarter())
            {
                return "quarter";
            }
            if (isMonth())
            {
                return "month";
            }
            if (isDayofyear())
            {
                return "dayofyear";
            }
            if (isDay())
            {
                return "day";
            }
            if (isWeek())
            {
                return "week";
            }
            if (isHour())
            {
                return "hour";
            }
            if (isMinute())
            {
                return "minute";
            }
            if (isSecond())
            {
                return "second";
            }
            if (isMilis())
            {
                return "milis";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares tags rather than references, so a copy made through MemberwiseClone still
        /// equals the shared constant.
        /// </summary>
        public virtual bool eq(ClientSideDatePart obj)
        {
            if (obj == null)
            {
                return false;
            }

            return variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is ClientSideDatePart && eq((ClientSideDatePart)obj);
        }

        public override int GetHashCode()
        {
            // Maps the tag through v*(v-79)+1601 and then XORs with TYPE_HASH. Before the XOR,
            // year (0) gives 1601, quarter (1) gives 1523 and milis (9) gives 971, and the values
            // keep falling across 0 to 9, so the ten units get ten different hashes.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }

        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
