namespace genrap.fileformat.ui {
    using System;
    using ocean.common;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable variant type describing an anchor action.
    /// </summary>
    /// <seealso cref="ImmObject" />
    /// <seealso cref="schema.runtime.datatypes.ImmObject" />
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AnchorAction : ImmObject {
        /// <summary>
        /// The schema
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(AnchorAction));
        
        /// <summary>
        /// The type name
        /// </summary>
        public const string TYPE_NAME = "AnchorAction";

        /// <summary>
        /// The type hash
        /// </summary>
        private const int TYPE_HASH = -1336875669;

        /// <summary>
        /// The const create anchor
        /// </summary>
        private static readonly AnchorAction CONST_CREATEANCHOR = new AnchorAction(0);

        /// <summary>
        /// The const edit anchor
        /// </summary>
        private static readonly AnchorAction CONST_EDITANCHOR = new AnchorAction(1);

        /// <summary>
        /// The const unknownvariant
        /// </summary>
        private static readonly AnchorAction CONST_UNKNOWNVARIANT = new AnchorAction(2);

        /// <summary>
        /// The variant
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnchorAction" /> class.
        /// </summary>
        /// <param name="variant">The variant.</param>
        private AnchorAction(int variant) {
            // The number identifies the variant: 0 createAnchor, 1 editAnchor, 2 unknownVariant.
            this.variant = variant;
        }

        /// <summary>
        /// Returns the createAnchor variant.
        /// </summary>
        public static AnchorAction createCreateAnchor() {
            // The create methods hand out the shared static instances, so callers of one variant
            // receive the same object.
            return CONST_CREATEANCHOR;
        }

        /// <summary>
        /// Returns the editAnchor variant.
        /// </summary>
        public static AnchorAction createEditAnchor() {
            return CONST_EDITANCHOR;
        }

        /// <summary>
        /// Returns the unknownVariant variant.
        /// </summary>
        public static AnchorAction createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Matches this instance.
        /// </summary>
        public virtual void match() {
            // Each test that fails falls through to the next. The call throws only when the
            // variant number matches none of the three known variants.
            if (!this.isCreateAnchor()) { 
                if (!this.isEditAnchor()) { 
                    if (!this.isUnknownVariant()) { 
                        throw Err.errM(this);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether this instance is create anchor.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is create anchor; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isCreateAnchor() {
            return this.variant == 0 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is edit anchor.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is edit anchor; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isEditAnchor() {
            return this.variant == 1 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is unknownvariant.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is unknownvariant; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isUnknownVariant() {
            return this.variant == 2 ? true : false;
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString() {
            // The returned names are the same strings that the constructor accepts, so the output
            // round-trips to an equal value.
            if (this.isCreateAnchor()) {
                return "createAnchor";
            }
            if (this.isEditAnchor()) {
                return "editAnchor";
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            // Reached only for a variant number outside 0 to 2.
            throw SchemaException.err();
        }
        
        /// <summary>
        /// Determines whether the specified OBJ is equal.
        /// </summary>
        /// <param name="obj">The OBJ.</param>
        public virtual bool eq(AnchorAction obj) {
            if (obj == null) {
                return false; 
            }
            // Equality compares only the variant number, so two instances with the same variant
            // are equal even when they are different objects.
            return this.variant == obj.variant ? true : false;
        }
        
        /// <summary>
        /// Determines whether the specified <see cref="object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) {
            // A null or a value of another type is never equal, and Equals and eq agree for every
            // AnchorAction argument.
            return obj is AnchorAction && this.eq((AnchorAction)obj) ? true : false;
        }
        
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() {
            // Variant 0 gives 0 * -79 + 1601 = 1601, variant 1 gives 1 * -78 + 1601 = 1523, and
            // variant 2 gives 2 * -77 + 1601 = 1447, each XORed with TYPE_HASH. Distinct variants
            // thus get distinct codes, and the hash depends only on the variant, as Equals does.
            return ((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH;
        }

        /// <summary>
        /// Returns a traverser over this instance.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new AnchorAction.VariantTraverserImpl(this));
        }

        /// <summary>
        /// Returns a new constructor for this type.
        /// </summary>
        [JavaFlags(25)] 
        public static AnchorAction.Constr constructor() {
            return new AnchorAction.Constr();
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        /// <exception cref="CloneNotSupportedException"></exception>
        [JavaFlags(4227077)] 
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // The ObjectImpl call comes first, so the runtime's clone rules apply before the
            // memberwise copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds an <see cref="AnchorAction" /> from a variant name.
        /// </summary>
        [JavaFlags(41)] 
        public class Constr {
            /// <summary>
            /// The chosen
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// The result or null
            /// </summary>
            private AnchorAction resultOrNull;

            /// <summary>
            /// Initializes a new instance of the <see cref="Constr" /> class.
            /// </summary>
            [JavaFlags(2)] 
            public Constr() {
                // -1 marks "no variant chosen yet"; the variant numbers 0 to 2 never use it.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Returns an untyped view of this constructor.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new AnchorAction.Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Returns the constructed value.
            /// </summary>
            public virtual AnchorAction dispose() {
                // dispose fails until done has stored a result.
                SchemaException.ensure(this.resultOrNull != null ? true : false);
                return this.resultOrNull;
            }

            /// <summary>
            /// Creates a new object that is a copy of the current instance.
            /// </summary>
            /// <returns>
            /// A new object that is a copy of this instance.
            /// </returns>
            /// <exception cref="CloneNotSupportedException"></exception>
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)] 
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Returns a <see cref="string" /> that represents this instance.
            /// </summary>
            /// <returns>
            /// A <see cref="string" /> that represents this instance.
            /// </returns>
            [JavaFlags(4227073)] 
            public override string ToString() {return ObjectImpl.jloToString(this);}
            
            /// <summary>
            /// Variant constructor that fills the owning <see cref="Constr" />.
            /// </summary>
            [JavaFlags(32)] 
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute()] 
            public class VariantConstrImpl : VariantConstr {
                /// <summary>
                /// The owning constructor
                /// </summary>
                [JavaFlags(32770)] 
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;
                
                /// <summary>
                /// Typed variant constructor; not supported for this type.
                /// </summary>
                /// <param name="variantName">Name of the variant.</param>
                /// <exception cref="SchemaException"></exception>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    // Variants carry no payload, so only the untyped, name-only path is accepted.
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Selects the variant with the given name.
                /// </summary>
                /// <param name="variantName">Name of the variant.</param>
                /// <exception cref="SchemaException"></exception>
                public virtual void untypedVariantConstr(string variantName) {
                    // A constructor accepts only one variant name. A second call fails because
                    // chosen is no longer -1.
                    SchemaException.ensure(this.owner.chosen == -1 ? true : false);
                    // Names must stay identical to those returned by ToString and getVariantName,
                    // and each must map to the number its isX method tests.
                    if (StringImpl.equals(variantName, "createAnchor")) {
                        this.owner.chosen = 0;
                    } else {
                        if (StringImpl.equals(variantName, "editAnchor")) {
                            this.owner.chosen = 1;
                        } else {
                            if (StringImpl.equals(variantName, "unknownVariant")) {
                                this.owner.chosen = 2;
                            } else {
                                // An unrecognised name fails here and leaves chosen at -1, so a
                                // later done call also fails.
                                throw SchemaException.err();
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Completes construction of the chosen variant.
                /// </summary>
                /// <exception cref="SchemaException"></exception>
                public virtual void done() {
                    // done may run only once per constructor, because a second call would find
                    // resultOrNull already set.
                    SchemaException.ensure(this.owner.resultOrNull == null ? true : false);
                    // The case numbers must match the numbers tested by isCreateAnchor,
                    // isEditAnchor and isUnknownVariant.
                    switch (this.owner.chosen) {
                    case 0:
                        this.owner.resultOrNull = AnchorAction.createCreateAnchor();
                        break;
                    case 1:
                        this.owner.resultOrNull = AnchorAction.createEditAnchor();
                        break;
                    case 2:
                        this.owner.resultOrNull = AnchorAction.createUnknownVariant();
                        break;
                    default: 
                        // Reached when no variant name was accepted, for example when done is
                        // called while chosen is still -1.
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Initializes a new instance of the <see cref="VariantConstrImpl" /> class.
                /// </summary>
                /// <param name="owner">The owning constructor.</param>
                public VariantConstrImpl(AnchorAction.Constr owner) {
                    this.owner = owner;
                    // The call runs only when owner is null, where it serves as the null check, so
                    // a null owner fails at creation rather than during construction.
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }
                
                /// <summary>
                /// Creates a new object that is a copy of the current instance.
                /// </summary>
                /// <returns>
                /// A new object that is a copy of this instance.
                /// </returns>
                /// <exception cref="CloneNotSupportedException"></exception>
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)] 
                public virtual Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                /// <summary>
                /// Returns a <see cref="string" /> that represents this instance.
                /// </summary>
                /// <returns>
                /// A <see cref="string" /> that represents this instance.
                /// </returns>
                [JavaFlags(4227073)] 
                public override string ToString() {return ObjectImpl.jloToString(this);}
            }
        }
        
        /// <summary>
        /// Variant traverser over an <see cref="AnchorAction" />.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)] 
        [InnerAttribute()] 
        public class VariantTraverserImpl : VariantTraverser {
            /// <summary>
            /// The traversed value
            /// </summary>
            [JavaFlags(32770)] 
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private AnchorAction owner;
            
            /// <summary>
            /// Tries the get value.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                // No variant carries a value, so there is never anything beneath the variant name.
                return null;
            }
            
            /// <summary>
            /// Gets the name of the variant.
            /// </summary>
            /// <exception cref="SchemaException"></exception>
            public virtual string getVariantName() {
                if (this.owner.isCreateAnchor()) {
                    return "createAnchor";
                }
                if (this.owner.isEditAnchor()) {
                    return "editAnchor";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                // Reached only for a variant number outside 0 to 2.
                throw SchemaException.err();
            }
            
            /// <summary>
            /// Initializes a new instance of the <see cref="VariantTraverserImpl" /> class.
            /// </summary>
            /// <param name="owner">The traversed value.</param>
            public VariantTraverserImpl(AnchorAction owner) {
                this.owner = owner;
                // The call runs only when owner is null, where it serves as the null check, so a
                // null owner fails at creation.
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }
            
            /// <summary>
            /// Creates a new object that is a copy of the current instance.
            /// </summary>
            /// <returns>
            /// A new object that is a copy of this instance.
            /// </returns>
            /// <exception cref="CloneNotSupportedException"></exception>
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)] 
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Returns a <see cref="string" /> that represents this instance.
            /// </summary>
            /// <returns>
            /// A <see cref="string" /> that represents this instance.
            /// </returns>
            [JavaFlags(4227073)] 
            public override string ToString() {return ObjectImpl.jloToString(this);}
        }
    }
}
