/*
 * Models a choice among eight named values that carry no data, from avoidBreakingGridRows to
 * unknownVariant. Each value is one shared instance whose integer tag, 0 to 7, follows the order
 * of the CONST fields. Values are built by name: constructor() returns a Constr, and asUntyped()
 * gives a VariantBuilder. Its untypedVariantConstr maps the name to a tag, done turns the tag into
 * the shared instance, and dispose returns that instance. Traverser and ToString turn a tag back
 * into the same name strings. Equality and hashing use only the tag, so two references are equal
 * exactly when they hold the same tag.
 */
using System.ComponentModel;
using genrap.fileformat.ui;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.ui
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IterManipAction : ImmObject
	{
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Tag chosen by the builder. The value -1 means no name has arrived yet, and done then
			/// fails in its default branch.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set only by done. Until then dispose refuses to return anything.
			/// </summary>
			private IterManipAction resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((VariantConstr) new IterManipAction.Constr.VariantBuilder(this));
			}

			/// <summary>
			/// Returns the built value. It can be called only after the builder has received a name
			/// and run done; otherwise the ensure check throws.
			/// </summary>
			public virtual IterManipAction dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone((object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString((object) this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			[JavaFlags(32)]
			public class VariantBuilder : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private IterManipAction.Constr owner;

				/// <summary>
				/// None of the eight variants holds a value, so a request to build one with a typed
				/// payload always fails.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					// A builder takes a single name: once chosen leaves -1, any further call fails
					// this check. Names map to tags 0 to 7 in the order tested below, which
					// matches the CONST fields. A name outside these eight throws and leaves
					// chosen unchanged, so a later call can still name a valid variant.
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, (object) "avoidBreakingGridRows"))
						this.owner.chosen = 0;
					else if (StringImpl.equals(variantName, (object) "insertRowNumber"))
						this.owner.chosen = 1;
					else if (StringImpl.equals(variantName, (object) "showFilterDialog"))
						this.owner.chosen = 2;
					else if (StringImpl.equals(variantName, (object) "showHeaderFooterDialog"))
						this.owner.chosen = 3;
					else if (StringImpl.equals(variantName, (object) "showSortDialog"))
						this.owner.chosen = 4;
					else if (StringImpl.equals(variantName, (object) "showFilterForExpressionDialog"))
						this.owner.chosen = 5;
					else if (StringImpl.equals(variantName, (object) "showDetailsRow"))
						this.owner.chosen = 6;
					else if (StringImpl.equals(variantName, (object) "unknownVariant"))
						this.owner.chosen = 7;
					else
						throw SchemaException.err();
				}

				public virtual void done()
				{
					// Guards against running done twice on the same Constr.
					SchemaException.ensure(this.owner.resultOrNull == null);
					// Translates the recorded tag into the shared instance for that tag, with each
					// case mirroring the name-to-tag mapping in untypedVariantConstr. For example,
					// the name showSortDialog sets chosen to 4, and case 4 here stores
					// CONST_SHOWSORTDIALOG.
					switch (this.owner.chosen)
					{
						case 0:
							this.owner.resultOrNull = IterManipAction.createAvoidBreakingGridRows();
							break;
						case 1:
							this.owner.resultOrNull = IterManipAction.createInsertRowNumber();
							break;
						case 2:
							this.owner.resultOrNull = IterManipAction.createShowFilterDialog();
							break;
						case 3:
							this.owner.resultOrNull = IterManipAction.createShowHeaderFooterDialog();
							break;
						case 4:
							this.owner.resultOrNull = IterManipAction.createShowSortDialog();
							break;
						case 5:
							this.owner.resultOrNull = IterManipAction.createShowFilterForExpressionDialog();
							break;
						case 6:
							this.owner.resultOrNull = IterManipAction.createShowDetailsRow();
							break;
						case 7:
							this.owner.resultOrNull = IterManipAction.createUnknownVariant();
							break;
						// Reached when done is called before any name was accepted, because chosen
						// is still -1.
						default:
							throw SchemaException.err();
					}
				}

				public VariantBuilder(IterManipAction.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
						ObjectImpl.getClass((object) owner);
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone((object) this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString((object) this);
				}
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		public class Traverser : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private IterManipAction value;

			/// <summary>
			/// Variants hold no value, so nothing lies beneath the name and null is returned.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return (SchemaTraverser) null;
			}

			public virtual string getVariantName()
			{
				// For any tag from 0 to 7, exactly one predicate is true, so the order of the
				// tests does not change the result. The strings returned are the same ones
				// untypedVariantConstr accepts, so a traversed name can be fed back to a builder.
				if (this.value.isAvoidBreakingGridRows())
					return "avoidBreakingGridRows";
				else if (this.value.isInsertRowNumber())
					return "insertRowNumber";
				else if (this.value.isShowFilterDialog())
					return "showFilterDialog";
				else if (this.value.isShowHeaderFooterDialog())
					return "showHeaderFooterDialog";
				else if (this.value.isShowSortDialog())
					return "showSortDialog";
				else if (this.value.isShowFilterForExpressionDialog())
					return "showFilterForExpressionDialog";
				else if (this.value.isShowDetailsRow())
					return "showDetailsRow";
				else if (this.value.isUnknownVariant())
					return "unknownVariant";
				else
					throw SchemaException.err();
			}

			public Traverser(IterManipAction value)
			{
				this.value = value;
				if (value == null)
					ObjectImpl.getClass((object) value);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone((object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString((object) this);
			}
		}

		public static readonly Schema SCHEMA = new Schema(typeof(IterManipAction));
		public const string TYPE_NAME = "IterManipAction";
		private const int TYPE_HASH = -1047728321;
		/// <summary>
		/// These eight objects are the only instances of the type, because the private constructor
		/// is called only here. Each create method returns one of them instead of allocating, and
		/// the tag passed to each matches its name's position in untypedVariantConstr and done.
		/// </summary>
		private static readonly IterManipAction CONST_AVOIDBREAKINGGRIDROWS = new IterManipAction(0);
		private static readonly IterManipAction CONST_INSERTROWNUMBER = new IterManipAction(1);
		private static readonly IterManipAction CONST_SHOWFILTERDIALOG = new IterManipAction(2);
		private static readonly IterManipAction CONST_SHOWHEADERFOOTERDIALOG = new IterManipAction(3);
		private static readonly IterManipAction CONST_SHOWSORTDIALOG = new IterManipAction(4);
		private static readonly IterManipAction CONST_SHOWFILTERFOREXPRESSIONDIALOG = new IterManipAction(5);
		private static readonly IterManipAction CONST_SHOWDETAILSROW = new IterManipAction(6);
		private static readonly IterManipAction CONST_UNKNOWNVARIANT = new IterManipAction(7);
		private readonly int variant;

		private IterManipAction(int variant)
		{
			this.variant = variant;
		}

		public static IterManipAction createAvoidBreakingGridRows()
		{
			return IterManipAction.CONST_AVOIDBREAKINGGRIDROWS;
		}

		public static IterManipAction createInsertRowNumber()
		{
			return IterManipAction.CONST_INSERTROWNUMBER;
		}

		public static IterManipAction createShowFilterDialog()
		{
			return IterManipAction.CONST_SHOWFILTERDIALOG;
		}

		public static IterManipAction createShowHeaderFooterDialog()
		{
			return IterManipAction.CONST_SHOWHEADERFOOTERDIALOG;
		}

		public static IterManipAction createShowSortDialog()
		{
			return IterManipAction.CONST_SHOWSORTDIALOG;
		}

		public static IterManipAction createShowFilterForExpressionDialog()
		{
			return IterManipAction.CONST_SHOWFILTERFOREXPRESSIONDIALOG;
		}

		public static IterManipAction createShowDetailsRow()
		{
			return IterManipAction.CONST_SHOWDETAILSROW;
		}

		public static IterManipAction createUnknownVariant()
		{
			return IterManipAction.CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Throws unless the tag matches one of the eight variants. Every instance comes from the
		/// fields above with a tag from 0 to 7, so the check passes.
		/// </summary>
		public virtual void match()
		{
			if (!this.isAvoidBreakingGridRows()
				&& !this.isInsertRowNumber()
				&& !this.isShowFilterDialog()
				&& !this.isShowHeaderFooterDialog()
				&& !this.isShowSortDialog()
				&& !this.isShowFilterForExpressionDialog()
				&& !this.isShowDetailsRow()
				&& !this.isUnknownVariant())
				throw Err.errM((object) this);
		}

		public virtual bool isAvoidBreakingGridRows()
		{
			int a;
			if (this.variant != 0)
				a = 0;
			else
				a = 1;
			return a != 0;
		}

		public virtual bool isInsertRowNumber()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}

		public virtual bool isShowFilterDialog()
		{
			return (this.variant == 2 ? 1 : 0) != 0;
		}

		public virtual bool isShowHeaderFooterDialog()
		{
			return (this.variant == 3 ? 1 : 0) != 0;
		}

		public virtual bool isShowSortDialog()
		{
			return (this.variant == 4 ? 1 : 0) != 0;
		}

		public virtual bool isShowFilterForExpressionDialog()
		{
			return (this.variant == 5 ? 1 : 0) != 0;
		}

		public virtual bool isShowDetailsRow()
		{
			return (this.variant == 6 ? 1 : 0) != 0;
		}

		public virtual bool isUnknownVariant()
		{
			return (this.variant == 7 ? 1 : 0) != 0;
		}

		public override string ToString()
		{
			// Uses the same name strings as Traverser.getVariantName.
			if (this.isAvoidBreakingGridRows())
				return "avoidBreakingGridRows";
			else if (this.isInsertRowNumber())
				return "insertRowNumber";
			else if (this.isShowFilterDialog())
				return "showFilterDialog";
			else if (this.isShowHeaderFooterDialog())
				return "showHeaderFooterDialog";
			else if (this.isShowSortDialog())
				return "showSortDialog";
			else if (this.isShowFilterForExpressionDialog())
				return "showFilterForExpressionDialog";
			else if (this.isShowDetailsRow())
				return "showDetailsRow";
			else if (this.isUnknownVariant())
				return "unknownVariant";
			else
				throw SchemaException.err();
		}

		/// <summary>
		/// Compares tags only; a null argument gives false instead of throwing.
		/// </summary>
		public virtual bool eq(IterManipAction obj)
		{
			if (obj == null)
				return false;
			return (this.variant == obj.variant ? 1 : 0) != 0;
		}

		public override bool Equals(object obj)
		{
			int a;
			// Anything that is not an IterManipAction, including null, is unequal. Otherwise eq
			// decides by tag.
			if (!(obj is IterManipAction) || !this.eq((IterManipAction) obj))
				a = 0;
			else
				a = 1;
			return a != 0;
		}

		public override int GetHashCode()
		{
			// Multiplication binds before addition and addition before XOR, so this computes
			// (v*(v-79)+1601) ^ TYPE_HASH. Tag 0 gives 1601 ^ TYPE_HASH, and tag 7 gives
			// (7*-72+1601) = 1097 ^ TYPE_HASH. Equal tags give equal hashes, which is what Equals
			// needs.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			// Wraps this value so generic schema code can read its variant name through Traverser.
			return new SchemaTraverser((VariantTraverser) new IterManipAction.Traverser(this));
		}

		[JavaFlags(25)]
		public static IterManipAction.Constr constructor()
		{
			// Each call returns a fresh builder, because a Constr holds a single tag and a single
			// result and cannot be reused after done.
			return new IterManipAction.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
