/*
 * Represents one of four fixed barcode actions as an immutable value whose only state is an
 * integer variant from 0 to 3. Each variant exists as one shared static instance, so the create
 * methods and the builder's done() hand out those same four objects, and equality compares only
 * the integer. Reading goes through traverser(), which reports the variant name. Building goes
 * through constructor(): asUntyped() wraps the Constr, untypedVariantConstr picks a name, done()
 * stores the matching instance and dispose() returns it. Names map to numbers in the same order
 * everywhere: create, edit, barcodeIntoExpression, unknownVariant.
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
	public class BarcodeAction : ImmObject
	{
		/// <summary>
		/// Schema descriptor for this type, built once when the class is initialised.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(BarcodeAction));



		// -------------------------------------------------------------------------
		// constants
		// -------------------------------------------------------------------------

		public const System.String TYPE_NAME = "BarcodeAction";
		/// <summary>
		/// Combined by XOR into each hash code produced by GetHashCode.
		/// </summary>
		private const int TYPE_HASH = 1600201398;


		// -------------------------------------------------------------------------
		// instantiation methods
		// -------------------------------------------------------------------------

		public virtual bool isCreate()
		{
			// Variant 0; these numbers must match the CONST_ fields, ToString, the traverser and
			// the constructor's switch.
			return variant == 0;
		}

		public virtual bool isEdit()
		{
			return variant == 1;
		}

		public virtual bool isBarcodeIntoExpression()
		{
			return variant == 2;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 3;
		}

		/// <summary>
		/// Returns the same names that untypedVariantConstr accepts, so printing and then parsing
		/// gives back the identical shared instance.
		/// </summary>
		public override System.String ToString()
		{
			if (isCreate())
			{
				return "create";
			}
			else if (isEdit())
			{
				return "edit";
			}
			else if (isBarcodeIntoExpression())
			{
				return "barcodeIntoExpression";
			}
			else if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			// Reached only if variant lies outside 0 to 3, which the private constructor and the
			// four constants rule out.
			throw SchemaException.err();
		}

		/// <summary>
		/// These four are the only instances, since the private constructor is called only here;
		/// each variant has exactly one object, so reference comparison agrees with eq.
		/// </summary>
		private static readonly BarcodeAction CONST_CREATE = new BarcodeAction(0);
		private static readonly BarcodeAction CONST_EDIT = new BarcodeAction(1);
		private static readonly BarcodeAction CONST_BARCODEINTOEXPRESSION = new BarcodeAction(2);
		private static readonly BarcodeAction CONST_UNKNOWNVARIANT = new BarcodeAction(3);

		/// <summary>
		/// Returns the shared instance rather than allocating, so repeated calls give the same
		/// object.
		/// </summary>
		public static BarcodeAction createCreate()
		{
			return CONST_CREATE;
		}

		public static BarcodeAction createEdit()
		{
			return CONST_EDIT;
		}

		public static BarcodeAction createBarcodeIntoExpression()
		{
			return CONST_BARCODEINTOEXPRESSION;
		}

		public static BarcodeAction createUnknownVariant()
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
		public virtual bool eq(BarcodeAction obj)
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
			return obj is BarcodeAction && this.eq((BarcodeAction) obj);
		}

		public override int GetHashCode()
		{
			// Parsed as (variant * (variant - 79) + 1601) ^ TYPE_HASH because + binds tighter than
			// ^: variant 0 gives 1601, 1 gives 1 * -78 + 1601 = 1523, 2 gives 1447 and 3 gives
			// 1373, so the four hashes differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			// Each call wraps a new traverser around this instance.
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}


		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		public class VariantTraverserImpl : VariantTraverser
		{
			[JavaFlags(32768+2)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private BarcodeAction owner;
			public virtual SchemaTraverser tryGetValue()
			{
				// No variant carries a payload, so there is never a value to traverse.
				return null;
			}

			/// <summary>
			/// Repeats ToString's names in the same order; the two lists must change together.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (owner.isCreate())
				{
					return "create";
				}
				else if (owner.isEdit())
				{
					return "edit";
				}
				else if (owner.isBarcodeIntoExpression())
				{
					return "barcodeIntoExpression";
				}
				else if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public VariantTraverserImpl(BarcodeAction a)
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
			/// -1 until a name is chosen, then 0 to 3; done() throws while it is still -1.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Null until done() stores one of the shared instances.
			/// </summary>
			private BarcodeAction resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual BarcodeAction dispose()
			{
				// The check fails if done() has not yet run.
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

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[JavaFlags(32768+2)]
				[EditorBrowsable(EditorBrowsableState.Never)]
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
					// Names are compared exactly, e.g. "edit" sets chosen to 1; any other spelling
					// or case reaches the final else and throws, leaving chosen at -1.
					if (StringImpl.equals(variantName, "create"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "edit"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "barcodeIntoExpression"))
					{
						owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 3;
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
					switch (owner.chosen)
					{
						case 0:  owner.resultOrNull = BarcodeAction.createCreate();
							break;

						case 1:  owner.resultOrNull = BarcodeAction.createEdit();
							break;

						case 2:  owner.resultOrNull = BarcodeAction.createBarcodeIntoExpression();
							break;

						case 3:  owner.resultOrNull = BarcodeAction.createUnknownVariant();
							break;

						// Also taken when done() runs before any name was chosen, since chosen is
						// then -1.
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
		}
		/// <summary>
		/// Starts a fresh build; each Constr yields one value, as chosen and resultOrNull are set
		/// only once.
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
			// matching none of the four.
			if (isCreate())
			{
			}
			
			else if (isEdit())
			{
			}
			
			else if (isBarcodeIntoExpression())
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
		/// Private so that the four static constants remain the only instances.
		/// </summary>
		private BarcodeAction(int variant)
		{
			this.variant = variant;
		}
		
	}
}
