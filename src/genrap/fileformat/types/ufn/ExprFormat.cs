namespace genrap.fileformat.types.ufn {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ExprFormat : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Schema descriptor for this type, built once from the class itself.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ExprFormat));
        public const string TYPE_NAME = "ExprFormat";
        /// <summary>
        /// Used by GetHashCode as the XOR mask for payload-free variants and as the stored hash
        /// whenever the computed hash would be 0.
        /// </summary>
        const int TYPE_HASH = -693211540;
        /// <summary>
        /// Lazily computed hash cache; 0 means not computed yet, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        int hash;
        /// <summary>
        /// These two shared instances are the only callers of the payload-free constructor, so
        /// every plain value is this same object and eq's reference shortcut applies to it.
        /// </summary>
        static readonly ExprFormat CONST_PLAIN = new ExprFormat(0);
        static readonly ExprFormat CONST_UNKNOWNVARIANT = new ExprFormat(7);
        /// <summary>
        /// Tag mapping used throughout: 0 plain, 1 datetimeNew, 2 deprecatedDatetime, 3 number, 4
        /// price, 5 percent, 6 enum, 7 unknownVariant. Constructors only ever receive these
        /// literals.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null only for tags 0 and 7; every other tag gets a non-null payload through the
        /// two-argument constructor.
        /// </summary>
        private readonly object value;
        private ExprFormat(int variant) : base() {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// The ensure on value is what guarantees each as* accessor of a payload variant returns a
        /// non-null object.
        /// </summary>
        private ExprFormat(int variant, object value) : base() {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        public static ExprFormat createPlain() {
            return CONST_PLAIN;
        }
        /// <summary>
        /// Unlike createPlain, each call allocates a new instance, so equal formats can be
        /// different references; compare them with Equals or eq.
        /// </summary>
        public static ExprFormat createDatetimeNew(DateFormat value) {
            return new ExprFormat(1, value);
        }
        /// <summary>
        /// The deprecated datetime form keeps its pattern as a bare string instead of a structured
        /// DateFormat.
        /// </summary>
        public static ExprFormat createDeprecatedDatetime(string value) {
            return new ExprFormat(2, value);
        }
        /// <summary>
        /// Number and percent both hold a BaseNumberFormat, so only the tag separates them;
        /// createNumber(f) and createPercent(f) are not equal.
        /// </summary>
        public static ExprFormat createNumber(BaseNumberFormat value) {
            return new ExprFormat(3, value);
        }
        public static ExprFormat createPrice(PriceFormat value) {
            return new ExprFormat(4, value);
        }
        public static ExprFormat createPercent(BaseNumberFormat value) {
            return new ExprFormat(5, value);
        }
        public static ExprFormat createEnum(EnumFormat value) {
            return new ExprFormat(6, value);
        }
        public static ExprFormat createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// The mk* helpers build the payload through its own create method first and then wrap it,
        /// so a null payload would still be stopped by the constructor's ensure.
        /// </summary>
        public static ExprFormat mkDatetimeNew(string datetime, CalendarKind calendar, NumberFormat numberFormat) {
            return createDatetimeNew(DateFormat.create(datetime, calendar, numberFormat));
        }
        public static ExprFormat mkNumber(string digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat) {
            return createNumber(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
        }
        public static ExprFormat mkPrice(string curency, BaseNumberFormat numer, CurrencyPos currencyPos) {
            return createPrice(PriceFormat.create(curency, numer, currencyPos));
        }
        public static ExprFormat mkPercent(string digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat) {
            return createPercent(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
        }
        public static ExprFormat mkEnum(EnumValues values, EnumDefault defaultValue) {
            return createEnum(EnumFormat.create(values, defaultValue));
        }
        /// <summary>
        /// Each is* test compares only the tag; exactly one of the eight is true for any instance.
        /// </summary>
        public virtual bool isPlain() {
            return (this.variant == 0 ? true : false);
        }
        public virtual bool isDatetimeNew() {
            return (this.variant == 1 ? true : false);
        }
        /// <summary>
        /// The ensure on the tag runs before the cast, so calling an accessor for the wrong variant
        /// stops at the guard instead of at the cast; the cast matches the type the corresponding
        /// factory stored.
        /// </summary>
        public virtual DateFormat asDatetimeNew() {
            schema.runtime.err.SchemaException.ensure(this.isDatetimeNew());
            return ((DateFormat)this.value);
        }
        public virtual bool isDeprecatedDatetime() {
            return (this.variant == 2 ? true : false);
        }
        public virtual string asDeprecatedDatetime() {
            schema.runtime.err.SchemaException.ensure(this.isDeprecatedDatetime());
            // The payload for tag 2 was stored from a string by createDeprecatedDatetime, so this
            // converts it back to string.
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
        }
        public virtual bool isNumber() {
            return (this.variant == 3 ? true : false);
        }
        public virtual BaseNumberFormat asNumber() {
            schema.runtime.err.SchemaException.ensure(this.isNumber());
            return ((BaseNumberFormat)this.value);
        }
        public virtual bool isPrice() {
            return (this.variant == 4 ? true : false);
        }
        public virtual PriceFormat asPrice() {
            schema.runtime.err.SchemaException.ensure(this.isPrice());
            return ((PriceFormat)this.value);
        }
        public virtual bool isPercent() {
            return (this.variant == 5 ? true : false);
        }
        /// <summary>
        /// Returns the same payload type as asNumber; callers must check isPercent, not isNumber,
        /// to get here.
        /// </summary>
        public virtual BaseNumberFormat asPercent() {
            schema.runtime.err.SchemaException.ensure(this.isPercent());
            return ((BaseNumberFormat)this.value);
        }
        public virtual bool isEnum() {
            return (this.variant == 6 ? true : false);
        }
        public virtual EnumFormat asEnum() {
            schema.runtime.err.SchemaException.ensure(this.isEnum());
            return ((EnumFormat)this.value);
        }
        public virtual bool isUnknownVariant() {
            return (this.variant == 7 ? true : false);
        }
        /// <summary>
        /// Checks that the tag is one of the eight known variants and reports the instance through
        /// Err.errM otherwise.
        /// </summary>
        public virtual void match() {
            if (this.isPlain() == false
                && this.isDatetimeNew() == false
                && this.isDeprecatedDatetime() == false
                && this.isNumber() == false
                && this.isPrice() == false
                && this.isPercent() == false
                && this.isEnum() == false
                && this.isUnknownVariant() == false) {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Runs the as* accessor of whichever variant is set, which exercises its tag guard and
        /// cast; plain and unknownVariant have nothing to unpack, and unknownVariant also falls
        /// through without throwing.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isPlain() == true) {
            } else if (this.isDatetimeNew()) {
                this.asDatetimeNew();
            } else if (this.isDeprecatedDatetime()) {
                this.asDeprecatedDatetime();
            } else if (this.isNumber()) {
                this.asNumber();
            } else if (this.isPrice()) {
                this.asPrice();
            } else if (this.isPercent()) {
                this.asPercent();
            } else if (this.isEnum()) {
                this.asEnum();
            } else if (this.isUnknownVariant() == false) {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Payload variants render as name(payload) using the payload's own string form, e.g. a
        /// deprecatedDatetime holding "x" gives deprecatedDatetime(x); payload-free variants render
        /// as their bare name.
        /// </summary>
        public override string ToString() {
            if (this.isPlain() == true) {
                return "plain";
            }
            if ((this.isDatetimeNew() == true)) {
                return "datetimeNew" + "(" + this.asDatetimeNew() + ")";
            }
            if ((this.isDeprecatedDatetime() == true)) {
                return "deprecatedDatetime" + "(" + this.asDeprecatedDatetime() + ")";
            }
            if ((this.isNumber() == true)) {
                return "number" + "(" + this.asNumber() + ")";
            }
            if ((this.isPrice() == true)) {
                return "price" + "(" + this.asPrice() + ")";
            }
            if ((this.isPercent() == true)) {
                return "percent" + "(" + this.asPercent() + ")";
            }
            if ((this.isEnum() == true)) {
                return "enum" + "(" + this.asEnum() + ")";
            }
            if ((this.isUnknownVariant() == true)) {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise tags must match, and then
        /// the payloads are compared: two nulls are equal, and non-null payloads use the payload's
        /// Equals.
        /// </summary>
        public virtual bool eq(ExprFormat obj) {
            if (obj == null) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
			int this_variant = this.variant;
            int obj_variant = obj.variant;
            object this_value = this.value;
            object obj_value = obj.value;
            bool val;
					val = false;
					// Different tags are never equal even if the payloads are equal, which is what
					// separates number from percent.
					if ((this_variant == obj_variant)) {
						if ((this_value == null)) {
							val = obj_value == null;
						} else {
							val = (obj_value != null && this_value.Equals(obj_value));
						}
					}
            if (val == true) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Any non-ExprFormat argument, including null, gives false; otherwise this is the same
        /// check as eq.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is ExprFormat && this.eq(((ExprFormat)obj)) ? true : false);
        }
        /// <summary>
        /// Computes h = v*(v-79)+1601 from the tag v, then XORs in the payload hash, or TYPE_HASH
        /// when there is no payload. For number, v=3 gives 3*(-76)+1601 = 1373 before the XOR; for
        /// plain, v=0 gives 1601 XOR TYPE_HASH. Strings are hashed with StringImpl.hashCode and
        /// other payloads with ObjectImpl.hashCode.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h_ = this.variant;
                h_ = (h_ * (this.variant - 79)) + 1601;
                if (this.value != null) {
                    h_ = h_ ^ ((this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)this.value)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
                } else {
                    h_ = h_ ^ TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH because 0 is the not-yet-computed marker
                // and would otherwise force a recomputation on every call.
                this.hash = (h_ == 0 ? TYPE_HASH : h_);
            }
            return this.hash;
        }
        /// <summary>
        /// Each call wraps a new VariantTraverserImpl over this instance.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ExprFormat.VariantTraverserImpl(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ExprFormat.Constr constructor() {
            return new ExprFormat.Constr();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // Calls ObjectImpl.clone on this and then returns the base shallow copy, so fields,
            // including the cached hash, are copied as they are.
            com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() : base() {
                this.datetimeNewConstr = null;
                this.deprecatedDatetimeConstr = null;
                this.numberConstr = null;
                this.priceConstr = null;
                this.percentConstr = null;
                this.enumConstr = null;
                // -1 means no variant selected yet; both selection methods require this value.
                this.chosen = -1;
                this.resultOrNull = null;
            }
            /// <summary>
            /// At most one of these six fields is ever assigned, the one matching chosen; done
            /// reads only that one.
            /// </summary>
            private DateFormat.Constr datetimeNewConstr;
            private schema.runtime.accessors.constructors.SimpleConstr deprecatedDatetimeConstr;
            private BaseNumberFormat.Constr numberConstr;
            private PriceFormat.Constr priceConstr;
            private BaseNumberFormat.Constr percentConstr;
            private EnumFormat.Constr enumConstr;
            private int chosen;
            private ExprFormat resultOrNull;
            /// <summary>
            /// Each call creates a new adapter, but all adapters write into this same builder, so
            /// the one-selection rule holds across them.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ExprFormat.Constr.VariantConstrImpl(this));
            }
            /// <summary>
            /// Valid only after done has run; repeated calls return the same instance.
            /// </summary>
            public virtual ExprFormat dispose() {
                schema.runtime.err.SchemaException.ensure((this.resultOrNull != null));
                return this.resultOrNull;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                // Uses the default identity-style string, not the variant being built.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(unchecked((int)0x8002))]
                ExprFormat.Constr owner;
                /// <summary>
                /// Selects a payload variant: requires that nothing is chosen yet, records the tag,
                /// creates the matching nested constructor and returns it untyped for the caller to
                /// fill. A name for a payload-free variant, or any unknown name, reaches the final
                /// throw.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "datetimeNew") == true)) {
                        this.owner.chosen = 1;
                        this.owner.datetimeNewConstr = DateFormat.constructor();
                        return this.owner.datetimeNewConstr.asUntyped();
                    }
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "deprecatedDatetime") == true)) {
                        this.owner.chosen = 2;
                        // deprecatedDatetime is built with a SimpleConstr because its payload is a
                        // plain string, not a schema type with its own constructor.
                        this.owner.deprecatedDatetimeConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.deprecatedDatetimeConstr);
                    }
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "number") == true)) {
                        this.owner.chosen = 3;
                        this.owner.numberConstr = BaseNumberFormat.constructor();
                        return this.owner.numberConstr.asUntyped();
                    }
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "price") == true)) {
                        this.owner.chosen = 4;
                        this.owner.priceConstr = PriceFormat.constructor();
                        return this.owner.priceConstr.asUntyped();
                    }
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "percent") == true)) {
                        this.owner.chosen = 5;
                        this.owner.percentConstr = BaseNumberFormat.constructor();
                        return this.owner.percentConstr.asUntyped();
                    }
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "enum") == true)) {
                        this.owner.chosen = 6;
                        this.owner.enumConstr = EnumFormat.constructor();
                        return this.owner.enumConstr.asUntyped();
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Counterpart for the two payload-free variants; only "plain" and "unknownVariant"
                /// are accepted, and there is no nested constructor to fill.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "plain") == true)) {
                        this.owner.chosen = 0;
                        return;
                    }
					if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant") == true)) {
                        this.owner.chosen = 7;
                        return;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires that no result exists yet, so a second done fails the guard. It then
                /// finishes the chosen variant by disposing its nested constructor and wrapping the
                /// payload. If no variant was selected, chosen is still -1, so no case matches and
                /// the call throws.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure((this.owner.resultOrNull == null));
                    switch (this.owner.chosen) {
                    case 0: this.owner.resultOrNull = ExprFormat.createPlain(); return;
                    case 1: this.owner.resultOrNull = ExprFormat.createDatetimeNew(this.owner.datetimeNewConstr.dispose()); return;
                    // The SimpleConstr result is turned back into a string with asString before
                    // wrapping.
                    case 2: this.owner.resultOrNull = ExprFormat.createDeprecatedDatetime(this.owner.deprecatedDatetimeConstr.dispose().asString()); return;
                    case 3: this.owner.resultOrNull = ExprFormat.createNumber(this.owner.numberConstr.dispose()); return;
                    case 4: this.owner.resultOrNull = ExprFormat.createPrice(this.owner.priceConstr.dispose()); return;
                    case 5: this.owner.resultOrNull = ExprFormat.createPercent(this.owner.percentConstr.dispose()); return;
                    case 6: this.owner.resultOrNull = ExprFormat.createEnum(this.owner.enumConstr.dispose()); return;
                    case 7: this.owner.resultOrNull = ExprFormat.createUnknownVariant(); return;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                public VariantConstrImpl(ExprFormat.Constr owner) : base() {
                    this.owner = owner;
                    if (owner == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Read-only view used by schema traversal; it reports the variant name and, for payload
        /// variants, a traverser over the payload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(unchecked((int)0x8002))]
            ExprFormat owner;
            /// <summary>
            /// Returns null for plain and unknownVariant. The deprecated string payload is wrapped
            /// as a simple string value, since it has no traverser of its own; all other payloads
            /// supply their own traverser.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (this.owner.isPlain()) {
                    return null;
                }
				if ((this.owner.isDatetimeNew() == true)) {
                    return this.owner.asDatetimeNew().traverser();
                }
				if ((this.owner.isDeprecatedDatetime() == true)) {
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.asDeprecatedDatetime()));
                }
				if ((this.owner.isNumber() == true)) {
                    return this.owner.asNumber().traverser();
                }
				if ((this.owner.isPrice() == true)) {
                    return this.owner.asPrice().traverser();
                }
				if ((this.owner.isPercent() == true)) {
                    return this.owner.asPercent().traverser();
                }
				if ((this.owner.isEnum() == true)) {
                    return this.owner.asEnum().traverser();
                }
				if ((this.owner.isUnknownVariant() == true)) {
                    return null;
                }
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// These names are exactly the ones Constr accepts, so a name read here can be passed
            /// back to typedVariantConstr or untypedVariantConstr to rebuild the same variant.
            /// </summary>
            public virtual string getVariantName() {
                if (this.owner.isPlain()) {
                    return "plain";
                }
				if ((this.owner.isDatetimeNew() == true)) {
                    return "datetimeNew";
                }
				if ((this.owner.isDeprecatedDatetime() == true)) {
                    return "deprecatedDatetime";
                }
				if ((this.owner.isNumber() == true)) {
                    return "number";
                }
				if ((this.owner.isPrice() == true)) {
                    return "price";
                }
				if ((this.owner.isPercent() == true)) {
                    return "percent";
                }
				if ((this.owner.isEnum() == true)) {
                    return "enum";
                }
				if ((this.owner.isUnknownVariant() == true)) {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Holds the ExprFormat whose variant and payload are reported.
            /// </summary>
            public VariantTraverserImpl(ExprFormat owner) : base() {
                this.owner = owner;
                if (owner == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
