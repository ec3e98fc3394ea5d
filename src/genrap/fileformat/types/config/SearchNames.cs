/*
 * Represents one of four choices (ufnAndSchema, ufnOnly, schemaOnly, unknownVariant) as an
 * immutable value that carries no payload and holds only a variant number from 0 to 3. Callers get
 * the shared instances from the create methods. The schema runtime reads a value through
 * traverser, which reports its variant name. It builds a value through Constr: asUntyped wraps a
 * VariantsConstr, untypedVariantConstr records the number in the builder's chosen field, done maps
 * that number to the shared instance, and dispose returns it. The name tables in ToString,
 * getVariantName and untypedVariantConstr must stay identical for written values to read back.
 */
#pragma warning disable 1591

namespace genrap.fileformat.types.config {
    
    
    /// <summary>
    ///SearchNames
    ///variant 
    ///{
    ///	ufnAndSchema;
    ///	ufnOnly;
    ///	schemaOnly;
    ///	unknownVariant;
    ///}
    ///</summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class SearchNames : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Describes this type to the schema runtime and is built from the class's own Type.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SearchNames));
        
        /// <summary>
        /// The type name is used as it stands; it differs from the class name.
        /// </summary>
        public const string TYPE_NAME = ".aType1";
        
        /// <summary>
        /// XORed into GetHashCode, so a variant here hashes differently from the same variant
        /// number in a type that uses another constant.
        /// </summary>
        private const int TYPE_HASH = 733815300;
        
        /// <summary>
        /// One shared instance per variant, so the create methods never allocate.
        /// </summary>
        private static readonly SearchNames CONST_UFNANDSCHEMA = new SearchNames(0);
        
        private static readonly SearchNames CONST_UFNONLY = new SearchNames(1);
        
        private static readonly SearchNames CONST_SCHEMAONLY = new SearchNames(2);
        
        /// <summary>
        /// unknownVariant is an ordinary fourth value: it can be chosen by name, and match accepts
        /// it.
        /// </summary>
        private static readonly SearchNames CONST_UNKNOWNVARIANT = new SearchNames(3);
        
        /// <summary>
        /// 0 = ufnAndSchema, 1 = ufnOnly, 2 = schemaOnly, 3 = unknownVariant; the is- methods,
        /// ToString, the builder and the traverser all rely on this numbering.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Private, so outside code reaches values through the create methods. Equality still
        /// compares variant numbers, not references, so a copy made by MemberwiseClone equals its
        /// source.
        /// </summary>
        private SearchNames(int variant) {
            this.variant = variant;
        }
        
        public static SearchNames createUfnAndSchema() {
            return CONST_UFNANDSCHEMA;
        }
        
        public static SearchNames createUfnOnly() {
            return CONST_UFNONLY;
        }
        
        public static SearchNames createSchemaOnly() {
            return CONST_SCHEMAONLY;
        }
        
        public static SearchNames createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// Throws for any variant number outside 0..3.
        /// </summary>
        public virtual void match() {
            if (this.isUfnAndSchema()) {
                return;
            }
            if (this.isUfnOnly()) {
                return;
            }
            if (this.isSchemaOnly()) {
                return;
            }
            if (this.isUnknownVariant()) {
                return;
            }
            // Values from the create methods or from the builder hold only 0 to 3, so they never
            // get here.
            throw ocean.common.Err.errM(this);
        }
        
        public virtual bool isUfnAndSchema() {
            return ((bool)(((this.variant == 0)) ? true : false));
        }
        
        public virtual bool isUfnOnly() {
            return ((bool)((((this.variant == 1)) ? true : false)));
        }
        
        public virtual bool isSchemaOnly() {
            return ((bool)((((this.variant == 2)) ? true : false)));
        }
        
        public virtual bool isUnknownVariant() {
            return ((bool)((((this.variant == 3)) ? true : false)));
        }
        
        /// <summary>
        /// These names must stay the same as the ones untypedVariantConstr accepts, so a written
        /// value can be read back.
        /// </summary>
        public override string ToString() {
            if (this.isUfnAndSchema()) {
                return "ufnAndSchema";
            }
            if (this.isUfnOnly()) {
                return "ufnOnly";
            }
            if (this.isSchemaOnly()) {
                return "schemaOnly";
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Equality depends only on the variant number.
        /// </summary>
        public virtual bool eq(SearchNames obj) {
            // The cast to object makes this a plain reference test for null and avoids any ==
            // operator the hierarchy might define.
            if (((object)(obj) == null)) {
                return false;
            }
            return ((bool)((((this.variant == obj.variant)) ? true : false)));
        }

        /// <summary>
        /// The as cast yields null for null or for another type, so those give false before eq
        /// runs.
        /// </summary>
        public override bool Equals(object obj) {
            return ((bool)((((obj as SearchNames) != null) 
                        && this.eq(((SearchNames)(obj)))) ? true : false));
        }

        /// <summary>
        /// A quadratic in the variant number, XORed with TYPE_HASH. Variants 0..3 give 1601, 1523,
        /// 1447 and 1373 before the XOR, so each variant gets its own value.
        /// </summary>
        public override int GetHashCode() {
            // Addition binds tighter than XOR, so the XOR applies to the whole sum. For variant 3
            // the sum is 3 * -76 + 1601 = 1373, well inside int range.
            int h = (((this.variant * (this.variant - 79)) 
                        + 1601) ^ SearchNames.TYPE_HASH);
            return h;
        }
        
        /// <summary>
        /// Each call creates a fresh traverser over this value, so separate walks do not share
        /// state.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new SearchNames.VariantsTraverser(this));
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static SearchNames.Constr constructor() {
            return new SearchNames.Constr();
        }

        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The clone helper runs first, and its declared CloneNotSupportedException can surface
            // here. Its return value is discarded, and the shallow copy comes from
            // base.MemberwiseClone.
            global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }

        [global::com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// -1 means no variant chosen yet.
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// Written once by done and read by dispose. A non-null value marks the builder as
            /// finished.
            /// </summary>
            private SearchNames resultOrNull;
            
            [global::com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                // Both fields start empty, so done needs a prior untypedVariantConstr and dispose
                // needs a prior done.
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            /// <summary>
            /// Usage: untypedVariantConstr names the variant, done builds it, and dispose returns
            /// it.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Every call wraps a new VariantsConstr around this same builder, so all the
                // wrappers write to the one chosen and resultOrNull.
                return new schema.runtime.accessors.constructors.UntypedConstr(new SearchNames.Constr.VariantsConstr(this));
            }
            
            /// <summary>
            /// Fails until done has produced a result.
            /// </summary>
            public virtual SearchNames dispose() {
                // If done has not run, resultOrNull is still null and this check fails.
                schema.runtime.err.SchemaException.ensure((this.resultOrNull != null));
                return this.resultOrNull;
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                // Gives the default Java-style object text, not a variant name.
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(32)]
            [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/constructors/VariantConstr;")]
            [global::com.ms.vjsharp.cor.InnerAttribute()]
            public class VariantsConstr : schema.runtime.accessors.constructors.VariantConstr {

                /// <summary>
                /// The builder whose fields this wrapper writes. Several wrappers may point at the
                /// same builder.
                /// </summary>
                [global::com.ms.vjsharp.cor.JavaFlags(32770)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private SearchNames.Constr owner;

                public VariantsConstr(SearchNames.Constr owner) {
                    this.owner = owner;
                }

                /// <summary>
                /// No variant carries a value, so this always throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(
                        string variantName) {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// A variant may be chosen only once. Names are case-sensitive, and an unknown name
                /// throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    // This check comes first. After untypedVariantConstr("ufnOnly") sets chosen to
                    // 1, any later call fails here, even one with the same name. A null name
                    // passes this check and then throws NullReferenceException at the first Equals
                    // call.
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if (variantName.Equals("ufnAndSchema")) {
                        this.owner.chosen = 0;
                    }
                    else if (variantName.Equals("ufnOnly")) {
                        this.owner.chosen = 1;
                    }
                    else if (variantName.Equals("schemaOnly")) {
                        this.owner.chosen = 2;
                    }
                    else if (variantName.Equals("unknownVariant")) {
                        this.owner.chosen = 3;
                    }
                    else {
                        // The throw happens before any assignment, so chosen stays at -1 and a
                        // later call with a valid name is still accepted.
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Fails if called twice, or if no variant was chosen, because -1 reaches the
                /// default case.
                /// </summary>
                public virtual void done() {
                    // For example, with chosen = 2 done stores the shared schemaOnly instance.
                    // resultOrNull is then non-null, so dispose succeeds and a second done fails
                    // this check.
                    schema.runtime.err.SchemaException.ensure((this.owner.resultOrNull == null));
                    switch (this.owner.chosen) {
                        case 0: {
                            this.owner.resultOrNull = SearchNames.createUfnAndSchema();
                            break;
                        }
                        case 1: {
                            this.owner.resultOrNull = SearchNames.createUfnOnly();
                            break;
                        }
                        case 2: {
                            this.owner.resultOrNull = SearchNames.createSchemaOnly();
                            break;
                        }
                        case 3: {
                            this.owner.resultOrNull = SearchNames.createUnknownVariant();
                            break;
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
                [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    // A copy made here points at the same owner builder, because MemberwiseClone
                    // is shallow.
                    global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                    return base.MemberwiseClone();
                }

                [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    // Gives the default object text, not the chosen name.
                    return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
                }
            }
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class VariantsTraverser : schema.runtime.accessors.traversers.VariantTraverser {

            /// <summary>
            /// The value being reported. getVariantName reads it through the is- methods.
            /// </summary>
            [global::com.ms.vjsharp.cor.JavaFlags(32770)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private SearchNames value;

            public VariantsTraverser(SearchNames value) {
                this.value = value;
            }

            /// <summary>
            /// Variants carry no payload, so there is never a value to traverse.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                return null;
            }
            
            /// <summary>
            /// These names match ToString and untypedVariantConstr. For example, variant 1 gives
            /// "ufnOnly", and feeding that name to a builder sets chosen to 1, so done yields
            /// createUfnOnly's instance, which equals the original.
            /// </summary>
            public virtual string getVariantName() {
                if (this.value.isUfnAndSchema()) {
                    return "ufnAndSchema";
                }
                if (this.value.isUfnOnly()) {
                    return "ufnOnly";
                }
                if (this.value.isSchemaOnly()) {
                    return "schemaOnly";
                }
                if (this.value.isUnknownVariant()) {
                    return "unknownVariant";
                }
                // Reached only when the variant lies outside 0 to 3, which the create methods and
                // the builder never produce.
                throw schema.runtime.err.SchemaException.err();
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                // The copy refers to the same SearchNames value, because the copy is shallow.
                return base.MemberwiseClone();
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                // Gives the default object text, not the variant name that getVariantName returns.
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
    }
}

#pragma warning restore 1591
