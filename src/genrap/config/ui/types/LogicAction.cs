/*
 * Models a closed set of 32 editor actions, each held as one preallocated instance with a fixed
 * integer code. The create methods hand out those shared instances, and each is-predicate tests
 * for one code. match and ToString walk the predicates in declaration order and throw only for a
 * code outside the set. Equality and hashing read the code alone, so two references to the same
 * action agree under Equals, eq and GetHashCode.
 */
namespace genrap.config.ui.types {
	/// <summary>
	/// Immutable tagged value: each action is one shared instance told apart only by its variant
	/// code, 0 through 31, so equality and hashing depend on that code alone.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class LogicAction : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// XORing this constant into every hash keeps equal codes of different action types apart;
		/// for instance, variant 0 here hashes to 1601 ^ 1279165204, while MarginAction's variant 0
		/// hashes to 1601 ^ -164574812.
		/// </summary>
		private const int TYPE_HASH = 1279165204;
		/// <summary>
		/// The shared instance of this payload-free variant.
		/// </summary>
		private static readonly LogicAction CONST_ADDAVG = new LogicAction(0);
		/// <summary>
		/// The numbers passed here must match the ones tested by the is-predicates, because
		/// ToString and match find a name only through those predicates; renumbering one action
		/// means changing both places together.
		/// </summary>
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
		/// This is the only per-instance state, and it is readonly, so an instance never changes
		/// after the static initializers have built all 32 of them.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Private so that callers obtain instances only through the create methods, not by
		/// building them with a variant code.
		/// </summary>
		private LogicAction(int variant) {
			// No range check is done here; the codes stay within 0..31 only because the static
			// fields above are the sole callers.
			this.variant = variant;
		}
		/// <summary>
		/// No allocation happens here: every call returns the same object, so two calls to
		/// createAddAvg give references that are identical, not just equal.
		/// </summary>
		public static LogicAction createAddAvg() {
			return CONST_ADDAVG;
		}
		public static LogicAction createAddCount() {
			return CONST_ADDCOUNT;
		}
		public static LogicAction createAddExists() {
			return CONST_ADDEXISTS;
		}
		public static LogicAction createAddFolioSum() {
			return CONST_ADDFOLIOSUM;
		}
		public static LogicAction createAddMax() {
			return CONST_ADDMAX;
		}
		public static LogicAction createAddMin() {
			return CONST_ADDMIN;
		}
		public static LogicAction createAddSum() {
			return CONST_ADDSUM;
		}
		public static LogicAction createCopy() {
			return CONST_COPY;
		}
		public static LogicAction createCopyAsRtf() {
			return CONST_COPYASRTF;
		}
		public static LogicAction createCut() {
			return CONST_CUT;
		}
		public static LogicAction createEditHeaderFooter() {
			return CONST_EDITHEADERFOOTER;
		}
		public static LogicAction createExpand() {
			return CONST_EXPAND;
		}
		public static LogicAction createExpandInner() {
			return CONST_EXPANDINNER;
		}
		public static LogicAction createInsertColAfter() {
			return CONST_INSERTCOLAFTER;
		}
		public static LogicAction createInsertColBefore() {
			return CONST_INSERTCOLBEFORE;
		}
		public static LogicAction createSplitCell() {
			return CONST_SPLITCELL;
		}
		public static LogicAction createMergeCells() {
			return CONST_MERGECELLS;
		}
		public static LogicAction createInsertDate() {
			return CONST_INSERTDATE;
		}
		public static LogicAction createInsertImage() {
			return CONST_INSERTIMAGE;
		}
		public static LogicAction createInsertPageNumber() {
			return CONST_INSERTPAGENUMBER;
		}
		public static LogicAction createInsertRowAbove() {
			return CONST_INSERTROWABOVE;
		}
		public static LogicAction createInsertRowUnder() {
			return CONST_INSERTROWUNDER;
		}
		public static LogicAction createPaste() {
			return CONST_PASTE;
		}
		public static LogicAction createPasteFromClip() {
			return CONST_PASTEFROMCLIP;
		}
		public static LogicAction createPasteSpecial() {
			return CONST_PASTESPECIAL;
		}
		public static LogicAction createSelectAll() {
			return CONST_SELECTALL;
		}
		public static LogicAction createShowAllVars() {
			return CONST_SHOWALLVARS;
		}
		public static LogicAction createShowFormulas() {
			return CONST_SHOWFORMULAS;
		}
		public static LogicAction createShowHTabPosDialog() {
			return CONST_SHOWHTABPOSDIALOG;
		}
		public static LogicAction createShowPageSetupDialog() {
			return CONST_SHOWPAGESETUPDIALOG;
		}
		public static LogicAction createShowSpecialSigns() {
			return CONST_SHOWSPECIALSIGNS;
		}
		public static LogicAction createShowTableLines() {
			return CONST_SHOWTABLELINES;
		}
		/// <summary>
		/// Exhaustive dispatch over every variant; its branches are empty, and any code outside
		/// 0..31 reaches the final throw.
		/// </summary>
		public virtual void match() {
			// The codes are mutually exclusive, so the order of the branches does not change which
			// one is taken, but it does fix the cost: showTableLines is reached only after 31
			// failed tests.
			if (isAddAvg()) {
			}
			 else if (isAddCount()) {
			}
			 else if (isAddExists()) {
			}
			 else if (isAddFolioSum()) {
			}
			 else if (isAddMax()) {
			}
			 else if (isAddMin()) {
			}
			 else if (isAddSum()) {
			}
			 else if (isCopy()) {
			}
			 else if (isCopyAsRtf()) {
			}
			 else if (isCut()) {
			}
			 else if (isEditHeaderFooter()) {
			}
			 else if (isExpand()) {
			}
			 else if (isExpandInner()) {
			}
			 else if (isInsertColAfter()) {
			}
			 else if (isInsertColBefore()) {
			}
			 else if (isSplitCell()) {
			}
			 else if (isMergeCells()) {
			}
			 else if (isInsertDate()) {
			}
			 else if (isInsertImage()) {
			}
			 else if (isInsertPageNumber()) {
			}
			 else if (isInsertRowAbove()) {
			}
			 else if (isInsertRowUnder()) {
			}
			 else if (isPaste()) {
			}
			 else if (isPasteFromClip()) {
			}
			 else if (isPasteSpecial()) {
			}
			 else if (isSelectAll()) {
			}
			 else if (isShowAllVars()) {
			}
			 else if (isShowFormulas()) {
			}
			 else if (isShowHTabPosDialog()) {
			}
			 else if (isShowPageSetupDialog()) {
			}
			 else if (isShowSpecialSigns()) {
			}
			 else if (isShowTableLines()) {
			}
			 else {
				// This differs from ToString, which reports an out-of-range code through
				// SchemaException.err rather than through this error builder with the instance
				// attached.
				throw ocean.common.Err.errM((object)this);
			}
		}
		/// <summary>
		/// Variant 0 means addAvg; each following predicate checks the next code in declaration
		/// order, ending with 31 for showTableLines.
		/// </summary>
		public virtual bool isAddAvg() {
			int a;
			// The int temporary only carries the comparison result; the method returns true
			// exactly when the code is 0, the same as the shorter ternary form used by the
			// predicates below.
			if (variant != 0) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		public virtual bool isAddCount() {
			// The ternary yields 1 or 0 and the comparison with 0 turns it back into a bool, so
			// the result is simply whether the code equals 1.
			return (variant == 1?1 : 0) != 0;
		}
		public virtual bool isAddExists() {
			return (variant == 2?1 : 0) != 0;
		}
		public virtual bool isAddFolioSum() {
			return (variant == 3?1 : 0) != 0;
		}
		public virtual bool isAddMax() {
			return (variant == 4?1 : 0) != 0;
		}
		public virtual bool isAddMin() {
			return (variant == 5?1 : 0) != 0;
		}
		public virtual bool isAddSum() {
			return (variant == 6?1 : 0) != 0;
		}
		public virtual bool isCopy() {
			return (variant == 7?1 : 0) != 0;
		}
		public virtual bool isCopyAsRtf() {
			return (variant == 8?1 : 0) != 0;
		}
		public virtual bool isCut() {
			return (variant == 9?1 : 0) != 0;
		}
		public virtual bool isEditHeaderFooter() {
			return (variant == 10?1 : 0) != 0;
		}
		public virtual bool isExpand() {
			return (variant == 11?1 : 0) != 0;
		}
		public virtual bool isExpandInner() {
			return (variant == 12?1 : 0) != 0;
		}
		public virtual bool isInsertColAfter() {
			return (variant == 13?1 : 0) != 0;
		}
		public virtual bool isInsertColBefore() {
			return (variant == 14?1 : 0) != 0;
		}
		public virtual bool isSplitCell() {
			return (variant == 15?1 : 0) != 0;
		}
		public virtual bool isMergeCells() {
			return (variant == 16?1 : 0) != 0;
		}
		public virtual bool isInsertDate() {
			return (variant == 17?1 : 0) != 0;
		}
		public virtual bool isInsertImage() {
			return (variant == 18?1 : 0) != 0;
		}
		public virtual bool isInsertPageNumber() {
			return (variant == 19?1 : 0) != 0;
		}
		public virtual bool isInsertRowAbove() {
			return (variant == 20?1 : 0) != 0;
		}
		public virtual bool isInsertRowUnder() {
			return (variant == 21?1 : 0) != 0;
		}
		public virtual bool isPaste() {
			return (variant == 22?1 : 0) != 0;
		}
		public virtual bool isPasteFromClip() {
			return (variant == 23?1 : 0) != 0;
		}
		public virtual bool isPasteSpecial() {
			return (variant == 24?1 : 0) != 0;
		}
		public virtual bool isSelectAll() {
			return (variant == 25?1 : 0) != 0;
		}
		public virtual bool isShowAllVars() {
			return (variant == 26?1 : 0) != 0;
		}
		public virtual bool isShowFormulas() {
			return (variant == 27?1 : 0) != 0;
		}
		public virtual bool isShowHTabPosDialog() {
			return (variant == 28?1 : 0) != 0;
		}
		public virtual bool isShowPageSetupDialog() {
			return (variant == 29?1 : 0) != 0;
		}
		public virtual bool isShowSpecialSigns() {
			return (variant == 30?1 : 0) != 0;
		}
		public virtual bool isShowTableLines() {
			return (variant == 31?1 : 0) != 0;
		}
		/// <summary>
		/// The returned names are the camel-case variant names, so renaming a variant changes the
		/// text output.
		/// </summary>
		public override string ToString() {
			// The name is found by a linear walk, so the cost grows with the code; for example,
			// createCut(), code 9, fails nine tests and returns "cut" on the tenth.
			if (isAddAvg()) {
				return "addAvg";
			}
			if (isAddCount()) {
				return "addCount";
			}
			if (isAddExists()) {
				return "addExists";
			}
			if (isAddFolioSum()) {
				return "addFolioSum";
			}
			if (isAddMax()) {
				return "addMax";
			}
			if (isAddMin()) {
				return "addMin";
			}
			if (isAddSum()) {
				return "addSum";
			}
			if (isCopy()) {
				return "copy";
			}
			if (isCopyAsRtf()) {
				return "copyAsRtf";
			}
			if (isCut()) {
				return "cut";
			}
			if (isEditHeaderFooter()) {
				return "editHeaderFooter";
			}
			if (isExpand()) {
				return "expand";
			}
			if (isExpandInner()) {
				return "expandInner";
			}
			if (isInsertColAfter()) {
				return "insertColAfter";
			}
			if (isInsertColBefore()) {
				return "insertColBefore";
			}
			if (isSplitCell()) {
				return "splitCell";
			}
			if (isMergeCells()) {
				return "mergeCells";
			}
			if (isInsertDate()) {
				return "insertDate";
			}
			if (isInsertImage()) {
				return "insertImage";
			}
			if (isInsertPageNumber()) {
				return "insertPageNumber";
			}
			if (isInsertRowAbove()) {
				return "insertRowAbove";
			}
			if (isInsertRowUnder()) {
				return "insertRowUnder";
			}
			if (isPaste()) {
				return "paste";
			}
			if (isPasteFromClip()) {
				return "pasteFromClip";
			}
			if (isPasteSpecial()) {
				return "pasteSpecial";
			}
			if (isSelectAll()) {
				return "selectAll";
			}
			if (isShowAllVars()) {
				return "showAllVars";
			}
			if (isShowFormulas()) {
				return "showFormulas";
			}
			if (isShowHTabPosDialog()) {
				return "showHTabPosDialog";
			}
			if (isShowPageSetupDialog()) {
				return "showPageSetupDialog";
			}
			if (isShowSpecialSigns()) {
				return "showSpecialSigns";
			}
			if (isShowTableLines()) {
				return "showTableLines";
			}
			// Reached only when the variant code is outside 0..31.
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Null gives false rather than throwing, which lets Equals rely on this method.
		/// </summary>
		public virtual bool eq(LogicAction obj) {
			// A null argument gets an explicit check here so that the field read on the next line
			// cannot fail.
			if (obj == null) {
				return false;
			}
			// Codes are compared rather than references, so an instance copied through
			// MemberwiseClone still counts as equal to the shared instance it came from.
			return (variant == obj.variant?1 : 0) != 0;
		}
		/// <summary>
		/// Since this and GetHashCode both depend only on the variant, equal actions always produce
		/// equal hashes, as hashed collections require.
		/// </summary>
		public override bool Equals(object obj) {
			int a;
			// The type test comes first, so a null or a foreign object yields false before any
			// cast.
			if (!(obj is LogicAction) || !eq((LogicAction)obj)) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		/// <summary>
		/// The same formula is used by every enumeration type here and varies only in TYPE_HASH.
		/// Example: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives 1*(-78)+1601 = 1523.
		/// Each result is then XORed with the type constant.
		/// </summary>
		public override int GetHashCode() {
			// In C#, + binds tighter than ^, so the quadratic is finished before the XOR. Example:
			// variant 31 gives 31*(31-79) = -1488, and -1488+1601 = 113. For codes below 40 the
			// quadratic keeps falling, so codes 0..31 give distinct values from 1601 down to 113,
			// and XOR with one fixed constant keeps them distinct.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		/// <summary>
		/// Forwards to the runtime clone hook before making the shallow copy that .NET provides.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
			// If the hook throws, for instance with the declared CloneNotSupportedException, the
			// method stops before the copy is made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The copy holds the same variant code, so it is a separate object that Equals still
			// treats as equal to this one.
			return base.MemberwiseClone();
		}
	}
}
