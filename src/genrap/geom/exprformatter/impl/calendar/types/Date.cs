/*
 * Holds an immutable day, month and year triple with value equality, a cached hash and a readable
 * form. Instances come from create, and each setX returns a new Date with one field replaced while
 * the receiver stays as it was. Equals, eq and GetHashCode all read the same three fields, so two
 * Dates with equal fields compare equal and hash alike.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.calendar.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Date : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 2122702;

        /// <summary>
        /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0 as a result.
        /// </summary>
        private int hash;

        /*final*/
        private readonly int day;

        /*final*/
        private readonly int month;

        /*final*/
        private readonly int year;

        private Date(int day, int month, int year) {
            this.hash = 0;
            this.day = day;
            this.month = month;
            this.year = year;
        }

        /// <summary>
        /// Any int is accepted for each field, so values such as day 0 or month 13 are stored as
        /// given.
        /// </summary>
        public static Date create(int day, int month, int year) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(day, month, year);
        }

        public virtual int getDay() {
            return day;
        }

        public virtual int getMonth() {
            return month;
        }

        public virtual int getYear() {
            return year;
        }

        /// <summary>
        /// Copies the other two fields into a new instance, which starts with hash 0 and computes
        /// its own.
        /// </summary>
        public virtual Date setDay(int day) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(day, month, year);
        }

        public virtual Date setMonth(int month) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(day, month, year);
        }

        public virtual Date setYear(int year) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(day, month, year);
        }

        /// <summary>
        /// Only instances of this three-field Date can match; any other type, or null, gives false.
        /// </summary>
        public override bool Equals(Object obj) {
            return (obj is Date && eq((Date)obj));
        }

        
		public virtual bool eq(Date obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Stops at the first differing field, checking day, then month, then year.
            return eqDay(this, obj) && eqMonth(this, obj) && eqYear(this, obj);
        }

        private static bool eqDay(Date o1, Date o2) {
            int o1Day = o1.getDay();
            int o2Day = o2.getDay();
            return o1Day == o2Day;
        }

        private static bool eqMonth(Date o1, Date o2) {
            int o1Month = o1.getMonth();
            int o2Month = o2.getMonth();
            return o1Month == o2Month;
        }

        private static bool eqYear(Date o1, Date o2) {
            int o1Year = o1.getYear();
            int o2Year = o2.getYear();
            return o1Year == o2Year;
        }

        /// <summary>
        /// Produces text such as {day=1, month=2, year=3}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("day=");
            sb.append(getDay());
            sb.append(", ");
            sb.append("month=");
            sb.append(getMonth());
            sb.append(", ");
            sb.append("year=");
            sb.append(getYear());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            // If the XOR of all terms comes out 0, TYPE_HASH is stored instead, so the cache does
            // not stay at 0 and force a recomputation on every call; unchecked lets each
            // field-plus-offset sum wrap rather than throw when a field is large.
            if (hash == 0) {
                unchecked {
                    int h = TYPE_HASH;
                    h = h ^ (day + 1227373644);
                    h = h ^ (month + (-1601212624));
                    h = h ^ (year + (-605493875));
                    hash = (h == 0 ? TYPE_HASH : h);
                }
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
