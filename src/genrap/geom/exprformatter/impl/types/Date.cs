/*
 * Holds an immutable timestamp split into millisecond, second, minute, hour, day, month and year,
 * with value equality, a cached hash and a readable form. create is the only public way in, and
 * each setX builds a new instance with one field changed, leaving the original intact. eq compares
 * all seven fields in order, GetHashCode folds the same seven fields, and ValueKind wraps
 * instances of this class as its date variant. TYPE_HASH and the day, month and year offsets match
 * those of the three-field Date in the calendar namespace, but Equals keeps the two apart because
 * it tests for this class only.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Date : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 2122702;

        /// <summary>
        /// Lazily filled hash cache; 0 marks it unset, and each new instance made by a setter
        /// starts at 0.
        /// </summary>
        private int hash;

        /*final*/
        private readonly int msec;

        /*final*/
        private readonly int sec;

        /*final*/
        private readonly int min;

        /*final*/
        private readonly int hour;

        /*final*/
        private readonly int day;

        /*final*/
        private readonly int month;

        /*final*/
        private readonly int year;

        private Date(int msec, int sec, int min, int hour, int day, int month, int year) {
            this.hash = 0;
            this.msec = msec;
            this.sec = sec;
            this.min = min;
            this.hour = hour;
            this.day = day;
            this.month = month;
            this.year = year;
        }

        /// <summary>
        /// No field is range-checked: any int, including negatives or an hour of 25, is stored as
        /// given and later compared and hashed as is.
        /// </summary>
        public static Date create(int msec, int sec, int min, int hour, int day, int month, int year) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        public virtual int getMsec() {
            return msec;
        }

        public virtual int getSec() {
            return sec;
        }

        public virtual int getMin() {
            return min;
        }

        public virtual int getHour() {
            return hour;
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
        /// Each setter copies the six untouched fields, so calling several in a row allocates one
        /// intermediate Date per call.
        /// </summary>
        public virtual Date setMsec(int msec) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        public virtual Date setSec(int sec) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        public virtual Date setMin(int min) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        public virtual Date setHour(int hour) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        public virtual Date setDay(int day) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        public virtual Date setMonth(int month) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        public virtual Date setYear(int year) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }

        /// <summary>
        /// Accepts only this class; a calendar-namespace Date with the same day, month and year is
        /// not equal.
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
            // Fields are compared from msec up to year and evaluation stops at the first mismatch,
            // so two values that differ only in year still run all the earlier comparisons.
            return eqMsec(this, obj) && eqSec(this, obj) && eqMin(this, obj) && eqHour(this, obj) && eqDay(this, obj) && eqMonth(this, obj) && eqYear(this, obj);
        }

        /// <summary>
        /// Each eqX helper reads through the virtual getter rather than the field, so a subclass
        /// that overrides a getter changes what eq compares.
        /// </summary>
        private static bool eqMsec(Date o1, Date o2) {
            int o1Msec = o1.getMsec();
            int o2Msec = o2.getMsec();
            return o1Msec == o2Msec;
        }

        private static bool eqSec(Date o1, Date o2) {
            int o1Sec = o1.getSec();
            int o2Sec = o2.getSec();
            return o1Sec == o2Sec;
        }

        private static bool eqMin(Date o1, Date o2) {
            int o1Min = o1.getMin();
            int o2Min = o2.getMin();
            return o1Min == o2Min;
        }

        private static bool eqHour(Date o1, Date o2) {
            int o1Hour = o1.getHour();
            int o2Hour = o2.getHour();
            return o1Hour == o2Hour;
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
        /// Lists the fields from msec to year, e.g. {msec=0, sec=1, min=2, hour=3, day=4, month=5,
        /// year=6}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("msec=");
            sb.append(getMsec());
            sb.append(", ");
            sb.append("sec=");
            sb.append(getSec());
            sb.append(", ");
            sb.append("min=");
            sb.append(getMin());
            sb.append(", ");
            sb.append("hour=");
            sb.append(getHour());
            sb.append(", ");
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
            // Computed once: the seven field-plus-offset sums are XORed into TYPE_HASH, and a
            // result of 0 is replaced by TYPE_HASH so the cache marker stays distinct.
            if (hash == 0) {
                // unchecked makes additions such as year plus its offset wrap around on overflow
                // instead of throwing, e.g. when a field is near int.MaxValue.
                unchecked {
                    int h = TYPE_HASH;
                    h = h ^ (msec + (-605837804));
                    h = h ^ (sec + 1227388161);
                    h = h ^ (min + 1227382530);
                    h = h ^ (hour + (-605990092));
                    h = h ^ (day + 1227373644);
                    h = h ^ (month + (-1601212624));
                    h = h ^ (year + (-605493875));
                    hash = (h == 0 ? TYPE_HASH : h);
                }
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
