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
    /// Immutable variant type describing an analysis action.
    /// </summary>
    /// <seealso cref="ImmObject" />
    /// <seealso cref="schema.runtime.datatypes.ImmObject" />
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AnalysisAction : ImmObject {
        /// <summary>
        /// The schema
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(AnalysisAction));
        
        /// <summary>
        /// The type name
        /// </summary>
        public const string TYPE_NAME = "AnalysisAction";

        /// <summary>
        /// The type hash
        /// </summary>
        private const int TYPE_HASH = 1966658642;

        /// <summary>
        /// The const detectgap
        /// </summary>
        private static readonly AnalysisAction CONST_DETECTGAP = new AnalysisAction(0);

        /// <summary>
        /// The const duplicatedetection
        /// </summary>
        private static readonly AnalysisAction CONST_DUPLICATEDETECTION = new AnalysisAction(1);

        /// <summary>
        /// The const benfordone
        /// </summary>
        private static readonly AnalysisAction CONST_BENFORDONE = new AnalysisAction(2);

        /// <summary>
        /// The const benfordtwo
        /// </summary>
        private static readonly AnalysisAction CONST_BENFORDTWO = new AnalysisAction(3);

        /// <summary>
        /// The const benfordthree
        /// </summary>
        private static readonly AnalysisAction CONST_BENFORDTHREE = new AnalysisAction(4);

        /// <summary>
        /// The const stratification
        /// </summary>
        private static readonly AnalysisAction CONST_STRATIFICATION = new AnalysisAction(5);

        /// <summary>
        /// The const stratificationdate
        /// </summary>
        private static readonly AnalysisAction CONST_STRATIFICATIONDATE = new AnalysisAction(6);

        /// <summary>
        /// The const unknownvariant
        /// </summary>
        private static readonly AnalysisAction CONST_UNKNOWNVARIANT = new AnalysisAction(7);

        /// <summary>
        /// The variant
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisAction" /> class.
        /// </summary>
        /// <param name="variant">The variant.</param>
        private AnalysisAction(int variant) {
            // The number identifies the variant: 0 detectGap, 1 duplicateDetection, 2 benfordOne,
            // 3 benfordTwo, 4 benfordThree, 5 stratification, 6 stratificationDate, 7
            // unknownVariant.
            this.variant = variant;
        }

        /// <summary>
        /// Returns the detectGap variant.
        /// </summary>
        public static AnalysisAction createDetectGap() {
            // The create methods hand out the shared static instances rather than building new
            // ones, so callers of one variant receive the same object.
            return CONST_DETECTGAP;
        }

        /// <summary>
        /// Returns the duplicateDetection variant.
        /// </summary>
        public static AnalysisAction createDuplicateDetection() {
            return CONST_DUPLICATEDETECTION;
        }

        /// <summary>
        /// Returns the benfordOne variant.
        /// </summary>
        public static AnalysisAction createBenfordOne() {
            return CONST_BENFORDONE;
        }

        /// <summary>
        /// Returns the benfordTwo variant.
        /// </summary>
        public static AnalysisAction createBenfordTwo() {
            return CONST_BENFORDTWO;
        }

        /// <summary>
        /// Returns the benfordThree variant.
        /// </summary>
        public static AnalysisAction createBenfordThree() {
            return CONST_BENFORDTHREE;
        }

        /// <summary>
        /// Returns the stratification variant.
        /// </summary>
        public static AnalysisAction createStratification() {
            return CONST_STRATIFICATION;
        }

        /// <summary>
        /// Returns the stratificationDate variant.
        /// </summary>
        public static AnalysisAction createStratificationDate() {
            return CONST_STRATIFICATIONDATE;
        }

        /// <summary>
        /// Returns the unknownVariant variant.
        /// </summary>
        public static AnalysisAction createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Matches this instance.
        /// </summary>
        public virtual void match() {
            // Each test that fails falls through to the next. The call throws only when the
            // variant number matches none of the eight known variants, so it acts as an
            // exhaustiveness check.
            if (!this.isDetectGap()) { 
                if (!this.isDuplicateDetection()) { 
                    if (!this.isBenfordOne()) { 
                        if (!this.isBenfordTwo()) { 
                            if (!this.isBenfordThree()) { 
                                if (!this.isStratification()) { 
                                    if (!this.isStratificationDate()) { 
                                        if (!this.isUnknownVariant()) { 
                                            throw Err.errM(this);
                                        }
                                    }
                                }
                            }
                        }
                    } 
                }
            }
        }

        /// <summary>
        /// Determines whether this instance is detectgap.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is detectgap; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isDetectGap() {
            return this.variant == 0 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is duplicatedetection.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is duplicatedetection; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isDuplicateDetection() {
            return this.variant == 1 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is benfordone.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is benfordone; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isBenfordOne() {
            return this.variant == 2 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is benfordtwo.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is benfordtwo; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isBenfordTwo() {
            return this.variant == 3 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is benfordthree.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is benfordthree; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isBenfordThree() {
            return this.variant == 4 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is stratification.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is stratification; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isStratification() {
            return this.variant == 5 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is stratificationdate.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is stratificationdate; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isStratificationDate() {
            return this.variant == 6 ? true : false;
        }

        /// <summary>
        /// Determines whether this instance is unknownvariant.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is unknownvariant; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool isUnknownVariant() {
            return this.variant == 7 ? true : false;
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString() {
            // The returned names are the same strings that the constructor accepts, so ToString
            // output can be fed back in to rebuild an equal value.
            if (this.isDetectGap()) {
                return "detectGap";
            }
            if (this.isDuplicateDetection()) {
                return "duplicateDetection";
            }
            if (this.isBenfordOne()) {
                return "benfordOne";
            }
            if (this.isBenfordTwo()) {
                return "benfordTwo";
            }
            if (this.isBenfordThree()) {
                return "benfordThree";
            }
            if (this.isStratification()) {
                return "stratification";
            }
            if (this.isStratificationDate()) {
                return "stratificationDate";
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            // Reached only for a variant number outside 0 to 7.
            throw SchemaException.err();
        }
        
        /// <summary>
        /// Determines whether the specified OBJ is equal.
        /// </summary>
        /// <param name="obj">The OBJ.</param>
        public virtual bool eq(AnalysisAction obj) {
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
            // AnalysisAction argument.
            return obj is AnalysisAction && this.eq((AnalysisAction)obj) ? true : false;
        }
        
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() {
            // Variant 0 gives 0 * -79 + 1601 = 1601, variant 1 gives 1 * -78 + 1601 = 1523, and
            // variant 7 gives 7 * -72 + 1601 = 1097, each XORed with TYPE_HASH. Distinct variants
            // thus get distinct codes, and the hash depends only on the variant, as Equals does.
            return ((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH;
        }

        /// <summary>
        /// Returns a traverser over this instance.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            // The traverser reads this instance through its isX methods and needs no state of its
            // own.
            return new SchemaTraverser(new AnalysisAction.VariantTraverserImpl(this));
        }

        /// <summary>
        /// Returns a new constructor for this type.
        /// </summary>
        [JavaFlags(25)] 
        public static AnalysisAction.Constr constructor() {
            return new AnalysisAction.Constr();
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
        /// Builds an <see cref="AnalysisAction" /> from a variant name.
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
            private AnalysisAction resultOrNull;

            /// <summary>
            /// Initializes a new instance of the <see cref="Constr" /> class.
            /// </summary>
            [JavaFlags(2)] 
            public Constr() {
                // -1 marks "no variant chosen yet"; the variant numbers 0 to 7 never use it.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Returns an untyped view of this constructor.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new AnalysisAction.Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Returns the constructed value.
            /// </summary>
            public virtual AnalysisAction dispose() {
                // dispose fails until done has stored a result, so it cannot be called before a
                // variant is chosen and completed.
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
                    // Variants of this type carry no payload, so only the untyped, name-only path
                    // is accepted and a typed request always throws.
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
                    // Names are matched exactly against the strings that ToString and
                    // getVariantName produce, so renaming a variant has to change all three places
                    // together with the number it maps to.
                    if (StringImpl.equals(variantName, "detectGap")) {
                        this.owner.chosen = 0;
                    } else {
                        if (StringImpl.equals(variantName, "duplicateDetection")) {
                            this.owner.chosen = 1;
                        } else {
                            if (StringImpl.equals(variantName, "benfordOne")) {
                                this.owner.chosen = 2;
                            } else {
                                if (StringImpl.equals(variantName, "benfordTwo")) {
                                    this.owner.chosen = 3;
                                } else {
                                    if (StringImpl.equals(variantName, "benfordThree")) {
                                        this.owner.chosen = 4;
                                    } else {
                                        if (StringImpl.equals(variantName, "stratification")) {
                                            this.owner.chosen = 5;
                                        } else {
                                            if (StringImpl.equals(variantName, "stratificationDate")) {
                                                this.owner.chosen = 6;
                                            } else {
                                                if (StringImpl.equals(variantName, "unknownVariant")) {
                                                    this.owner.chosen = 7;
                                                } else {
                                                    // An unrecognised name fails here and leaves chosen
                                                    // at -1, so a later done call on this constructor
                                                    // also fails.
                                                    throw SchemaException.err();
                                                }
                                            }
                                        }
                                    }
                                }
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
                    // The case numbers must match the numbers tested by the isX methods, or a
                    // round trip from name to value would produce a different variant.
                    switch (this.owner.chosen) {
                    case 0:
                        this.owner.resultOrNull = AnalysisAction.createDetectGap();
                        break;
                    case 1:
                        this.owner.resultOrNull = AnalysisAction.createDuplicateDetection();
                        break;
                    case 2:
                        this.owner.resultOrNull = AnalysisAction.createBenfordOne();
                        break;
                    case 3:
                        this.owner.resultOrNull = AnalysisAction.createBenfordTwo();
                        break;
                    case 4:
                        this.owner.resultOrNull = AnalysisAction.createBenfordThree();
                        break;
                    case 5:
                        this.owner.resultOrNull = AnalysisAction.createStratification();
                        break;
                    case 6:
                        this.owner.resultOrNull = AnalysisAction.createStratificationDate();
                        break;
                    case 7:
                        this.owner.resultOrNull = AnalysisAction.createUnknownVariant();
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
                public VariantConstrImpl(AnalysisAction.Constr owner) {
                    this.owner = owner;
                    // The call runs only when owner is null, where it serves as the null check, so
                    // a null owner fails at creation instead of inside untypedVariantConstr or
                    // done.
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
        /// Variant traverser over an <see cref="AnalysisAction" />.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)] 
        [InnerAttribute()] 
        public class VariantTraverserImpl : VariantTraverser {
            /// <summary>
            /// The traversed value
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)] 
            private AnalysisAction owner;
            
            /// <summary>
            /// Tries the get value.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                // No variant carries a value, so there is never anything to traverse beneath the
                // variant name.
                return null;
            }
            
            /// <summary>
            /// Gets the name of the variant.
            /// </summary>
            /// <exception cref="SchemaException"></exception>
            public virtual string getVariantName() {
                if (this.owner.isDetectGap()) {
                    return "detectGap";
                }
                if (this.owner.isDuplicateDetection()) {
                    return "duplicateDetection";
                }
                if (this.owner.isBenfordOne()) {
                    return "benfordOne";
                }
                if (this.owner.isBenfordTwo()) {
                    return "benfordTwo";
                }
                if (this.owner.isBenfordThree()) {
                    return "benfordThree";
                }
                if (this.owner.isStratification()) {
                    return "stratification";
                }
                if (this.owner.isStratificationDate()) {
                    return "stratificationDate";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                // Reached only when the variant number lies outside 0 to 7; the private
                // constructor is the only place such a number could come from.
                throw SchemaException.err();
            }
            
            /// <summary>
            /// Initializes a new instance of the <see cref="VariantTraverserImpl" /> class.
            /// </summary>
            /// <param name="owner">The traversed value.</param>
            public VariantTraverserImpl(AnalysisAction owner) {
                this.owner = owner;
                // The call runs only when owner is null, where it serves as the null check, so a
                // null owner fails when the traverser is created rather than later in
                // getVariantName.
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
