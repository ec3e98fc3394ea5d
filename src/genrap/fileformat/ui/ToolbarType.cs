/*
 * Models a closed set of eighteen choices that carry no data, as immutable values told apart only
 * by a private integer from 0 to 17. Each choice is one shared instance built at class load; the
 * create methods return those instances and the is methods compare the integer. The same eighteen
 * names appear in ToString, in the traverser's getVariantName and in the constructor's
 * untypedVariantConstr, so a value written out by name reads back to the same value. Building runs
 * in a fixed order: constructor(), asUntyped(), one untypedVariantConstr call, done(), then
 * dispose(). Equality and hashing depend only on the variant number.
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
    public class ToolbarType : ImmObject  {
        
        public static readonly Schema SCHEMA = new Schema(typeof(ToolbarType));

    
        public const String TYPE_NAME = "ToolbarType";

        /// <summary>
        /// Mixed into every hash so that the same variant number in different types hashes apart;
        /// ToolbarTextBoxElem uses the identical formula with its own constant, so variant 0 of
        /// each differs only through this value.
        /// </summary>
        private const int TYPE_HASH = -811269835;

        /// <summary>
        /// One shared instance per variant, numbered 0 upward in declaration order. The is methods,
        /// done() and GetHashCode all depend on these numbers, so renumbering changes hash values
        /// and which factory each chosen index reaches.
        /// </summary>
        private static readonly ToolbarType CONST_REPOSITORY = new ToolbarType(0);

        private static readonly ToolbarType CONST_STANDARD = new ToolbarType(1);

        private static readonly ToolbarType CONST_VIEW = new ToolbarType(2);

        private static readonly ToolbarType CONST_NAVIGATION = new ToolbarType(3);

        private static readonly ToolbarType CONST_ODDL = new ToolbarType(4);

        private static readonly ToolbarType CONST_EXPRESSION = new ToolbarType(5);

        private static readonly ToolbarType CONST_CHARTS = new ToolbarType(6);

        private static readonly ToolbarType CONST_FORMATTING = new ToolbarType(7);

        private static readonly ToolbarType CONST_ADVFORMATTING = new ToolbarType(8);

        private static readonly ToolbarType CONST_LISTING = new ToolbarType(9);

        private static readonly ToolbarType CONST_ADVLISTINGOPER = new ToolbarType(10);

        private static readonly ToolbarType CONST_TABLEANDBORDER = new ToolbarType(11);

        private static readonly ToolbarType CONST_REPOSITORYTOOLBOX = new ToolbarType(12);

        private static readonly ToolbarType CONST_UFSMAIN = new ToolbarType(13);

        private static readonly ToolbarType CONST_UFSFILTER = new ToolbarType(14);

        private static readonly ToolbarType CONST_CONDSEL = new ToolbarType(15);

        private static readonly ToolbarType CONST_LINKS = new ToolbarType(16);

        /// <summary>
        /// Highest number in use. match, ToString, getVariantName and done() all stop at 17, so any
        /// larger number would reach their final throw.
        /// </summary>
        private static readonly ToolbarType CONST_UNKNOWNVARIANT = new ToolbarType(17);


        /// <summary>
        /// The only state, set once in the constructor. Because it never changes, the shared
        /// instances can be returned to any caller.
        /// </summary>
        private readonly int variant;


        /// <summary>
        /// Private, so only the eighteen shared instances exist through normal creation.
        /// </summary>
        private ToolbarType(int variant) {
            this.variant = variant;
        }


        /// <summary>
        /// Returns the shared instance rather than a new object, so repeated calls give the same
        /// reference; comparisons should still go through Equals or eq, which compare the number.
        /// </summary>
        public static ToolbarType createRepository() {
            return CONST_REPOSITORY;
        }


        public static ToolbarType createStandard() {
            return CONST_STANDARD;
        }


        public static ToolbarType createView() {
            return CONST_VIEW;
        }


        public static ToolbarType createNavigation() {
            return CONST_NAVIGATION;
        }


        public static ToolbarType createOddl() {
            return CONST_ODDL;
        }


        public static ToolbarType createExpression() {
            return CONST_EXPRESSION;
        }


        public static ToolbarType createCharts() {
            return CONST_CHARTS;
        }


        public static ToolbarType createFormatting() {
            return CONST_FORMATTING;
        }


        public static ToolbarType createAdvFormatting() {
            return CONST_ADVFORMATTING;
        }


        public static ToolbarType createListing() {
            return CONST_LISTING;
        }


        public static ToolbarType createAdvListingOper() {
            return CONST_ADVLISTINGOPER;
        }


        public static ToolbarType createTableAndBorder() {
            return CONST_TABLEANDBORDER;
        }


        public static ToolbarType createRepositoryToolbox() {
            return CONST_REPOSITORYTOOLBOX;
        }


        public static ToolbarType createUfsMain() {
            return CONST_UFSMAIN;
        }


        public static ToolbarType createUfsFilter() {
            return CONST_UFSFILTER;
        }


        public static ToolbarType createCondSel() {
            return CONST_CONDSEL;
        }


        public static ToolbarType createLinks() {
            return CONST_LINKS;
        }


        public static ToolbarType createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }


		/// <summary>
		/// Only checks that the value is one of the eighteen known variants and then returns. Every
		/// branch returns, so the Err.errM throw is reached only for a number outside 0 to 17.
		/// </summary>
		public virtual void match() {
			if (this.isRepository()) {
                return;
            }
            else if (this.isStandard()) {
                return;
            }
            else if (this.isView()) {
                return;
            }
            else if (this.isNavigation()) {
                return;
            }
            else if (this.isOddl()) {
                return;
            }
            else if (this.isExpression()) {
                return;
            }
            else if (this.isCharts()) {
                return;
            }
            else if (this.isFormatting()) {
                return;
            }
            else if (this.isAdvFormatting()) {
                return;
            }
            else if (this.isListing()) {
                return;
            }
            else if (this.isAdvListingOper()) {
                return;
            }
            else if (this.isTableAndBorder()) {
                return;
            }
            else if (this.isRepositoryToolbox()) {
                return;
            }
            else if (this.isUfsMain()) {
                return;
            }
            else if (this.isUfsFilter()) {
                return;
            }
            else if (this.isCondSel()) {
                return;
            }
            else if (this.isLinks()) {
                return;
            }
            else if (this.isUnknownVariant()) {
                return;
            }
            else
                throw Err.errM(this);
		}


        /// <summary>
        /// Each is method compares against the number given to its constant above; done() relies on
        /// the same pairing when it turns a chosen index back into an instance.
        /// </summary>
        public virtual bool isRepository() {
            return this.variant == 0;
        }


        public virtual bool isStandard() {
            return this.variant == 1;
        }


        public virtual bool isView() {
            return this.variant == 2;
        }


        public virtual bool isNavigation() {
            return this.variant == 3;
        }


        public virtual bool isOddl() {
            return this.variant == 4;
        }


        public virtual bool isExpression() {
            return this.variant == 5;
        }


        public virtual bool isCharts() {
            return this.variant == 6;
        }


        public virtual bool isFormatting() {
            return this.variant == 7;
        }


        public virtual bool isAdvFormatting() {
            return this.variant == 8;
        }


        public virtual bool isListing() {
            return this.variant == 9;
        }


        public virtual bool isAdvListingOper() {
            return this.variant == 10;
        }


        public virtual bool isTableAndBorder() {
            return this.variant == 11;
        }


        public virtual bool isRepositoryToolbox() {
            return this.variant == 12;
        }


        public virtual bool isUfsMain() {
            return this.variant == 13;
        }


        public virtual bool isUfsFilter() {
            return this.variant == 14;
        }


        public virtual bool isCondSel() {
            return this.variant == 15;
        }


        public virtual bool isLinks() {
            return this.variant == 16;
        }


        public virtual bool isUnknownVariant() {
            return this.variant == 17;
        }


		/// <summary>
		/// Names must match getVariantName and the names untypedVariantConstr accepts. For example
		/// variant 10 gives "advListingOper", and untypedVariantConstr maps "advListingOper" back
		/// to 10.
		/// </summary>
		public override String ToString() {
            if (this.isRepository()) {
                return "repository";
            }
            else if (this.isStandard()) {
                return "standard";
            }
            else if (this.isView()) {
                return "view";
            }
            else if (this.isNavigation()) {
                return "navigation";
            }
            else if (this.isOddl()) {
                return "oddl";
            }
            else if (this.isExpression()) {
                return "expression";
            }
            else if (this.isCharts()) {
                return "charts";
            }
            else if (this.isFormatting()) {
                return "formatting";
            }
            else if (this.isAdvFormatting()) {
                return "advFormatting";
            }
            else if (this.isListing()) {
                return "listing";
            }
            else if (this.isAdvListingOper()) {
                return "advListingOper";
            }
            else if (this.isTableAndBorder()) {
                return "tableAndBorder";
            }
            else if (this.isRepositoryToolbox()) {
                return "repositoryToolbox";
            }
            else if (this.isUfsMain()) {
                return "ufsMain";
            }
            else if (this.isUfsFilter()) {
                return "ufsFilter";
            }
            else if (this.isCondSel()) {
                return "condSel";
            }
            else if (this.isLinks()) {
                return "links";
            }
            else if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            else
                throw SchemaException.err();
		}


            /// <summary>
            /// Null gives false rather than an exception. Otherwise equality is just equal variant
            /// numbers, so a separate copy of a shared instance still equals the original.
            /// </summary>
            public virtual bool eq(ToolbarType obj) {
                if (null == obj) {
                    return false;
                }
                return (this.variant == obj.variant);
            }
        

		/// <summary>
		/// Null and objects of other types are unequal; the is test guards the cast before eq runs.
		/// </summary>
		public override bool Equals(Object obj) {
                return obj is ToolbarType && this.eq((ToolbarType)obj);
		}


        /// <summary>
        /// By precedence this is (variant * (variant - 79) + 1601) XOR TYPE_HASH. For variant 0 the
        /// left side is 1601; for variant 17 it is 17 * -62 = -1054, plus 1601 = 547. Over 0 to 17
        /// the product keeps falling, so all eighteen variants get different hashes, and equal
        /// values always share one.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant-79) + 1601 ^ TYPE_HASH;
        }


        /// <summary>
        /// Wraps the value in a VariantTraverserImpl so generic schema code can read its variant
        /// name.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }


        /// <summary>
        /// Each call gives a fresh Constr with nothing chosen, so one Constr serves one build.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }


        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// -1 until untypedVariantConstr picks a variant, then 0 to 17.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Null until done() stores the shared instance for the chosen number.
            /// </summary>
            private ToolbarType resultOrNull;


            [JavaFlags(2)]
            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }


             /// <summary>
             /// Each call makes a new VariantConstrImpl, but all of them share this Constr's
             /// fields, so a choice made through one blocks a second choice through another.
             /// </summary>
             public virtual UntypedConstr asUntyped() {
                 return new UntypedConstr(new VariantConstrImpl(this));
            }


             /// <summary>
             /// Fails through SchemaException.ensure when done() has not run yet. Calling it twice
             /// after done() returns the same instance both times, since nothing clears the field.
             /// </summary>
             public virtual ToolbarType dispose() {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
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


			[JavaFlags(32)]
			[InnerAttribute()]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrImpl : VariantConstr {
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;


				/// <summary>
				/// Throws for every name: no variant of this type carries a value of its own, so
				/// only untypedVariantConstr is used.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName) {
					throw SchemaException.err();
				}


				/// <summary>
				/// Compares the name against each entry in turn and stores the matching number.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName) {
					// Only one choice per Constr: once chosen holds 0 to 17, any further call
					// fails here, including calls made after done().
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "repository")) {
						this.owner.chosen = 0;
						return;
					}
					else if (StringImpl.equals(variantName, "standard")) {
						this.owner.chosen = 1;
						return;
					}
					else if (StringImpl.equals(variantName, "view")) {
						this.owner.chosen = 2;
						return;
					}
					else if (StringImpl.equals(variantName, "navigation")) {
						this.owner.chosen = 3;
						return;
					}
					else if (StringImpl.equals(variantName, "oddl")) {
						this.owner.chosen = 4;
						return;
					}
					else if (StringImpl.equals(variantName, "expression")) {
						this.owner.chosen = 5;
						return;
					}
					else if (StringImpl.equals(variantName, "charts")) {
						this.owner.chosen = 6;
						return;
					}
					else if (StringImpl.equals(variantName, "formatting")) {
						this.owner.chosen = 7;
						return;
					}
					else if (StringImpl.equals(variantName, "advFormatting")) {
						this.owner.chosen = 8;
						return;
					}
					else if (StringImpl.equals(variantName, "listing")) {
						this.owner.chosen = 9;
						return;
					}
					else if (StringImpl.equals(variantName, "advListingOper")) {
						this.owner.chosen = 10;
						return;
					}
					else if (StringImpl.equals(variantName, "tableAndBorder")) {
						this.owner.chosen = 11;
						return;
					}
					else if (StringImpl.equals(variantName, "repositoryToolbox")) {
						this.owner.chosen = 12;
						return;
					}
					else if (StringImpl.equals(variantName, "ufsMain")) {
						this.owner.chosen = 13;
						return;
					}
					else if (StringImpl.equals(variantName, "ufsFilter")) {
						this.owner.chosen = 14;
						return;
					}
					else if (StringImpl.equals(variantName, "condSel")) {
						this.owner.chosen = 15;
						return;
					}
					else if (StringImpl.equals(variantName, "links")) {
						this.owner.chosen = 16;
						return;
					}
					else if (StringImpl.equals(variantName, "unknownVariant")) {
						this.owner.chosen = 17;
						return;
					}
					else
						throw SchemaException.err();
				}


				/// <summary>
				/// Turns the stored number into the shared instance through the matching create
				/// method.
				/// </summary>
				public virtual void done() {
					// Allows done() to succeed once per Constr; a second call fails because
					// resultOrNull is already set.
					SchemaException.ensure(this.owner.resultOrNull == null);
					if (this.owner.chosen == 0) {
						this.owner.resultOrNull = ToolbarType.createRepository();
						return;
					}
					else if (this.owner.chosen == 1) {
						this.owner.resultOrNull = ToolbarType.createStandard();
						return;
					}
					else if (this.owner.chosen == 2) {
						this.owner.resultOrNull = ToolbarType.createView();
						return;
					}
					else if (this.owner.chosen == 3) {
						this.owner.resultOrNull = ToolbarType.createNavigation();
						return;
					}
					else if (this.owner.chosen == 4) {
						this.owner.resultOrNull = ToolbarType.createOddl();
						return;
					}
					else if (this.owner.chosen == 5) {
						this.owner.resultOrNull = ToolbarType.createExpression();
						return;
					}
					else if (this.owner.chosen == 6) {
						this.owner.resultOrNull = ToolbarType.createCharts();
						return;
					}
					else if (this.owner.chosen == 7) {
						this.owner.resultOrNull = ToolbarType.createFormatting();
						return;
					}
					else if (this.owner.chosen == 8) {
						this.owner.resultOrNull = ToolbarType.createAdvFormatting();
						return;
					}
					else if (this.owner.chosen == 9) {
						this.owner.resultOrNull = ToolbarType.createListing();
						return;
					}
					else if (this.owner.chosen == 10) {
						this.owner.resultOrNull = ToolbarType.createAdvListingOper();
						return;
					}
					else if (this.owner.chosen == 11) {
						this.owner.resultOrNull = ToolbarType.createTableAndBorder();
						return;
					}
					else if (this.owner.chosen == 12) {
						this.owner.resultOrNull = ToolbarType.createRepositoryToolbox();
						return;
					}
					else if (this.owner.chosen == 13) {
						this.owner.resultOrNull = ToolbarType.createUfsMain();
						return;
					}
					else if (this.owner.chosen == 14) {
						this.owner.resultOrNull = ToolbarType.createUfsFilter();
						return;
					}
					else if (this.owner.chosen == 15) {
						this.owner.resultOrNull = ToolbarType.createCondSel();
						return;
					}
					else if (this.owner.chosen == 16) {
						this.owner.resultOrNull = ToolbarType.createLinks();
						return;
					}
					else if (this.owner.chosen == 17) {
						this.owner.resultOrNull = ToolbarType.createUnknownVariant();
						return;
					}
					else
						throw SchemaException.err();
				}


                /// <summary>
                /// Keeps a reference to the Constr, so choices made here are seen by dispose() on
                /// the same Constr.
                /// </summary>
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
        }


		/// <summary>
		/// Lets the schema runtime read a ToolbarType: it reports the variant's name and no inner
		/// value.
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute()]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : VariantTraverser {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ToolbarType value;


			/// <summary>
			/// Returns null for every variant, since a value holds nothing beyond its number.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				return null;
			}


			/// <summary>
			/// Tests the variants in number order and returns the name that ToString gives for the
			/// same value.
			/// </summary>
			public virtual String getVariantName() {
				if (this.value.isRepository())
					return "repository";
				if (this.value.isStandard())
					return "standard";
				if (this.value.isView())
					return "view";
				if (this.value.isNavigation())
					return "navigation";
				if (this.value.isOddl())
					return "oddl";
				if (this.value.isExpression())
					return "expression";
				if (this.value.isCharts())
					return "charts";
				if (this.value.isFormatting())
					return "formatting";
				if (this.value.isAdvFormatting())
					return "advFormatting";
				if (this.value.isListing())
					return "listing";
				if (this.value.isAdvListingOper())
					return "advListingOper";
				if (this.value.isTableAndBorder())
					return "tableAndBorder";
				if (this.value.isRepositoryToolbox())
					return "repositoryToolbox";
				if (this.value.isUfsMain())
					return "ufsMain";
				if (this.value.isUfsFilter())
					return "ufsFilter";
				if (this.value.isCondSel())
					return "condSel";
				if (this.value.isLinks())
					return "links";
				if (this.value.isUnknownVariant())
					return "unknownVariant";
				// Reached only if the stored number lies outside 0 to 17.
				throw SchemaException.err();
			}


			public VariantTraverserImpl(ToolbarType value) {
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
