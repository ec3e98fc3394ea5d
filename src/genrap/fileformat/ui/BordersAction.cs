/*
 * Represents one of twelve fixed border actions as an immutable value whose only state is an
 * integer variant from 0 to 11. Each variant exists as one shared static instance, so the create
 * methods and the builder's done() return those objects, and equality reduces to comparing the
 * integer. A traverser exposes the variant name for reading. The nested Constr builds a value from
 * a name: asUntyped() wraps it, untypedVariantConstr picks the name, done() stores the matching
 * instance and dispose() returns it. The same name order, from showBordersDialog at 0 to
 * unknownVariant at 11, is repeated in ToString, the traverser, the name parser and the switch,
 * and all of these must stay in step.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;
using schema.runtime;

namespace genrap.fileformat.ui
{
	/// <summary>*********************************************************************
	/// SCHEMA KIND: ADT (+imm)
	/// *********************************************************************</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BordersAction : ImmObject
	{
		/// <summary>
		/// Schema descriptor for this type, built once when the class is initialised.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(BordersAction));



		// -------------------------------------------------------------------------
		// constants
		// -------------------------------------------------------------------------

		public const System.String TYPE_NAME = "BordersAction";
		/// <summary>
		/// Combined by XOR into each hash code produced by GetHashCode.
		/// </summary>
		private const int TYPE_HASH = -2019755331;


		// -------------------------------------------------------------------------
		// instantiation methods
		// -------------------------------------------------------------------------

		public virtual bool isShowBordersDialog()
		{
			// Variant 0; each is-method tests one number, and these numbers must match the CONST_
			// fields, ToString, the traverser and the constructor's switch.
			return variant == 0;
		}

		public virtual bool isAllBorders()
		{
			return variant == 1;
		}

		public virtual bool isOuterBorders()
		{
			return variant == 2;
		}

		public virtual bool isInnerBorders()
		{
			return variant == 3;
		}

		public virtual bool isNoneBorders()
		{
			return variant == 4;
		}

		public virtual bool isTopBorders()
		{
			return variant == 5;
		}

		public virtual bool isHorizBorders()
		{
			// Changing a number here without the matching CONST_ field would make that shared
			// instance fail every is-test and fall through to the errors in ToString and match.
			return variant == 6;
		}

		public virtual bool isBottomBorders()
		{
			return variant == 7;
		}

		public virtual bool isLeftBorders()
		{
			return variant == 8;
		}

		public virtual bool isVertBorders()
		{
			return variant == 9;
		}

		public virtual bool isRightBorders()
		{
			return variant == 10;
		}

		public virtual bool isUnknownVariant()
		{
			// Highest number in use; values outside 0 to 11 never arise, because the constructor
			// is private and only the twelve constants call it.
			return variant == 11;
		}

		/// <summary>
		/// Returns the same names that untypedVariantConstr accepts, so printing and then parsing
		/// gives back the identical shared instance, e.g. "horizBorders" maps back to variant 6.
		/// </summary>
		public override System.String ToString()
		{
			if (isShowBordersDialog())
			{
				return "showBordersDialog";
			}
			else if (isAllBorders())
			{
				return "allBorders";
			}
			else if (isOuterBorders())
			{
				return "outerBorders";
			}
			else if (isInnerBorders())
			{
				return "innerBorders";
			}
			else if (isNoneBorders())
			{
				return "noneBorders";
			}
			else if (isTopBorders())
			{
				return "topBorders";
			}
			else if (isHorizBorders())
			{
				return "horizBorders";
			}
			else if (isBottomBorders())
			{
				return "bottomBorders";
			}
			else if (isLeftBorders())
			{
				return "leftBorders";
			}
			else if (isVertBorders())
			{
				return "vertBorders";
			}
			else if (isRightBorders())
			{
				return "rightBorders";
			}
			else if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			// Reached only if variant lies outside 0 to 11.
			throw SchemaException.err();
		}

		/// <summary>
		/// The twelve instances created here are the only ones; each variant has exactly one
		/// object, so reference comparison agrees with eq.
		/// </summary>
		private static readonly BordersAction CONST_SHOWBORDERSDIALOG = new BordersAction(0);
		private static readonly BordersAction CONST_ALLBORDERS = new BordersAction(1);
		private static readonly BordersAction CONST_OUTERBORDERS = new BordersAction(2);
		private static readonly BordersAction CONST_INNERBORDERS = new BordersAction(3);
		private static readonly BordersAction CONST_NONEBORDERS = new BordersAction(4);
		private static readonly BordersAction CONST_TOPBORDERS = new BordersAction(5);
		private static readonly BordersAction CONST_HORIZBORDERS = new BordersAction(6);
		private static readonly BordersAction CONST_BOTTOMBORDERS = new BordersAction(7);
		private static readonly BordersAction CONST_LEFTBORDERS = new BordersAction(8);
		private static readonly BordersAction CONST_VERTBORDERS = new BordersAction(9);
		private static readonly BordersAction CONST_RIGHTBORDERS = new BordersAction(10);
		private static readonly BordersAction CONST_UNKNOWNVARIANT = new BordersAction(11);

		/// <summary>
		/// Returns the shared instance rather than allocating, so two calls give the same object.
		/// </summary>
		public static BordersAction createShowBordersDialog()
		{
			return CONST_SHOWBORDERSDIALOG;
		}

		public static BordersAction createAllBorders()
		{
			return CONST_ALLBORDERS;
		}

		public static BordersAction createOuterBorders()
		{
			return CONST_OUTERBORDERS;
		}

		public static BordersAction createInnerBorders()
		{
			return CONST_INNERBORDERS;
		}

		public static BordersAction createNoneBorders()
		{
			return CONST_NONEBORDERS;
		}

		public static BordersAction createTopBorders()
		{
			return CONST_TOPBORDERS;
		}

		public static BordersAction createHorizBorders()
		{
			return CONST_HORIZBORDERS;
		}

		public static BordersAction createBottomBorders()
		{
			return CONST_BOTTOMBORDERS;
		}

		public static BordersAction createLeftBorders()
		{
			return CONST_LEFTBORDERS;
		}

		public static BordersAction createVertBorders()
		{
			return CONST_VERTBORDERS;
		}

		public static BordersAction createRightBorders()
		{
			return CONST_RIGHTBORDERS;
		}

		public static BordersAction createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}


		// -------------------------------------------------------------------------
		// interface methods
		// -------------------------------------------------------------------------

		private readonly int variant;

		/// <summary>
		/// Compares variant numbers only; a null argument yields false instead of throwing.
		/// </summary>
		public virtual bool eq(BordersAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}

		public override bool Equals(System.Object obj)
		{
			// The is-test rejects null and other types before the cast, so this never throws.
			return obj is BordersAction && this.eq((BordersAction) obj);
		}

		public override int GetHashCode()
		{
			// Parsed as (variant * (variant - 79) + 1601) ^ TYPE_HASH because + binds tighter than
			// ^: variant 0 gives 1601, 1 gives 1523, 10 gives 10 * -69 + 1601 = 911 and 11 gives
			// 11 * -68 + 1601 = 853, each then XORed with TYPE_HASH. The left part falls steadily
			// as variant rises from 0 to 11, so the twelve hashes are distinct.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			// Each call creates a new traverser bound to this instance.
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}


		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class VariantTraverserImpl : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32768+2)]
			private BordersAction owner;
			public virtual SchemaTraverser tryGetValue()
			{
				// No variant carries a payload, so there is never a value to traverse.
				return null;
			}

			/// <summary>
			/// Repeats ToString's names in the same order; the two lists must change together, or
			/// traversal and printing will disagree.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (owner.isShowBordersDialog())
				{
					return "showBordersDialog";
				}
				else if (owner.isAllBorders())
				{
					return "allBorders";
				}
				else if (owner.isOuterBorders())
				{
					return "outerBorders";
				}
				else if (owner.isInnerBorders())
				{
					return "innerBorders";
				}
				else if (owner.isNoneBorders())
				{
					return "noneBorders";
				}
				else if (owner.isTopBorders())
				{
					return "topBorders";
				}
				else if (owner.isHorizBorders())
				{
					return "horizBorders";
				}
				else if (owner.isBottomBorders())
				{
					return "bottomBorders";
				}
				else if (owner.isLeftBorders())
				{
					return "leftBorders";
				}
				else if (owner.isVertBorders())
				{
					return "vertBorders";
				}
				else if (owner.isRightBorders())
				{
					return "rightBorders";
				}
				else if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				// Only reachable if owner has a variant outside 0 to 11.
				throw SchemaException.err();
			}
			public VariantTraverserImpl(BordersAction a)
			{
				owner = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}


			[JavaFlags(4227072+5)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227072+1)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}


		// -------------------------------------------------------------------------
		// library methods
		// -------------------------------------------------------------------------

		[JavaFlags(32+8+1)]
		public class Constr
		{
			/// <summary>
			/// -1 until a name is chosen, then 0 to 11; done() throws while it is still -1.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Null until done() stores one of the shared instances.
			/// </summary>
			private BordersAction resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				// Each call makes a new wrapper, but every wrapper writes into this same Constr's
				// chosen and resultOrNull, so wrappers cannot build separate values.
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual BordersAction dispose()
			{
				// Last step of the build: the check fails if done() has not yet run.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227072+5)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227072+1)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32768+2)]
				private Constr owner;
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					// Every call fails, since no variant has typed content to construct.
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(System.String variantName)
				{
					// Only one name may be chosen per Constr; a second call finds chosen already
					// set.
					SchemaException.ensure(owner.chosen == -1);
					// Names are compared exactly and in order, e.g. "noneBorders" sets chosen to 4
					// and "rightBorders" sets it to 10; a misspelt or differently cased name
					// reaches the final else and throws, leaving chosen at -1.
					if (StringImpl.equals(variantName, "showBordersDialog"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "allBorders"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "outerBorders"))
					{
						owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "innerBorders"))
					{
						owner.chosen = 3;
					}
					else if (StringImpl.equals(variantName, "noneBorders"))
					{
						owner.chosen = 4;
					}
					else if (StringImpl.equals(variantName, "topBorders"))
					{
						owner.chosen = 5;
					}
					else if (StringImpl.equals(variantName, "horizBorders"))
					{
						owner.chosen = 6;
					}
					else if (StringImpl.equals(variantName, "bottomBorders"))
					{
						owner.chosen = 7;
					}
					else if (StringImpl.equals(variantName, "leftBorders"))
					{
						owner.chosen = 8;
					}
					else if (StringImpl.equals(variantName, "vertBorders"))
					{
						owner.chosen = 9;
					}
					else if (StringImpl.equals(variantName, "rightBorders"))
					{
						owner.chosen = 10;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 11;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// Rejects a second done() on the same Constr, so the stored result is never
					// replaced.
					SchemaException.ensure(owner.resultOrNull == null);
					// Maps the chosen number to the shared instance with the same number; these
					// case labels must match the numbers assigned in untypedVariantConstr.
					switch (owner.chosen)
					{
						case 0:  owner.resultOrNull = BordersAction.createShowBordersDialog();
							break;

						case 1:  owner.resultOrNull = BordersAction.createAllBorders();
							break;

						case 2:  owner.resultOrNull = BordersAction.createOuterBorders();
							break;

						case 3:  owner.resultOrNull = BordersAction.createInnerBorders();
							break;

						case 4:  owner.resultOrNull = BordersAction.createNoneBorders();
							break;

						case 5:  owner.resultOrNull = BordersAction.createTopBorders();
							break;

						case 6:  owner.resultOrNull = BordersAction.createHorizBorders();
							break;

						case 7:  owner.resultOrNull = BordersAction.createBottomBorders();
							break;

						case 8:  owner.resultOrNull = BordersAction.createLeftBorders();
							break;

						case 9:  owner.resultOrNull = BordersAction.createVertBorders();
							break;

						case 10:  owner.resultOrNull = BordersAction.createRightBorders();
							break;

						case 11:  owner.resultOrNull = BordersAction.createUnknownVariant();
							break;

						// Taken when done() runs before any name was chosen, since chosen is then
						// -1.
						default: throw SchemaException.err();
					}
				}
				public VariantConstrImpl(Constr a)
				{
					owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}


				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227072+5)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227072+1)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
		/// Begins a fresh build: call asUntyped(), then untypedVariantConstr with one name, then
		/// done(), then dispose(); each Constr yields exactly one value.
		/// </summary>
		[JavaFlags(8+16+1)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227072+5)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public virtual void  match()
		{
			// All branches are empty, so the only effect is the error raised for a variant
			// matching none of the twelve.
			if (isShowBordersDialog())
			{
			}
			
			else if (isAllBorders())
			{
			}
			
			else if (isOuterBorders())
			{
			}
			
			else if (isInnerBorders())
			{
			}
			
			else if (isNoneBorders())
			{
			}
			
			else if (isTopBorders())
			{
			}
			
			else if (isHorizBorders())
			{
			}
			
			else if (isBottomBorders())
			{
			}
			
			else if (isLeftBorders())
			{
			}
			
			else if (isVertBorders())
			{
			}
			
			else if (isRightBorders())
			{
			}
			
			else if (isUnknownVariant())
			{
			}
			
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Private so that the twelve static constants remain the only instances and variant stays
		/// within 0 to 11.
		/// </summary>
		private BordersAction(int variant)
		{
			this.variant = variant;
		}
		
	}
}
