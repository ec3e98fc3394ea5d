/*
 * Holds an immutable date format description made of a datetime string, a CalendarKind and a
 * NumberFormat, all three required. Instances come only from create, from setters that copy the
 * other fields into a new instance, or from the nested Constr, whose dispose calls create, so no
 * field is ever null. Constr.asUntyped gives a FieldConstr that fills the fields in index order 0
 * to 2 with one child constructor each, and FieldTraverser exposes the same indices for reading.
 * Equality and hashing cover all three fields, and the hash is cached after first use.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.ufn
{
    public class DateFormat : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(DateFormat));
        public const String TYPE_NAME = "DateFormat";
        /// <summary>
        /// Seed for GetHashCode and the fallback value stored when the computed hash is 0.
        /// </summary>
        const int TYPE_HASH = -2146257563;
        /// <summary>
        /// Cached hash; 0 means not yet computed, and each new instance starts at 0.
        /// </summary>
        int hash;
        readonly String datetime;
        readonly CalendarKind calendar;
        readonly NumberFormat numberFormat;
        DateFormat(String datetime_, CalendarKind calendar_, NumberFormat numberFormat_)
        {
            this.hash = 0;
            this.datetime = datetime_;
            this.calendar = calendar_;
            this.numberFormat = numberFormat_;
        }
        /// <summary>
        /// Rejects null for each argument through SchemaException.ensure, which keeps every field
        /// non-null for the other methods.
        /// </summary>
        public static DateFormat create(String datetime, CalendarKind calendar, NumberFormat numberFormat)
        {
            SchemaException.ensure(datetime != null);
            SchemaException.ensure(calendar != null);
            SchemaException.ensure(numberFormat != null);
            return new DateFormat(datetime, calendar, numberFormat);
        }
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
        /// <summary>
        /// Returns a new instance with one field replaced; this instance is left unchanged and the
        /// null check matches create.
        /// </summary>
        public virtual DateFormat setDatetime(String datetime)
        {
            SchemaException.ensure(datetime != null);
            return new DateFormat(datetime, this.calendar, this.numberFormat);
        }
        public virtual DateFormat setCalendar(CalendarKind calendar)
        {
            SchemaException.ensure(calendar != null);
            return new DateFormat(this.datetime, calendar, this.numberFormat);
        }
        public virtual DateFormat setNumberFormat(NumberFormat numberFormat)
        {
            SchemaException.ensure(numberFormat != null);
            return new DateFormat(this.datetime, this.calendar, numberFormat);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is DateFormat && this.eq((DateFormat)obj);
        }
        /// <summary>
        /// Returns false for null, true for the same reference, and otherwise compares the three
        /// fields in order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(DateFormat obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (((object)this == (object)obj))
            {
                return true;
            }
            return eqDatetime(this, obj) && eqCalendar(this, obj) && eqNumberFormat(this, obj);
        }
        static bool eqDatetime(DateFormat o1, DateFormat o2)
        {
            String o1_datetime = o1.getDatetime();
            String o2_datetime = o2.getDatetime();
            // Null-aware ordinal string comparison: both null is equal, one null is not.
            return ((o1_datetime) == null ? (o2_datetime) == null : ((o2_datetime) != null && o1_datetime.Equals(o2_datetime)));
        }
        static bool eqCalendar(DateFormat o1, DateFormat o2)
        {
            CalendarKind o1_calendar = o1.getCalendar();
            CalendarKind o2_calendar = o2.getCalendar();
            // CalendarKind values are compared with their own eq rather than Equals.
            return ((o1_calendar) == null ? (o2_calendar) == null : ((o2_calendar) != null && (o1_calendar).eq(o2_calendar)));
        }
        static bool eqNumberFormat(DateFormat o1, DateFormat o2)
        {
            NumberFormat o1_numberFormat = o1.getNumberFormat();
            NumberFormat o2_numberFormat = o2.getNumberFormat();
            return ((o1_numberFormat) == null ? (o2_numberFormat) == null : ((o2_numberFormat) != null && (o1_numberFormat).eq(o2_numberFormat)));
        }
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("datetime=");
            buf.Append(this.getDatetime());
            buf.Append(", ");
            buf.Append("calendar=");
            // Calendar and numberFormat are appended through their own ToString.
            buf.Append(this.getCalendar());
            buf.Append(", ");
            buf.Append("numberFormat=");
            buf.Append(this.getNumberFormat());
            buf.Append("}");
            return buf.ToString();
        }
        public override int GetHashCode()
        {
            // The hash is computed once and reused, which is sound because the fields never
            // change.
            if ((this.hash == 0))
            {
                int result = DateFormat.TYPE_HASH;
                // Fields are used without null checks because create and the setters guarantee
                // they are non-null.
                result = (result ^ ((this.datetime).GetHashCode() + 294318283));
                result = (result ^ ((this.calendar).GetHashCode() - 1677709170));
                result = (result ^ ((this.numberFormat).GetHashCode() - 2049281552));
                // A result of 0 is replaced by TYPE_HASH so the cache is not mistaken for empty
                // and recomputed each time.
                this.hash = (result == 0 ? DateFormat.TYPE_HASH : result);
            }
            return this.hash;
        }
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new DateFormat.FieldTraverser(this));
        }
        public static DateFormat.Constr constructor()
        {
            return new DateFormat.Constr();
        }
        /// <summary>
        /// Builder driven through FieldConstr; each field's child constructor is disposed into the
        /// matching Val field when the following field is requested or done is called.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to hand out; field next-1 is the one still being built.
            /// </summary>
            int next;
            bool isDone;
            SimpleConstr datetimeConstrOrNull;
            CalendarKind.Constr calendarConstrOrNull;
            NumberFormat.Constr numberFormatConstrOrNull;
            String datetimeVal;
            CalendarKind calendarVal;
            NumberFormat numberFormatVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.datetimeConstrOrNull = null;
                this.calendarConstrOrNull = null;
                this.numberFormatConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new DateFormat.Constr.FieldConstr(this));
            }
            /// <summary>
            /// Only valid after done; create re-checks the values, so an unset field makes this
            /// throw.
            /// </summary>
            public virtual DateFormat dispose()
            {
                SchemaException.ensure(this.isDone);
                return DateFormat.create(this.datetimeVal, this.calendarVal, this.numberFormatVal);
            }
            public class FieldConstr : StructConstr
            {
                DateFormat.Constr owner;
                /// <summary>
                /// Stores the value of field next-1 and drops its child constructor. Example: with
                /// next at 2, the calendar constructor (case 1) is disposed into calendarVal.
                /// </summary>
                void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.datetimeConstrOrNull != null);
                            this.owner.datetimeVal = this.owner.datetimeConstrOrNull.dispose().asString();
                            this.owner.datetimeConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.calendarConstrOrNull != null);
                            this.owner.calendarVal = this.owner.calendarConstrOrNull.dispose();
                            this.owner.calendarConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.ensure(this.owner.numberFormatConstrOrNull != null);
                            this.owner.numberFormatVal = this.owner.numberFormatConstrOrNull.dispose();
                            this.owner.numberFormatConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Closes the previous field, then opens the child constructor for field next and
                /// advances next; a fourth request throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch ((this.owner.next)++)
                    {
                        case 0:
                            this.owner.datetimeConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.datetimeConstrOrNull);
                        case 1:
                            // Calendar and number format are nested types, so their own
                            // constructors are returned through asUntyped.
                            this.owner.calendarConstrOrNull = CalendarKind.constructor();
                            return this.owner.calendarConstrOrNull.asUntyped();
                        case 2:
                            this.owner.numberFormatConstrOrNull = NumberFormat.constructor();
                            return this.owner.numberFormatConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// No field here is optional, so after closing the previous field this always
                /// throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch ((this.owner.next)++)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }
                public virtual void skipNextDefField()
                {
                    // No field has a default value, so skipping one is always an error.
                    throw SchemaException.err();
                }
                /// <summary>
                /// Requires exactly three fields handed out and no earlier done call, then closes
                /// the number format, the last field, which nothing else would close.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 3);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldConstr(DateFormat.Constr owner_)
                {
                    this.owner = owner_;
                    if (owner_ == null) throw new NullReferenceException();
                }
            }
        }
        public class FieldTraverser : StructTraverser
        {
            DateFormat owner;
            /// <summary>
            /// Returns a traverser for the field at fieldIndex using the same 0 to 2 order as
            /// FieldConstr; other indices throw.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getDatetime()));
                    case 1:
                        // Nested fields give their own traversers so traversal continues into
                        // them.
                        return this.owner.getCalendar().traverser();
                    case 2:
                        return this.owner.getNumberFormat().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            /// <summary>
            /// Always false, as no field of this type has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldTraverser(DateFormat owner_)
            {
                this.owner = owner_;
                if (owner_ == null) throw new NullReferenceException();
            }
        }
    }
}
