/*
 * Immutable value holding a date-time pattern string, a CalendarKind and a NumberFormat, with
 * schema-runtime support for building and reading it. Instances come only from create, the set*
 * copy methods or the nested Constr builder, and each of these rejects null parts through
 * SchemaException.ensure. Equality compares the three parts one by one, and the hash code is
 * computed lazily and then cached. Constr is filled through its StructConstrAdapter:
 * nextFieldConstr opens a sub-builder for datetime, then calendar, then numberFormat, each is
 * finalized when the next one is opened or when done is called, and dispose then builds the value.
 * StructTraverserAdapter exposes the same three fields by index 0 to 2 for reading.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.expr;
using java.math;
using java.lang;
using java.util;
namespace genrap.fileformat.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DateFormat : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Schema descriptor built from this class's type and shared by all instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DateFormat));

        public const System.String TYPE_NAME = "DateFormat";

        /// <summary>
        /// Seed for GetHashCode, and also the value used when the mixed result comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -2146257563;

        /// <summary>
        /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so this
        /// check stays valid after the first call.
        /// </summary>
        private int hash;

        private readonly string datetime;

        private readonly CalendarKind calendar;

        private readonly NumberFormat numberFormat;

        
        /// <summary>
        /// Private, so callers must go through create, the set* methods or Constr, all of which
        /// check for null first.
        /// </summary>
        private DateFormat(string datetime, CalendarKind calendar, NumberFormat numberFormat)
        {
            hash = 0;
            this.datetime = datetime;
            this.calendar = calendar;
            this.numberFormat = numberFormat;
        }

        /// <summary>
        /// Public factory; if any part is null, SchemaException.ensure fails before an object is
        /// built.
        /// </summary>
        public static DateFormat create(string datetime, CalendarKind calendar, NumberFormat numberFormat)
        {
            SchemaException.ensure(datetime != null);
            SchemaException.ensure(calendar != null);
            SchemaException.ensure(numberFormat != null);
            return new DateFormat(datetime, calendar, numberFormat);
        }

        public virtual string getDatetime()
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
        /// Returns a new instance with only datetime replaced; the receiver stays unchanged because
        /// all its fields are readonly.
        /// </summary>
        public virtual DateFormat setDatetime(string datetime)
        {
            SchemaException.ensure(datetime != null);
            return new DateFormat(datetime, calendar, numberFormat);
        }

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

        /// <summary>
        /// Only another DateFormat can be equal; the field comparison itself is done by eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj is DateFormat) && eq((DateFormat)obj))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference; otherwise it is true
        /// only when datetime, calendar and numberFormat all match.
        /// </summary>
        public virtual bool eq(DateFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            
            if ((eqDatetime(this, obj) && eqCalendar(this, obj) && eqNumberFormat(this, obj)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The eq* helpers treat two nulls as equal and one null as unequal. Strings are compared
        /// with StringImpl.equals, and the other parts with their own eq.
        /// </summary>
        private static bool eqDatetime(DateFormat o1, DateFormat o2)
        {
            string v1 = o1.getDatetime();
            string v2 = o2.getDatetime();
            
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if ((v2 == null) || (!StringImpl.equals(v1, (object)v2)))
            {
                return false;
            }
            
            return true;
        }

        private static bool eqCalendar(DateFormat o1, DateFormat o2)
        {
            CalendarKind v1 = o1.getCalendar();
            CalendarKind v2 = o2.getCalendar();
            
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if ((v2 == null) || (!v1.eq(v2)))
            {
                return false;
            }
            
            return true;
        }

        private static bool eqNumberFormat(DateFormat o1, DateFormat o2)
        {
            NumberFormat v1 = o1.getNumberFormat();
            NumberFormat v2 = o2.getNumberFormat();
            
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if ((v2 == null) || (!v1.eq(v2)))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Builds text like {datetime=..., calendar=..., numberFormat=...}, using each part's own
        /// string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("datetime=");
            v.append(getDatetime());
            v.append(", ");
            v.append("calendar=");
            v.append((object)getCalendar());
            v.append(", ");
            v.append("numberFormat=");
            v.append((object)getNumberFormat());
            v.append("}");
            return v.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call only; caching is sound because the fields never change
            // after construction.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(datetime) + 294318283;
                h ^= calendar.GetHashCode() + -1677709170;
                h ^= numberFormat.GetHashCode() + -2049281552;
                // A result of 0 would read as "not computed" and be recomputed on every call, so
                // TYPE_HASH is stored in its place.
                hash = h != 0 ? h : TYPE_HASH;
            }
            
            return hash;
        }

        /// <summary>
        /// Wraps this value for read-only field access by index; see StructTraverserAdapter.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser((StructTraverser)new DateFormat.StructTraverserAdapter(this));
        }

        [JavaFlags(25)]
        public static DateFormat.Constr constructor()
        {
            return new DateFormat.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy, so the copy shares the same readonly
            // parts and the cached hash.
            return base.MemberwiseClone();
        }

        
        /// <summary>
        /// Mutable builder state. next counts the fields opened so far (0 to 3), and isDone is set
        /// by done(). Each *ConstrOrNull holds the sub-builder of the field currently being filled,
        /// and each *Val holds a finished value.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// Non-null only while datetime is the field being filled; it is cleared once its value
            /// has been taken.
            /// </summary>
            private SimpleConstr datetimeConstrOrNull;
            
            private CalendarKind.Constr calendarConstrOrNull;
            
            private NumberFormat.Constr numberFormatConstrOrNull;
            
            private string datetimeVal;
            
            /// <summary>
            /// Stays null until disposePrevious closes the matching field.
            /// </summary>
            private CalendarKind calendarVal;
            
            private NumberFormat numberFormatVal;
  
            [JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                datetimeConstrOrNull = null;
                calendarConstrOrNull = null;
                numberFormatConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                // Exposes this builder through the untyped struct interface; the adapter writes
                // straight into this Constr's fields.
                return new UntypedConstr((StructConstr)new DateFormat.Constr.StructConstrAdapter(this));
            }

            /// <summary>
            /// Valid only after done(). create still rejects any part that was left null.
            /// </summary>
            public virtual DateFormat dispose()
            {
                SchemaException.ensure(isDone);
                return DateFormat.create(datetimeVal, calendarVal, numberFormatVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Drives the builder one field at a time: callers invoke nextFieldConstr once per
            /// field in order, then done. It keeps no state of its own beyond its link to the
            /// Constr.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute()]
            public class StructConstrAdapter : StructConstr
            {
	            [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private DateFormat.Constr constr;
	            /// <summary>
	            /// Finalizes the field opened by the last nextFieldConstr call. Example: after the
	            /// calendar was opened, next is 2, so i is 1 and calendarVal takes the result of
	            /// the calendar sub-builder.
	            /// </summary>
	            private void disposePrevious()
                {
		            int i = constr.next - 1;
		            switch(i) {
		            // No field has been opened yet, so there is nothing to finalize.
		            case -1:
		            	break;
		            case 0:
		            	{
			            SchemaException.ensure(constr.datetimeConstrOrNull != null);
			            // The sub-builder's result is read as a string, which matches how the
			            // traverser exposes datetime as a string value.
			            constr.datetimeVal = constr.datetimeConstrOrNull.dispose().asString();
			            constr.datetimeConstrOrNull = null;
			            break;
		            }
		            case 1:
		            	{
			            SchemaException.ensure(constr.calendarConstrOrNull != null);
			            constr.calendarVal = constr.calendarConstrOrNull.dispose();
			            constr.calendarConstrOrNull = null;
			            break;
		            }
		            case 2:
		            	{
			            SchemaException.ensure(constr.numberFormatConstrOrNull != null);
			            constr.numberFormatVal = constr.numberFormatConstrOrNull.dispose();
			            constr.numberFormatConstrOrNull = null;
			            break;
		            }
		            // An i of 3 or more means more fields were opened than this type has.
		            default:
		            	throw SchemaException.err();
		            }
	            }

	            /// <summary>
	            /// Finalizes the previous field, then opens a sub-builder for field number next and
	            /// advances next. The first three calls return builders for datetime, calendar and
	            /// numberFormat; a fourth call finalizes numberFormat and then throws.
	            /// </summary>
	            public virtual UntypedConstr nextFieldConstr()
                {
		            DateFormat.Constr.StructConstrAdapter _this = this;
		            _this.disposePrevious();
		            switch((constr.next++))
                    {
		            	case 0:
				        {
					        constr.datetimeConstrOrNull = SimpleConstr.create();
					        return new UntypedConstr(constr.datetimeConstrOrNull);
				        }
		            	case 1:
				        {
					        constr.calendarConstrOrNull = CalendarKind.constructor();
					        return constr.calendarConstrOrNull.asUntyped();
				        }
		            	case 2:
				        {
					        constr.numberFormatConstrOrNull = NumberFormat.constructor();
					        return constr.numberFormatConstrOrNull.asUntyped();
				        }
		            }
		            throw SchemaException.err();
	            }

                /// <summary>
                /// No field is optional, so after finalizing the previous field and advancing next,
                /// this always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    DateFormat.Constr.StructConstrAdapter _this = this;
                    _this.disposePrevious();
                    switch (constr.next++)
                    {
                        default:
                        throw SchemaException.err();
                    }
                }

	            /// <summary>
	            /// No field has a default value, so this always throws.
	            /// </summary>
	            public virtual void skipNextDefField()
                {
		            throw SchemaException.err();
	            }

	            public virtual void done()
                {
		            bool flag = true;
		            DateFormat.Constr.StructConstrAdapter _this = this;
		            // flag is true, so this requires isDone to be false, which means done can
		            // succeed only once.
		            SchemaException.ensure(constr.isDone ^ flag);
		            // All three fields must have been opened; the last one, numberFormat, is
		            // finalized by the disposePrevious call below.
		            SchemaException.ensure((constr.next == 3 ? 1 : 0) != 0);
		            _this.disposePrevious();
		            constr.isDone = true;
	            }

	            public StructConstrAdapter(Constr a)
                {
                    this.constr = a;
		            if(a == null) ObjectImpl.getClass(a);
	            }
	
	            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	            [JavaFlags(4227077)]
	            public virtual System.Object MemberwiseClone()
                {
		            ObjectImpl.clone(this);
		            return base.MemberwiseClone();
	            }
	
	            [JavaFlags(4227073)]
	            public override string ToString()
                {
		            return ObjectImpl.jloToString(this);
	            }
            }
        }

        
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class StructTraverserAdapter : StructTraverser
        {
	        [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private DateFormat owner;

	        /// <summary>
	        /// Index 0 is datetime wrapped as a string value, and indexes 1 and 2 hand off to the
	        /// parts' own traversers; any other index throws.
	        /// </summary>
	        public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
		        switch(fieldIndex)
                {
                	case 0:
		        	{
			        return new SchemaTraverser(SimpleVal.createString(owner.getDatetime()));
		        	}
                	case 1:
		        	{
			        return owner.getCalendar().traverser();
		        	}
                	case 2:
		        	{
			        return owner.getNumberFormat().traverser();
		        	}
		        }
		        throw SchemaException.err();
	        }

	        /// <summary>
	        /// No field of this type has a default, whatever the index.
	        /// </summary>
	        public virtual bool isDefault(int fieldIndex)
            {
		        return false;
	        }

	        public StructTraverserAdapter(DateFormat a)
            {
                this.owner = a;
		        if(a == null) ObjectImpl.getClass(a);
	        }
	
	        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	        [JavaFlags(4227077)]
	        public virtual System.Object MemberwiseClone()
            {
		        ObjectImpl.clone(this);
		        return base.MemberwiseClone();
	        }
	
	        [JavaFlags(4227073)]
	        public override string ToString()
            {
		        return ObjectImpl.jloToString(this);
	        }
        }
    }
}
