/*
 * Represents a closed set of 71 named variants, each a shared, immutable instance that holds only
 * an index from 0 to 70, and converts these values to and from the text names the schema runtime
 * uses. Callers get values from the create* methods, test them with the is* methods, and read
 * names through ToString or the traverser adapter. Rebuilding runs the other way: constructor()
 * gives a Constr, asUntyped wraps it in an adapter, untypedVariantConstr turns a name into an
 * index stored in the Constr, done turns that index into the matching shared constant, and dispose
 * returns it. That order is required, and the name and done steps each run at most once per
 * Constr, because the builder's two fields only move forward from their empty states.
 */
namespace genrap.fileformat.ui{
	/// <summary>
	/// Once built, an instance never changes, because its only instance field is a readonly index
	/// set in the constructor, so a value can be shared freely between callers.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GenRapShortcut : schema.runtime.datatypes.ImmObject{
		/// <summary>
		/// Static field initializers run in textual order, so SCHEMA is created before any of the
		/// variant constants that follow it.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GenRapShortcut));
		/// <summary>
		/// Being a const, this text is copied into the code that reads it at compile time, so a
		/// change here takes effect only after that code is rebuilt.
		/// </summary>
		public const string TYPE_NAME = "GenRapShortcut";
		/// <summary>
		/// Mixed into GetHashCode so this type's hashes differ from those of other schema types
		/// with the same variant index.
		/// </summary>
		private const int TYPE_HASH = 452950583;
		/// <summary>
		/// Each constant is built once during static initialization, and its argument is its
		/// variant index; the order of these fields fixes the numbering, starting with bold at 0.
		/// </summary>
		private static readonly GenRapShortcut CONST_BOLD = new GenRapShortcut(0);
		private static readonly GenRapShortcut CONST_ITALIC = new GenRapShortcut(1);
		private static readonly GenRapShortcut CONST_NEWDOCUMENT = new GenRapShortcut(2);
		private static readonly GenRapShortcut CONST_OPENDOCUMENT = new GenRapShortcut(3);
		private static readonly GenRapShortcut CONST_SAVEDOCUMENT = new GenRapShortcut(4);
		private static readonly GenRapShortcut CONST_CLOSEDOCUMENT = new GenRapShortcut(5);
		private static readonly GenRapShortcut CONST_SELECTALL = new GenRapShortcut(6);
		private static readonly GenRapShortcut CONST_COPY = new GenRapShortcut(7);
		/// <summary>
		/// Indices 7 to 9 are copy, paste and cut, in that order; the name table and the done
		/// switch must keep this exact order.
		/// </summary>
		private static readonly GenRapShortcut CONST_PASTE = new GenRapShortcut(8);
		private static readonly GenRapShortcut CONST_CUT = new GenRapShortcut(9);
		private static readonly GenRapShortcut CONST_REDO = new GenRapShortcut(10);
		private static readonly GenRapShortcut CONST_UNDO = new GenRapShortcut(11);
		private static readonly GenRapShortcut CONST_PRINT = new GenRapShortcut(12);
		private static readonly GenRapShortcut CONST_SEARCH = new GenRapShortcut(13);
		private static readonly GenRapShortcut CONST_GOTO = new GenRapShortcut(14);
		private static readonly GenRapShortcut CONST_FONT = new GenRapShortcut(15);
		private static readonly GenRapShortcut CONST_CENTER = new GenRapShortcut(16);
		private static readonly GenRapShortcut CONST_LEFTALIGN = new GenRapShortcut(17);
		private static readonly GenRapShortcut CONST_RIGHTALIGN = new GenRapShortcut(18);
		private static readonly GenRapShortcut CONST_JUSTIFY = new GenRapShortcut(19);
		private static readonly GenRapShortcut CONST_UNDERLINE = new GenRapShortcut(20);
		/// <summary>
		/// Within each key group the plain form is not always first: for key-up the modified forms
		/// take 21 to 23 and the plain keyUp comes last at 24.
		/// </summary>
		private static readonly GenRapShortcut CONST_KEYUPWITHSHIFT = new GenRapShortcut(21);
		private static readonly GenRapShortcut CONST_KEYUPWITHCTRL = new GenRapShortcut(22);
		private static readonly GenRapShortcut CONST_KEYUPWITHCTRLSHIFT = new GenRapShortcut(23);
		private static readonly GenRapShortcut CONST_KEYUP = new GenRapShortcut(24);
		private static readonly GenRapShortcut CONST_TAB = new GenRapShortcut(25);
		private static readonly GenRapShortcut CONST_SPACEBARWITHSHIFT = new GenRapShortcut(26);
		private static readonly GenRapShortcut CONST_SPACEBARWITHOUTSHIFT = new GenRapShortcut(27);
		private static readonly GenRapShortcut CONST_SPACEBARWITHCTRLSHIFT = new GenRapShortcut(28);
		private static readonly GenRapShortcut CONST_RIGHTWITHSHIFT = new GenRapShortcut(29);
		/// <summary>
		/// The right-arrow group runs rightWithShift 29, right 30, rightWithCtrlShift 31,
		/// rightWithCtrl 32, which differs from the left group's order at 39 to 42. An index cannot
		/// be derived from a name pattern, so it must always be looked up in this list.
		/// </summary>
		private static readonly GenRapShortcut CONST_RIGHT = new GenRapShortcut(30);
		private static readonly GenRapShortcut CONST_RIGHTWITHCTRLSHIFT = new GenRapShortcut(31);
		private static readonly GenRapShortcut CONST_RIGHTWITHCTRL = new GenRapShortcut(32);
		private static readonly GenRapShortcut CONST_PAGEUP = new GenRapShortcut(33);
		private static readonly GenRapShortcut CONST_PAGEUPWITHSHIFT = new GenRapShortcut(34);
		private static readonly GenRapShortcut CONST_PAGEUPWITHCTRLSHIFT = new GenRapShortcut(35);
		private static readonly GenRapShortcut CONST_PAGEDOWN = new GenRapShortcut(36);
		private static readonly GenRapShortcut CONST_PAGEDOWNWITHSHIFT = new GenRapShortcut(37);
		private static readonly GenRapShortcut CONST_PAGEDOWNWITHCTRLSHIFT = new GenRapShortcut(38);
		private static readonly GenRapShortcut CONST_LEFTWITHSHIFT = new GenRapShortcut(39);
		/// <summary>
		/// left sits at 40, between leftWithShift at 39 and leftWithCtrl at 41, so a search for the
		/// plain arrow must not assume it starts the group.
		/// </summary>
		private static readonly GenRapShortcut CONST_LEFT = new GenRapShortcut(40);
		private static readonly GenRapShortcut CONST_LEFTWITHCTRL = new GenRapShortcut(41);
		private static readonly GenRapShortcut CONST_LEFTWITHCTRLSHIFT = new GenRapShortcut(42);
		private static readonly GenRapShortcut CONST_INSERTWITHCTRL = new GenRapShortcut(43);
		private static readonly GenRapShortcut CONST_INSERTWITHSHIFT = new GenRapShortcut(44);
		private static readonly GenRapShortcut CONST_HOMEWITHSHIFT = new GenRapShortcut(45);
		private static readonly GenRapShortcut CONST_HOME = new GenRapShortcut(46);
		private static readonly GenRapShortcut CONST_HOMEWITHCTRL = new GenRapShortcut(47);
		private static readonly GenRapShortcut CONST_HOMEWITHCTRLSHIFT = new GenRapShortcut(48);
		/// <summary>
		/// The enter group has only three forms, 49 to 51, with no combined Ctrl and Shift entry,
		/// unlike the end group that follows it at 52 to 55.
		/// </summary>
		private static readonly GenRapShortcut CONST_ENTER = new GenRapShortcut(49);
		private static readonly GenRapShortcut CONST_ENTERWITHSHIFT = new GenRapShortcut(50);
		private static readonly GenRapShortcut CONST_ENTERWITHCTRL = new GenRapShortcut(51);
		private static readonly GenRapShortcut CONST_END = new GenRapShortcut(52);
		private static readonly GenRapShortcut CONST_ENDWITHSHIFT = new GenRapShortcut(53);
		private static readonly GenRapShortcut CONST_ENDWITHCTRL = new GenRapShortcut(54);
		private static readonly GenRapShortcut CONST_ENDWITHCTRLSHIFT = new GenRapShortcut(55);
		private static readonly GenRapShortcut CONST_DOWNWITHSHIFT = new GenRapShortcut(56);
		private static readonly GenRapShortcut CONST_DOWNWITHCTRL = new GenRapShortcut(57);
		private static readonly GenRapShortcut CONST_DOWNWITHCTRLSHIFT = new GenRapShortcut(58);
		/// <summary>
		/// down is the last of its group at 59, after three modified forms, which mirrors keyUp and
		/// differs from the right and left groups.
		/// </summary>
		private static readonly GenRapShortcut CONST_DOWN = new GenRapShortcut(59);
		private static readonly GenRapShortcut CONST_DELETE = new GenRapShortcut(60);
		private static readonly GenRapShortcut CONST_DELETEWITHSHIFT = new GenRapShortcut(61);
		private static readonly GenRapShortcut CONST_BACKSPACE = new GenRapShortcut(62);
		private static readonly GenRapShortcut CONST_PRINTPREVIEW = new GenRapShortcut(63);
		private static readonly GenRapShortcut CONST_REFRESH = new GenRapShortcut(64);
		private static readonly GenRapShortcut CONST_HELP = new GenRapShortcut(65);
		private static readonly GenRapShortcut CONST_CREATECHART = new GenRapShortcut(66);
		private static readonly GenRapShortcut CONST_SAVEAS = new GenRapShortcut(67);
		private static readonly GenRapShortcut CONST_COPYASRTF = new GenRapShortcut(68);
		private static readonly GenRapShortcut CONST_PROMPTALL = new GenRapShortcut(69);
		/// <summary>
		/// Index 70 is the highest. A new variant would need its own constant, factory, is* test,
		/// ToString branch, getVariantName branch, name branch and switch case, and the 0 to 70
		/// range named in the existing comments would grow with it.
		/// </summary>
		private static readonly GenRapShortcut CONST_UNKNOWNVARIANT = new GenRapShortcut(70);
		/// <summary>
		/// Index of the variant, from 0 to 70. The same numbering must hold in every is* test, in
		/// ToString, in getVariantName and in both the name lookup and the switch of the
		/// constructor adapter. Changing one without the others breaks round trips between names
		/// and values.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Private, so the only instances are the shared constants handed out by the create*
		/// methods.
		/// </summary>
		private GenRapShortcut(int variant){
			// The index is stored without a range check; the constant initializers above are the
			// only callers, and they pass 0 to 70.
			this.variant = variant;
		}

		/// <summary>
		/// Every create* method returns the same shared instance on each call, so two calls give
		/// the same reference, and reference comparison agrees with eq for these values.
		/// </summary>
		public static GenRapShortcut createBold(){
			return CONST_BOLD;
		}

		/// <summary>
		/// Returns the index-1 instance, so isItalic is true for it and ToString gives italic.
		/// </summary>
		public static GenRapShortcut createItalic(){
			return CONST_ITALIC;
		}

		public static GenRapShortcut createNewDocument(){
			return CONST_NEWDOCUMENT;
		}

		public static GenRapShortcut createOpenDocument(){
			return CONST_OPENDOCUMENT;
		}

		public static GenRapShortcut createSaveDocument(){
			return CONST_SAVEDOCUMENT;
		}

		public static GenRapShortcut createCloseDocument(){
			return CONST_CLOSEDOCUMENT;
		}

		public static GenRapShortcut createSelectAll(){
			return CONST_SELECTALL;
		}

		/// <summary>
		/// Returns the index-7 instance; feeding its name copy back through Constr makes done call
		/// this same method, yielding the identical reference.
		/// </summary>
		public static GenRapShortcut createCopy(){
			return CONST_COPY;
		}

		public static GenRapShortcut createPaste(){
			return CONST_PASTE;
		}

		public static GenRapShortcut createCut(){
			return CONST_CUT;
		}

		public static GenRapShortcut createRedo(){
			return CONST_REDO;
		}

		public static GenRapShortcut createUndo(){
			return CONST_UNDO;
		}

		public static GenRapShortcut createPrint(){
			return CONST_PRINT;
		}

		public static GenRapShortcut createSearch(){
			return CONST_SEARCH;
		}

		public static GenRapShortcut createGoto(){
			return CONST_GOTO;
		}

		public static GenRapShortcut createFont(){
			return CONST_FONT;
		}

		public static GenRapShortcut createCenter(){
			return CONST_CENTER;
		}

		public static GenRapShortcut createLeftAlign(){
			return CONST_LEFTALIGN;
		}

		public static GenRapShortcut createRightAlign(){
			return CONST_RIGHTALIGN;
		}

		public static GenRapShortcut createJustify(){
			return CONST_JUSTIFY;
		}

		public static GenRapShortcut createUnderline(){
			return CONST_UNDERLINE;
		}

		/// <summary>
		/// Returns index 21, the first of the four key-up variants.
		/// </summary>
		public static GenRapShortcut createKeyUpWithShift(){
			return CONST_KEYUPWITHSHIFT;
		}

		public static GenRapShortcut createKeyUpWithCtrl(){
			return CONST_KEYUPWITHCTRL;
		}

		public static GenRapShortcut createKeyUpWithCtrlShift(){
			return CONST_KEYUPWITHCTRLSHIFT;
		}

		public static GenRapShortcut createKeyUp(){
			return CONST_KEYUP;
		}

		public static GenRapShortcut createTab(){
			return CONST_TAB;
		}

		public static GenRapShortcut createSpacebarWithShift(){
			return CONST_SPACEBARWITHSHIFT;
		}

		public static GenRapShortcut createSpacebarWithoutShift(){
			return CONST_SPACEBARWITHOUTSHIFT;
		}

		public static GenRapShortcut createSpacebarWithCtrlShift(){
			return CONST_SPACEBARWITHCTRLSHIFT;
		}

		public static GenRapShortcut createRightWithShift(){
			return CONST_RIGHTWITHSHIFT;
		}

		/// <summary>
		/// Returns index 30, the plain right variant, not the first entry of its group.
		/// </summary>
		public static GenRapShortcut createRight(){
			return CONST_RIGHT;
		}

		public static GenRapShortcut createRightWithCtrlShift(){
			return CONST_RIGHTWITHCTRLSHIFT;
		}

		public static GenRapShortcut createRightWithCtrl(){
			return CONST_RIGHTWITHCTRL;
		}

		public static GenRapShortcut createPageUp(){
			return CONST_PAGEUP;
		}

		public static GenRapShortcut createPageUpWithShift(){
			return CONST_PAGEUPWITHSHIFT;
		}

		public static GenRapShortcut createPageUpWithCtrlShift(){
			return CONST_PAGEUPWITHCTRLSHIFT;
		}

		public static GenRapShortcut createPageDown(){
			return CONST_PAGEDOWN;
		}

		public static GenRapShortcut createPageDownWithShift(){
			return CONST_PAGEDOWNWITHSHIFT;
		}

		public static GenRapShortcut createPageDownWithCtrlShift(){
			return CONST_PAGEDOWNWITHCTRLSHIFT;
		}

		public static GenRapShortcut createLeftWithShift(){
			return CONST_LEFTWITHSHIFT;
		}

		public static GenRapShortcut createLeft(){
			return CONST_LEFT;
		}

		public static GenRapShortcut createLeftWithCtrl(){
			return CONST_LEFTWITHCTRL;
		}

		public static GenRapShortcut createLeftWithCtrlShift(){
			return CONST_LEFTWITHCTRLSHIFT;
		}

		public static GenRapShortcut createInsertWithCtrl(){
			return CONST_INSERTWITHCTRL;
		}

		public static GenRapShortcut createInsertWithShift(){
			return CONST_INSERTWITHSHIFT;
		}

		public static GenRapShortcut createHomeWithShift(){
			return CONST_HOMEWITHSHIFT;
		}

		public static GenRapShortcut createHome(){
			return CONST_HOME;
		}

		public static GenRapShortcut createHomeWithCtrl(){
			return CONST_HOMEWITHCTRL;
		}

		public static GenRapShortcut createHomeWithCtrlShift(){
			return CONST_HOMEWITHCTRLSHIFT;
		}

		/// <summary>
		/// Returns index 49, the plain enter variant, which starts its three-member group.
		/// </summary>
		public static GenRapShortcut createEnter(){
			return CONST_ENTER;
		}

		public static GenRapShortcut createEnterWithShift(){
			return CONST_ENTERWITHSHIFT;
		}

		public static GenRapShortcut createEnterWithCtrl(){
			return CONST_ENTERWITHCTRL;
		}

		public static GenRapShortcut createEnd(){
			return CONST_END;
		}

		public static GenRapShortcut createEndWithShift(){
			return CONST_ENDWITHSHIFT;
		}

		public static GenRapShortcut createEndWithCtrl(){
			return CONST_ENDWITHCTRL;
		}

		public static GenRapShortcut createEndWithCtrlShift(){
			return CONST_ENDWITHCTRLSHIFT;
		}

		public static GenRapShortcut createDownWithShift(){
			return CONST_DOWNWITHSHIFT;
		}

		public static GenRapShortcut createDownWithCtrl(){
			return CONST_DOWNWITHCTRL;
		}

		public static GenRapShortcut createDownWithCtrlShift(){
			return CONST_DOWNWITHCTRLSHIFT;
		}

		public static GenRapShortcut createDown(){
			return CONST_DOWN;
		}

		/// <summary>
		/// Returns index 60; the next index, 61, is deleteWithShift and 62 is backspace.
		/// </summary>
		public static GenRapShortcut createDelete(){
			return CONST_DELETE;
		}

		public static GenRapShortcut createDeleteWithShift(){
			return CONST_DELETEWITHSHIFT;
		}

		public static GenRapShortcut createBackspace(){
			return CONST_BACKSPACE;
		}

		public static GenRapShortcut createPrintPreview(){
			return CONST_PRINTPREVIEW;
		}

		public static GenRapShortcut createRefresh(){
			return CONST_REFRESH;
		}

		public static GenRapShortcut createHelp(){
			return CONST_HELP;
		}

		public static GenRapShortcut createCreateChart(){
			return CONST_CREATECHART;
		}

		public static GenRapShortcut createSaveAs(){
			return CONST_SAVEAS;
		}

		public static GenRapShortcut createCopyAsRtf(){
			return CONST_COPYASRTF;
		}

		/// <summary>
		/// Returns index 69, the last variant before unknownVariant.
		/// </summary>
		public static GenRapShortcut createPromptAll(){
			return CONST_PROMPTALL;
		}

		/// <summary>
		/// Returns index 70, the same value the builder yields for the name unknownVariant. It is
		/// an ordinary member of the set, which match, ToString and getVariantName all accept
		/// without throwing.
		/// </summary>
		public static GenRapShortcut createUnknownVariant(){
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Walks every variant test in declaration order and does nothing for a known variant. The
		/// final branch throws for an index outside 0 to 70, so this serves as a check that the
		/// value is one of the known variants.
		/// </summary>
		public virtual void match(){
			// For a valid value the chain stops at the first true test, so bold costs one
			// comparison and unknownVariant costs 71. The order of the tests does not change the
			// outcome, because no two tests can both be true.
			if(isBold()){
			}
			else if(isItalic()){
			}
			else if(isNewDocument()){
			}
			else if(isOpenDocument()){
			}
			else if(isSaveDocument()){
			}
			else if(isCloseDocument()){
			}
			else if(isSelectAll()){
			}
			else if(isCopy()){
			}
			else if(isPaste()){
			}
			else if(isCut()){
			}
			else if(isRedo()){
			}
			else if(isUndo()){
			}
			else if(isPrint()){
			}
			else if(isSearch()){
			}
			else if(isGoto()){
			}
			else if(isFont()){
			}
			else if(isCenter()){
			}
			else if(isLeftAlign()){
			}
			else if(isRightAlign()){
			}
			else if(isJustify()){
			}
			else if(isUnderline()){
			}
			else if(isKeyUpWithShift()){
			}
			else if(isKeyUpWithCtrl()){
			}
			else if(isKeyUpWithCtrlShift()){
			}
			else if(isKeyUp()){
			}
			else if(isTab()){
			}
			else if(isSpacebarWithShift()){
			}
			else if(isSpacebarWithoutShift()){
			}
			else if(isSpacebarWithCtrlShift()){
			}
			else if(isRightWithShift()){
			}
			else if(isRight()){
			}
			else if(isRightWithCtrlShift()){
			}
			else if(isRightWithCtrl()){
			}
			else if(isPageUp()){
			}
			else if(isPageUpWithShift()){
			}
			else if(isPageUpWithCtrlShift()){
			}
			else if(isPageDown()){
			}
			else if(isPageDownWithShift()){
			}
			else if(isPageDownWithCtrlShift()){
			}
			else if(isLeftWithShift()){
			}
			else if(isLeft()){
			}
			else if(isLeftWithCtrl()){
			}
			else if(isLeftWithCtrlShift()){
			}
			else if(isInsertWithCtrl()){
			}
			else if(isInsertWithShift()){
			}
			else if(isHomeWithShift()){
			}
			else if(isHome()){
			}
			else if(isHomeWithCtrl()){
			}
			else if(isHomeWithCtrlShift()){
			}
			else if(isEnter()){
			}
			else if(isEnterWithShift()){
			}
			else if(isEnterWithCtrl()){
			}
			else if(isEnd()){
			}
			else if(isEndWithShift()){
			}
			else if(isEndWithCtrl()){
			}
			else if(isEndWithCtrlShift()){
			}
			else if(isDownWithShift()){
			}
			else if(isDownWithCtrl()){
			}
			else if(isDownWithCtrlShift()){
			}
			else if(isDown()){
			}
			else if(isDelete()){
			}
			else if(isDeleteWithShift()){
			}
			else if(isBackspace()){
			}
			else if(isPrintPreview()){
			}
			else if(isRefresh()){
			}
			else if(isHelp()){
			}
			else if(isCreateChart()){
			}
			else if(isSaveAs()){
			}
			else if(isCopyAsRtf()){
			}
			else if(isPromptAll()){
			}
			else if(isUnknownVariant()){
			}
			else{
				// Reached only when variant lies outside 0 to 70.
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Each is* test compares against one fixed index. Exactly one of them is true for any
		/// valid value.
		/// </summary>
		public virtual bool isBold(){
			// The temporary holds 1 when the index is 0 and 0 otherwise, which gives the same
			// result as the one-line tests that follow.
			int _temp_;
			if(variant == 0){
				_temp_ = 1;
			}
			else{
				_temp_ = 0;
			}
			// Only the 1 assigned in the first branch makes this true, so isBold is true exactly
			// for index 0.
			return _temp_ != 0;
		}

		public virtual bool isItalic(){
			// The conditional yields 1 or 0, and comparing with 0 turns that back into a bool:
			// index 1 gives true, every other index false.
			return (variant == 1?1:0) != 0;
		}

		public virtual bool isNewDocument(){
			// True only for index 2. The same test repeats below with the index rising by one per
			// method, up to 70.
			return (variant == 2?1:0) != 0;
		}

		public virtual bool isOpenDocument(){
			return (variant == 3?1:0) != 0;
		}

		public virtual bool isSaveDocument(){
			return (variant == 4?1:0) != 0;
		}

		public virtual bool isCloseDocument(){
			return (variant == 5?1:0) != 0;
		}

		public virtual bool isSelectAll(){
			return (variant == 6?1:0) != 0;
		}

		public virtual bool isCopy(){
			return (variant == 7?1:0) != 0;
		}

		public virtual bool isPaste(){
			return (variant == 8?1:0) != 0;
		}

		public virtual bool isCut(){
			// True only for index 9, the last of copy, paste and cut.
			return (variant == 9?1:0) != 0;
		}

		public virtual bool isRedo(){
			return (variant == 10?1:0) != 0;
		}

		public virtual bool isUndo(){
			return (variant == 11?1:0) != 0;
		}

		public virtual bool isPrint(){
			return (variant == 12?1:0) != 0;
		}

		public virtual bool isSearch(){
			return (variant == 13?1:0) != 0;
		}

		public virtual bool isGoto(){
			return (variant == 14?1:0) != 0;
		}

		public virtual bool isFont(){
			return (variant == 15?1:0) != 0;
		}

		public virtual bool isCenter(){
			return (variant == 16?1:0) != 0;
		}

		public virtual bool isLeftAlign(){
			return (variant == 17?1:0) != 0;
		}

		public virtual bool isRightAlign(){
			return (variant == 18?1:0) != 0;
		}

		public virtual bool isJustify(){
			return (variant == 19?1:0) != 0;
		}

		public virtual bool isUnderline(){
			return (variant == 20?1:0) != 0;
		}

		public virtual bool isKeyUpWithShift(){
			return (variant == 21?1:0) != 0;
		}

		public virtual bool isKeyUpWithCtrl(){
			return (variant == 22?1:0) != 0;
		}

		public virtual bool isKeyUpWithCtrlShift(){
			return (variant == 23?1:0) != 0;
		}

		public virtual bool isKeyUp(){
			// True for index 24 only; index 21, 22 and 23 are the modified key-up forms and give
			// false here.
			return (variant == 24?1:0) != 0;
		}

		public virtual bool isTab(){
			return (variant == 25?1:0) != 0;
		}

		public virtual bool isSpacebarWithShift(){
			return (variant == 26?1:0) != 0;
		}

		public virtual bool isSpacebarWithoutShift(){
			return (variant == 27?1:0) != 0;
		}

		public virtual bool isSpacebarWithCtrlShift(){
			return (variant == 28?1:0) != 0;
		}

		public virtual bool isRightWithShift(){
			return (variant == 29?1:0) != 0;
		}

		public virtual bool isRight(){
			// True for index 30 only, so a rightWithShift value, index 29, gives false here.
			return (variant == 30?1:0) != 0;
		}

		public virtual bool isRightWithCtrlShift(){
			return (variant == 31?1:0) != 0;
		}

		public virtual bool isRightWithCtrl(){
			return (variant == 32?1:0) != 0;
		}

		public virtual bool isPageUp(){
			return (variant == 33?1:0) != 0;
		}

		public virtual bool isPageUpWithShift(){
			return (variant == 34?1:0) != 0;
		}

		public virtual bool isPageUpWithCtrlShift(){
			return (variant == 35?1:0) != 0;
		}

		public virtual bool isPageDown(){
			return (variant == 36?1:0) != 0;
		}

		public virtual bool isPageDownWithShift(){
			return (variant == 37?1:0) != 0;
		}

		public virtual bool isPageDownWithCtrlShift(){
			return (variant == 38?1:0) != 0;
		}

		public virtual bool isLeftWithShift(){
			return (variant == 39?1:0) != 0;
		}

		public virtual bool isLeft(){
			// True for index 40 only; the left group's modified forms are 39, 41 and 42.
			return (variant == 40?1:0) != 0;
		}

		public virtual bool isLeftWithCtrl(){
			return (variant == 41?1:0) != 0;
		}

		public virtual bool isLeftWithCtrlShift(){
			return (variant == 42?1:0) != 0;
		}

		public virtual bool isInsertWithCtrl(){
			return (variant == 43?1:0) != 0;
		}

		public virtual bool isInsertWithShift(){
			return (variant == 44?1:0) != 0;
		}

		public virtual bool isHomeWithShift(){
			return (variant == 45?1:0) != 0;
		}

		public virtual bool isHome(){
			return (variant == 46?1:0) != 0;
		}

		public virtual bool isHomeWithCtrl(){
			return (variant == 47?1:0) != 0;
		}

		public virtual bool isHomeWithCtrlShift(){
			return (variant == 48?1:0) != 0;
		}

		public virtual bool isEnter(){
			// True for index 49 only, the plain enter variant.
			return (variant == 49?1:0) != 0;
		}

		public virtual bool isEnterWithShift(){
			return (variant == 50?1:0) != 0;
		}

		public virtual bool isEnterWithCtrl(){
			return (variant == 51?1:0) != 0;
		}

		public virtual bool isEnd(){
			return (variant == 52?1:0) != 0;
		}

		public virtual bool isEndWithShift(){
			return (variant == 53?1:0) != 0;
		}

		public virtual bool isEndWithCtrl(){
			return (variant == 54?1:0) != 0;
		}

		public virtual bool isEndWithCtrlShift(){
			return (variant == 55?1:0) != 0;
		}

		public virtual bool isDownWithShift(){
			return (variant == 56?1:0) != 0;
		}

		public virtual bool isDownWithCtrl(){
			return (variant == 57?1:0) != 0;
		}

		public virtual bool isDownWithCtrlShift(){
			return (variant == 58?1:0) != 0;
		}

		public virtual bool isDown(){
			// True for index 59, the last of the down group.
			return (variant == 59?1:0) != 0;
		}

		public virtual bool isDelete(){
			return (variant == 60?1:0) != 0;
		}

		public virtual bool isDeleteWithShift(){
			return (variant == 61?1:0) != 0;
		}

		public virtual bool isBackspace(){
			return (variant == 62?1:0) != 0;
		}

		public virtual bool isPrintPreview(){
			return (variant == 63?1:0) != 0;
		}

		public virtual bool isRefresh(){
			return (variant == 64?1:0) != 0;
		}

		public virtual bool isHelp(){
			return (variant == 65?1:0) != 0;
		}

		public virtual bool isCreateChart(){
			return (variant == 66?1:0) != 0;
		}

		public virtual bool isSaveAs(){
			return (variant == 67?1:0) != 0;
		}

		public virtual bool isCopyAsRtf(){
			return (variant == 68?1:0) != 0;
		}

		public virtual bool isPromptAll(){
			// True for index 69, the highest index before unknownVariant.
			return (variant == 69?1:0) != 0;
		}

		/// <summary>
		/// Index 70 is the last valid index. Anything above it makes ToString, match and
		/// getVariantName throw.
		/// </summary>
		public virtual bool isUnknownVariant(){
			return (variant == 70?1:0) != 0;
		}

		/// <summary>
		/// Yields the variant's schema name, which is the same text that untypedVariantConstr
		/// accepts. Feeding this string back through Constr therefore rebuilds an equal value.
		/// </summary>
		public override System.String ToString(){
			// The chain visits the is* tests in index order, so the name returned for index k is
			// the k-th string here. For example, index 7 fails the tests for 0 to 6 and returns
			// copy.
			if(isBold()){
				return "bold";
			}
			else if(isItalic()){
				return "italic";
			}
			else if(isNewDocument()){
				return "newDocument";
			}
			else if(isOpenDocument()){
				return "openDocument";
			}
			else if(isSaveDocument()){
				return "saveDocument";
			}
			else if(isCloseDocument()){
				return "closeDocument";
			}
			else if(isSelectAll()){
				return "selectAll";
			}
			else if(isCopy()){
				// Index 7 lands here; the string must equal the copy branch of
				// untypedVariantConstr for a round trip to work.
				return "copy";
			}
			else if(isPaste()){
				return "paste";
			}
			else if(isCut()){
				return "cut";
			}
			else if(isRedo()){
				return "redo";
			}
			else if(isUndo()){
				return "undo";
			}
			else if(isPrint()){
				return "print";
			}
			else if(isSearch()){
				return "search";
			}
			else if(isGoto()){
				return "goto";
			}
			else if(isFont()){
				return "font";
			}
			else if(isCenter()){
				return "center";
			}
			else if(isLeftAlign()){
				return "leftAlign";
			}
			else if(isRightAlign()){
				return "rightAlign";
			}
			else if(isJustify()){
				return "justify";
			}
			else if(isUnderline()){
				return "underline";
			}
			else if(isKeyUpWithShift()){
				return "keyUpWithShift";
			}
			else if(isKeyUpWithCtrl()){
				return "keyUpWithCtrl";
			}
			else if(isKeyUpWithCtrlShift()){
				return "keyUpWithCtrlShift";
			}
			else if(isKeyUp()){
				// Index 24 returns keyUp, after the three modified key-up names at 21 to 23.
				return "keyUp";
			}
			else if(isTab()){
				return "tab";
			}
			else if(isSpacebarWithShift()){
				return "spacebarWithShift";
			}
			else if(isSpacebarWithoutShift()){
				return "spacebarWithoutShift";
			}
			else if(isSpacebarWithCtrlShift()){
				return "spacebarWithCtrlShift";
			}
			else if(isRightWithShift()){
				return "rightWithShift";
			}
			else if(isRight()){
				// Returns right only for index exactly 30. rightWithShift at 29 is tested first,
				// but by index, so the shared start of the two names plays no part.
				return "right";
			}
			else if(isRightWithCtrlShift()){
				return "rightWithCtrlShift";
			}
			else if(isRightWithCtrl()){
				return "rightWithCtrl";
			}
			else if(isPageUp()){
				return "pageUp";
			}
			else if(isPageUpWithShift()){
				return "pageUpWithShift";
			}
			else if(isPageUpWithCtrlShift()){
				return "pageUpWithCtrlShift";
			}
			else if(isPageDown()){
				return "pageDown";
			}
			else if(isPageDownWithShift()){
				return "pageDownWithShift";
			}
			else if(isPageDownWithCtrlShift()){
				return "pageDownWithCtrlShift";
			}
			else if(isLeftWithShift()){
				return "leftWithShift";
			}
			else if(isLeft()){
				return "left";
			}
			else if(isLeftWithCtrl()){
				return "leftWithCtrl";
			}
			else if(isLeftWithCtrlShift()){
				return "leftWithCtrlShift";
			}
			else if(isInsertWithCtrl()){
				return "insertWithCtrl";
			}
			else if(isInsertWithShift()){
				return "insertWithShift";
			}
			else if(isHomeWithShift()){
				return "homeWithShift";
			}
			else if(isHome()){
				return "home";
			}
			else if(isHomeWithCtrl()){
				return "homeWithCtrl";
			}
			else if(isHomeWithCtrlShift()){
				return "homeWithCtrlShift";
			}
			else if(isEnter()){
				return "enter";
			}
			else if(isEnterWithShift()){
				return "enterWithShift";
			}
			else if(isEnterWithCtrl()){
				return "enterWithCtrl";
			}
			else if(isEnd()){
				// Index 52 returns end. The builder compares whole strings, so end and
				// endWithShift never get confused when the name is parsed back.
				return "end";
			}
			else if(isEndWithShift()){
				return "endWithShift";
			}
			else if(isEndWithCtrl()){
				return "endWithCtrl";
			}
			else if(isEndWithCtrlShift()){
				return "endWithCtrlShift";
			}
			else if(isDownWithShift()){
				return "downWithShift";
			}
			else if(isDownWithCtrl()){
				return "downWithCtrl";
			}
			else if(isDownWithCtrlShift()){
				return "downWithCtrlShift";
			}
			else if(isDown()){
				return "down";
			}
			else if(isDelete()){
				return "delete";
			}
			else if(isDeleteWithShift()){
				return "deleteWithShift";
			}
			else if(isBackspace()){
				return "backspace";
			}
			else if(isPrintPreview()){
				return "printPreview";
			}
			else if(isRefresh()){
				return "refresh";
			}
			else if(isHelp()){
				return "help";
			}
			else if(isCreateChart()){
				return "createChart";
			}
			else if(isSaveAs()){
				return "saveAs";
			}
			else if(isCopyAsRtf()){
				return "copyAsRtf";
			}
			else if(isPromptAll()){
				return "promptAll";
			}
			else if(isUnknownVariant()){
				// Index 70 prints unknownVariant, a name the builder accepts like any other.
				return "unknownVariant";
			}
			else{
				// Reached only when variant lies outside 0 to 70.
				throw schema.runtime.err.SchemaException.err();
			}
		}

		/// <summary>
		/// Compares indices rather than references; since each index has one shared instance, both
		/// comparisons give the same answer for values of this class.
		/// </summary>
		public virtual bool eq(GenRapShortcut obj){
			// A null argument returns false here, before obj.variant would be read.
			if(obj == null){
				return false;
			}
			// Two values are equal exactly when their variant indices match. A null argument is
			// never equal.
			return (variant == obj.variant?1:0) != 0;
		}

		/// <summary>
		/// Overrides object equality so collections and other library code that call Equals see
		/// values with the same index as equal.
		/// </summary>
		public override bool Equals(object obj){
			// The temporary becomes 1 exactly when both the type test and eq pass.
			int _temp_;
			// Only another GenRapShortcut can compare equal. Any other type, or null, yields false
			// without throwing.
			if(obj is GenRapShortcut && eq((GenRapShortcut)obj)){
				_temp_ = 1;
			}
			else{
				_temp_ = 0;
			}
			// Converts the 1 or 0 back into a bool.
			return _temp_ != 0;
		}

		/// <summary>
		/// Distinct variants can share a hash: the quadratic term is symmetric about 39.5, so
		/// indices v and 79 - v match. For example, 39 gives 39 * -40 + 1601 = 41 and 40 gives 40 *
		/// -39 + 1601 = 41, and 9 and 70 both give 971. Equals still tells them apart, and the XOR
		/// with TYPE_HASH keeps that pairing.
		/// </summary>
		public override int GetHashCode(){
			// The hash mixes the variant index with TYPE_HASH, evaluated as ((variant * (variant -
			// 79)) + 1601) ^ TYPE_HASH. For example, variant 0 gives 1601 ^ TYPE_HASH, variant 1
			// gives 1523 ^ TYPE_HASH and variant 70 gives 971 ^ TYPE_HASH. Values that are equal
			// under eq share a variant, so they always hash alike.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <summary>
		/// Exposes this value to the schema runtime as a variant with no payload.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser(){
			// Each call builds a new adapter around this value. The adapter keeps a reference to
			// it and reads the index again on every getVariantName call.
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.VariantTraverser)new GenRapShortcut.VariantTraverserAdapter(this));
		}

		/// <summary>
		/// Static and marked with Java flags, this is the entry point for rebuilding a value from
		/// its name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static GenRapShortcut.Constr constructor(){
			// Every call returns a fresh Constr with nothing chosen, so one builder's choice or
			// result never leaks into another.
			return new GenRapShortcut.Constr();
		}

		/// <summary>
		/// A single-use builder: its state moves from no choice and no result, to a chosen index,
		/// to a stored result, and never back.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr{
			/// <summary>
			/// Ranges over -1 to 70. Only untypedVariantConstr writes it, and only done reads it to
			/// pick the constant.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Written only by done and read by dispose; once set it is never cleared.
			/// </summary>
			private GenRapShortcut resultOrNull;
			/// <summary>
			/// Both fields start in their empty states, which the ensure checks in
			/// untypedVariantConstr and done test for.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr(){
				// A chosen value of -1 means no variant has been named yet.
				chosen = -1;
				// Stays null until done succeeds, and dispose relies on this.
				resultOrNull = null;
			}

			/// <summary>
			/// Each call wraps this same Constr in a new adapter. Two adapters from one Constr
			/// therefore share chosen and resultOrNull, and a name chosen through one blocks a name
			/// chosen through the other.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped(){
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.VariantConstr)new GenRapShortcut.Constr.VariantConstrAdapter(this));
			}

			/// <summary>
			/// May be called only after done has produced a result. Before that, the ensure check
			/// fails.
			/// </summary>
			public virtual GenRapShortcut dispose(){
				// The temporary is 1 only when a result is present.
				int _temp_;
				if(resultOrNull == null){
					_temp_ = 0;
				}
				else{
					_temp_ = 1;
				}
				// Fails when done has not yet run.
				schema.runtime.err.SchemaException.ensure(_temp_ != 0);
				// The result is left in place, so calling dispose again returns the same shared
				// instance.
				return resultOrNull;
			}

			/// <summary>
			/// Bridges the generic VariantConstr interface to a Constr by writing the chosen index
			/// and the result straight into the owner's fields.
			/// </summary>
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrAdapter : schema.runtime.accessors.constructors.VariantConstr{
				/// <summary>
				/// Set once in the constructor and never reassigned, so every call reads and writes
				/// through the same Constr.
				/// </summary>
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private GenRapShortcut.Constr owner;
				/// <summary>
				/// Always throws, because no variant of this type carries a value that would need a
				/// nested constructor.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName){
					// Throws even for a valid name such as bold, so every variant must be named
					// through untypedVariantConstr.
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Accepts only the exact, case-sensitive names that ToString produces. A second
				/// call on the same Constr fails the ensure check, because chosen is no longer -1.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName){
					// This check runs before the name is examined, so a second call fails here
					// even with a bad name, and the first choice stays intact.
					schema.runtime.err.SchemaException.ensure((owner.chosen == -1?1:0) != 0);
					// The name bold maps to 0, matching CONST_BOLD, isBold and case 0 of done.
					if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"bold")){
						owner.chosen = 0;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"italic")){
						owner.chosen = 1;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"newDocument")){
						owner.chosen = 2;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"openDocument")){
						owner.chosen = 3;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"saveDocument")){
						owner.chosen = 4;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"closeDocument")){
						owner.chosen = 5;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"selectAll")){
						owner.chosen = 6;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"copy")){
						// copy maps to 7; since whole strings are compared, copyAsRtf does not
						// match here and falls through to its own branch at 68.
						owner.chosen = 7;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"paste")){
						owner.chosen = 8;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"cut")){
						owner.chosen = 9;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"redo")){
						owner.chosen = 10;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"undo")){
						owner.chosen = 11;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"print")){
						owner.chosen = 12;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"search")){
						owner.chosen = 13;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"goto")){
						owner.chosen = 14;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"font")){
						owner.chosen = 15;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"center")){
						owner.chosen = 16;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"leftAlign")){
						owner.chosen = 17;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"rightAlign")){
						owner.chosen = 18;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"justify")){
						owner.chosen = 19;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"underline")){
						owner.chosen = 20;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"keyUpWithShift")){
						owner.chosen = 21;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"keyUpWithCtrl")){
						owner.chosen = 22;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"keyUpWithCtrlShift")){
						owner.chosen = 23;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"keyUp")){
						// keyUp maps to 24, after its three modified forms, so the indices here
						// follow the constant list rather than name order.
						owner.chosen = 24;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"tab")){
						owner.chosen = 25;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"spacebarWithShift")){
						owner.chosen = 26;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"spacebarWithoutShift")){
						owner.chosen = 27;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"spacebarWithCtrlShift")){
						owner.chosen = 28;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"rightWithShift")){
						owner.chosen = 29;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"right")){
						// Matches only the whole string right, so rightWithShift,
						// rightWithCtrlShift and rightWithCtrl each reach their own branches.
						owner.chosen = 30;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"rightWithCtrlShift")){
						owner.chosen = 31;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"rightWithCtrl")){
						owner.chosen = 32;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"pageUp")){
						owner.chosen = 33;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"pageUpWithShift")){
						owner.chosen = 34;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"pageUpWithCtrlShift")){
						owner.chosen = 35;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"pageDown")){
						owner.chosen = 36;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"pageDownWithShift")){
						owner.chosen = 37;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"pageDownWithCtrlShift")){
						owner.chosen = 38;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"leftWithShift")){
						owner.chosen = 39;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"left")){
						// left maps to 40; leftAlign is a separate name handled earlier at 17.
						owner.chosen = 40;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"leftWithCtrl")){
						owner.chosen = 41;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"leftWithCtrlShift")){
						owner.chosen = 42;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"insertWithCtrl")){
						owner.chosen = 43;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"insertWithShift")){
						owner.chosen = 44;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"homeWithShift")){
						owner.chosen = 45;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"home")){
						owner.chosen = 46;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"homeWithCtrl")){
						owner.chosen = 47;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"homeWithCtrlShift")){
						owner.chosen = 48;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"enter")){
						owner.chosen = 49;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"enterWithShift")){
						owner.chosen = 50;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"enterWithCtrl")){
						owner.chosen = 51;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"end")){
						// end maps to 52. Because the comparison is exact, endWithShift,
						// endWithCtrl and endWithCtrlShift each get their own index.
						owner.chosen = 52;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"endWithShift")){
						owner.chosen = 53;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"endWithCtrl")){
						owner.chosen = 54;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"endWithCtrlShift")){
						owner.chosen = 55;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"downWithShift")){
						owner.chosen = 56;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"downWithCtrl")){
						owner.chosen = 57;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"downWithCtrlShift")){
						owner.chosen = 58;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"down")){
						owner.chosen = 59;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"delete")){
						// delete maps to 60, with deleteWithShift at 61 tested next.
						owner.chosen = 60;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"deleteWithShift")){
						owner.chosen = 61;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"backspace")){
						owner.chosen = 62;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"printPreview")){
						owner.chosen = 63;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"refresh")){
						owner.chosen = 64;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"help")){
						owner.chosen = 65;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"createChart")){
						owner.chosen = 66;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"saveAs")){
						owner.chosen = 67;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"copyAsRtf")){
						owner.chosen = 68;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"promptAll")){
						owner.chosen = 69;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, (System.Object)"unknownVariant")){
						// Naming unknownVariant explicitly selects index 70. An unmatched name
						// does not fall back to it; it throws in the branch below.
						owner.chosen = 70;
					}
					else{
						// An unrecognised name throws, and chosen stays at -1.
						throw schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// Turns the chosen index into the shared constant. Calling done a second time
				/// fails the ensure check, so a result can never be overwritten.
				/// </summary>
				public virtual void done(){
					// The temporary is 1 only while no result is stored, the state the ensure
					// check requires.
					int _temp_;
					if(owner.resultOrNull != null){
						_temp_ = 0;
					}
					else{
						_temp_ = 1;
					}
					// The result test comes first, so done on a finished Constr fails here even
					// though chosen still holds a valid index.
					schema.runtime.err.SchemaException.ensure(_temp_ != 0);
					// The case numbers must match the indices assigned in untypedVariantConstr and
					// tested by the is* methods.
					switch(owner.chosen){
					// Each case stores the shared constant and returns at once, so no valid case
					// reaches the throw after the switch.
					case 0:
						// Stores the same reference createBold always returns, so the rebuilt
						// value is reference-equal to one made directly.
						owner.resultOrNull = GenRapShortcut.createBold();
						return;
					case 1:
						owner.resultOrNull = GenRapShortcut.createItalic();
						return;
					case 2:
						owner.resultOrNull = GenRapShortcut.createNewDocument();
						return;
					case 3:
						owner.resultOrNull = GenRapShortcut.createOpenDocument();
						return;
					case 4:
						owner.resultOrNull = GenRapShortcut.createSaveDocument();
						return;
					case 5:
						owner.resultOrNull = GenRapShortcut.createCloseDocument();
						return;
					case 6:
						owner.resultOrNull = GenRapShortcut.createSelectAll();
						return;
					case 7:
						// Index 7 yields the copy constant; this pairs with the copy branch that
						// set chosen to 7.
						owner.resultOrNull = GenRapShortcut.createCopy();
						return;
					case 8:
						owner.resultOrNull = GenRapShortcut.createPaste();
						return;
					case 9:
						owner.resultOrNull = GenRapShortcut.createCut();
						return;
					case 10:
						owner.resultOrNull = GenRapShortcut.createRedo();
						return;
					case 11:
						owner.resultOrNull = GenRapShortcut.createUndo();
						return;
					case 12:
						owner.resultOrNull = GenRapShortcut.createPrint();
						return;
					case 13:
						owner.resultOrNull = GenRapShortcut.createSearch();
						return;
					case 14:
						owner.resultOrNull = GenRapShortcut.createGoto();
						return;
					case 15:
						owner.resultOrNull = GenRapShortcut.createFont();
						return;
					case 16:
						owner.resultOrNull = GenRapShortcut.createCenter();
						return;
					case 17:
						owner.resultOrNull = GenRapShortcut.createLeftAlign();
						return;
					case 18:
						owner.resultOrNull = GenRapShortcut.createRightAlign();
						return;
					case 19:
						owner.resultOrNull = GenRapShortcut.createJustify();
						return;
					case 20:
						owner.resultOrNull = GenRapShortcut.createUnderline();
						return;
					case 21:
						owner.resultOrNull = GenRapShortcut.createKeyUpWithShift();
						return;
					case 22:
						owner.resultOrNull = GenRapShortcut.createKeyUpWithCtrl();
						return;
					case 23:
						owner.resultOrNull = GenRapShortcut.createKeyUpWithCtrlShift();
						return;
					case 24:
						// Index 24 yields the plain keyUp constant, following the constant list
						// order.
						owner.resultOrNull = GenRapShortcut.createKeyUp();
						return;
					case 25:
						owner.resultOrNull = GenRapShortcut.createTab();
						return;
					case 26:
						owner.resultOrNull = GenRapShortcut.createSpacebarWithShift();
						return;
					case 27:
						owner.resultOrNull = GenRapShortcut.createSpacebarWithoutShift();
						return;
					case 28:
						owner.resultOrNull = GenRapShortcut.createSpacebarWithCtrlShift();
						return;
					case 29:
						owner.resultOrNull = GenRapShortcut.createRightWithShift();
						return;
					case 30:
						// Index 30 yields the plain right constant, matching isRight.
						owner.resultOrNull = GenRapShortcut.createRight();
						return;
					case 31:
						owner.resultOrNull = GenRapShortcut.createRightWithCtrlShift();
						return;
					case 32:
						owner.resultOrNull = GenRapShortcut.createRightWithCtrl();
						return;
					case 33:
						owner.resultOrNull = GenRapShortcut.createPageUp();
						return;
					case 34:
						owner.resultOrNull = GenRapShortcut.createPageUpWithShift();
						return;
					case 35:
						owner.resultOrNull = GenRapShortcut.createPageUpWithCtrlShift();
						return;
					case 36:
						owner.resultOrNull = GenRapShortcut.createPageDown();
						return;
					case 37:
						owner.resultOrNull = GenRapShortcut.createPageDownWithShift();
						return;
					case 38:
						owner.resultOrNull = GenRapShortcut.createPageDownWithCtrlShift();
						return;
					case 39:
						owner.resultOrNull = GenRapShortcut.createLeftWithShift();
						return;
					case 40:
						owner.resultOrNull = GenRapShortcut.createLeft();
						return;
					case 41:
						owner.resultOrNull = GenRapShortcut.createLeftWithCtrl();
						return;
					case 42:
						owner.resultOrNull = GenRapShortcut.createLeftWithCtrlShift();
						return;
					case 43:
						owner.resultOrNull = GenRapShortcut.createInsertWithCtrl();
						return;
					case 44:
						owner.resultOrNull = GenRapShortcut.createInsertWithShift();
						return;
					case 45:
						owner.resultOrNull = GenRapShortcut.createHomeWithShift();
						return;
					case 46:
						owner.resultOrNull = GenRapShortcut.createHome();
						return;
					case 47:
						owner.resultOrNull = GenRapShortcut.createHomeWithCtrl();
						return;
					case 48:
						owner.resultOrNull = GenRapShortcut.createHomeWithCtrlShift();
						return;
					case 49:
						owner.resultOrNull = GenRapShortcut.createEnter();
						return;
					case 50:
						owner.resultOrNull = GenRapShortcut.createEnterWithShift();
						return;
					case 51:
						owner.resultOrNull = GenRapShortcut.createEnterWithCtrl();
						return;
					case 52:
						// Index 52 yields the end constant.
						owner.resultOrNull = GenRapShortcut.createEnd();
						return;
					case 53:
						owner.resultOrNull = GenRapShortcut.createEndWithShift();
						return;
					case 54:
						owner.resultOrNull = GenRapShortcut.createEndWithCtrl();
						return;
					case 55:
						owner.resultOrNull = GenRapShortcut.createEndWithCtrlShift();
						return;
					case 56:
						owner.resultOrNull = GenRapShortcut.createDownWithShift();
						return;
					case 57:
						owner.resultOrNull = GenRapShortcut.createDownWithCtrl();
						return;
					case 58:
						owner.resultOrNull = GenRapShortcut.createDownWithCtrlShift();
						return;
					case 59:
						owner.resultOrNull = GenRapShortcut.createDown();
						return;
					case 60:
						owner.resultOrNull = GenRapShortcut.createDelete();
						return;
					case 61:
						owner.resultOrNull = GenRapShortcut.createDeleteWithShift();
						return;
					case 62:
						owner.resultOrNull = GenRapShortcut.createBackspace();
						return;
					case 63:
						owner.resultOrNull = GenRapShortcut.createPrintPreview();
						return;
					case 64:
						owner.resultOrNull = GenRapShortcut.createRefresh();
						return;
					case 65:
						owner.resultOrNull = GenRapShortcut.createHelp();
						return;
					case 66:
						owner.resultOrNull = GenRapShortcut.createCreateChart();
						return;
					case 67:
						owner.resultOrNull = GenRapShortcut.createSaveAs();
						return;
					case 68:
						owner.resultOrNull = GenRapShortcut.createCopyAsRtf();
						return;
					case 69:
						// Index 69 yields promptAll, the last named command before unknownVariant.
						owner.resultOrNull = GenRapShortcut.createPromptAll();
						return;
					case 70:
						// Index 70 yields the unknownVariant constant, the highest case in the
						// switch.
						owner.resultOrNull = GenRapShortcut.createUnknownVariant();
						return;
					}
					// Reached when no name was chosen, which leaves chosen at -1, or when the
					// index has no case.
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// A null owner is detected right here at construction, not at first use.
				/// </summary>
				public VariantConstrAdapter(GenRapShortcut.Constr owner){
					// The field is assigned before the null test, so the check below sees the same
					// value that was stored.
					this.owner = owner;
					// Calling getClass on a null reference raises the null-reference failure
					// immediately.
					if(owner == null){
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
				}

				/// <summary>
				/// Declared without override, so it hides rather than replaces the inherited
				/// method, and which one runs depends on the static type of the reference used.
				/// </summary>
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone(){
					// Runs the Java clone check first, so the Java clone contract still applies
					// before the shallow copy is made.
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					// The copy is shallow, so a cloned adapter still points at the same owner
					// Constr and shares its state.
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString(){
					// Uses the Java-style default text for the adapter, which is not a variant
					// name.
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// Same hiding applies here: the method is reached only through a reference typed as
			/// Constr.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone(){
				// Runs the Java clone check before making the shallow copy.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				// The copy gets its own chosen and resultOrNull fields holding the current values,
				// so finishing one copy later does not change the other.
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString(){
				// Uses the Java-style default text for the builder, which is not a variant name.
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		/// <summary>
		/// A read-only view used by the schema runtime to walk a value: it reports the variant name
		/// and no nested value.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserAdapter : schema.runtime.accessors.traversers.VariantTraverser{
			/// <summary>
			/// Holds the value being walked; since values are immutable, the name it reports never
			/// changes over the adapter's life.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private GenRapShortcut owner;
			/// <summary>
			/// Returns null for every variant, unknownVariant included, so a traversal always ends
			/// at the name.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue(){
				// Null means the variant carries no payload to traverse.
				return null;
			}

			/// <summary>
			/// Must return the same names as ToString and untypedVariantConstr so that a traversed
			/// value can be rebuilt.
			/// </summary>
			public virtual System.String getVariantName(){
				// Uses the same index order as ToString, so for any valid value the two return
				// identical text. For example, index 46 fails the tests for 0 to 45 and returns
				// home.
				if(owner.isBold()){
					return "bold";
				}
				else if(owner.isItalic()){
					return "italic";
				}
				else if(owner.isNewDocument()){
					return "newDocument";
				}
				else if(owner.isOpenDocument()){
					return "openDocument";
				}
				else if(owner.isSaveDocument()){
					return "saveDocument";
				}
				else if(owner.isCloseDocument()){
					return "closeDocument";
				}
				else if(owner.isSelectAll()){
					return "selectAll";
				}
				else if(owner.isCopy()){
					// Index 7 returns copy, the same text ToString gives and untypedVariantConstr
					// turns back into 7.
					return "copy";
				}
				else if(owner.isPaste()){
					return "paste";
				}
				else if(owner.isCut()){
					return "cut";
				}
				else if(owner.isRedo()){
					return "redo";
				}
				else if(owner.isUndo()){
					return "undo";
				}
				else if(owner.isPrint()){
					return "print";
				}
				else if(owner.isSearch()){
					return "search";
				}
				else if(owner.isGoto()){
					return "goto";
				}
				else if(owner.isFont()){
					return "font";
				}
				else if(owner.isCenter()){
					return "center";
				}
				else if(owner.isLeftAlign()){
					return "leftAlign";
				}
				else if(owner.isRightAlign()){
					return "rightAlign";
				}
				else if(owner.isJustify()){
					return "justify";
				}
				else if(owner.isUnderline()){
					return "underline";
				}
				else if(owner.isKeyUpWithShift()){
					return "keyUpWithShift";
				}
				else if(owner.isKeyUpWithCtrl()){
					return "keyUpWithCtrl";
				}
				else if(owner.isKeyUpWithCtrlShift()){
					return "keyUpWithCtrlShift";
				}
				else if(owner.isKeyUp()){
					// Index 24 returns keyUp, after the three modified key-up names.
					return "keyUp";
				}
				else if(owner.isTab()){
					return "tab";
				}
				else if(owner.isSpacebarWithShift()){
					return "spacebarWithShift";
				}
				else if(owner.isSpacebarWithoutShift()){
					return "spacebarWithoutShift";
				}
				else if(owner.isSpacebarWithCtrlShift()){
					return "spacebarWithCtrlShift";
				}
				else if(owner.isRightWithShift()){
					return "rightWithShift";
				}
				else if(owner.isRight()){
					// Index 30 returns right; rebuilding from this name sets chosen to 30 and done
					// yields the same constant.
					return "right";
				}
				else if(owner.isRightWithCtrlShift()){
					return "rightWithCtrlShift";
				}
				else if(owner.isRightWithCtrl()){
					return "rightWithCtrl";
				}
				else if(owner.isPageUp()){
					return "pageUp";
				}
				else if(owner.isPageUpWithShift()){
					return "pageUpWithShift";
				}
				else if(owner.isPageUpWithCtrlShift()){
					return "pageUpWithCtrlShift";
				}
				else if(owner.isPageDown()){
					return "pageDown";
				}
				else if(owner.isPageDownWithShift()){
					return "pageDownWithShift";
				}
				else if(owner.isPageDownWithCtrlShift()){
					return "pageDownWithCtrlShift";
				}
				else if(owner.isLeftWithShift()){
					return "leftWithShift";
				}
				else if(owner.isLeft()){
					return "left";
				}
				else if(owner.isLeftWithCtrl()){
					return "leftWithCtrl";
				}
				else if(owner.isLeftWithCtrlShift()){
					return "leftWithCtrlShift";
				}
				else if(owner.isInsertWithCtrl()){
					return "insertWithCtrl";
				}
				else if(owner.isInsertWithShift()){
					return "insertWithShift";
				}
				else if(owner.isHomeWithShift()){
					return "homeWithShift";
				}
				else if(owner.isHome()){
					return "home";
				}
				else if(owner.isHomeWithCtrl()){
					return "homeWithCtrl";
				}
				else if(owner.isHomeWithCtrlShift()){
					return "homeWithCtrlShift";
				}
				else if(owner.isEnter()){
					return "enter";
				}
				else if(owner.isEnterWithShift()){
					return "enterWithShift";
				}
				else if(owner.isEnterWithCtrl()){
					return "enterWithCtrl";
				}
				else if(owner.isEnd()){
					// Index 52 returns end, matched back as a whole string by the builder.
					return "end";
				}
				else if(owner.isEndWithShift()){
					return "endWithShift";
				}
				else if(owner.isEndWithCtrl()){
					return "endWithCtrl";
				}
				else if(owner.isEndWithCtrlShift()){
					return "endWithCtrlShift";
				}
				else if(owner.isDownWithShift()){
					return "downWithShift";
				}
				else if(owner.isDownWithCtrl()){
					return "downWithCtrl";
				}
				else if(owner.isDownWithCtrlShift()){
					return "downWithCtrlShift";
				}
				else if(owner.isDown()){
					return "down";
				}
				else if(owner.isDelete()){
					return "delete";
				}
				else if(owner.isDeleteWithShift()){
					return "deleteWithShift";
				}
				else if(owner.isBackspace()){
					return "backspace";
				}
				else if(owner.isPrintPreview()){
					return "printPreview";
				}
				else if(owner.isRefresh()){
					return "refresh";
				}
				else if(owner.isHelp()){
					return "help";
				}
				else if(owner.isCreateChart()){
					return "createChart";
				}
				else if(owner.isSaveAs()){
					return "saveAs";
				}
				else if(owner.isCopyAsRtf()){
					return "copyAsRtf";
				}
				else if(owner.isPromptAll()){
					return "promptAll";
				}
				else if(owner.isUnknownVariant()){
					// Index 70 returns unknownVariant, which the builder accepts and maps back to
					// index 70.
					return "unknownVariant";
				}
				else{
					// Reached only when the owner's variant lies outside 0 to 70.
					throw schema.runtime.err.SchemaException.err();
				}
			}

			/// <summary>
			/// A null owner fails here at construction, not later inside getVariantName.
			/// </summary>
			public VariantTraverserAdapter(GenRapShortcut owner){
				this.owner = owner;
				// getClass is called only for its failure on a null owner; its result is
				// discarded.
				if(owner == null){
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
			}

			/// <summary>
			/// Hides the inherited method in the same way as the builder adapters, so the static
			/// type of the reference decides which one runs.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone(){
				// Runs the Java clone check before making the shallow copy.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				// A shallow copy shares the same owner value, which is immutable, so both copies
				// report the same name.
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString(){
				// Uses the Java-style default text for the adapter, which is not a variant name.
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
