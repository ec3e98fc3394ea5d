// Date-time value of the query engine: a Gregorian date and time (UTC fields, no zone) with the
// field access and field arithmetic of ocean.common.DateTimeType; out-of-range fields roll over
// into the next field, as a lenient calendar does (month 13 is January of the next year).
using System;
using ocean.common;

namespace genrap.odl_common
{
    public class OceanCalendar : DateTimeType
    {
        private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

        private DateTime value;

        public OceanCalendar(int year, int month, int day)
            : this(year, month, day, 0, 0, 0, 0)
        {
        }

        public OceanCalendar(int year, int month, int day, int hours, int minutes, int seconds, int millis)
        {
            DateTime v = new DateTime(Math.Max(1, Math.Min(9999, year)), 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            v = v.AddMonths(month - 1).AddDays(day - 1);
            v = v.AddHours(hours).AddMinutes(minutes).AddSeconds(seconds).AddMilliseconds(millis);
            value = v;
        }

        private OceanCalendar(DateTime value)
        {
            this.value = value;
        }

        /// <summary>
        /// The current local date and time.
        /// </summary>
        public static OceanCalendar now()
        {
            return new OceanCalendar(DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified));
        }

        public virtual int getYear()
        {
            return value.Year;
        }

        /// <summary>
        /// 1 for January.
        /// </summary>
        public virtual int getMonth()
        {
            return value.Month;
        }

        public virtual int getDayOfMonth()
        {
            return value.Day;
        }

        public virtual int getHourOfDay()
        {
            return value.Hour;
        }

        public virtual int getMinute()
        {
            return value.Minute;
        }

        public virtual int getSecond()
        {
            return value.Second;
        }

        public virtual int getMilliseconds()
        {
            return value.Millisecond;
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 00:00.
        /// </summary>
        public virtual long getMillisecondsFromBegining()
        {
            return (value.Ticks - EPOCH.Ticks) / TimeSpan.TicksPerMillisecond;
        }

        public virtual int getDayOfYear()
        {
            return value.DayOfYear;
        }

        /// <summary>
        /// Week number with weeks starting on Monday and week 1 the first week with four days in
        /// the new year (ISO 8601).
        /// </summary>
        public virtual int getWeekOfYear()
        {
            DateTime d = value;
            DayOfWeek day = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(d);
            // The ISO week is that of its Thursday.
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                d = d.AddDays(3);
            }
            return System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        public virtual void addYear(int i)
        {
            value = value.AddYears(i);
        }

        public virtual void addMonth(int i)
        {
            value = value.AddMonths(i);
        }

        public virtual void addDayOfYear(int i)
        {
            value = value.AddDays(i);
        }

        public virtual void addWeekOfYear(int i)
        {
            value = value.AddDays(7.0 * i);
        }

        public virtual void addMillisecond(int valMilis)
        {
            value = value.AddMilliseconds(valMilis);
        }

        public virtual void addHour(int i)
        {
            value = value.AddHours(i);
        }

        public virtual void addMinute(int i)
        {
            value = value.AddMinutes(i);
        }

        /// <summary>
        /// The fields are kept as UTC fields already, so there is no zone to drop.
        /// </summary>
        public virtual void resetTimeZone()
        {
        }
    }
}
