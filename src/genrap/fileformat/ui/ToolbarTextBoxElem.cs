/*
 * Models a closed set of five choices that carry no data, as immutable values told apart only by a
 * private integer from 0 to 4. Each choice is one shared instance created at class load; the
 * create methods return those instances and the is methods test the integer. ToString, the
 * traverser's getVariantName and the constructor's untypedVariantConstr use the same five names,
 * so a value written out by name can be rebuilt from that name. Building runs in a fixed order:
 * constructor(), asUntyped(), one untypedVariantConstr call, done(), then dispose() to take the
 * result. Equals, eq and GetHashCode look only at the variant number, so they agree with one
 * another.
 */
namespace genrap.fileformat.ui {

    using System;
    using com.ms.vjsharp.cor;
    using ocean.common;
    using System.ComponentModel;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.types;
    using com.ms.vjsharp.lang;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ToolbarTextBoxElem : ImmObject  {
        
        public static readonly Schema SCHEMA = new Schema(typeof(ToolbarTextBoxElem));

    
        public const String TYPE_NAME = "ToolbarTextBoxElem";

        /// <summary>
        /// Mixed into every hash so that equal variant numbers in different types still hash apart;
        /// ToolbarType uses the same formula with its own constant, so variant 0 of each type
        /// differs only through this value.
        /// </summary>
        private const int TYPE_HASH = -1449155662;

        /// <summary>
        /// One instance per variant, numbered 0 to 4. The is methods, done() and GetHashCode all
        /// rely on these numbers, so renumbering changes hash values and which factory a chosen
        /// index maps to.
        /// </summary>
        private static readonly ToolbarTextBoxElem CONST_EXPRESSIONID = new ToolbarTextBoxElem(0);

        private static readonly ToolbarTextBoxElem CONST_EXPRESSIONFIELD = new ToolbarTextBoxElem(1);

        private static readonly ToolbarTextBoxElem CONST_UFSFILTER = new ToolbarTextBoxElem(2);

        private static readonly ToolbarTextBoxElem CONST_ENTITYKEY = new ToolbarTextBoxElem(3);

        private static readonly ToolbarTextBoxElem CONST_UNKNOWNVARIANT = new ToolbarTextBoxElem(4);


        /// <summary>
        /// The only state, fixed at construction; because it never changes, the shared instances
        /// can be handed to any caller.
        /// </summary>
        private readonly int variant;


        /// <summary>
        /// Private, so outside code can only obtain the five shared instances and cannot create
        /// other numbers.
        /// </summary>
        private ToolbarTextBoxElem(int variant) {
            this.variant = variant;
        }


        /// <summary>
        /// Returns the shared instance rather than a new object, so repeated calls give the same
        /// reference; comparisons should still use Equals or eq, which compare the number.
        /// </summary>
        public static ToolbarTextBoxElem createExpressionId() {
            return CONST_EXPRESSIONID;
        }


        public static ToolbarTextBoxElem createExpressionField() {
            return CONST_EXPRESSIONFIELD;
        }


        public static ToolbarTextBoxElem createUfsFilter() {
            return CONST_UFSFILTER;
        }


        public static ToolbarTextBoxElem createEntityKey() {
            return CONST_ENTITYKEY;
        }


        public static ToolbarTextBoxElem createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }


		/// <summary>
		/// Only checks that the value is one of the five known variants and then returns; the
		/// Err.errM throw is reached only for a number outside 0 to 4.
		/// </summary>
		public virtual void match() {
			if (this.isExpressionId()) {
                return;
            }
            else if (this.isExpressionField()) {
                return;
            }
            else if (this.isUfsFilter()) {
                return;
            }
            else if (this.isEntityKey()) {
                return;
            }
            else if (this.isUnknownVariant()) {
                return;
            }
            else
                throw Err.errM(this);
		}


        public virtual bool isExpressionId() {
            return this.variant == 0;
        }


        public virtual bool isExpressionField() {
            return this.variant == 1;
        }


        public virtual bool isUfsFilter() {
            return this.variant == 2;
        }


        public virtual bool isEntityKey() {
            return this.variant == 3;
        }


        public virtual bool isUnknownVariant() {
            return this.variant == 4;
        }


		/// <summary>
		/// The names match getVariantName and what untypedVariantConstr accepts; for example
		/// variant 2 gives "ufsFilter", which untypedVariantConstr maps back to 2.
		/// </summary>
		public override String ToString() {
            if (this.isExpressionId()) {
                return "expressionId";
            }
            else if (this.isExpressionField()) {
                return "expressionField";
            }
            else if (this.isUfsFilter()) {
                return "ufsFilter";
            }
            else if (this.isEntityKey()) {
                return "entityKey";
            }
            else if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            else
                throw SchemaException.err();
		}


            /// <summary>
            /// Null gives false rather than an exception; otherwise two values are equal exactly
            /// when their variant numbers match, so a separate copy of a shared instance still
            /// equals it.
            /// </summary>
            public virtual bool eq(ToolbarTextBoxElem obj) {
                if (null == obj) {
                    return false;
                }
                return (this.variant == obj.variant);
            }
        

		/// <summary>
		/// Null and objects of any other type are unequal; the is test guards the cast.
		/// </summary>
		public override bool Equals(Object obj) {
                return obj is ToolbarTextBoxElem && this.eq((ToolbarTextBoxElem)obj);
		}


        /// <summary>
        /// By precedence this is (variant * (variant - 79) + 1601) XOR TYPE_HASH. For variant 2: 2
        /// * -77 = -154, plus 1601 gives 1447, then XOR. The product falls steadily over 0 to 4, so
        /// the five variants get five different hashes.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant-79) + 1601 ^ TYPE_HASH;
        }


        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }


        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }


        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// -1 means nothing chosen yet; untypedVariantConstr sets it to 0 to 4.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Stays null until done() stores the shared instance for the chosen variant.
            /// </summary>
            private ToolbarTextBoxElem resultOrNull;


            [JavaFlags(2)]
            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }


             /// <summary>
             /// Each call makes a new VariantConstrImpl, but every one writes into this same
             /// Constr, so its one-shot checks hold across all of them.
             /// </summary>
             public virtual UntypedConstr asUntyped() {
                 return new UntypedConstr(new VariantConstrImpl(this));
            }


             /// <summary>
             /// Fails through SchemaException.ensure if done() has not yet produced a result.
             /// </summary>
             public virtual ToolbarTextBoxElem dispose() {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }


            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : VariantConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;
        

				 /// <summary>
				 /// Throws for every name: none of the variants carries a value to build, so only
				 /// the untyped path is used.
				 /// </summary>
				 public virtual UntypedConstr typedVariantConstr(String variantName) {
					 throw SchemaException.err();
				 }


				 public virtual void untypedVariantConstr(String variantName) {
					 // A second choice on the same Constr fails here, since chosen is no longer
					 // -1. A name not in the list reaches the final throw and leaves chosen at -1.
					 SchemaException.ensure(this.owner.chosen == -1);
					 if (StringImpl.equals(variantName, "expressionId")) {
						 this.owner.chosen = 0;
						 return;
					 }
					 else if (StringImpl.equals(variantName, "expressionField")) {
						 this.owner.chosen = 1;
						 return;
					 }
					 else if (StringImpl.equals(variantName, "ufsFilter")) {
						 this.owner.chosen = 2;
						 return;
					 }
					 else if (StringImpl.equals(variantName, "entityKey")) {
						 this.owner.chosen = 3;
						 return;
					 }
					 else if (StringImpl.equals(variantName, "unknownVariant")) {
						 this.owner.chosen = 4;
						 return;
					 }
					 else
						 throw SchemaException.err();
				 }


				 public virtual void done() {
					 // done() can succeed only once per Constr. If no variant was chosen, chosen
					 // is still -1, no branch matches and the final throw is reached.
					 SchemaException.ensure(this.owner.resultOrNull == null);
					 if (this.owner.chosen == 0) {
						 this.owner.resultOrNull = ToolbarTextBoxElem.createExpressionId();
						 return;
					 }
					 else if (this.owner.chosen == 1) {
						 this.owner.resultOrNull = ToolbarTextBoxElem.createExpressionField();
						 return;
					 }
					 else if (this.owner.chosen == 2) {
						 this.owner.resultOrNull = ToolbarTextBoxElem.createUfsFilter();
						 return;
					 }
					 else if (this.owner.chosen == 3) {
						 this.owner.resultOrNull = ToolbarTextBoxElem.createEntityKey();
						 return;
					 }
					 else if (this.owner.chosen == 4) {
						 this.owner.resultOrNull = ToolbarTextBoxElem.createUnknownVariant();
						 return;
					 }
					 else
						 throw SchemaException.err();
				 }


                public VariantConstrImpl(Constr owner) {
                    this.owner = owner;
                    if (null == owner)
                        ObjectImpl.getClass(owner);
                }


				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}


				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
            }

            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        
    
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
        }


		[InnerAttribute()]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : VariantTraverser {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ToolbarTextBoxElem value;
			

			/// <summary>
			/// Returns null for every variant, since a value holds nothing beyond its variant
			/// number.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				return null;
			}


			/// <summary>
			/// Must keep the same names as ToString and untypedVariantConstr; the final throw is
			/// reached only for a number outside 0 to 4.
			/// </summary>
			public virtual String getVariantName() {
				if (this.value.isExpressionId())
					return "expressionId";
				if (this.value.isExpressionField())
					return "expressionField";
				if (this.value.isUfsFilter())
					return "ufsFilter";
				if (this.value.isEntityKey())
					return "entityKey";
				if (this.value.isUnknownVariant())
					return "unknownVariant";
				throw SchemaException.err();
			}


			public VariantTraverserImpl(ToolbarTextBoxElem value) {
				this.value = value;
				if (null == value)
					ObjectImpl.getClass(value);
			}


			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}


			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
    }
}
