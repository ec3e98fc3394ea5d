/*
 * Bundles a date-time pattern string, a calendar kind and a number format into one immutable
 * value. All three parts are required: create and each set method reject null through
 * SchemaException.ensure, and the setters return a new DateFormat with one part swapped. Equality
 * walks the fields in order, comparing the string by value and the other two through their eq
 * methods. GetHashCode mixes the same fields into a hash that is cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema.document
{
    [JavaInterfaces(new string[] { "1;schema/runtime/datatypes/ImmObject;" })]
    public class DateFormat : ImmObject
    {
        private const int TYPE_HASH = -2146257563;

        // Schema implementation

        private int hash = 0;
        private readonly String datetime;
        private readonly CalendarKind calendar;
        private readonly NumberFormat numberFormat;

        // Constructor

        private DateFormat(String datetime, CalendarKind calendar, NumberFormat numberFormat)
        {
            this.datetime = datetime;
            this.calendar = calendar;
            this.numberFormat = numberFormat;
        }

        // The only construction path from outside, since the constructor is private; any null
        // argument fails before an instance exists.
        public static DateFormat create(String datetime, CalendarKind calendar, NumberFormat numberFormat)
        {
            SchemaException.ensure(datetime != null);
            SchemaException.ensure(calendar != null);
            SchemaException.ensure(numberFormat != null);
            return new DateFormat(datetime, calendar, numberFormat);
        }

        // Operations

        public virtual String getDatetime()
        {
            return datetime;
        }

        public virtual CalendarKind getCalendar()
        {
            return calendar;
        }

        public virtual NumberFormat getNumberFormat()
        {
            return numberFormat;
        }

        public virtual DateFormat setDatetime(String datetime)
        {
            SchemaException.ensure(datetime != null);
            return new DateFormat(datetime, calendar, numberFormat);
        }

        // The receiver keeps its calendar; only the returned copy has the new one.
        public virtual DateFormat setCalendar(CalendarKind calendar)
        {
            SchemaException.ensure(calendar != null);
            return new DateFormat(datetime, calendar, numberFormat);
        }

        public virtual DateFormat setNumberFormat(NumberFormat numberFormat)
        {
            SchemaException.ensure(numberFormat != null);
            return new DateFormat(datetime, calendar, numberFormat);
        }

        public override bool Equals(Object obj)
        {
            return obj is DateFormat && eq((DateFormat)obj);
        }

        public virtual bool eq(DateFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Stops at the first field that differs, checking datetime, then calendar, then
            // numberFormat.
            return eqDatetime(this, obj) && eqCalendar(this, obj) && eqNumberFormat(this, obj);
        }

        // Compares the pattern text by value with StringImpl.equals, not by reference.
        private static bool eqDatetime(DateFormat o1, DateFormat o2)
        {
            String a = o1.getDatetime();
            String b = o2.getDatetime();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !StringImpl.equals(a, b))
            {
                return false;
            }
            return true;
        }

        private static bool eqCalendar(DateFormat o1, DateFormat o2)
        {
            CalendarKind a = o1.getCalendar();
            CalendarKind b = o2.getCalendar();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !(a).eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqNumberFormat(DateFormat o1, DateFormat o2)
        {
            NumberFormat a = o1.getNumberFormat();
            NumberFormat b = o2.getNumberFormat();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !(a).eq(b))
            {
                return false;
            }
            return true;
        }

        // Builds {datetime=..., calendar=..., numberFormat=...} from the getters' values.
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("datetime=");
            buf.append(getDatetime());
            buf.append(", ");
            buf.append("calendar=");
            buf.append(getCalendar());
            buf.append(", ");
            buf.append("numberFormat=");
            buf.append(getNumberFormat());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int tmpHash = TYPE_HASH;
                // StringImpl.hashCode matches the value comparison in eqDatetime, so equal
                // patterns hash alike.
                tmpHash ^= (StringImpl.hashCode(datetime) + 294318283);
                // calendar and numberFormat are used without null checks because create and the
                // setters have already refused null.
                tmpHash ^= (calendar.GetHashCode() + -1677709170);
                tmpHash ^= (numberFormat.GetHashCode() + -2049281552);
                // A zero result is swapped for TYPE_HASH so later calls find a non-zero cache and
                // return it directly.
                hash = (tmpHash != 0) ? tmpHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
