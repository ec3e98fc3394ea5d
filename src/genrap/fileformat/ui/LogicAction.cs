/*
 * Models a closed set of 33 named actions, each one a shared, immutable LogicAction holding an
 * integer variant from 0 to 32. Callers get values from the static create methods and test them
 * with the matching is methods. ToString and the traverser turn a value into its variant name, and
 * Constr turns a name back into the shared value. Building goes through one Constr in a fixed
 * order: untypedVariantConstr picks the name, done makes the instance, and dispose returns it.
 */
namespace genrap.fileformat.ui
{
	/// <summary>
	/// Enum-like immutable value: the only state is an integer variant, and the shown code creates
	/// exactly one instance per variant. Numbers and names must match in the constant fields, the
	/// is methods, ToString, getVariantName, untypedVariantConstr and done. If one of these is
	/// renumbered or renamed alone, turning a value into a name and back gives a different action
	/// or throws.
	/// </summary>
	public class LogicAction : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Schema description built from this type with typeof, held once for the whole process.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(LogicAction));
		public const string TYPE_NAME = "LogicAction";
		/// <summary>
		/// Fixed constant XORed into every hash code, so the hash depends on this type as well as
		/// on the variant.
		/// </summary>
		private const int TYPE_HASH = 1279165204;
		/// <summary>
		/// The shared instances, one per variant number. The number passed here is the value's
		/// identity, so each number from 0 to 32 must appear exactly once and agree with the is
		/// method and names of the same action.
		/// </summary>
		private static readonly LogicAction CONST_ADDAVG = new LogicAction(0);
		private static readonly LogicAction CONST_ADDCOUNT = new LogicAction(1);
		private static readonly LogicAction CONST_ADDEXISTS = new LogicAction(2);
		private static readonly LogicAction CONST_ADDFOLIOSUM = new LogicAction(3);
		private static readonly LogicAction CONST_ADDMAX = new LogicAction(4);
		private static readonly LogicAction CONST_ADDMIN = new LogicAction(5);
		private static readonly LogicAction CONST_ADDSUM = new LogicAction(6);
		private static readonly LogicAction CONST_COPY = new LogicAction(7);
		private static readonly LogicAction CONST_COPYASRTF = new LogicAction(8);
		private static readonly LogicAction CONST_CUT = new LogicAction(9);
		private static readonly LogicAction CONST_EDITHEADERFOOTER = new LogicAction(10);
		private static readonly LogicAction CONST_EXPAND = new LogicAction(11);
		private static readonly LogicAction CONST_EXPANDINNER = new LogicAction(12);
		private static readonly LogicAction CONST_INSERTCOLAFTER = new LogicAction(13);
		private static readonly LogicAction CONST_INSERTCOLBEFORE = new LogicAction(14);
		private static readonly LogicAction CONST_SPLITCELL = new LogicAction(15);
		private static readonly LogicAction CONST_MERGECELLS = new LogicAction(16);
		private static readonly LogicAction CONST_INSERTDATE = new LogicAction(17);
		private static readonly LogicAction CONST_INSERTIMAGE = new LogicAction(18);
		private static readonly LogicAction CONST_INSERTPAGENUMBER = new LogicAction(19);
		private static readonly LogicAction CONST_INSERTROWABOVE = new LogicAction(20);
		private static readonly LogicAction CONST_INSERTROWUNDER = new LogicAction(21);
		private static readonly LogicAction CONST_PASTE = new LogicAction(22);
		private static readonly LogicAction CONST_PASTEFROMCLIP = new LogicAction(23);
		private static readonly LogicAction CONST_PASTESPECIAL = new LogicAction(24);
		private static readonly LogicAction CONST_SELECTALL = new LogicAction(25);
		private static readonly LogicAction CONST_SHOWALLVARS = new LogicAction(26);
		private static readonly LogicAction CONST_SHOWFORMULAS = new LogicAction(27);
		private static readonly LogicAction CONST_SHOWHTABPOSDIALOG = new LogicAction(28);
		private static readonly LogicAction CONST_SHOWPAGESETUPDIALOG = new LogicAction(29);
		private static readonly LogicAction CONST_SHOWSPECIALSIGNS = new LogicAction(30);
		private static readonly LogicAction CONST_SHOWTABLELINES = new LogicAction(31);
		/// <summary>
		/// unknownVariant is an ordinary member with number 32 and its own name, and it is handled
		/// exactly like the other 32 variants everywhere in this class.
		/// </summary>
		private static readonly LogicAction CONST_UNKNOWNVARIANT = new LogicAction(32);
		/// <summary>
		/// Only field; equality, hashing, naming and the is tests all read it.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Private, so in the shown code instances come only from the static fields above, which
		/// keeps variant within 0 to 32.
		/// </summary>
		private LogicAction(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// Each create method returns its shared instance and allocates nothing, so two calls for
		/// the same action give the same reference as well as equal values.
		/// </summary>
		public static LogicAction createAddAvg()
		{
			return CONST_ADDAVG;
		}
		public static LogicAction createAddCount()
		{
			return CONST_ADDCOUNT;
		}
		public static LogicAction createAddExists()
		{
			return CONST_ADDEXISTS;
		}
		public static LogicAction createAddFolioSum()
		{
			return CONST_ADDFOLIOSUM;
		}
		public static LogicAction createAddMax()
		{
			return CONST_ADDMAX;
		}
		public static LogicAction createAddMin()
		{
			return CONST_ADDMIN;
		}
		public static LogicAction createAddSum()
		{
			return CONST_ADDSUM;
		}
		public static LogicAction createCopy()
		{
			return CONST_COPY;
		}
		public static LogicAction createCopyAsRtf()
		{
			return CONST_COPYASRTF;
		}
		public static LogicAction createCut()
		{
			return CONST_CUT;
		}
		public static LogicAction createEditHeaderFooter()
		{
			return CONST_EDITHEADERFOOTER;
		}
		public static LogicAction createExpand()
		{
			return CONST_EXPAND;
		}
		public static LogicAction createExpandInner()
		{
			return CONST_EXPANDINNER;
		}
		public static LogicAction createInsertColAfter()
		{
			return CONST_INSERTCOLAFTER;
		}
		public static LogicAction createInsertColBefore()
		{
			return CONST_INSERTCOLBEFORE;
		}
		public static LogicAction createSplitCell()
		{
			return CONST_SPLITCELL;
		}
		public static LogicAction createMergeCells()
		{
			return CONST_MERGECELLS;
		}
		public static LogicAction createInsertDate()
		{
			return CONST_INSERTDATE;
		}
		public static LogicAction createInsertImage()
		{
			return CONST_INSERTIMAGE;
		}
		public static LogicAction createInsertPageNumber()
		{
			return CONST_INSERTPAGENUMBER;
		}
		public static LogicAction createInsertRowAbove()
		{
			return CONST_INSERTROWABOVE;
		}
		public static LogicAction createInsertRowUnder()
		{
			return CONST_INSERTROWUNDER;
		}
		public static LogicAction createPaste()
		{
			return CONST_PASTE;
		}
		public static LogicAction createPasteFromClip()
		{
			return CONST_PASTEFROMCLIP;
		}
		public static LogicAction createPasteSpecial()
		{
			return CONST_PASTESPECIAL;
		}
		public static LogicAction createSelectAll()
		{
			return CONST_SELECTALL;
		}
		public static LogicAction createShowAllVars()
		{
			return CONST_SHOWALLVARS;
		}
		public static LogicAction createShowFormulas()
		{
			return CONST_SHOWFORMULAS;
		}
		public static LogicAction createShowHTabPosDialog()
		{
			return CONST_SHOWHTABPOSDIALOG;
		}
		public static LogicAction createShowPageSetupDialog()
		{
			return CONST_SHOWPAGESETUPDIALOG;
		}
		public static LogicAction createShowSpecialSigns()
		{
			return CONST_SHOWSPECIALSIGNS;
		}
		public static LogicAction createShowTableLines()
		{
			return CONST_SHOWTABLELINES;
		}
		/// <summary>
		/// Returns the shared variant 32 instance; Constr.done also reaches it through this method
		/// for the name "unknownVariant".
		/// </summary>
		public static LogicAction createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Exhaustiveness check: returns if the variant matches one of the 33 is tests, and throws
		/// otherwise.
		/// </summary>
		public virtual void match()
		{
			if (isAddAvg()
				|| isAddCount()
				|| isAddExists()
				|| isAddFolioSum()
				|| isAddMax()
				|| isAddMin()
				|| isAddSum()
				|| isCopy()
				|| isCopyAsRtf()
				|| isCut()
				|| isEditHeaderFooter()
				|| isExpand()
				|| isExpandInner()
				|| isInsertColAfter()
				|| isInsertColBefore()
				|| isSplitCell()
				|| isMergeCells()
				|| isInsertDate()
				|| isInsertImage()
				|| isInsertPageNumber()
				|| isInsertRowAbove()
				|| isInsertRowUnder()
				|| isPaste()
				|| isPasteFromClip()
				|| isPasteSpecial()
				|| isSelectAll()
				|| isShowAllVars()
				|| isShowFormulas()
				|| isShowHTabPosDialog()
				|| isShowPageSetupDialog()
				|| isShowSpecialSigns()
				|| isShowTableLines()
				|| isUnknownVariant())
			{
				return;
			}
			// Reached only for a variant outside 0 to 32, which the shown constructors never
			// produce; the error built by Err.errM receives this instance.
			throw ocean.common.Err.errM(this);
		}
		/// <summary>
		/// The if/else into a temporary int gives the same result as variant == 0: variant 0 sets a
		/// to 1 and returns true, any other variant sets it to 0 and returns false.
		/// </summary>
		public virtual bool isAddAvg()
		{
			int a;
			if (this.variant != 0)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}
		/// <summary>
		/// Each is method compares variant with one fixed number, so exactly one of the 33 tests is
		/// true for any instance made here.
		/// </summary>
		public virtual bool isAddCount()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}
		public virtual bool isAddExists()
		{
			return (this.variant == 2 ? 1 : 0) != 0;
		}
		public virtual bool isAddFolioSum()
		{
			return (this.variant == 3 ? 1 : 0) != 0;
		}
		public virtual bool isAddMax()
		{
			return (this.variant == 4 ? 1 : 0) != 0;
		}
		public virtual bool isAddMin()
		{
			return (this.variant == 5 ? 1 : 0) != 0;
		}
		public virtual bool isAddSum()
		{
			return (this.variant == 6 ? 1 : 0) != 0;
		}
		public virtual bool isCopy()
		{
			return (this.variant == 7 ? 1 : 0) != 0;
		}
		public virtual bool isCopyAsRtf()
		{
			return (this.variant == 8 ? 1 : 0) != 0;
		}
		public virtual bool isCut()
		{
			return (this.variant == 9 ? 1 : 0) != 0;
		}
		public virtual bool isEditHeaderFooter()
		{
			return (this.variant == 10 ? 1 : 0) != 0;
		}
		public virtual bool isExpand()
		{
			return (this.variant == 11 ? 1 : 0) != 0;
		}
		public virtual bool isExpandInner()
		{
			return (this.variant == 12 ? 1 : 0) != 0;
		}
		public virtual bool isInsertColAfter()
		{
			return (this.variant == 13 ? 1 : 0) != 0;
		}
		public virtual bool isInsertColBefore()
		{
			return (this.variant == 14 ? 1 : 0) != 0;
		}
		public virtual bool isSplitCell()
		{
			return (this.variant == 15 ? 1 : 0) != 0;
		}
		public virtual bool isMergeCells()
		{
			return (this.variant == 16 ? 1 : 0) != 0;
		}
		public virtual bool isInsertDate()
		{
			return (this.variant == 17 ? 1 : 0) != 0;
		}
		public virtual bool isInsertImage()
		{
			return (this.variant == 18 ? 1 : 0) != 0;
		}
		public virtual bool isInsertPageNumber()
		{
			return (this.variant == 19 ? 1 : 0) != 0;
		}
		public virtual bool isInsertRowAbove()
		{
			return (this.variant == 20 ? 1 : 0) != 0;
		}
		public virtual bool isInsertRowUnder()
		{
			return (this.variant == 21 ? 1 : 0) != 0;
		}
		public virtual bool isPaste()
		{
			return (this.variant == 22 ? 1 : 0) != 0;
		}
		public virtual bool isPasteFromClip()
		{
			return (this.variant == 23 ? 1 : 0) != 0;
		}
		public virtual bool isPasteSpecial()
		{
			return (this.variant == 24 ? 1 : 0) != 0;
		}
		public virtual bool isSelectAll()
		{
			return (this.variant == 25 ? 1 : 0) != 0;
		}
		public virtual bool isShowAllVars()
		{
			return (this.variant == 26 ? 1 : 0) != 0;
		}
		public virtual bool isShowFormulas()
		{
			return (this.variant == 27 ? 1 : 0) != 0;
		}
		public virtual bool isShowHTabPosDialog()
		{
			return (this.variant == 28 ? 1 : 0) != 0;
		}
		public virtual bool isShowPageSetupDialog()
		{
			return (this.variant == 29 ? 1 : 0) != 0;
		}
		public virtual bool isShowSpecialSigns()
		{
			return (this.variant == 30 ? 1 : 0) != 0;
		}
		public virtual bool isShowTableLines()
		{
			return (this.variant == 31 ? 1 : 0) != 0;
		}
		public virtual bool isUnknownVariant()
		{
			return (this.variant == 32 ? 1 : 0) != 0;
		}
		/// <summary>
		/// Checks the is methods in variant order and returns the first match's name, e.g. variant
		/// 8 gives "copyAsRtf". These strings are the same ones untypedVariantConstr accepts and
		/// getVariantName returns, so a changed name must be changed in all three.
		/// </summary>
		public override string ToString()
		{
			if (isAddAvg())
			{
				return "addAvg";
			}
			if (isAddCount())
			{
				return "addCount";
			}
			if (isAddExists())
			{
				return "addExists";
			}
			if (isAddFolioSum())
			{
				return "addFolioSum";
			}
			if (isAddMax())
			{
				return "addMax";
			}
			if (isAddMin())
			{
				return "addMin";
			}
			if (isAddSum())
			{
				return "addSum";
			}
			if (isCopy())
			{
				return "copy";
			}
			if (isCopyAsRtf())
			{
				return "copyAsRtf";
			}
			if (isCut())
			{
				return "cut";
			}
			if (isEditHeaderFooter())
			{
				return "editHeaderFooter";
			}
			if (isExpand())
			{
				return "expand";
			}
			if (isExpandInner())
			{
				return "expandInner";
			}
			if (isInsertColAfter())
			{
				return "insertColAfter";
			}
			if (isInsertColBefore())
			{
				return "insertColBefore";
			}
			if (isSplitCell())
			{
				return "splitCell";
			}
			if (isMergeCells())
			{
				return "mergeCells";
			}
			if (isInsertDate())
			{
				return "insertDate";
			}
			if (isInsertImage())
			{
				return "insertImage";
			}
			if (isInsertPageNumber())
			{
				return "insertPageNumber";
			}
			if (isInsertRowAbove())
			{
				return "insertRowAbove";
			}
			if (isInsertRowUnder())
			{
				return "insertRowUnder";
			}
			if (isPaste())
			{
				return "paste";
			}
			if (isPasteFromClip())
			{
				return "pasteFromClip";
			}
			if (isPasteSpecial())
			{
				return "pasteSpecial";
			}
			if (isSelectAll())
			{
				return "selectAll";
			}
			if (isShowAllVars())
			{
				return "showAllVars";
			}
			if (isShowFormulas())
			{
				return "showFormulas";
			}
			if (isShowHTabPosDialog())
			{
				return "showHTabPosDialog";
			}
			if (isShowPageSetupDialog())
			{
				return "showPageSetupDialog";
			}
			if (isShowSpecialSigns())
			{
				return "showSpecialSigns";
			}
			if (isShowTableLines())
			{
				return "showTableLines";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			// Only reachable for a variant outside 0 to 32.
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Typed equality: a null argument gives false, otherwise two instances are equal exactly
		/// when their variant numbers match, whether or not they are the same reference.
		/// </summary>
		public virtual bool eq(LogicAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (this.variant == obj.variant ? 1 : 0) != 0;
		}
		/// <summary>
		/// The is test fails for null and for any other type, so both give false before eq is
		/// called; otherwise the result is eq's.
		/// </summary>
		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is LogicAction) || !eq((LogicAction) obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}
		/// <summary>
		/// C# precedence makes this ((variant * (variant - 79)) + 1601) ^ TYPE_HASH. Worked values
		/// before the XOR: variant 0 gives 1601, variant 7 gives 7 * -72 + 1601 = 1097, variant 32
		/// gives 32 * -47 + 1601 = 97. The quadratic falls steadily from 0 to 32, and XOR with a
		/// fixed constant keeps distinct inputs distinct, so all 33 variants get different hash
		/// codes and equal values get equal ones.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		/// <summary>
		/// Each call wraps a new VariantTraverserImpl pointing at this instance; the traverser
		/// reads only the variant name, since no variant carries a value.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
		}
		/// <summary>
		/// Returns a fresh builder with no variant chosen; each value to be rebuilt needs its own
		/// Constr, because a Constr can choose and finish only once.
		/// </summary>
		public static LogicAction.Constr constructor()
		{
			return new LogicAction.Constr();
		}
		/// <summary>
		/// Single-use builder whose state is changed by its nested VariantConstrImpl. The order it
		/// requires is one untypedVariantConstr, then one done, then dispose.
		/// </summary>
		public class Constr
		{
			public Constr()
			{
				// -1 marks that no variant name has been chosen yet; the valid chosen values are 0
				// to 32.
				chosen = -1;
				resultOrNull = null;
			}
			/// <summary>
			/// Each call makes a new adapter, but every adapter writes to this same Constr, so a
			/// name chosen through one adapter is seen by all.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}
			/// <summary>
			/// Returns the built instance only after done has set it; before that the ensure guard
			/// is given false. It leaves the state unchanged, so later calls return the same shared
			/// instance.
			/// </summary>
			public virtual LogicAction dispose()
			{
				int a;
				if (resultOrNull == null)
				{
					a = 0;
				}
				else
				{
					a = 1;
				}
				schema.runtime.err.SchemaException.ensure(a != 0);
				return resultOrNull;
			}
			/// <summary>
			/// Set by untypedVariantConstr and read by done, which maps the number to a shared
			/// instance.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Null until done succeeds; dispose and done both test it to check the call order.
			/// </summary>
			private LogicAction resultOrNull;
			/// <summary>
			/// Carries out the variant-choosing protocol for its owner Constr; all of its state is
			/// stored in the owner.
			/// </summary>
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				private LogicAction.Constr owner;
				public VariantConstrImpl(LogicAction.Constr owner)
				{
					this.owner = owner;
				}
				/// <summary>
				/// Throws for every name: no variant here carries a value, so a variant can only be
				/// chosen by name through untypedVariantConstr.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
				{
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Maps a name to its variant number with case-sensitive exact string comparison,
				/// e.g. "copy" sets chosen to 7. A null or unmatched name falls through to the
				/// final throw.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					// The guard requires that no name was chosen before, so a second successful
					// call on the same Constr is rejected.
					schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1 ? 1 : 0) != 0);
					if (variantName == "addAvg")
					{
						this.owner.chosen = 0;
					}
					else if (variantName == "addCount")
					{
						this.owner.chosen = 1;
					}
					else if (variantName == "addExists")
					{
						this.owner.chosen = 2;
					}
					else if (variantName == "addFolioSum")
					{
						this.owner.chosen = 3;
					}
					else if (variantName == "addMax")
					{
						this.owner.chosen = 4;
					}
					else if (variantName == "addMin")
					{
						this.owner.chosen = 5;
					}
					else if (variantName == "addSum")
					{
						this.owner.chosen = 6;
					}
					else if (variantName == "copy")
					{
						this.owner.chosen = 7;
					}
					else if (variantName == "copyAsRtf")
					{
						this.owner.chosen = 8;
					}
					else if (variantName == "cut")
					{
						this.owner.chosen = 9;
					}
					else if (variantName == "editHeaderFooter")
					{
						this.owner.chosen = 10;
					}
					else if (variantName == "expand")
					{
						this.owner.chosen = 11;
					}
					else if (variantName == "expandInner")
					{
						this.owner.chosen = 12;
					}
					else if (variantName == "insertColAfter")
					{
						this.owner.chosen = 13;
					}
					else if (variantName == "insertColBefore")
					{
						this.owner.chosen = 14;
					}
					else if (variantName == "splitCell")
					{
						this.owner.chosen = 15;
					}
					else if (variantName == "mergeCells")
					{
						this.owner.chosen = 16;
					}
					else if (variantName == "insertDate")
					{
						this.owner.chosen = 17;
					}
					else if (variantName == "insertImage")
					{
						this.owner.chosen = 18;
					}
					else if (variantName == "insertPageNumber")
					{
						this.owner.chosen = 19;
					}
					else if (variantName == "insertRowAbove")
					{
						this.owner.chosen = 20;
					}
					else if (variantName == "insertRowUnder")
					{
						this.owner.chosen = 21;
					}
					else if (variantName == "paste")
					{
						this.owner.chosen = 22;
					}
					else if (variantName == "pasteFromClip")
					{
						this.owner.chosen = 23;
					}
					else if (variantName == "pasteSpecial")
					{
						this.owner.chosen = 24;
					}
					else if (variantName == "selectAll")
					{
						this.owner.chosen = 25;
					}
					else if (variantName == "showAllVars")
					{
						this.owner.chosen = 26;
					}
					else if (variantName == "showFormulas")
					{
						this.owner.chosen = 27;
					}
					else if (variantName == "showHTabPosDialog")
					{
						this.owner.chosen = 28;
					}
					else if (variantName == "showPageSetupDialog")
					{
						this.owner.chosen = 29;
					}
					else if (variantName == "showSpecialSigns")
					{
						this.owner.chosen = 30;
					}
					else if (variantName == "showTableLines")
					{
						this.owner.chosen = 31;
					}
					else if (variantName == "unknownVariant")
					{
						this.owner.chosen = 32;
					}
					else
					{
						// The throw happens before any assignment, so chosen stays -1 and a later
						// call with a valid name can still succeed.
						throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Turns the chosen number into the shared instance and stores it for dispose; it
				/// must run after untypedVariantConstr and at most once.
				/// </summary>
				public virtual void done()
				{
					int b;
					// The guard requires that no result exists yet, so calling done a second time
					// is rejected.
					if (this.owner.resultOrNull != null)
					{
						b = 0;
					}
					else
					{
						b = 1;
					}
					schema.runtime.err.SchemaException.ensure(b != 0);
					// Each case calls the matching create method, e.g. chosen 7 stores the same
					// instance that createCopy returns. The case numbers must agree with those
					// assigned in untypedVariantConstr.
					switch (this.owner.chosen)
					{
						case 0:
							this.owner.resultOrNull = LogicAction.createAddAvg();
							break;
						case 1:
							this.owner.resultOrNull = LogicAction.createAddCount();
							break;
						case 2:
							this.owner.resultOrNull = LogicAction.createAddExists();
							break;
						case 3:
							this.owner.resultOrNull = LogicAction.createAddFolioSum();
							break;
						case 4:
							this.owner.resultOrNull = LogicAction.createAddMax();
							break;
						case 5:
							this.owner.resultOrNull = LogicAction.createAddMin();
							break;
						case 6:
							this.owner.resultOrNull = LogicAction.createAddSum();
							break;
						case 7:
							this.owner.resultOrNull = LogicAction.createCopy();
							break;
						case 8:
							this.owner.resultOrNull = LogicAction.createCopyAsRtf();
							break;
						case 9:
							this.owner.resultOrNull = LogicAction.createCut();
							break;
						case 10:
							this.owner.resultOrNull = LogicAction.createEditHeaderFooter();
							break;
						case 11:
							this.owner.resultOrNull = LogicAction.createExpand();
							break;
						case 12:
							this.owner.resultOrNull = LogicAction.createExpandInner();
							break;
						case 13:
							this.owner.resultOrNull = LogicAction.createInsertColAfter();
							break;
						case 14:
							this.owner.resultOrNull = LogicAction.createInsertColBefore();
							break;
						case 15:
							this.owner.resultOrNull = LogicAction.createSplitCell();
							break;
						case 16:
							this.owner.resultOrNull = LogicAction.createMergeCells();
							break;
						case 17:
							this.owner.resultOrNull = LogicAction.createInsertDate();
							break;
						case 18:
							this.owner.resultOrNull = LogicAction.createInsertImage();
							break;
						case 19:
							this.owner.resultOrNull = LogicAction.createInsertPageNumber();
							break;
						case 20:
							this.owner.resultOrNull = LogicAction.createInsertRowAbove();
							break;
						case 21:
							this.owner.resultOrNull = LogicAction.createInsertRowUnder();
							break;
						case 22:
							this.owner.resultOrNull = LogicAction.createPaste();
							break;
						case 23:
							this.owner.resultOrNull = LogicAction.createPasteFromClip();
							break;
						case 24:
							this.owner.resultOrNull = LogicAction.createPasteSpecial();
							break;
						case 25:
							this.owner.resultOrNull = LogicAction.createSelectAll();
							break;
						case 26:
							this.owner.resultOrNull = LogicAction.createShowAllVars();
							break;
						case 27:
							this.owner.resultOrNull = LogicAction.createShowFormulas();
							break;
						case 28:
							this.owner.resultOrNull = LogicAction.createShowHTabPosDialog();
							break;
						case 29:
							this.owner.resultOrNull = LogicAction.createShowPageSetupDialog();
							break;
						case 30:
							this.owner.resultOrNull = LogicAction.createShowSpecialSigns();
							break;
						case 31:
							this.owner.resultOrNull = LogicAction.createShowTableLines();
							break;
						case 32:
							this.owner.resultOrNull = LogicAction.createUnknownVariant();
							break;
						default:
							// Reached when chosen is still -1, that is, when done is called before
							// a valid name was chosen.
							throw schema.runtime.err.SchemaException.err();
					}
				}
			}
		}
		/// <summary>
		/// Exposes a LogicAction to schema-driven traversal as a variant that has only a name.
		/// </summary>
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			private LogicAction target;
			public VariantTraverserImpl(LogicAction target)
			{
				this.target = target;
			}
			/// <summary>
			/// Always null, because no variant of this type carries a nested value.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				return null;
			}
			/// <summary>
			/// Same lookup and strings as ToString, read through the target instance; the name
			/// returned here can be passed back to untypedVariantConstr to rebuild an equal value.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.target.isAddAvg())
				{
					return "addAvg";
				}
				if (this.target.isAddCount())
				{
					return "addCount";
				}
				if (this.target.isAddExists())
				{
					return "addExists";
				}
				if (this.target.isAddFolioSum())
				{
					return "addFolioSum";
				}
				if (this.target.isAddMax())
				{
					return "addMax";
				}
				if (this.target.isAddMin())
				{
					return "addMin";
				}
				if (this.target.isAddSum())
				{
					return "addSum";
				}
				if (this.target.isCopy())
				{
					return "copy";
				}
				if (this.target.isCopyAsRtf())
				{
					return "copyAsRtf";
				}
				if (this.target.isCut())
				{
					return "cut";
				}
				if (this.target.isEditHeaderFooter())
				{
					return "editHeaderFooter";
				}
				if (this.target.isExpand())
				{
					return "expand";
				}
				if (this.target.isExpandInner())
				{
					return "expandInner";
				}
				if (this.target.isInsertColAfter())
				{
					return "insertColAfter";
				}
				if (this.target.isInsertColBefore())
				{
					return "insertColBefore";
				}
				if (this.target.isSplitCell())
				{
					return "splitCell";
				}
				if (this.target.isMergeCells())
				{
					return "mergeCells";
				}
				if (this.target.isInsertDate())
				{
					return "insertDate";
				}
				if (this.target.isInsertImage())
				{
					return "insertImage";
				}
				if (this.target.isInsertPageNumber())
				{
					return "insertPageNumber";
				}
				if (this.target.isInsertRowAbove())
				{
					return "insertRowAbove";
				}
				if (this.target.isInsertRowUnder())
				{
					return "insertRowUnder";
				}
				if (this.target.isPaste())
				{
					return "paste";
				}
				if (this.target.isPasteFromClip())
				{
					return "pasteFromClip";
				}
				if (this.target.isPasteSpecial())
				{
					return "pasteSpecial";
				}
				if (this.target.isSelectAll())
				{
					return "selectAll";
				}
				if (this.target.isShowAllVars())
				{
					return "showAllVars";
				}
				if (this.target.isShowFormulas())
				{
					return "showFormulas";
				}
				if (this.target.isShowHTabPosDialog())
				{
					return "showHTabPosDialog";
				}
				if (this.target.isShowPageSetupDialog())
				{
					return "showPageSetupDialog";
				}
				if (this.target.isShowSpecialSigns())
				{
					return "showSpecialSigns";
				}
				if (this.target.isShowTableLines())
				{
					return "showTableLines";
				}
				if (this.target.isUnknownVariant())
				{
					return "unknownVariant";
				}
				// Only reachable if the target's variant is outside 0 to 32.
				throw schema.runtime.err.SchemaException.err();
			}
		}
	}
}
