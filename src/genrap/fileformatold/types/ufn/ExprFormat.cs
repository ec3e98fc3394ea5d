/*
 * An immutable tagged union of formatting choices for an expression. The choices are plain, a
 * new-style date, a legacy date stored as text, number, price, percent and enum. Static factories
 * pair an integer tag with a payload of the matching type, and the isX and asX members read it
 * back by tag. The nested Constr builder is driven through its accessor: pick one variant by name,
 * fill the nested payload builder, call done, then call dispose. TraverserImpl exposes the variant
 * name and the payload under the same names the builder accepts, so a value written out can be
 * rebuilt. Equality compares the tag first and then the payload, and the hash is computed lazily
 * and cached.
 */
using System;

namespace genrap.fileformatold.types.ufn {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprFormat : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Schema description built from this class's Type and handed to the schema runtime.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ExprFormat));
        public const String TYPE_NAME = "ExprFormat";
        
        /// <summary>
        /// XORed into the hash of the payload-free plain variant, and stored in place of any
        /// computed hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -693211540;
        
        /// <summary>
        /// Lazily cached hash; zero means not yet computed, so a computed hash is never stored as
        /// zero.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Shared instance returned by every createPlain call, so plain values may be the same
        /// reference; it is assigned outside the code shown here.
        /// </summary>
        private static readonly ExprFormat CONST_PLAIN = new ExprFormat(0);
        
        /// <summary>
        /// Tag from 0 to 6 in the order plain, datetimeNew, deprecatedDatetime, number, price,
        /// percent, enum; the builder's chosen field and every isX test use these same numbers.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload whose runtime type follows the tag: DateFormat, String, BaseNumberFormat,
        /// PriceFormat, BaseNumberFormat or EnumFormat; it is null only for plain.
        /// </summary>
        private readonly Object value;
        
        /// <summary>
        /// Only for the payload-free plain variant; value stays null.
        /// </summary>
        private ExprFormat(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Every payload variant requires a non-null value, which is what lets eq and GetHashCode
        /// treat a null value as plain.
        /// </summary>
        private ExprFormat(int variant, Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ExprFormat createPlain() {
            // Because every plain value is this one reference, eq's reference check answers at
            // once for two plain values.
            return CONST_PLAIN;
        }
        
        public static ExprFormat createDatetimeNew(DateFormat value) {
            // Each payload factory allocates a new instance, so two equal payloads give values
            // that are equal under eq but are different references.
            return new ExprFormat(1, value);
        }
        
        /// <summary>
        /// The legacy date variant stores raw text with no parsing; asDeprecatedDatetime returns it
        /// through ToString.
        /// </summary>
        public static ExprFormat createDeprecatedDatetime(String value) {
            return new ExprFormat(2, value);
        }
        
        public static ExprFormat createNumber(BaseNumberFormat value) {
            // Like every payload factory, a null argument fails the non-null check in the
            // two-argument constructor before any instance escapes.
            return new ExprFormat(3, value);
        }
        
        public static ExprFormat createPrice(PriceFormat value) {
            return new ExprFormat(4, value);
        }
        
        /// <summary>
        /// Percent shares the BaseNumberFormat payload type with number, so only the variant tag
        /// tells them apart in eq and hashing.
        /// </summary>
        public static ExprFormat createPercent(BaseNumberFormat value) {
            return new ExprFormat(5, value);
        }
        
        public static ExprFormat createEnum(EnumFormat value) {
            return new ExprFormat(6, value);
        }
        
        /// <summary>
        /// The mk helpers build the payload from its parts and then wrap it, so the payload
        /// factory's checks apply first.
        /// </summary>
        public static ExprFormat mkDatetimeNew(String datetime, CalendarKind calendar, NumberFormat numberFormat) {
            return createDatetimeNew(DateFormat.create(datetime, calendar, numberFormat));
        }
        
        public static ExprFormat mkNumber(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat) {
            // Example: mkNumber(digtSep, 2, grouping, numberFormat) builds a BaseNumberFormat and
            // tags it 3; mkPercent with the same arguments tags it 5, so the two results are
            // unequal.
            return createNumber(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat));
        }
        
        public static ExprFormat mkPrice(String curency, BaseNumberFormat numer) {
            // Unlike mkNumber, the price helper takes an already built BaseNumberFormat for its
            // number part rather than that format's individual parts.
            return createPrice(PriceFormat.create(curency, numer));
        }
        
        public static ExprFormat mkPercent(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat) {
            // Same parameters and payload factory as mkNumber; only the wrapping factory, and so
            // the tag, differs.
            return createPercent(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat));
        }
        
        public static ExprFormat mkEnum(EnumValues values, EnumDefault defaultValue) {
            return createEnum(EnumFormat.create(values, defaultValue));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ExprFormat.Constr constructor() {
            // Returns a fresh builder with no variant chosen; one builder yields exactly one
            // result, since done refuses to run a second time.
            return new ExprFormat.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy, so the copy keeps the same payload
            // reference and any hash already cached.
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Mutable builder for one ExprFormat; callers work on it through the accessor returned by
        /// asUntyped and read the result with dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// One slot per payload variant; only the slot for the chosen variant is ever filled,
            /// and done reads only that slot.
            /// </summary>
            private DateFormat.Constr datetimeNewConstr;
            
            private schema.runtime.accessors.constructors.SimpleConstr deprecatedDatetimeConstr;
            
            private BaseNumberFormat.Constr numberConstr;
            
            private PriceFormat.Constr priceConstr;
            
            private BaseNumberFormat.Constr percentConstr;
            
            private EnumFormat.Constr enumConstr;
            
            /// <summary>
            /// -1 means no variant chosen yet; the other values match the variant tags.
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// Stays null until done succeeds, which is how done rejects a second run and dispose
            /// rejects an early call.
            /// </summary>
            private ExprFormat resultOrNull;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.datetimeNewConstr = null;
                this.deprecatedDatetimeConstr = null;
                this.numberConstr = null;
                this.priceConstr = null;
                this.percentConstr = null;
                this.enumConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Each call wraps this same builder in a new accessor, so a choice made through
                // one accessor is seen by all of them.
                return new schema.runtime.accessors.constructors.UntypedConstr(new ConstrAccessor(this));
            }
            /// <summary>
            /// Fails unless done has already run; it may be called again and returns the same
            /// instance each time.
            /// </summary>
            public virtual ExprFormat dispose() {
                schema.runtime.err.SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class ConstrAccessor : schema.runtime.accessors.constructors.VariantConstr {
                /// <summary>
                /// All builder state lives in this referenced Constr; the accessor holds nothing of
                /// its own.
                /// </summary>
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private ExprFormat.Constr constr;
                
                public ConstrAccessor(ExprFormat.Constr constr) {
                    this.constr = constr;
                    if (constr == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    }
                }
                
                /// <summary>
                /// A variant can be chosen only once; a second choice, or a name that isn't one of
                /// the six payload variants, throws SchemaException.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName) {
                    schema.runtime.err.SchemaException.ensure(constr.chosen == -1);
                    // Each branch records the tag before creating the nested builder and returns
                    // that builder's untyped view, which the caller fills next. Example: "number"
                    // sets chosen to 3, and done later calls createNumber. A null name fails at
                    // Equals with NullReferenceException rather than SchemaException.
                    if (variantName.Equals("datetimeNew")) {
                        this.constr.chosen = 1;
                        this.constr.datetimeNewConstr = DateFormat.constructor();
                        return this.constr.datetimeNewConstr.asUntyped();
                    }
                    // The legacy date text has no schema type of its own, so a SimpleConstr
                    // collects it and done reads it back with asString.
                    if (variantName.Equals("deprecatedDatetime")) {
                        this.constr.chosen = 2;
                        this.constr.deprecatedDatetimeConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(this.constr.deprecatedDatetimeConstr);
                    }
                    if (variantName.Equals("number")) {
                        this.constr.chosen = 3;
                        this.constr.numberConstr = BaseNumberFormat.constructor();
                        return this.constr.numberConstr.asUntyped();
                    }
                    if (variantName.Equals("price")) {
                        this.constr.chosen = 4;
                        this.constr.priceConstr = PriceFormat.constructor();
                        return this.constr.priceConstr.asUntyped();
                    }
                    // Percent gets its own BaseNumberFormat builder in a separate slot; chosen set
                    // to 5 is what makes done call createPercent instead of createNumber.
                    if (variantName.Equals("percent")) {
                        this.constr.chosen = 5;
                        this.constr.percentConstr = BaseNumberFormat.constructor();
                        return this.constr.percentConstr.asUntyped();
                    }
                    if (variantName.Equals("enum")) {
                        this.constr.chosen = 6;
                        this.constr.enumConstr = EnumFormat.constructor();
                        return this.constr.enumConstr.asUntyped();
                    }
                    // An unknown name throws before chosen is touched, so the builder is still
                    // unchosen and a later valid choice is accepted.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Only plain has no payload, so it is the only name accepted here; payload
                /// variants must go through typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName) {
                    schema.runtime.err.SchemaException.ensure(constr.chosen == -1);
                    if (variantName.Equals("plain")) {
                        // No nested builder is created because plain has no payload; done then
                        // returns the shared plain instance.
                        this.constr.chosen = 0;
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// The nested builder for the chosen variant must be complete before this point,
                /// because its dispose is called here; running done twice, or with no variant
                /// chosen, throws.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(constr.resultOrNull == null);
                    // Chosen is still -1 when no variant was picked, and that value falls to the
                    // default case.
                    switch (constr.chosen) {
                        case 0:
                            // Plain needs no nested dispose, so no slot is read in this case.
                            constr.resultOrNull = ExprFormat.createPlain();
                            break;
                        case 1:
                            // If a nested dispose throws, resultOrNull stays null, so done can be
                            // called again once the payload builder is finished.
                            constr.resultOrNull = ExprFormat.createDatetimeNew(this.constr.datetimeNewConstr.dispose());
                            break;
                        case 2:
                            // The collected simple value is read as a string, the form
                            // createDeprecatedDatetime stores.
                            constr.resultOrNull = ExprFormat.createDeprecatedDatetime(this.constr.deprecatedDatetimeConstr.dispose().asString());
                            break;
                        case 3:
                            constr.resultOrNull = ExprFormat.createNumber(this.constr.numberConstr.dispose());
                            break;
                        case 4:
                            constr.resultOrNull = ExprFormat.createPrice(this.constr.priceConstr.dispose());
                            break;
                        case 5:
                            constr.resultOrNull = ExprFormat.createPercent(this.constr.percentConstr.dispose());
                            break;
                        case 6:
                            constr.resultOrNull = ExprFormat.createEnum(this.constr.enumConstr.dispose());
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        public virtual bool isPlain() {
            // The isX tests compare only the tag and never touch the payload, so they work on any
            // instance.
            return variant == 0;
        }
        
        public virtual bool isDatetimeNew() {
            return variant == 1;
        }
        
        public virtual DateFormat asDatetimeNew() {
            schema.runtime.err.SchemaException.ensure(isDatetimeNew());
            // The cast holds because createDatetimeNew is the only path that stores tag 1, and it
            // accepts only a DateFormat.
            return ((DateFormat)value);
        }
        
        public virtual bool isDeprecatedDatetime() {
            return variant == 2;
        }
        
        public virtual String asDeprecatedDatetime() {
            schema.runtime.err.SchemaException.ensure(isDeprecatedDatetime());
            return value.ToString();
        }
        
        public virtual bool isNumber() {
            return variant == 3;
        }
        
        public virtual BaseNumberFormat asNumber() {
            schema.runtime.err.SchemaException.ensure(isNumber());
            // asNumber and asPercent return the same payload type, so only this tag check stops a
            // percent value from being read as a number.
            return ((BaseNumberFormat)value);
        }
        
        public virtual bool isPrice() {
            return variant == 4;
        }
        
        public virtual PriceFormat asPrice() {
            schema.runtime.err.SchemaException.ensure(isPrice());
            return ((PriceFormat)value);
        }
        
        public virtual bool isPercent() {
            return variant == 5;
        }
        
        public virtual BaseNumberFormat asPercent() {
            schema.runtime.err.SchemaException.ensure(isPercent());
            return ((BaseNumberFormat)value);
        }
        
        public virtual bool isEnum() {
            return variant == 6;
        }
        
        public virtual EnumFormat asEnum() {
            schema.runtime.err.SchemaException.ensure(isEnum());
            return ((EnumFormat)value);
        }
        
        /// <summary>
        /// Branches are empty; only the final else has an effect, throwing when the tag is outside
        /// 0 to 6.
        /// </summary>
        public virtual void match() {
            if (isPlain()) {
            }
            else if (isDatetimeNew()) {
            }
            else if (isDeprecatedDatetime()) {
            }
            else if (isNumber()) {
            }
            else if (isPrice()) {
            }
            else if (isPercent()) {
            }
            else if (isEnum()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Calls each accessor only for its tag checks and cast; the results are thrown away.
        /// </summary>
        public virtual void matchUnpack() {
            if (isPlain()) {
            }
            else if (isDatetimeNew()) {
                this.asDatetimeNew();
            }
            else if (isDeprecatedDatetime()) {
                this.asDeprecatedDatetime();
            }
            else if (isNumber()) {
                this.asNumber();
            }
            else if (isPrice()) {
                this.asPrice();
            }
            else if (isPercent()) {
                this.asPercent();
            }
            else if (isEnum()) {
                this.asEnum();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Output looks like "number(...)", using the same names as getVariantName, except that
        /// plain has no parentheses.
        /// </summary>
        public override String ToString() {
            if (isPlain()) {
                return "plain";
            }
            if (isDatetimeNew()) {
                // The payload text comes from appending the payload object, so its own string form
                // appears between the parentheses.
                return new java.lang.StringBuffer().append("datetimeNew(").append(this.asDatetimeNew()).append(")").ToString();
            }
            if (isDeprecatedDatetime()) {
                return new java.lang.StringBuffer().append("deprecatedDatetime(").append(this.asDeprecatedDatetime()).append(")").ToString();
            }
            if (isNumber()) {
                return new java.lang.StringBuffer().append("number(").append(this.asNumber()).append(")").ToString();
            }
            if (isPrice()) {
                return new java.lang.StringBuffer().append("price(").append(this.asPrice()).append(")").ToString();
            }
            if (isPercent()) {
                return new java.lang.StringBuffer().append("percent(").append(this.asPercent()).append(")").ToString();
            }
            if (isEnum()) {
                return new java.lang.StringBuffer().append("enum(").append(this.asEnum()).append(")").ToString();
            }
            // Reached only for a tag outside 0 to 6, which no factory produces.
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Variants are compared first so that number and percent with equal payloads are still
        /// unequal.
        /// </summary>
        public virtual bool eq(ExprFormat obj) {
            if (obj == null) {
                return false;
            }
            if (this == ((object)obj)) {
                return true;
            }
            if (variant != obj.variant) {
                return false;
            }
            // Only plain has a null payload, so this branch decides equality for two plain values
            // held in different references.
            if (value == null) {
                return obj.value == null;
            }
            // Past the tag check, the result rests on the payload type's own Equals.
            return obj.value != null && value.Equals(obj.value);
        }
        
        public override bool Equals(Object obj) {
            // Null or any other type gives false; otherwise eq decides.
            if (!(obj is ExprFormat) || !this.eq(((ExprFormat)obj))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Mixes a per-variant constant with the payload hash. Example: variant 3 gives
        /// 3*(3-79)+1601 = 1373. String payloads use the Java string hash so results match the Java
        /// runtime.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // The per-variant constant differs for each tag. Example: plain gives
                // 0*(0-79)+1601 = 1601, and enum gives 6*(6-79)+1601 = 1163, before the payload
                // hash is mixed in.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    Object b = value;
                    h = h ^ (!(b is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(b) : com.ms.vjsharp.lang.StringImpl.hashCode(((string)b)));
                }
                else {
                    // Only plain reaches here because it has no payload; TYPE_HASH keeps its hash
                    // away from zero.
                    h = h ^ TYPE_HASH;
                }
                // Substitutes TYPE_HASH when the mix comes out as 0, so the cache check never
                // recomputes.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Each call returns a new traverser that only reads this value.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new TraverserImpl(this));
        }
        
        /// <summary>
        /// Read-only view for writing a value out: getVariantName gives the tag as a name, and
        /// tryGetValue gives a traverser over the payload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class TraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ExprFormat target;
            
            public TraverserImpl(ExprFormat target) {
                this.target = target;
                if (target == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(target);
                }
            }
            
            /// <summary>
            /// Plain has no payload to walk, so null is returned; the legacy date text is wrapped
            /// as a simple string value.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (target.isPlain()) {
                    return null;
                }
                if (target.isDatetimeNew()) {
                    // Structured payloads supply their own traversers, so their inner fields are
                    // walked by their own types.
                    return target.asDatetimeNew().traverser();
                }
                if (target.isDeprecatedDatetime()) {
                    // This mirrors the SimpleConstr that typedVariantConstr opens for the same
                    // name, so text written here can be read back into createDeprecatedDatetime.
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(target.asDeprecatedDatetime()));
                }
                if (target.isNumber()) {
                    return target.asNumber().traverser();
                }
                if (target.isPrice()) {
                    return target.asPrice().traverser();
                }
                if (target.isPercent()) {
                    return target.asPercent().traverser();
                }
                if (target.isEnum()) {
                    return target.asEnum().traverser();
                }
                // Reached only if the tag is outside 0 to 6.
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// These names have to match the ones typedVariantConstr and untypedVariantConstr
            /// accept, so that serialized data can be read back.
            /// </summary>
            public virtual String getVariantName() {
                // Plain is the one name the untyped path accepts; every other name returned here
                // goes through typedVariantConstr when read back.
                if (target.isPlain()) {
                    return "plain";
                }
                if (target.isDatetimeNew()) {
                    return "datetimeNew";
                }
                if (target.isDeprecatedDatetime()) {
                    return "deprecatedDatetime";
                }
                if (target.isNumber()) {
                    return "number";
                }
                if (target.isPrice()) {
                    return "price";
                }
                if (target.isPercent()) {
                    return "percent";
                }
                if (target.isEnum()) {
                    return "enum";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
