/*
 * Models an optional calendar choice as a two-variant value: none (variant 0, no payload) or
 * calendar (variant 1, carrying a non-null CalendarKind). createNone always returns one shared
 * none instance, while createCalendar builds a new object on each call. Equality is by variant and
 * payload, so it does not depend on the none instance being shared. asCalendar fails through
 * SchemaException.ensure unless the variant is calendar, so callers test isCalendar first.
 */
namespace genrap.ui.appLogic.fd.types {
    using System;
    using com.ms.vjsharp.lang;
    
    public class CalendarOption : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = - 735095437;
        
        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Built through the one-argument constructor, which leaves value null. This is the only
        /// way a null payload arises.
        /// </summary>
        private static readonly CalendarOption CONST_NONE = new CalendarOption(0);
        
        private readonly int variant;
        
        private readonly object value;
        
        private CalendarOption(int variant) : 
                base() {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Refuses a null payload, so a calendar variant always has a CalendarKind for asCalendar
        /// to return.
        /// </summary>
        private CalendarOption(int variant, object value) : 
                base() {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static CalendarOption createNone() {
            return CONST_NONE;
        }
        
        public static CalendarOption createCalendar(genrap.ufn.intf.types.CalendarKind value) {
            return new CalendarOption(1, value);
        }
        
        public virtual bool isNone() {
            return (this.variant == 0);
        }
        
        public virtual bool isCalendar() {
            return (this.variant == 1);
        }
        
        public virtual genrap.ufn.intf.types.CalendarKind asCalendar() {
            schema.runtime.err.SchemaException.ensure(isCalendar());
            return ((genrap.ufn.intf.types.CalendarKind)(this.value));
        }
        
        /// <summary>
        /// Only checks that the variant is none or calendar and throws Err.errM for anything else.
        /// Neither branch does any work.
        /// </summary>
        public virtual void match() {
            if (isNone()) {
            }
            else if (isCalendar()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Like match, but also unpacks the CalendarKind when the variant is calendar.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNone()) {
            }
            else if (isCalendar()) {
                genrap.ufn.intf.types.CalendarKind c = this.asCalendar();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Returns "none" for the empty variant or calendar(K) for a calendar, where K is the
        /// CalendarKind's ToString.
        /// </summary>
        public override string ToString() {
            if (isNone()) {
                return "none";
            }
            else if (isCalendar()) {
                return ((new System.Text.StringBuilder()).Append("calendar(").Append(this.asCalendar()).Append(")")).ToString();
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        
        public virtual bool eq(CalendarOption obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Two none values are equal because both have variant 0 and a null payload. Two
            // calendars are compared through the CalendarKind's Equals.
            return ((((this.variant == obj.variant) 
                        && ((this.value == null) ? (obj.value == null) : ((obj.value != null) 
                            && this.value.Equals(obj.value)))) 
                        || false));
        }
        
        public override bool Equals(object obj) {
            return ((obj is CalendarOption) 
                        && eq(((CalendarOption)(obj))));
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The seed is 1601 for none and 1*(1-79)+1601 = 1523 for calendar. None has no
                // payload and XORs in TYPE_HASH, giving 1601 ^ TYPE_HASH, while a calendar XORs in
                // the kind's hash.
                int result = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    object tmpV = this.value;
                    result = (result ^ ((!(tmpV is string)) 
                                    ? tmpV.GetHashCode()
                                    : StringImpl.hashCode(((string)(tmpV)))));
                }
                else {
                    result = (result ^ TYPE_HASH);
                }
                // A zero result is stored as TYPE_HASH so that zero stays reserved for an empty
                // cache.
                this.hash = ((result != 0) 
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
