/*
 * Models a value that is one of three named cases, minus, parenthesis or unknownVariant, with no
 * payload, each held by one of three shared instances in static fields. Values are read through
 * traverser(), whose VariantTraverserImpl reports the case name. They are built through Constr:
 * asUntyped() wraps it in a VariantConstrImpl, untypedVariantConstr picks a name, done() turns
 * that choice into the shared instance, and dispose() hands it back. The builder state (chosen,
 * resultOrNull) lives in Constr and is shared by every wrapper that asUntyped returns. ToString,
 * getVariantName and untypedVariantConstr use the same three names, so a name read from a value
 * builds back that same instance.
 */
namespace genrap.fileformat.types.document {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NegFormat : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Built once from typeof(NegFormat) when the class is initialised, and shared by all
        /// callers.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(NegFormat));
        
        public const string TYPE_NAME = "NegFormat";
        
        /// <summary>
        /// GetHashCode mixes this in by XOR, so the hash depends on the type as well as the
        /// variant.
        /// </summary>
        private const int TYPE_HASH = -283688569;
        
        /// <summary>
        /// Shared singletons. Since there is no payload, every value is one of these three
        /// instances.
        /// </summary>
        private static readonly NegFormat CONST_MINUS = new NegFormat(0);
        
        private static readonly NegFormat CONST_PARENTHESIS = new NegFormat(1);
        
        private static readonly NegFormat CONST_UNKNOWNVARIANT = new NegFormat(2);
        
        /// <summary>
        /// 0 is minus, 1 is parenthesis and 2 is unknownVariant. The constructor is private and is
        /// called only for the three shared instances, so no other number is created here.
        /// </summary>
        private readonly int variant;
        
        private NegFormat(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// Returns the shared instance rather than allocating a new one, so any two minus values
        /// from the factories are the same reference.
        /// </summary>
        public static NegFormat createMinus() {
            return CONST_MINUS;
        }
        
        public static NegFormat createParenthesis() {
            return CONST_PARENTHESIS;
        }
        
        public static NegFormat createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// Throws for any variant number outside 0 to 2.
        /// </summary>
        public virtual void match() {
            if ((this.isMinus() == false) 
                        && (this.isParenthesis() == false) 
                        && (this.isUnknownVariant() == false)) {
                // Err.errM is given this value, so the failure carries the instance whose variant
                // matched nothing.
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual bool isMinus() {
            int tempResult16;
            // The test is written negated: variant 0 sets 1 and so returns true, and any other
            // number returns false.
            if ((this.variant != 0)) {
                tempResult16 = 0;
            }
            else {
                tempResult16 = 1;
            }
            return (tempResult16 != 0);
        }
        
        public virtual bool isParenthesis() {
            int tempResult17;
            if ((this.variant == 1)) {
                tempResult17 = 1;
            }
            else {
                tempResult17 = 0;
            }
            return (tempResult17 != 0);
        }
        
        public virtual bool isUnknownVariant() {
            int tempResult18;
            if ((this.variant == 2)) {
                tempResult18 = 1;
            }
            else {
                tempResult18 = 0;
            }
            return (tempResult18 != 0);
        }
        
        /// <summary>
        /// Returns the variant name as text. Any number outside 0 to 2 throws.
        /// </summary>
        public override string ToString() {
            // The checks run in the order minus, parenthesis, unknownVariant. Only one variant
            // test can be true at a time, so the order does not change the result.
            if ((this.isMinus() == false)) {
            }
            else {
                return "minus";
            }
            if ((this.isParenthesis() == false)) {
            }
            else {
                return "parenthesis";
            }
            if ((this.isUnknownVariant() == false)) {
            }
            else {
                return "unknownVariant";
            }
            // This path throws through SchemaException.err(), unlike match(), which throws through
            // Err.errM with the value.
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// With no payload, equality reduces to comparing the variant numbers.
        /// </summary>
        public virtual bool eq(NegFormat obj) {
            // A null argument is never equal. Without this check, obj.variant below would throw.
            if ((obj == null)) {
                return false;
            }
            int tempResult19;
            if ((this.variant == obj.variant)) {
                tempResult19 = 1;
            }
            else {
                tempResult19 = 0;
            }
            return (tempResult19 != 0);
        }
        
        public override bool Equals(object obj) {
            int tempResult20;
            // Any object that is not a NegFormat, null included, fails the is test, so eq is
            // called only with a NegFormat.
            if ((obj is NegFormat)) {
                tempResult20 = 1;
            }
            else {
                tempResult20 = 0;
            }
            int tempResult21;
            // The && short-circuits, so the cast runs only after the type test has passed and
            // cannot throw.
            if (((tempResult20 != 0) 
                        && this.eq(((NegFormat)(obj))))) {
                tempResult21 = 1;
            }
            else {
                tempResult21 = 0;
            }
            return (tempResult21 != 0);
        }
        
        /// <summary>
        /// Not cached, because the calculation is cheap. For example, minus (0) gives 1601 ^
        /// TYPE_HASH and parenthesis (1) gives 1523 ^ TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            // unknownVariant (2) gives 2 * -77 + 1601 = 1447 before the XOR. The three variants
            // give 1601, 1523 and 1447, and XOR with the same constant keeps them distinct.
            return (((this.variant * (this.variant - 79)) 
                        + 1601) 
                        ^ TYPE_HASH);
        }
        
        /// <summary>
        /// Wraps this value for generic reading through the schema runtime.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Each call makes a new traverser that keeps a reference to this value and asks it for
            // its variant name.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            // Each call returns a fresh builder with no variant chosen. A builder serves one
            // value, because done() refuses to run a second time.
            return new Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The result of ObjectImpl.clone is discarded, and the shallow copy from
            // base.MemberwiseClone is returned. The copy keeps the variant, so it is equal under
            // Equals but is not one of the shared instances.
            return base.MemberwiseClone();
        }

        #region Constr
        /// <summary>
        /// Builder whose state moves from chosen -1 with no result, to a chosen variant, to a set
        /// result. The required order is untypedVariantConstr, then done, then dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// -1 means no variant has been chosen yet. Otherwise it holds 0, 1 or 2.
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// Only done() sets this. A non-null value marks the builder as finished and is what
            /// dispose returns.
            /// </summary>
            private NegFormat resultOrNull;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Each call makes a new wrapper, but every wrapper writes to this builder's
                // fields, so a choice made through one is seen by the others.
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Valid only after done(). Calling it earlier fails the ensure.
            /// </summary>
            public virtual NegFormat dispose() {
                int tempResult22;
                if ((this.resultOrNull == null)) {
                    tempResult22 = 0;
                }
                else {
                    tempResult22 = 1;
                }
                schema.runtime.err.SchemaException.ensure((tempResult22 != 0));
                return this.resultOrNull;
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                // The shallow copy takes over chosen and resultOrNull, so it carries on from the
                // same stage on its own. Wrappers already made by asUntyped still point at the
                // original builder.
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                // Does not report the chosen variant. The text comes from ObjectImpl.jloToString.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #region VariantConstrImpl
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private NegFormat.Constr owner;
                
                /// <summary>
                /// No variant of NegFormat carries a payload, so every typed choice is rejected.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Only one choice is allowed per builder. A second call fails the ensure on chosen
                /// == -1.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    // A name that matches nothing throws at the end but leaves chosen at -1, so a
                    // later call with a valid name still passes this ensure.
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    // The names compared here are the same strings that ToString and
                    // getVariantName return, so a name read from a value can be fed back in here.
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "minus") == false)) {
                    }
                    else {
                        this.owner.chosen = 0;
                        return;
                    }
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "parenthesis") == false)) {
                    }
                    else {
                        this.owner.chosen = 1;
                        return;
                    }
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant") == false)) {
                    }
                    else {
                        this.owner.chosen = 2;
                        return;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Can run only once. If no variant was chosen, the switch falls through and
                /// throws.
                /// </summary>
                public virtual void done() {
                    int tempResult23;
                    if ((this.owner.resultOrNull != null)) {
                        tempResult23 = 0;
                    }
                    else {
                        tempResult23 = 1;
                    }
                    // resultOrNull is set only in the switch below, so it stays null until the
                    // first successful done(), and this ensure rejects any later call.
                    schema.runtime.err.SchemaException.ensure((tempResult23 != 0));
                    // A chosen value of -1 matches no case and reaches the throw. resultOrNull
                    // then stays null, so done() can be called again after a variant is chosen.
                    switch (this.owner.chosen) {
                        case 0:
                            this.owner.resultOrNull = NegFormat.createMinus();
                            return;
                        case 1:
                            this.owner.resultOrNull = NegFormat.createParenthesis();
                            return;
                        case 2:
                            this.owner.resultOrNull = NegFormat.createUnknownVariant();
                            return;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                
                public VariantConstrImpl(NegFormat.Constr outer) : 
                        base() {
                    // owner is assigned before the null check, but that check throws, so no
                    // wrapper with a null owner is returned.
                    this.owner = outer;
                    // The getClass call on null is there to raise the null-reference error
                    // straight away.
                    if ((outer == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
            #endregion
        }
        #endregion
        
        #region VariantTraverserImpl
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private NegFormat owner;
            
            /// <summary>
            /// Always null, because none of the variants has a value to traverse.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                return null;
            }
            
            public virtual string getVariantName() {
                // Uses the same checks and names as NegFormat.ToString, so for any owner it
                // returns the same text that owner.ToString() gives.
                if ((this.owner.isMinus() == false)) {
                }
                else {
                    return "minus";
                }
                if ((this.owner.isParenthesis() == false)) {
                }
                else {
                    return "parenthesis";
                }
                if ((this.owner.isUnknownVariant() == false)) {
                }
                else {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            public VariantTraverserImpl(NegFormat outer) : 
                    base() {
                this.owner = outer;
                // As in VariantConstrImpl, a null outer fails here in the constructor rather than
                // later in getVariantName.
                if ((outer == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                // The result of ObjectImpl.clone is discarded. The shallow copy still refers to
                // the same owner value.
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        #endregion
    }
}
