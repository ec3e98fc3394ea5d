namespace genrap.fileformatold.types.document
{
    using global::System;
    using global::genrap.fileformatold.types.query;

    /// <summary>
    /// <para>Schema variant value ExprFormat with the variants plain, datetimeNew, deprecatedDatetime, number, price, percent and enum.</para>
    /// </summary>
    public class ExprFormat : global::schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// <para>Returns a type object that represents the type of this interface or class.</para>
        /// </summary>
        public static readonly global::schema.runtime.types.Schema SCHEMA = new global::schema.runtime.types.Schema(typeof(ExprFormat));

        /// <summary>
        /// <para>The name of the schema type described by this class or interface.</para>
        /// </summary>
        public const string TYPE_NAME = "ExprFormat";

        /// <summary>
        /// Used as the fallback hash when the mixed hash is zero, and also XORed in for the
        /// payload-less plain variant.
        /// </summary>
        private const int TYPE_HASH = -693211540;

        /// <summary>
        /// Lazily cached hash code. Zero means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Shared instance returned for every plain value.
        /// </summary>
        private static readonly ExprFormat CONST_PLAIN = new ExprFormat(0);

        /// <summary>
        /// Variant tag: 0 plain, 1 datetimeNew, 2 deprecatedDatetime, 3 number, 4 price, 5 percent,
        /// 6 enum. This numbering must stay in step with the is* tests, Constr.chosen and the
        /// switch in done.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Null only for the plain variant. Every other variant goes through the checked
        /// constructor below.
        /// </summary>
        private readonly global::System.Object value;

        /// <summary>
        /// Constructor for the plain variant, which has no content. The payload is left null on
        /// purpose, and eq and GetHashCode handle that case.
        /// </summary>
        private ExprFormat(int variant)
        {


            this.hash = 0;



            this.variant = variant;

            this.value = null;


        }

        /// <summary>
        /// Constructor for variants with content. A null payload is rejected here.
        /// </summary>
        private ExprFormat(int variant, global::System.Object value)
        {


            this.hash = 0;



            // For example, createDeprecatedDatetime(null) fails at this point.
            global::schema.runtime.err.SchemaException.ensure(value != null);



            this.variant = variant;

            this.value = value;


        }

        /// <summary>
        /// <para>Returns a new <b>Constr</b>, that is, an object that can be used to construct the value step by step.</para>
        /// </summary>
        public static Constr constructor()
        {
            // Each call returns a fresh builder with no variant chosen yet.
            return new Constr();
        }

        /// <summary>
        /// <para>Creates a new constant value for variant plain.</para>
        /// </summary>
        public static ExprFormat createPlain()
        {
            // Returns the shared field rather than a new object, so every plain value obtained
            // here is the same reference.
            return ExprFormat.CONST_PLAIN;
        }

        /// <summary>
        /// <para>Creates a new constant value for variant datetimeNew.</para>
        /// </summary>
        public static ExprFormat createDatetimeNew(DateFormat value)
        {


            // Tag 1 must agree with isDatetimeNew and with case 1 in done.
            return new ExprFormat(1, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant deprecatedDatetime.</para>
        /// </summary>
        public static ExprFormat createDeprecatedDatetime(string value)
        {


            // Tag 2 holds the date format as a raw string instead of a DateFormat.
            return new ExprFormat(2, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant number.</para>
        /// </summary>
        public static ExprFormat createNumber(BaseNumberFormat value)
        {


            // Number and percent (tag 5) both carry a BaseNumberFormat. Only the tag tells them
            // apart, in eq and in the as* methods.
            return new ExprFormat(3, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant price.</para>
        /// </summary>
        public static ExprFormat createPrice(PriceFormat value)
        {


            // Tag 4 must agree with isPrice and with case 4 in done.
            return new ExprFormat(4, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant percent.</para>
        /// </summary>
        public static ExprFormat createPercent(BaseNumberFormat value)
        {


            // Same payload type as number. A percent is never equal to a number with an identical
            // format, because the tags differ.
            return new ExprFormat(5, value);


        }

        /// <summary>
        /// <para>Creates a new constant value for variant enum.</para>
        /// </summary>
        public static ExprFormat createEnum(EnumFormat value)
        {


            // Tag 6 must agree with isEnum and with case 6 in done.
            return new ExprFormat(6, value);


        }

        /// <summary>
        /// <para>Creates a new value for variant datetimeNew from the fields of its content.</para>
        /// </summary>
        public static ExprFormat mkDatetimeNew(string datetime, CalendarKind calendar, NumberFormat numberFormat)
        {


            // Builds the DateFormat first and then wraps it, so any check DateFormat.create makes
            // on its fields applies before the ExprFormat exists.
            return ExprFormat.createDatetimeNew(DateFormat.create(datetime, calendar, numberFormat));


        }

        /// <summary>
        /// <para>Creates a new value for variant number from the fields of its content.</para>
        /// </summary>
        public static ExprFormat mkNumber(string digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat)
        {


            // mkNumber and mkPercent take the same fields. They differ only in the tag they wrap
            // the result with.
            return ExprFormat.createNumber(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat));


        }

        /// <summary>
        /// <para>Creates a new value for variant price from the fields of its content.</para>
        /// </summary>
        public static ExprFormat mkPrice(string curency, BaseNumberFormat numer)
        {


            // Wraps a prebuilt BaseNumberFormat together with the currency text.
            return ExprFormat.createPrice(PriceFormat.create(curency, numer));


        }

        /// <summary>
        /// <para>Creates a new value for variant percent from the fields of its content.</para>
        /// </summary>
        public static ExprFormat mkPercent(string digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat)
        {


            // Same fields as mkNumber, but the result gets tag 5.
            return ExprFormat.createPercent(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat));


        }

        /// <summary>
        /// <para>Creates a new value for variant enum from the fields of its content.</para>
        /// </summary>
        public static ExprFormat mkEnum(EnumValues values, EnumDefault defaultValue)
        {


            // Wraps an EnumFormat built from the values and the default.
            return ExprFormat.createEnum(EnumFormat.create(values, defaultValue));


        }

        /// <summary>
        /// <para>Returns true iff this is Plain.</para>
        /// </summary>
        public virtual bool isPlain()
        {


            // Plain has no as* accessor, because there is no content to unwrap.
            return this.variant == 0;


        }

        /// <summary>
        /// <para>Returns true iff this is DatetimeNew.</para>
        /// </summary>
        public virtual bool isDatetimeNew()
        {


            return this.variant == 1;


        }

        /// <summary>
        /// <para>Returns true iff this is DeprecatedDatetime.</para>
        /// </summary>
        public virtual bool isDeprecatedDatetime()
        {


            return this.variant == 2;


        }

        /// <summary>
        /// <para>Returns true iff this is Number.</para>
        /// </summary>
        public virtual bool isNumber()
        {


            return this.variant == 3;


        }

        /// <summary>
        /// <para>Returns true iff this is Price.</para>
        /// </summary>
        public virtual bool isPrice()
        {


            return this.variant == 4;


        }

        /// <summary>
        /// <para>Returns true iff this is Percent.</para>
        /// </summary>
        public virtual bool isPercent()
        {


            return this.variant == 5;


        }

        /// <summary>
        /// <para>Returns true iff this is Enum.</para>
        /// </summary>
        public virtual bool isEnum()
        {


            return this.variant == 6;


        }

        /// <summary>
        /// <para>Precondition: isDatetimeNew().</para>
        /// <para>Returns this value, where variant DatetimeNew has been unwrapped.</para>
        /// </summary>
        public virtual DateFormat asDatetimeNew()
        {


            // Fails with a SchemaException when this is not the datetimeNew variant.
            global::schema.runtime.err.SchemaException.ensure(this.isDatetimeNew());



            return ((DateFormat)this.value);


        }

        /// <summary>
        /// <para>Precondition: isDeprecatedDatetime().</para>
        /// <para>Returns this value, where variant DeprecatedDatetime has been unwrapped.</para>
        /// </summary>
        public virtual string asDeprecatedDatetime()
        {


            // Fails with a SchemaException when this is not the deprecatedDatetime variant.
            global::schema.runtime.err.SchemaException.ensure(this.isDeprecatedDatetime());



            return ((string)this.value);


        }

        /// <summary>
        /// <para>Precondition: isNumber().</para>
        /// <para>Returns this value, where variant Number has been unwrapped.</para>
        /// </summary>
        public virtual BaseNumberFormat asNumber()
        {


            // Fails for a percent value even though its payload has the same type.
            global::schema.runtime.err.SchemaException.ensure(this.isNumber());



            return ((BaseNumberFormat)this.value);


        }

        /// <summary>
        /// <para>Precondition: isPrice().</para>
        /// <para>Returns this value, where variant Price has been unwrapped.</para>
        /// </summary>
        public virtual PriceFormat asPrice()
        {


            // Fails with a SchemaException when this is not the price variant.
            global::schema.runtime.err.SchemaException.ensure(this.isPrice());



            return ((PriceFormat)this.value);


        }

        /// <summary>
        /// <para>Precondition: isPercent().</para>
        /// <para>Returns this value, where variant Percent has been unwrapped.</para>
        /// </summary>
        public virtual BaseNumberFormat asPercent()
        {


            // Fails for a number value even though its payload has the same type.
            global::schema.runtime.err.SchemaException.ensure(this.isPercent());



            return ((BaseNumberFormat)this.value);


        }

        /// <summary>
        /// <para>Precondition: isEnum().</para>
        /// <para>Returns this value, where variant Enum has been unwrapped.</para>
        /// </summary>
        public virtual EnumFormat asEnum()
        {


            // Fails with a SchemaException when this is not the enum variant.
            global::schema.runtime.err.SchemaException.ensure(this.isEnum());



            return ((EnumFormat)this.value);


        }

        /// <summary>
        /// <para>Returns true iff this is equal to the given object obj.
        /// Two objects obj1, obj2 of type ExprFormat are equal just if any of the following hold:
        /// - variant Plain; 
        /// - variant DatetimeNew; obj1.value.equals(obj2.value)
        /// - variant DeprecatedDatetime; obj1.value.equals(obj2.value)
        /// - variant Number; obj1.value.equals(obj2.value)
        /// - variant Price; obj1.value.equals(obj2.value)
        /// - variant Percent; obj1.value.equals(obj2.value)
        /// - variant Enum; obj1.value.equals(obj2.value)</para>
        /// </summary>
        public virtual bool eq(ExprFormat obj)
        {


            // A null argument is never equal.
            if (obj != null)
            {

                // The reference check lets x.eq(x) return true without comparing payloads.
                if (this != obj)
                {

                    // For plain, both payloads are null, so the null arm makes any two plain
                    // values equal, whether or not they are the same instance. For the other
                    // variants, the tag and the payload must both match.
                    if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }


            return false;


        }

        /// <summary>
        /// <para>Returns true iff this is equal to the given object obj.
        /// Two objects obj1, obj2 of type ExprFormat are equal just if any of the following hold:
        /// - variant Plain; 
        /// - variant DatetimeNew; obj1.value.equals(obj2.value)
        /// - variant DeprecatedDatetime; obj1.value.equals(obj2.value)
        /// - variant Number; obj1.value.equals(obj2.value)
        /// - variant Price; obj1.value.equals(obj2.value)
        /// - variant Percent; obj1.value.equals(obj2.value)
        /// - variant Enum; obj1.value.equals(obj2.value)</para>
        /// </summary>
        public override bool Equals(global::System.Object obj)
        {


            // Only another ExprFormat can be equal. Objects of any other type, and null, give
            // false.
            if (obj is ExprFormat && this.eq(((ExprFormat)obj)))
            {
                return true;
            }


            return false;


        }

        /// <summary>
        /// <para>Returns a hashcode for this, ensuring that obj1.eq(obj2) implies obj1.hashCode() == obj2.hashCode().</para>
        /// </summary>
        public override int GetHashCode()
        {


            // Zero is the "not computed" marker, so the mixing runs at most once per instance.
            if (this.hash == 0)
            {

                // Per-variant seed: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives 1373, 4
                // gives 1301, 5 gives 1231 and 6 gives 1163. Number and percent values with equal
                // formats therefore start from different seeds.
                int hashTmp = this.variant * (this.variant - 79) + 1601;



                if (this.value != null)
                {

                    // The deprecated date string is hashed by its characters, matching the content
                    // comparison in eq.
                    hashTmp ^= (this.value is string ? global::com.ms.vjsharp.lang.StringImpl.hashCode(((string)this.value)) : global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));


                }
                else
                {

                    // Taken only by plain, so every plain value gets the same hash: 1601 XOR
                    // TYPE_HASH.
                    hashTmp ^= ExprFormat.TYPE_HASH;


                }



                // A zero result is replaced by TYPE_HASH so that the cache still counts as filled.
                this.hash = (hashTmp == 0) ? ExprFormat.TYPE_HASH : hashTmp;


            }


            return this.hash;


        }

        /// <summary>
        /// <para>Matches this value and returns the result as &lt;code&gt;void&lt;/code&gt;. Unwraps variants but not their contents.</para>
        /// </summary>
        public virtual void match()
        {


            // Every ExprFormat built by the factories matches one of these seven tests.
            if (this.isPlain())
            {
                return;
            }



            if (this.isDatetimeNew())
            {
                return;
            }



            if (this.isDeprecatedDatetime())
            {
                return;
            }



            if (this.isNumber())
            {
                return;
            }



            if (this.isPrice())
            {
                return;
            }



            if (this.isPercent())
            {
                return;
            }



            if (this.isEnum())
            {
                return;
            }



            // Reached only if the tag lies outside 0 to 6.
            throw ocean.common.Err.errM(this);


        }

        /// <summary>
        /// <para>Matches this value and returns the result as &lt;code&gt;void&lt;/code&gt;. Unwraps variants and their contents.</para>
        /// </summary>
        public virtual void matchUnpack()
        {


            // Plain returns without unwrapping, because it has no content.
            if (this.isPlain())
            {
                return;
            }



            if (this.isDatetimeNew())
            {

                DateFormat unwrapped_datetimeNew = this.asDatetimeNew();



                return;


            }



            if (this.isDeprecatedDatetime())
            {

                global::System.String unwrapped_deprecatedDatetime = this.asDeprecatedDatetime();



                return;


            }



            if (this.isNumber())
            {

                BaseNumberFormat unwrapped_number = this.asNumber();



                return;


            }



            if (this.isPrice())
            {

                PriceFormat unwrapped_price = this.asPrice();



                return;


            }



            if (this.isPercent())
            {

                BaseNumberFormat unwrapped_percent = this.asPercent();



                return;


            }



            if (this.isEnum())
            {

                EnumFormat unwrapped_enum = this.asEnum();



                return;


            }



            // As in match, this is reached only for a tag outside 0 to 6.
            throw ocean.common.Err.errM(this);


        }

        /// <summary>
        /// <para>Returns a String representation of this value.</para>
        /// </summary>
        public override string ToString()
        {


            if (this.isPlain())
            {
                // Plain prints its bare name without parentheses, because it has no content.
                return "plain";
            }



            if (this.isDatetimeNew())
            {
                return new java.lang.StringBuffer().append("datetimeNew(").append((global::System.Object)this.asDatetimeNew()).append(")").ToString();
            }



            if (this.isDeprecatedDatetime())
            {
                // The raw string is appended directly, so it appears unquoted.
                return new java.lang.StringBuffer().append("deprecatedDatetime(").append(this.asDeprecatedDatetime()).append(")").ToString();
            }



            if (this.isNumber())
            {
                return new java.lang.StringBuffer().append("number(").append((global::System.Object)this.asNumber()).append(")").ToString();
            }



            if (this.isPrice())
            {
                return new java.lang.StringBuffer().append("price(").append((global::System.Object)this.asPrice()).append(")").ToString();
            }



            if (this.isPercent())
            {
                return new java.lang.StringBuffer().append("percent(").append((global::System.Object)this.asPercent()).append(")").ToString();
            }



            if (this.isEnum())
            {
                return new java.lang.StringBuffer().append("enum(").append((global::System.Object)this.asEnum()).append(")").ToString();
            }



            // Reached only for a tag outside 0 to 6.
            throw global::schema.runtime.err.SchemaException.err();


        }

        /// <summary>
        /// <para>Creates a Traverser object, that can be used to traverser the structure of the given ExprFormat value.</para>
        /// </summary>
        public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {


            // The traverser keeps a reference to this instance. ExprFormat never changes after
            // construction.
            return new global::schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));


        }

        /// <summary>
        /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
        /// </summary>
        public virtual object MemberwiseClone()
        {


            // Produces a shallow copy: the fields are copied, but the objects they point to are
            // shared.
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



            return base.MemberwiseClone();


        }

        /// <summary>
        /// <para>The variant implementation type Constr allows for gradually constructing ExprFormat values step by step.</para>
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Plain needs no sub-builder. For the other variants, only the sub-builder of the
            /// chosen one is ever set.
            /// </summary>
            private DateFormat.Constr datetimeNewConstr;

            private global::schema.runtime.accessors.constructors.SimpleConstr deprecatedDatetimeConstr;

            private BaseNumberFormat.Constr numberConstr;

            private PriceFormat.Constr priceConstr;

            /// <summary>
            /// Kept apart from numberConstr even though it has the same type, so that done can tell
            /// which tag to apply.
            /// </summary>
            private BaseNumberFormat.Constr percentConstr;

            private EnumFormat.Constr enumConstr;

            /// <summary>
            /// Index of the chosen variant, using the same numbering as ExprFormat.variant. A value
            /// of -1 means no variant has been chosen yet.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Stays null until done runs. dispose requires that done has already run.
            /// </summary>
            private ExprFormat resultOrNull;

            /// <summary>
            /// <para>Returns an &lt;code&gt;UntypedConstr&lt;/code&gt; that delegates to this constructor.</para>
            /// </summary>
            public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {


                return new global::schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));


            }

            /// <summary>
            /// <para>Finishes this constructor and returns the built value.</para>
            /// </summary>
            public virtual ExprFormat dispose()
            {


                // Calling dispose before done has produced a value fails here.
                global::schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);



                return this.resultOrNull;


            }

            /// <summary>
            /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
            /// </summary>
            public virtual object MemberwiseClone()
            {


                // Shallow copy: the clone shares the sub-builder with the original, so further
                // work through either one affects both.
                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



                return base.MemberwiseClone();


            }

            /// <summary>
            /// <para>Returns a String representation of this value.</para>
            /// </summary>
            public override string ToString()
            {


                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);


            }

            /// <summary>
            /// <para>Java constructor; creates a new object.</para>
            /// </summary>
            public Constr()
            {


                this.datetimeNewConstr = null;



                this.deprecatedDatetimeConstr = null;



                this.numberConstr = null;



                this.priceConstr = null;



                this.percentConstr = null;



                this.enumConstr = null;



                // -1 marks "no variant chosen". Both entry points of the variant builder check for
                // it.
                this.chosen = -1;



                this.resultOrNull = null;


            }

            /// <summary>
            /// Untyped adapter that fills the owning Constr by variant name. Variants with content
            /// go through typedVariantConstr, and plain goes through untypedVariantConstr.
            /// </summary>
            public class VariantConstrImpl : global::schema.runtime.accessors.constructors.VariantConstr
            {
                private Constr owner;

                /// <summary>
                /// <para>Begins an instantiation of a variant with the given name.</para>
                /// </summary>
                public virtual global::schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
                {


                    // A variant can be chosen only once per builder.
                    global::schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);



                    // "plain" is not accepted here. Because it has no content, it must be chosen
                    // through untypedVariantConstr.
                    if (variantName.Equals("datetimeNew"))
                    {

                        this.owner.chosen = 1;



                        this.owner.datetimeNewConstr = DateFormat.constructor();



                        return this.owner.datetimeNewConstr.asUntyped();


                    }



                    if (variantName.Equals("deprecatedDatetime"))
                    {

                        this.owner.chosen = 2;



                        // The raw date string is collected as a simple value and read back with
                        // asString in done.
                        this.owner.deprecatedDatetimeConstr = global::schema.runtime.accessors.constructors.SimpleConstr.create();



                        return new global::schema.runtime.accessors.constructors.UntypedConstr(this.owner.deprecatedDatetimeConstr);


                    }



                    if (variantName.Equals("number"))
                    {

                        this.owner.chosen = 3;



                        this.owner.numberConstr = BaseNumberFormat.constructor();



                        return this.owner.numberConstr.asUntyped();


                    }



                    if (variantName.Equals("price"))
                    {

                        this.owner.chosen = 4;



                        this.owner.priceConstr = PriceFormat.constructor();



                        return this.owner.priceConstr.asUntyped();


                    }



                    if (variantName.Equals("percent"))
                    {

                        this.owner.chosen = 5;



                        this.owner.percentConstr = BaseNumberFormat.constructor();



                        return this.owner.percentConstr.asUntyped();


                    }



                    if (variantName.Equals("enum"))
                    {

                        this.owner.chosen = 6;



                        this.owner.enumConstr = EnumFormat.constructor();



                        return this.owner.enumConstr.asUntyped();


                    }



                    // An unknown name, including "plain", leaves chosen at -1.
                    throw global::schema.runtime.err.SchemaException.err();


                }

                /// <summary>
                /// <para>Finishes constructor setup for a variant with the given name, lacking any content.</para>
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {


                    // Choosing plain after another variant has been chosen fails here.
                    global::schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);



                    // Plain is the only variant without content, so it is the only name accepted
                    // here. No sub-builder is created.
                    if (variantName.Equals("plain"))
                    {

                        this.owner.chosen = 0;



                        return;


                    }



                    // Names of variants with content are refused here and must go through
                    // typedVariantConstr.
                    throw global::schema.runtime.err.SchemaException.err();


                }

                /// <summary>
                /// <para>Finishes the constructor state of this instance after calls to &lt;code&gt;typedVariantConstr&lt;/code&gt; or &lt;code&gt;untypedVariantConstr&lt;/code&gt;.</para>
                /// </summary>
                public virtual void done()
                {


                    // done can run only once. A second call fails instead of replacing the result.
                    global::schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);





                    // The sub-builder for the chosen variant must already be finished, because its
                    // dispose is called here.
                    switch (this.owner.chosen)
                    {

                        case 0:


                            // Plain takes the shared instance, so a built plain value is the same
                            // reference as one from createPlain.
                            this.owner.resultOrNull = ExprFormat.createPlain();



                            break;


                        case 1:


                            this.owner.resultOrNull = ExprFormat.createDatetimeNew(this.owner.datetimeNewConstr.dispose());



                            break;


                        case 2:


                            this.owner.resultOrNull = ExprFormat.createDeprecatedDatetime(this.owner.deprecatedDatetimeConstr.dispose().asString());



                            break;


                        case 3:


                            this.owner.resultOrNull = ExprFormat.createNumber(this.owner.numberConstr.dispose());



                            break;


                        case 4:


                            this.owner.resultOrNull = ExprFormat.createPrice(this.owner.priceConstr.dispose());



                            break;


                        case 5:


                            this.owner.resultOrNull = ExprFormat.createPercent(this.owner.percentConstr.dispose());



                            break;


                        case 6:


                            this.owner.resultOrNull = ExprFormat.createEnum(this.owner.enumConstr.dispose());



                            break;


                        // Reached when no variant was chosen (chosen still -1).
                        default:


                            throw global::schema.runtime.err.SchemaException.err();


                    }


                }

                /// <summary>
                /// <para>Returns a String representation of this value.</para>
                /// </summary>
                public override string ToString()
                {


                    return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);


                }

                /// <summary>
                /// <para>Java constructor; creates a new object.</para>
                /// </summary>
                public VariantConstrImpl(ExprFormat.Constr owner)
                {


                    this.owner = owner;



                    // Fails at once with a NullReferenceException when the owner is null.
                    owner.GetType();


                }

                /// <summary>
                /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
                /// </summary>
                public virtual object MemberwiseClone()
                {


                    global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



                    return base.MemberwiseClone();


                }
            }
        }

        /// <summary>
        /// Exposes the variant name and the content of one ExprFormat for schema traversal.
        /// </summary>
        public class VariantTraverserImpl : global::schema.runtime.accessors.traversers.VariantTraverser
        {
            private ExprFormat owner;

            /// <summary>
            /// <para>Tries to return the content of this variant. Maybe yields null if variant of no content.</para>
            /// </summary>
            public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {


                if (this.owner.isPlain())
                {
                    // Plain has no content, so callers must be ready for null here.
                    return null;
                }



                if (this.owner.isDatetimeNew())
                {
                    return this.owner.asDatetimeNew().traverser();
                }



                if (this.owner.isDeprecatedDatetime())
                {
                    // The raw date string has no traverser of its own, so it is wrapped as a
                    // simple string value.
                    return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createString(this.owner.asDeprecatedDatetime()));
                }



                if (this.owner.isNumber())
                {
                    return this.owner.asNumber().traverser();
                }



                if (this.owner.isPrice())
                {
                    return this.owner.asPrice().traverser();
                }



                if (this.owner.isPercent())
                {
                    return this.owner.asPercent().traverser();
                }



                if (this.owner.isEnum())
                {
                    return this.owner.asEnum().traverser();
                }



                // Reached only for a tag outside 0 to 6.
                throw global::schema.runtime.err.SchemaException.err();


            }

            /// <summary>
            /// <para>Gets the name of this variant value.</para>
            /// </summary>
            public virtual string getVariantName()
            {


                // These names must match the ones accepted by VariantConstrImpl. "plain" is matched
                // there by untypedVariantConstr, and the rest by typedVariantConstr.
                if (this.owner.isPlain())
                {
                    return "plain";
                }



                if (this.owner.isDatetimeNew())
                {
                    return "datetimeNew";
                }



                if (this.owner.isDeprecatedDatetime())
                {
                    return "deprecatedDatetime";
                }



                if (this.owner.isNumber())
                {
                    return "number";
                }



                if (this.owner.isPrice())
                {
                    return "price";
                }



                if (this.owner.isPercent())
                {
                    return "percent";
                }



                if (this.owner.isEnum())
                {
                    return "enum";
                }



                throw global::schema.runtime.err.SchemaException.err();


            }

            /// <summary>
            /// <para>Java constructor; creates a new object.</para>
            /// </summary>
            public VariantTraverserImpl(ExprFormat owner)
            {


                this.owner = owner;



                // Fails at once with a NullReferenceException when the owner is null.
                owner.GetType();


            }

            /// <summary>
            /// <para>Creates a clone of this value. One is allowed to ask for clones of any object at any time, but this is particularly intended for mutable Constr objects, enabling one to take snapshots of their contents which can later be finished and returned by the clones.</para>
            /// </summary>
            public virtual object MemberwiseClone()
            {


                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);



                return base.MemberwiseClone();


            }

            /// <summary>
            /// <para>Returns a String representation of this value.</para>
            /// </summary>
            public override string ToString()
            {


                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);


            }
        }
    }
}
