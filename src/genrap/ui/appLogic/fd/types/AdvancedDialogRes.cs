/*
 * Bundles a number format, a calendar option and a negative-number format into one immutable
 * value, with each part required to be non-null. create and the three setters check their
 * arguments through SchemaException.ensure, and each setter returns a copy with one part replaced.
 * Equality compares the parts in order through eq. The calendar part goes through
 * CalendarOption.eq, so it is compared by variant and calendar kind. The hash is computed from the
 * three parts on first use and cached.
 */
namespace genrap.ui.appLogic.fd.types {
    using com.ms.vjsharp.lang;
    
    public class AdvancedDialogRes : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 9427990;
        
        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly genrap.ufn.intf.types.NumberFormat numberFormat;
        
        private readonly genrap.ui.appLogic.fd.types.CalendarOption calendarOption;
        
        private readonly genrap.ufn.intf.types.NegFormat negFormat;
        
        /// <summary>
        /// Does no checks. create and the setters reject null before calling it, so all three
        /// fields are always set.
        /// </summary>
        private AdvancedDialogRes(genrap.ufn.intf.types.NumberFormat numberFormat, genrap.ui.appLogic.fd.types.CalendarOption calendarOption, genrap.ufn.intf.types.NegFormat negFormat) : 
                base() {
            this.hash = 0;
            this.numberFormat = numberFormat;
            this.calendarOption = calendarOption;
            this.negFormat = negFormat;
        }
        
        /// <summary>
        /// The first null among the arguments, checked in declaration order, fails through
        /// SchemaException.ensure before any object is built.
        /// </summary>
        public static AdvancedDialogRes create(genrap.ufn.intf.types.NumberFormat numberFormat, genrap.ui.appLogic.fd.types.CalendarOption calendarOption, genrap.ufn.intf.types.NegFormat negFormat) {
            schema.runtime.err.SchemaException.ensure((numberFormat != null));
            schema.runtime.err.SchemaException.ensure((calendarOption != null));
            schema.runtime.err.SchemaException.ensure((negFormat != null));
            return new AdvancedDialogRes(numberFormat, calendarOption, negFormat);
        }
        
        public virtual genrap.ufn.intf.types.NumberFormat getNumberFormat() {
            return numberFormat;
        }
        
        public virtual genrap.ui.appLogic.fd.types.CalendarOption getCalendarOption() {
            return calendarOption;
        }
        
        public virtual genrap.ufn.intf.types.NegFormat getNegFormat() {
            return negFormat;
        }
        
        /// <summary>
        /// Copy-on-set: returns a new result with only the number format changed. The other two
        /// setters follow the same pattern for their own part.
        /// </summary>
        public virtual AdvancedDialogRes setNumberFormat(genrap.ufn.intf.types.NumberFormat numberFormat) {
            schema.runtime.err.SchemaException.ensure((numberFormat != null));
            return new AdvancedDialogRes(numberFormat, calendarOption, negFormat);
        }
        
        public virtual AdvancedDialogRes setCalendarOption(genrap.ui.appLogic.fd.types.CalendarOption calendarOption) {
            schema.runtime.err.SchemaException.ensure((calendarOption != null));
            return new AdvancedDialogRes(numberFormat, calendarOption, negFormat);
        }
        
        public virtual AdvancedDialogRes setNegFormat(genrap.ufn.intf.types.NegFormat negFormat) {
            schema.runtime.err.SchemaException.ensure((negFormat != null));
            return new AdvancedDialogRes(numberFormat, calendarOption, negFormat);
        }
        
        public override bool Equals(object obj) {
            return ((obj is AdvancedDialogRes) 
                        && eq(((AdvancedDialogRes)(obj))));
        }
        
        /// <summary>
        /// Reference identity short-circuits to true. Otherwise the parts are compared in order,
        /// and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(AdvancedDialogRes obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((eqNumberFormat(this, obj) && eqCalendarOption(this, obj)) 
                        && eqNegFormat(this, obj)));
        }
        
        private static bool eqNumberFormat(AdvancedDialogRes o1, AdvancedDialogRes o2) {
            genrap.ufn.intf.types.NumberFormat v1 = o1.getNumberFormat();
            genrap.ufn.intf.types.NumberFormat v2 = o2.getNumberFormat();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }
        
        private static bool eqCalendarOption(AdvancedDialogRes o1, AdvancedDialogRes o2) {
            genrap.ui.appLogic.fd.types.CalendarOption v1 = o1.getCalendarOption();
            genrap.ui.appLogic.fd.types.CalendarOption v2 = o2.getCalendarOption();
            // Delegates to CalendarOption.eq, so two distinct calendar options with the same
            // variant and calendar kind count as equal.
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }
        
        private static bool eqNegFormat(AdvancedDialogRes o1, AdvancedDialogRes o2) {
            genrap.ufn.intf.types.NegFormat v1 = o1.getNegFormat();
            genrap.ufn.intf.types.NegFormat v2 = o2.getNegFormat();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }
        
        /// <summary>
        /// Produces text such as {numberFormat=N, calendarOption=none, negFormat=G}, where each
        /// part is rendered by its own ToString.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("numberFormat=");
            buf.Append(this.getNumberFormat());
            buf.Append(", ");
            buf.Append("calendarOption=");
            buf.Append(this.getCalendarOption());
            buf.Append(", ");
            buf.Append("negFormat=");
            buf.Append(this.getNegFormat());
            buf.Append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// XORs TYPE_HASH with each part's hash plus a fixed per-part offset. Because equal objects
        /// have equal parts, they also get equal hashes. A combined zero is stored as TYPE_HASH,
        /// since zero would otherwise leave the cache looking empty and force a recompute on every
        /// call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (this.numberFormat.GetHashCode() + - 
                            2049281552));
                result = (result ^ (this.calendarOption.GetHashCode() + - 
                            1409252701));
                result = (result ^ (this.negFormat.GetHashCode() + - 
                            1523935657));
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
