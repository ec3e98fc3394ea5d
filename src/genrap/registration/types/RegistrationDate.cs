/*
 * Holds an immutable year, month and day triple, with getters, copy-returning setters,
 * field-by-field equality, a cached hash and a "{year=Y, month=M, day=D}" text form. A nested
 * Constr builds one through its bzc adapter. That adapter hands out one integer field constructor
 * at a time in the fixed order year, month, day, and reads each value back when the next field is
 * requested or when done is called; dispose then creates the value. The bzd adapter goes the other
 * way, exposing the three fields by index 0, 1 and 2 as integer values to a generic traverser. No
 * range check is applied, so any int is kept as given.
 */
using System.ComponentModel;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.registration.types {
public class RegistrationDate : schema.runtime.datatypes.ImmObject {
    public readonly static schema.runtime.types.Schema SCHEMA = null;
    public const string TYPE_NAME = "RegistrationDate";
    const int TYPE_HASH = -748450777;
    int hash = 0;
    readonly int year;
    readonly int month;
    readonly int day;
    RegistrationDate(int year, int month, int day) {
        this.year = year;
        this.month = month;
        this.day = day;
    }
    /// <summary>
    /// Accepts any three ints; none of the ensure calls depends on the arguments.
    /// </summary>
    public static RegistrationDate create(int year, int month, int day) {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        return new RegistrationDate(year, month, day);
    }
    public virtual int getYear() {
        return year;
    }
    public virtual int getMonth() {
        return month;
    }
    public virtual int getDay() {
        return day;
    }
    /// <summary>
    /// Returns a new instance with only the year changed. The parameter shadows the field, so year
    /// here is the new value while month and day come from this instance. The same holds for
    /// setMonth and setDay.
    /// </summary>
    public virtual RegistrationDate setYear(int year) {
        schema.runtime.err.SchemaException.ensure(true);
        return new RegistrationDate(year, month, day);
    }
    public virtual RegistrationDate setMonth(int month) {
        schema.runtime.err.SchemaException.ensure(true);
        return new RegistrationDate(year, month, day);
    }
    public virtual RegistrationDate setDay(int day) {
        schema.runtime.err.SchemaException.ensure(true);
        return new RegistrationDate(year, month, day);
    }
    public override bool Equals(object obj) {
        return ((obj is RegistrationDate)
                && eq((RegistrationDate) obj));
    }
    public virtual bool eq(RegistrationDate obj) {
        if (obj == null) return false;
        if (this == obj) return true;
        // Compares year, then month, then day, stopping at the first difference.
        return eqYear(this, obj) && eqMonth(this, obj) && eqDay(this, obj);
    }
    static bool eqYear(RegistrationDate o1, RegistrationDate o2) {
        return o1.getYear() == o2.getYear();
    }
    static bool eqMonth(RegistrationDate o1, RegistrationDate o2) {
        return o1.getMonth() == o2.getMonth();
    }
    static bool eqDay(RegistrationDate o1, RegistrationDate o2) {
        return o1.getDay() == o2.getDay();
    }
    public override string ToString() {
        java.lang.StringBuffer res = new java.lang.StringBuffer();
        res.append("{");
        res.append("year=");
        res.append(this.getYear());
        res.append(", ");
        res.append("month=");
        res.append(this.getMonth());
        res.append(", ");
        res.append("day=");
        res.append(this.getDay());
        res.append("}");
        return res.ToString();
    }
    /// <summary>
    /// Cached in hash, where 0 means not yet computed.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int res = TYPE_HASH;
            // Each field is offset by its own constant before the XOR, so equal values in
            // different fields do not cancel each other out. These additions wrap on overflow
            // under C#'s default unchecked arithmetic.
            res ^= year + -605493875;
            res ^= month + -1601212624;
            res ^= day + 1227373644;
            // A 0 result is replaced by TYPE_HASH so the cache still takes effect.
            hash = res != 0 ? res : TYPE_HASH;
        }
        return hash;
    }
    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new RegistrationDate.bzd(this));
    }
    public static RegistrationDate.Constr constructor() {
        return new RegistrationDate.Constr();
    }
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    public class Constr {
        /// <summary>
        /// Index of the next field bzc will hand out: 0 for year, 1 for month, 2 for day, and 3
        /// once all three have been requested.
        /// </summary>
        int next = 0;
        bool isDone = false;
        /// <summary>
        /// Each holds the pending constructor for its field from nextFieldConstr until the
        /// following step reads its value, and is then set back to null.
        /// </summary>
        SimpleConstr yearConstrOrNull = null;
        SimpleConstr monthConstrOrNull = null;
        SimpleConstr dayConstrOrNull = null;
        int yearVal;
        int monthVal;
        int dayVal;
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new RegistrationDate.Constr.bzc(this));
        }
        /// <summary>
        /// Valid only after bzc.done; each call builds a fresh RegistrationDate from the three
        /// stored ints.
        /// </summary>
        public virtual RegistrationDate dispose() {
            SchemaException.ensure(isDone);
            return RegistrationDate.create(yearVal, monthVal, dayVal);
        }
        public Constr() {
        }
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class bzc : schema.runtime.accessors.constructors.StructConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RegistrationDate.Constr fha;
            /// <summary>
            /// Finalizes the field handed out by the last nextFieldConstr, found as next - 1.
            /// Before any field, next is 0, so the case is -1 and nothing happens. After the day
            /// field, next is 3, so case 2 reads dayVal.
            /// </summary>
            void disposePrevious() {
                switch (this.fha.next - 1) {
                case -1:
                    return;
                case 0:
                    SchemaException.ensure(
                            this.fha.yearConstrOrNull != null);
                    this.fha.yearVal = this.fha.yearConstrOrNull.dispose()
                                           .asInt();
                    this.fha.yearConstrOrNull = null;
                    return;
                case 1:
                    SchemaException.ensure(
                            this.fha.monthConstrOrNull != null);
                    this.fha.monthVal = this.fha.monthConstrOrNull.dispose()
                                             .asInt();
                    this.fha.monthConstrOrNull = null;
                    return;
                case 2:
                    SchemaException.ensure(
                            this.fha.dayConstrOrNull != null);
                    this.fha.dayVal = this.fha.dayConstrOrNull.dispose().asInt()
                    ;
                    this.fha.dayConstrOrNull = null;
                    return;
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// Finalizes the previous field first, then returns a constructor for the field at next
            /// and advances next. A fourth call reaches the throw because next is already 3.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                switch (this.fha.next++) {
                case 0:
                    this.fha.yearConstrOrNull = SimpleConstr.create();
                    return new UntypedConstr(this.fha.yearConstrOrNull);
                case 1:
                    this.fha.monthConstrOrNull = SimpleConstr.create();
                    return new UntypedConstr(this.fha.monthConstrOrNull);
                case 2:
                    this.fha.dayConstrOrNull = SimpleConstr.create();
                    return new UntypedConstr(this.fha.dayConstrOrNull);
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// After finalizing the pending field and advancing next, this always throws, so none
            /// of the three fields can be skipped.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                this.fha.next++;
                throw SchemaException.err();
            }
            public virtual void skipNextDefField() {
                throw SchemaException.err();
            }
            /// <summary>
            /// Requires exactly three fields to have been requested and done not yet called.
            /// disposePrevious then reads the day value before isDone allows dispose.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!fha.isDone);
                SchemaException.ensure(fha.next == 3);
                this.disposePrevious();
                this.fha.isDone = true;
            }
            public bzc(RegistrationDate.Constr a) {
                this.fha = a;
                if (a == null) ObjectImpl.getClass(a);
            }
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return (bzc) base.MemberwiseClone();
            }
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [global::com.ms.vjsharp.cor.InnerAttribute()]
    public class bzd : schema.runtime.accessors.traversers.StructTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private RegistrationDate fhb;
        /// <summary>
        /// Indices follow the constructor's order: 0 is year, 1 is month and 2 is day; any other
        /// index throws.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(
                                                                           int fieldIndex) {
            switch (fieldIndex) {
            case 0:
                return new SchemaTraverser(
                        schema.runtime.accessors.types.SimpleVal.createInt(this.fhb.getYear()));
            case 1:
                return new SchemaTraverser(
                        schema.runtime.accessors.types.SimpleVal.createInt(this.fhb.getMonth()));
            case 2:
                return new SchemaTraverser(
                        schema.runtime.accessors.types.SimpleVal.createInt(this.fhb.getDay()));
            }
            throw SchemaException.err();
        }
        /// <summary>
        /// No field is ever reported as holding a default value.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            return false;
        }
        public bzd(RegistrationDate a) {
            this.fhb = a;
            if (a == null) ObjectImpl.getClass(a);
        }
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return (bzd) base.MemberwiseClone();
        }
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
}
