/*
 * Holds an immutable price format made of a currency string, a BaseNumberFormat and a CurrencyPos,
 * and lets the schema runtime build and read it field by field. Values come from create, whose
 * checks reject any null field. The set methods return a changed copy instead of altering the
 * instance, and the builder also ends in create. Equality compares the three fields, and the hash
 * is computed once and cached. Constr assembles the fields in the fixed order curency, numer,
 * currencyPos; the last may be skipped to take the default CurrencyPos.createAfter().
 * FieldTraverser exposes the same three fields by index 0 to 2.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.document;
using java.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PriceFormat : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(PriceFormat));
        public const string TYPE_NAME = "PriceFormat";
        const int TYPE_HASH = -1460903296;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. GetHashCode never stores 0, so once the
        /// hash is set it is reused.
        /// </summary>
        int hash;
        readonly string curency;
        readonly genrap.fileformat.types.document.BaseNumberFormat numer;
        readonly genrap.fileformat.types.document.CurrencyPos currencyPos;
        /// <summary>
        /// The builder uses this value when it skips the third field, and FieldTraverser.isDefault
        /// tests against it.
        /// </summary>
        static readonly genrap.fileformat.types.document.CurrencyPos DEFAULT_CURRENCYPOS_VALUE = genrap.fileformat.types.document.CurrencyPos.createAfter();
        /// <summary>
        /// Performs no checks; create and the set methods do the null checks before calling it.
        /// </summary>
        PriceFormat(string curency, genrap.fileformat.types.document.BaseNumberFormat numer, genrap.fileformat.types.document.CurrencyPos currencyPos) {
            this.hash = 0;
            this.curency = curency;
            this.numer = numer;
            this.currencyPos = currencyPos;
        }
        /// <summary>
        /// Each argument must be non-null or ensure fails. As a result, every instance built here,
        /// by the setters or by the builder has all three fields set, which GetHashCode depends on.
        /// </summary>
        public static genrap.fileformat.types.document.PriceFormat create(string curency, genrap.fileformat.types.document.BaseNumberFormat numer, genrap.fileformat.types.document.CurrencyPos currencyPos) {
            schema.runtime.err.SchemaException.ensure(curency != null);
            schema.runtime.err.SchemaException.ensure(numer != null);
            schema.runtime.err.SchemaException.ensure(currencyPos != null);
            return new PriceFormat(curency, numer, currencyPos);
        }
        public virtual string  getCurency() {
            return this.curency;
        }
        public virtual genrap.fileformat.types.document.BaseNumberFormat getNumer() {
            return this.numer;
        }
        public virtual genrap.fileformat.types.document.CurrencyPos getCurrencyPos() {
            return this.currencyPos;
        }
        /// <summary>
        /// Each set method copies the other two fields into a new instance with a fresh zero hash,
        /// leaving the original and its cached hash untouched.
        /// </summary>
        public virtual genrap.fileformat.types.document.PriceFormat setCurency(string curency) {
            schema.runtime.err.SchemaException.ensure(curency != null);
            return new PriceFormat(curency, this.numer, this.currencyPos);
        }
        public virtual genrap.fileformat.types.document.PriceFormat setNumer(genrap.fileformat.types.document.BaseNumberFormat numer) {
            schema.runtime.err.SchemaException.ensure(numer != null);
            return new PriceFormat(this.curency, numer, this.currencyPos);
        }
        public virtual genrap.fileformat.types.document.PriceFormat setCurrencyPos(genrap.fileformat.types.document.CurrencyPos currencyPos) {
            schema.runtime.err.SchemaException.ensure(currencyPos != null);
            return new PriceFormat(this.curency, this.numer, currencyPos);
        }
        public override bool Equals(object obj) {
            return obj is PriceFormat && this.eq((PriceFormat)obj);
        }
        /// <summary>
        /// Returns at once for the same reference, then requires all three fields to match. The
        /// helpers run left to right and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(PriceFormat obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqCurency(this, obj) && eqNumer(this, obj) && eqCurrencyPos(this, obj);
        }
        /// <summary>
        /// Treats two nulls as equal and one null as unequal before comparing text. The number
        /// format and position helpers follow the same pattern using their own eq.
        /// </summary>
        static bool eqCurency(genrap.fileformat.types.document.PriceFormat o1, genrap.fileformat.types.document.PriceFormat o2) {
            string x = o1.getCurency();
            string y = o2.getCurency();
            if (x == null) {
                if (y != null) {
                    return false;
                }
            }
            else if (y == null || !StringImpl.equals(x, y)) {
                return false;
            }
            return true;
        }
        static bool eqNumer(genrap.fileformat.types.document.PriceFormat o1, genrap.fileformat.types.document.PriceFormat o2) {
            genrap.fileformat.types.document.BaseNumberFormat x = o1.getNumer();
            genrap.fileformat.types.document.BaseNumberFormat y = o2.getNumer();
            if (x == null) {
                if (y != null) {
                    return false;
                }
            }
            else if (y == null || !x.eq(y)) {
                return false;
            }
            return true;
        }
        static bool eqCurrencyPos(genrap.fileformat.types.document.PriceFormat o1, genrap.fileformat.types.document.PriceFormat o2) {
            genrap.fileformat.types.document.CurrencyPos x = o1.getCurrencyPos();
            genrap.fileformat.types.document.CurrencyPos y = o2.getCurrencyPos();
            if (x == null) {
                if (y != null) {
                    return false;
                }
            }
            else if (y == null || !x.eq(y)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Produces text such as {curency=USD, numer=..., currencyPos=...}, with the nested values
        /// rendered by their own ToString.
        /// </summary>
        public override string  ToString() {
            java.lang.StringBuffer builder = new java.lang.StringBuffer();
            builder.append("{curency=").append(getCurency())
                .append(", numer=").append((object)getNumer())
                .append(", currencyPos=").append((object)getCurrencyPos())
                .append("}");
            return builder.ToString();
        }
        /// <summary>
        /// Starts from TYPE_HASH and xors in each field's hash plus a constant of its own. If the
        /// result happens to be 0, TYPE_HASH is stored instead, since 0 in hash would force a
        /// recompute on every call. The calls on numer and currencyPos have no null guard; they
        /// rely on create having rejected nulls.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = PriceFormat.TYPE_HASH;
                h ^= StringImpl.hashCode(this.curency) + -1277110833;
                h ^= this.numer.GetHashCode() + -1600111773;
                h ^= this.currencyPos.GetHashCode() + 82971955;
                hash = h != 0 ? h : PriceFormat.TYPE_HASH;
            }
            return this.hash;
        }
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new PriceFormat.FieldTraverser(this));
        }
        [JavaFlags(25)]
        public static genrap.fileformat.types.document.PriceFormat.Constr constructor() {
            return new PriceFormat.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(41)]
        new public class Constr {
            /// <summary>
            /// next counts the fields started or skipped, from 0 to 3. Each ConstrOrNull field
            /// holds the builder for a field in progress until disposePrevious collects its value
            /// into the matching Val field.
            /// </summary>
            int next;
            bool isDone;
            schema.runtime.accessors.constructors.SimpleConstr curencyConstrOrNull;
            genrap.fileformat.types.document.BaseNumberFormat.Constr numerConstrOrNull;
            genrap.fileformat.types.document.CurrencyPos.Constr currencyPosConstrOrNull;
            string curencyVal;
            genrap.fileformat.types.document.BaseNumberFormat numerVal;
            genrap.fileformat.types.document.CurrencyPos currencyPosVal;
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.curencyConstrOrNull = null;
                this.numerConstrOrNull = null;
                this.currencyPosConstrOrNull = null;
            }
            /// <summary>
            /// Every field-by-field step goes through this wrapper, which works on this builder's
            /// fields directly.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new PriceFormat.Constr.FieldConstr(this));
            }
            /// <summary>
            /// Requires done to have run; create then checks again that no collected value is null.
            /// </summary>
            public virtual genrap.fileformat.types.document.PriceFormat dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return PriceFormat.create(this.curencyVal, this.numerVal, this.currencyPosVal);
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            new public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string  ToString() {
                return ObjectImpl.jloToString(this);
            }
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                readonly genrap.fileformat.types.document.PriceFormat.Constr cpi;
                /// <summary>
                /// Collects the value of the field most recently started, indexed by next minus
                /// one; -1 means nothing has started yet. Fields 0 and 1 must have a pending
                /// builder because they cannot be skipped. Field 2 may have none when
                /// skipNextDefField has already stored the default, and then currencyPosVal is left
                /// as it is.
                /// </summary>
                void disposePrevious() {
                    switch (-1 + this.cpi.next) {
                        case -1: {
                            break;
                        }
                        case 0: {
                            schema.runtime.err.SchemaException.ensure(this.cpi.curencyConstrOrNull != null);
                            this.cpi.curencyVal = this.cpi.curencyConstrOrNull.dispose().asString();
                            this.cpi.curencyConstrOrNull = null;
                            break;
                        }
                        case 1: {
                            schema.runtime.err.SchemaException.ensure(this.cpi.numerConstrOrNull != null);
                            this.cpi.numerVal = this.cpi.numerConstrOrNull.dispose();
                            this.cpi.numerConstrOrNull = null;
                            break;
                        }
                        case 2: {
                            if (this.cpi.currencyPosConstrOrNull != null) {
                                this.cpi.currencyPosVal = this.cpi.currencyPosConstrOrNull.dispose();
                                this.cpi.currencyPosConstrOrNull = null;
                            }
                            break;
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Finishes the previous field, opens the builder for field next, then advances
                /// next. A fourth call throws because only indexes 0 to 2 exist. Example: the
                /// second call collects curency and returns a BaseNumberFormat builder for numer.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.cpi.next++) {
                        case 0: {
                            this.cpi.curencyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.cpi.curencyConstrOrNull);
                        }
                        case 1: {
                            this.cpi.numerConstrOrNull = genrap.fileformat.types.document.BaseNumberFormat.constructor();
                            return this.cpi.numerConstrOrNull.asUntyped();
                        }
                        case 2: {
                            this.cpi.currencyPosConstrOrNull = genrap.fileformat.types.document.CurrencyPos.constructor();
                            return this.cpi.currencyPosConstrOrNull.asUntyped();
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// No field is optional, so this throws for every index. By then next has already
                /// advanced and the previous field has been collected.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.cpi.next++) {
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Only field 2, currencyPos, has a default. Called after numer has started, it
                /// collects numer, moves next to 3 and stores the default; a skip at any other
                /// position throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch (this.cpi.next++) {
                        case 2: {
                            this.cpi.currencyPosVal = genrap.fileformat.types.document.PriceFormat.DEFAULT_CURRENCYPOS_VALUE;
                            break;
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// c is fixed at true, so the first ensure only rejects a second call. next must be
                /// 3, meaning all three fields were started or skipped. disposePrevious then
                /// collects the last field before isDone allows dispose.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    schema.runtime.err.SchemaException.ensure(!this.cpi.isDone || !c);
                    schema.runtime.err.SchemaException.ensure(this.cpi.next == 3);
                    this.disposePrevious();
                    this.cpi.isDone = true;
                }
                public FieldConstr(PriceFormat.Constr a) {
                    this.cpi = a;
                    if (a == null) {
                        ObjectImpl.getClass(a);
                    }
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
                new public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string  ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            readonly genrap.fileformat.types.document.PriceFormat cpj;
            /// <summary>
            /// Indexes follow the builder's order. Index 0 wraps the currency string in a simple
            /// value, indexes 1 and 2 delegate to the nested values' traversers, and any other
            /// index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.cpj.getCurency()));
                    }
                    case 1: {
                        return this.cpj.getNumer().traverser();
                    }
                    case 2: {
                        return this.cpj.getCurrencyPos().traverser();
                    }
                    default: {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            /// <summary>
            /// Only currencyPos can be default. It reports true when the current value equals
            /// DEFAULT_CURRENCYPOS_VALUE by eq, matching the one field the builder's
            /// skipNextDefField can fill.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 2: {
                        return genrap.fileformat.types.document.PriceFormat.DEFAULT_CURRENCYPOS_VALUE == null ? this.cpj.getCurrencyPos() == null : (this.cpj.getCurrencyPos() != null && genrap.fileformat.types.document.PriceFormat.DEFAULT_CURRENCYPOS_VALUE.eq(this.cpj.getCurrencyPos()));
                    }
                    default: {
                        return false;
                    }
                }
            }
            public FieldTraverser(PriceFormat a) {
                this.cpj = a;
                if (a == null) {
                    ObjectImpl.getClass(a);
                }
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
            new public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string  ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
