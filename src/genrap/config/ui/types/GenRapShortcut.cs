/*
 * Provides a closed set of 70 shortcut values, each a shared immutable instance told apart only by
 * an integer variant from 0 to 69. Callers get instances from the static create methods, which
 * return preallocated constants. They then test them with the is-methods, each of which checks one
 * number. match confirms that a value is one of the known numbers, and ToString turns the number
 * into a fixed name. eq, Equals and GetHashCode all read only the variant, so any two instances
 * with the same number behave as the same value. No field changes after construction, so there is
 * no mutable shared state and no required call order.
 */
namespace genrap.config.ui.types
{

	using ocean.common;
	using schema.runtime.err;

	/// <summary>
	/// An instance holds nothing but its variant number, set once in the private constructor, so a
	/// value can be passed to and kept by any number of callers without copying. The attribute
	/// records the single ImmObject interface name that the class also takes as its base type.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GenRapShortcut : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// The constants are numbered consecutively from 0 in declaration order. Each number is
		/// tied to exactly one create method, one is-method and one ToString name, so renumbering a
		/// constant means changing its is-method to the same number.
		/// </summary>
		private static readonly GenRapShortcut CONST_BOLD = new GenRapShortcut(0);

		private static readonly GenRapShortcut CONST_ITALIC = new GenRapShortcut(1);

		private static readonly GenRapShortcut CONST_NEWDOCUMENT = new GenRapShortcut(2);

		private static readonly GenRapShortcut CONST_OPENDOCUMENT = new GenRapShortcut(3);

		private static readonly GenRapShortcut CONST_SAVEDOCUMENT = new GenRapShortcut(4);

		private static readonly GenRapShortcut CONST_CLOSEDOCUMENT = new GenRapShortcut(5);

		private static readonly GenRapShortcut CONST_SELECTALL = new GenRapShortcut(6);

		private static readonly GenRapShortcut CONST_COPY = new GenRapShortcut(7);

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
		/// The numbering inside a key group follows no fixed pattern for modifiers. Here the plain
		/// keyUp is 24, after its Shift, Ctrl and Ctrl+Shift forms at 21 to 23, while in the right
		/// group the plain value is 30, between rightWithShift at 29 and rightWithCtrlShift at 31.
		/// Code must not compute a variant as a base key plus a modifier offset.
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
		/// The right group also lists its Ctrl form at 32, after the Ctrl+Shift form at 31. In the
		/// left group the Ctrl form at 41 comes before Ctrl+Shift at 42.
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

		private static readonly GenRapShortcut CONST_LEFT = new GenRapShortcut(40);

		private static readonly GenRapShortcut CONST_LEFTWITHCTRL = new GenRapShortcut(41);

		private static readonly GenRapShortcut CONST_LEFTWITHCTRLSHIFT = new GenRapShortcut(42);

		/// <summary>
		/// The insert key has only Ctrl and Shift forms, at 43 and 44. There is no plain insert
		/// value and no Ctrl+Shift insert value.
		/// </summary>
		private static readonly GenRapShortcut CONST_INSERTWITHCTRL = new GenRapShortcut(43);

		private static readonly GenRapShortcut CONST_INSERTWITHSHIFT = new GenRapShortcut(44);

		private static readonly GenRapShortcut CONST_HOMEWITHSHIFT = new GenRapShortcut(45);

		private static readonly GenRapShortcut CONST_HOME = new GenRapShortcut(46);

		private static readonly GenRapShortcut CONST_HOMEWITHCTRL = new GenRapShortcut(47);

		private static readonly GenRapShortcut CONST_HOMEWITHCTRLSHIFT = new GenRapShortcut(48);

		/// <summary>
		/// The enter group has plain, Shift and Ctrl forms at 49 to 51, but no Ctrl+Shift form,
		/// unlike the end group that follows it.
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

		private static readonly GenRapShortcut CONST_DOWN = new GenRapShortcut(59);

		/// <summary>
		/// Delete has a plain form and a Shift form at 60 and 61. Backspace at 62 has only one
		/// form.
		/// </summary>
		private static readonly GenRapShortcut CONST_DELETE = new GenRapShortcut(60);

		private static readonly GenRapShortcut CONST_DELETEWITHSHIFT = new GenRapShortcut(61);

		private static readonly GenRapShortcut CONST_BACKSPACE = new GenRapShortcut(62);

		/// <summary>
		/// From 63 to 69 each action is a single value with no modifier variants. 69 is the highest
		/// number in use. match and ToString treat anything above it, or below 0, as unknown.
		/// </summary>
		private static readonly GenRapShortcut CONST_PRINTPREVIEW = new GenRapShortcut(63);

		private static readonly GenRapShortcut CONST_REFRESH = new GenRapShortcut(64);

		private static readonly GenRapShortcut CONST_HELP = new GenRapShortcut(65);

		private static readonly GenRapShortcut CONST_CREATECHART = new GenRapShortcut(66);

		private static readonly GenRapShortcut CONST_SAVEAS = new GenRapShortcut(67);

		private static readonly GenRapShortcut CONST_COPYASRTF = new GenRapShortcut(68);

		/// <summary>
		/// promptAll is the last constant, so its number 69 is the upper bound that match and
		/// ToString check against. A new shortcut placed after it would take 70.
		/// </summary>
		private static readonly GenRapShortcut CONST_PROMPTALL = new GenRapShortcut(69);

		/// <summary>
		/// This constant is mixed into every hash of this type by XOR. Changing it changes all hash
		/// values, but not equality.
		/// </summary>
		private static readonly int TYPE_HASH = 452950583;

		/// <summary>
		/// The only instance state. Every comparison, hash and name is computed from this one
		/// integer, and through the create methods it always holds a value in 0..69.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// The constructor is private, so the only instances are the constants above, and each
		/// one's variant is the number its is-method tests, from 0 for bold through 69 for
		/// promptAll. Adding a shortcut means a new constant, a new number, and matching branches
		/// in match and ToString.
		/// </summary>
		private GenRapShortcut(int variant)
		{
			// The constructor reads no other static field, so the textual order of the static
			// initializers, with TYPE_HASH declared after the constants, has no effect on the
			// stored numbers.
			this.variant = variant;
		}

		/// <summary>
		/// Each create method returns a shared static instance rather than allocating one. Callers
		/// therefore get the same object on every call.
		/// </summary>
		public static GenRapShortcut createBold()
		{
			// Variant 0. Because no create method allocates, createBold() == createBold() holds by
			// reference as well as by eq.
			return CONST_BOLD;
		}

		public static GenRapShortcut createItalic()
		{
			return CONST_ITALIC;
		}

		public static GenRapShortcut createNewDocument()
		{
			return CONST_NEWDOCUMENT;
		}

		public static GenRapShortcut createOpenDocument()
		{
			return CONST_OPENDOCUMENT;
		}

		public static GenRapShortcut createSaveDocument()
		{
			return CONST_SAVEDOCUMENT;
		}

		public static GenRapShortcut createCloseDocument()
		{
			return CONST_CLOSEDOCUMENT;
		}

		public static GenRapShortcut createSelectAll()
		{
			return CONST_SELECTALL;
		}

		public static GenRapShortcut createCopy()
		{
			// copy is variant 7 and is a separate value from copyAsRtf at 68. The two are neither
			// equal by eq nor matched by each other's is-method.
			return CONST_COPY;
		}

		public static GenRapShortcut createPaste()
		{
			return CONST_PASTE;
		}

		public static GenRapShortcut createCut()
		{
			return CONST_CUT;
		}

		public static GenRapShortcut createRedo()
		{
			return CONST_REDO;
		}

		public static GenRapShortcut createUndo()
		{
			return CONST_UNDO;
		}

		public static GenRapShortcut createPrint()
		{
			return CONST_PRINT;
		}

		public static GenRapShortcut createSearch()
		{
			return CONST_SEARCH;
		}

		public static GenRapShortcut createGoto()
		{
			return CONST_GOTO;
		}

		public static GenRapShortcut createFont()
		{
			return CONST_FONT;
		}

		public static GenRapShortcut createCenter()
		{
			return CONST_CENTER;
		}

		public static GenRapShortcut createLeftAlign()
		{
			return CONST_LEFTALIGN;
		}

		public static GenRapShortcut createRightAlign()
		{
			return CONST_RIGHTALIGN;
		}

		public static GenRapShortcut createJustify()
		{
			return CONST_JUSTIFY;
		}

		public static GenRapShortcut createUnderline()
		{
			return CONST_UNDERLINE;
		}

		public static GenRapShortcut createKeyUpWithShift()
		{
			return CONST_KEYUPWITHSHIFT;
		}

		public static GenRapShortcut createKeyUpWithCtrl()
		{
			return CONST_KEYUPWITHCTRL;
		}

		public static GenRapShortcut createKeyUpWithCtrlShift()
		{
			return CONST_KEYUPWITHCTRLSHIFT;
		}

		public static GenRapShortcut createKeyUp()
		{
			return CONST_KEYUP;
		}

		public static GenRapShortcut createTab()
		{
			return CONST_TAB;
		}

		public static GenRapShortcut createSpacebarWithShift()
		{
			return CONST_SPACEBARWITHSHIFT;
		}

		/// <summary>
		/// Unlike the other key groups, the unmodified spacebar value has an explicit Without
		/// suffix in its name, and there is no plain createSpacebar method. It is variant 27.
		/// </summary>
		public static GenRapShortcut createSpacebarWithoutShift()
		{
			return CONST_SPACEBARWITHOUTSHIFT;
		}

		public static GenRapShortcut createSpacebarWithCtrlShift()
		{
			return CONST_SPACEBARWITHCTRLSHIFT;
		}

		public static GenRapShortcut createRightWithShift()
		{
			return CONST_RIGHTWITHSHIFT;
		}

		public static GenRapShortcut createRight()
		{
			return CONST_RIGHT;
		}

		public static GenRapShortcut createRightWithCtrlShift()
		{
			return CONST_RIGHTWITHCTRLSHIFT;
		}

		public static GenRapShortcut createRightWithCtrl()
		{
			return CONST_RIGHTWITHCTRL;
		}

		public static GenRapShortcut createPageUp()
		{
			return CONST_PAGEUP;
		}

		public static GenRapShortcut createPageUpWithShift()
		{
			return CONST_PAGEUPWITHSHIFT;
		}

		public static GenRapShortcut createPageUpWithCtrlShift()
		{
			return CONST_PAGEUPWITHCTRLSHIFT;
		}

		public static GenRapShortcut createPageDown()
		{
			return CONST_PAGEDOWN;
		}

		public static GenRapShortcut createPageDownWithShift()
		{
			return CONST_PAGEDOWNWITHSHIFT;
		}

		public static GenRapShortcut createPageDownWithCtrlShift()
		{
			return CONST_PAGEDOWNWITHCTRLSHIFT;
		}

		public static GenRapShortcut createLeftWithShift()
		{
			return CONST_LEFTWITHSHIFT;
		}

		public static GenRapShortcut createLeft()
		{
			return CONST_LEFT;
		}

		public static GenRapShortcut createLeftWithCtrl()
		{
			return CONST_LEFTWITHCTRL;
		}

		public static GenRapShortcut createLeftWithCtrlShift()
		{
			return CONST_LEFTWITHCTRLSHIFT;
		}

		public static GenRapShortcut createInsertWithCtrl()
		{
			return CONST_INSERTWITHCTRL;
		}

		public static GenRapShortcut createInsertWithShift()
		{
			return CONST_INSERTWITHSHIFT;
		}

		public static GenRapShortcut createHomeWithShift()
		{
			return CONST_HOMEWITHSHIFT;
		}

		public static GenRapShortcut createHome()
		{
			return CONST_HOME;
		}

		public static GenRapShortcut createHomeWithCtrl()
		{
			return CONST_HOMEWITHCTRL;
		}

		public static GenRapShortcut createHomeWithCtrlShift()
		{
			return CONST_HOMEWITHCTRLSHIFT;
		}

		public static GenRapShortcut createEnter()
		{
			return CONST_ENTER;
		}

		public static GenRapShortcut createEnterWithShift()
		{
			return CONST_ENTERWITHSHIFT;
		}

		public static GenRapShortcut createEnterWithCtrl()
		{
			return CONST_ENTERWITHCTRL;
		}

		public static GenRapShortcut createEnd()
		{
			return CONST_END;
		}

		public static GenRapShortcut createEndWithShift()
		{
			return CONST_ENDWITHSHIFT;
		}

		public static GenRapShortcut createEndWithCtrl()
		{
			return CONST_ENDWITHCTRL;
		}

		public static GenRapShortcut createEndWithCtrlShift()
		{
			return CONST_ENDWITHCTRLSHIFT;
		}

		public static GenRapShortcut createDownWithShift()
		{
			return CONST_DOWNWITHSHIFT;
		}

		public static GenRapShortcut createDownWithCtrl()
		{
			return CONST_DOWNWITHCTRL;
		}

		public static GenRapShortcut createDownWithCtrlShift()
		{
			return CONST_DOWNWITHCTRLSHIFT;
		}

		public static GenRapShortcut createDown()
		{
			return CONST_DOWN;
		}

		public static GenRapShortcut createDelete()
		{
			return CONST_DELETE;
		}

		public static GenRapShortcut createDeleteWithShift()
		{
			return CONST_DELETEWITHSHIFT;
		}

		public static GenRapShortcut createBackspace()
		{
			return CONST_BACKSPACE;
		}

		public static GenRapShortcut createPrintPreview()
		{
			return CONST_PRINTPREVIEW;
		}

		public static GenRapShortcut createRefresh()
		{
			return CONST_REFRESH;
		}

		public static GenRapShortcut createHelp()
		{
			return CONST_HELP;
		}

		public static GenRapShortcut createCreateChart()
		{
			return CONST_CREATECHART;
		}

		public static GenRapShortcut createSaveAs()
		{
			return CONST_SAVEAS;
		}

		public static GenRapShortcut createCopyAsRtf()
		{
			return CONST_COPYASRTF;
		}

		public static GenRapShortcut createPromptAll()
		{
			// The last factory. It returns variant 69, the value tested by the final arm of match
			// and of ToString.
			return CONST_PROMPTALL;
		}

		/// <summary>
		/// if an exception is thrown, then it's a internal error - either in the generator or in the compiler.
		/// </summary>
		public virtual void match()
		{
			// Every branch is empty, so the only observable effect of match is the throw for a
			// variant outside 0..69. Each test checks a distinct number, so the order of the tests
			// does not change the outcome. A generated match with a branch per variant needs these
			// arms kept in step with the is-methods.
			if (isBold())
			{
			}
			else if (isItalic())
			{
			}
			else if (isNewDocument())
			{
			}
			else if (isOpenDocument())
			{
			}
			else if (isSaveDocument())
			{
			}
			else if (isCloseDocument())
			{
			}
			else if (isSelectAll())
			{
			}
			else if (isCopy())
			{
			}
			else if (isPaste())
			{
			}
			else if (isCut())
			{
			}
			else if (isRedo())
			{
			}
			else if (isUndo())
			{
			}
			else if (isPrint())
			{
			}
			else if (isSearch())
			{
			}
			else if (isGoto())
			{
			}
			else if (isFont())
			{
			}
			else if (isCenter())
			{
			}
			else if (isLeftAlign())
			{
			}
			else if (isRightAlign())
			{
			}
			else if (isJustify())
			{
			}
			else if (isUnderline())
			{
			}
			else if (isKeyUpWithShift())
			{
			}
			else if (isKeyUpWithCtrl())
			{
			}
			else if (isKeyUpWithCtrlShift())
			{
			}
			else if (isKeyUp())
			{
			}
			else if (isTab())
			{
			}
			else if (isSpacebarWithShift())
			{
			}
			else if (isSpacebarWithoutShift())
			{
			}
			else if (isSpacebarWithCtrlShift())
			{
			}
			else if (isRightWithShift())
			{
			}
			else if (isRight())
			{
			}
			else if (isRightWithCtrlShift())
			{
			}
			else if (isRightWithCtrl())
			{
			}
			else if (isPageUp())
			{
			}
			else if (isPageUpWithShift())
			{
			}
			else if (isPageUpWithCtrlShift())
			{
			}
			else if (isPageDown())
			{
			}
			else if (isPageDownWithShift())
			{
			}
			else if (isPageDownWithCtrlShift())
			{
			}
			else if (isLeftWithShift())
			{
			}
			else if (isLeft())
			{
			}
			else if (isLeftWithCtrl())
			{
			}
			else if (isLeftWithCtrlShift())
			{
			}
			else if (isInsertWithCtrl())
			{
			}
			else if (isInsertWithShift())
			{
			}
			else if (isHomeWithShift())
			{
			}
			else if (isHome())
			{
			}
			else if (isHomeWithCtrl())
			{
			}
			else if (isHomeWithCtrlShift())
			{
			}
			else if (isEnter())
			{
			}
			else if (isEnterWithShift())
			{
			}
			else if (isEnterWithCtrl())
			{
			}
			else if (isEnd())
			{
			}
			else if (isEndWithShift())
			{
			}
			else if (isEndWithCtrl())
			{
			}
			else if (isEndWithCtrlShift())
			{
			}
			else if (isDownWithShift())
			{
			}
			else if (isDownWithCtrl())
			{
			}
			else if (isDownWithCtrlShift())
			{
			}
			else if (isDown())
			{
			}
			else if (isDelete())
			{
			}
			else if (isDeleteWithShift())
			{
			}
			else if (isBackspace())
			{
			}
			else if (isPrintPreview())
			{
			}
			else if (isRefresh())
			{
			}
			else if (isHelp())
			{
			}
			else if (isCreateChart())
			{
			}
			else if (isSaveAs())
			{
			}
			else if (isCopyAsRtf())
			{
			}
			else if (isPromptAll())
			{
			}
			else
			{
				// This is reached only when variant is none of 0..69. The summary treats that as
				// an internal error rather than bad input.
				throw Err.errM(this);
			}
		}//match

		/// <summary>
		/// Each is-method tests exactly one variant number. At most one of them is true for any
		/// instance.
		/// </summary>
		public virtual bool isBold()
		{
			// Compares the stored number to 0. Only CONST_BOLD, or a copy made from it by
			// MemberwiseClone, satisfies this test, since the constructor is private.
			return variant == 0;
		}

		public virtual bool isItalic()
		{
			return variant == 1;
		}

		public virtual bool isNewDocument()
		{
			return variant == 2;
		}

		public virtual bool isOpenDocument()
		{
			return variant == 3;
		}

		public virtual bool isSaveDocument()
		{
			return variant == 4;
		}

		public virtual bool isCloseDocument()
		{
			return variant == 5;
		}

		public virtual bool isSelectAll()
		{
			return variant == 6;
		}

		public virtual bool isCopy()
		{
			// True only for variant 7. It does not match copyAsRtf, whose variant is 68.
			return variant == 7;
		}

		public virtual bool isPaste()
		{
			return variant == 8;
		}

		public virtual bool isCut()
		{
			return variant == 9;
		}

		public virtual bool isRedo()
		{
			return variant == 10;
		}

		public virtual bool isUndo()
		{
			return variant == 11;
		}

		public virtual bool isPrint()
		{
			return variant == 12;
		}

		public virtual bool isSearch()
		{
			return variant == 13;
		}

		public virtual bool isGoto()
		{
			return variant == 14;
		}

		public virtual bool isFont()
		{
			return variant == 15;
		}

		public virtual bool isCenter()
		{
			return variant == 16;
		}

		public virtual bool isLeftAlign()
		{
			return variant == 17;
		}

		public virtual bool isRightAlign()
		{
			return variant == 18;
		}

		public virtual bool isJustify()
		{
			return variant == 19;
		}

		public virtual bool isUnderline()
		{
			return variant == 20;
		}

		public virtual bool isKeyUpWithShift()
		{
			return variant == 21;
		}

		public virtual bool isKeyUpWithCtrl()
		{
			return variant == 22;
		}

		public virtual bool isKeyUpWithCtrlShift()
		{
			return variant == 23;
		}

		public virtual bool isKeyUp()
		{
			// Tests 24, the plain keyUp. The modified keyUp values at 21 to 23 each answer only to
			// their own is-method.
			return variant == 24;
		}

		public virtual bool isTab()
		{
			return variant == 25;
		}

		public virtual bool isSpacebarWithShift()
		{
			return variant == 26;
		}

		public virtual bool isSpacebarWithoutShift()
		{
			return variant == 27;
		}

		public virtual bool isSpacebarWithCtrlShift()
		{
			return variant == 28;
		}

		public virtual bool isRightWithShift()
		{
			return variant == 29;
		}

		public virtual bool isRight()
		{
			return variant == 30;
		}

		public virtual bool isRightWithCtrlShift()
		{
			return variant == 31;
		}

		public virtual bool isRightWithCtrl()
		{
			return variant == 32;
		}

		public virtual bool isPageUp()
		{
			return variant == 33;
		}

		public virtual bool isPageUpWithShift()
		{
			return variant == 34;
		}

		public virtual bool isPageUpWithCtrlShift()
		{
			return variant == 35;
		}

		public virtual bool isPageDown()
		{
			return variant == 36;
		}

		public virtual bool isPageDownWithShift()
		{
			return variant == 37;
		}

		public virtual bool isPageDownWithCtrlShift()
		{
			return variant == 38;
		}

		public virtual bool isLeftWithShift()
		{
			return variant == 39;
		}

		public virtual bool isLeft()
		{
			return variant == 40;
		}

		public virtual bool isLeftWithCtrl()
		{
			return variant == 41;
		}

		public virtual bool isLeftWithCtrlShift()
		{
			return variant == 42;
		}

		public virtual bool isInsertWithCtrl()
		{
			return variant == 43;
		}

		public virtual bool isInsertWithShift()
		{
			return variant == 44;
		}

		public virtual bool isHomeWithShift()
		{
			return variant == 45;
		}

		public virtual bool isHome()
		{
			return variant == 46;
		}

		public virtual bool isHomeWithCtrl()
		{
			return variant == 47;
		}

		public virtual bool isHomeWithCtrlShift()
		{
			return variant == 48;
		}

		public virtual bool isEnter()
		{
			return variant == 49;
		}

		public virtual bool isEnterWithShift()
		{
			return variant == 50;
		}

		public virtual bool isEnterWithCtrl()
		{
			return variant == 51;
		}

		public virtual bool isEnd()
		{
			return variant == 52;
		}

		public virtual bool isEndWithShift()
		{
			return variant == 53;
		}

		public virtual bool isEndWithCtrl()
		{
			return variant == 54;
		}

		public virtual bool isEndWithCtrlShift()
		{
			return variant == 55;
		}

		public virtual bool isDownWithShift()
		{
			return variant == 56;
		}

		public virtual bool isDownWithCtrl()
		{
			return variant == 57;
		}

		public virtual bool isDownWithCtrlShift()
		{
			return variant == 58;
		}

		public virtual bool isDown()
		{
			return variant == 59;
		}

		public virtual bool isDelete()
		{
			return variant == 60;
		}

		public virtual bool isDeleteWithShift()
		{
			return variant == 61;
		}

		public virtual bool isBackspace()
		{
			return variant == 62;
		}

		public virtual bool isPrintPreview()
		{
			return variant == 63;
		}

		public virtual bool isRefresh()
		{
			return variant == 64;
		}

		public virtual bool isHelp()
		{
			return variant == 65;
		}

		public virtual bool isCreateChart()
		{
			return variant == 66;
		}

		public virtual bool isSaveAs()
		{
			return variant == 67;
		}

		public virtual bool isCopyAsRtf()
		{
			return variant == 68;
		}

		public virtual bool isPromptAll()
		{
			// The highest number tested. Any variant that fails this test and every earlier one
			// falls through to the throw in match and in ToString.
			return variant == 69;
		}

		public override string ToString()
		{
			// The returned names are the constant names in lower camel case, for example
			// "keyUpWithCtrlShift" for variant 23. Code that reads these names elsewhere depends
			// on these exact strings, so renaming one changes what it sees.
			if (isBold())
			{
				// The tests run in variant order from 0 upward, so a value reaches its return
				// after variant+1 checks. Bold returns after one check, and promptAll after all
				// 70.
				return "bold";
			}
			if (isItalic())
			{
				return "italic";
			}
			if (isNewDocument())
			{
				return "newDocument";
			}
			if (isOpenDocument())
			{
				return "openDocument";
			}
			if (isSaveDocument())
			{
				return "saveDocument";
			}
			if (isCloseDocument())
			{
				return "closeDocument";
			}
			if (isSelectAll())
			{
				return "selectAll";
			}
			if (isCopy())
			{
				return "copy";
			}
			if (isPaste())
			{
				return "paste";
			}
			if (isCut())
			{
				return "cut";
			}
			if (isRedo())
			{
				return "redo";
			}
			if (isUndo())
			{
				return "undo";
			}
			if (isPrint())
			{
				return "print";
			}
			if (isSearch())
			{
				return "search";
			}
			if (isGoto())
			{
				return "goto";
			}
			if (isFont())
			{
				return "font";
			}
			if (isCenter())
			{
				return "center";
			}
			if (isLeftAlign())
			{
				return "leftAlign";
			}
			if (isRightAlign())
			{
				return "rightAlign";
			}
			if (isJustify())
			{
				return "justify";
			}
			if (isUnderline())
			{
				return "underline";
			}
			if (isKeyUpWithShift())
			{
				// Variant 21 maps to "keyUpWithShift". The modifier forms keep the key name first
				// and the modifiers after it, in the same order as the create method names.
				return "keyUpWithShift";
			}
			if (isKeyUpWithCtrl())
			{
				return "keyUpWithCtrl";
			}
			if (isKeyUpWithCtrlShift())
			{
				return "keyUpWithCtrlShift";
			}
			if (isKeyUp())
			{
				return "keyUp";
			}
			if (isTab())
			{
				return "tab";
			}
			if (isSpacebarWithShift())
			{
				return "spacebarWithShift";
			}
			if (isSpacebarWithoutShift())
			{
				return "spacebarWithoutShift";
			}
			if (isSpacebarWithCtrlShift())
			{
				return "spacebarWithCtrlShift";
			}
			if (isRightWithShift())
			{
				return "rightWithShift";
			}
			if (isRight())
			{
				return "right";
			}
			if (isRightWithCtrlShift())
			{
				return "rightWithCtrlShift";
			}
			if (isRightWithCtrl())
			{
				return "rightWithCtrl";
			}
			if (isPageUp())
			{
				return "pageUp";
			}
			if (isPageUpWithShift())
			{
				return "pageUpWithShift";
			}
			if (isPageUpWithCtrlShift())
			{
				return "pageUpWithCtrlShift";
			}
			if (isPageDown())
			{
				return "pageDown";
			}
			if (isPageDownWithShift())
			{
				return "pageDownWithShift";
			}
			if (isPageDownWithCtrlShift())
			{
				return "pageDownWithCtrlShift";
			}
			if (isLeftWithShift())
			{
				return "leftWithShift";
			}
			if (isLeft())
			{
				return "left";
			}
			if (isLeftWithCtrl())
			{
				return "leftWithCtrl";
			}
			if (isLeftWithCtrlShift())
			{
				return "leftWithCtrlShift";
			}
			if (isInsertWithCtrl())
			{
				return "insertWithCtrl";
			}
			if (isInsertWithShift())
			{
				return "insertWithShift";
			}
			if (isHomeWithShift())
			{
				return "homeWithShift";
			}
			if (isHome())
			{
				return "home";
			}
			if (isHomeWithCtrl())
			{
				return "homeWithCtrl";
			}
			if (isHomeWithCtrlShift())
			{
				return "homeWithCtrlShift";
			}
			if (isEnter())
			{
				return "enter";
			}
			if (isEnterWithShift())
			{
				return "enterWithShift";
			}
			if (isEnterWithCtrl())
			{
				return "enterWithCtrl";
			}
			if (isEnd())
			{
				return "end";
			}
			if (isEndWithShift())
			{
				return "endWithShift";
			}
			if (isEndWithCtrl())
			{
				return "endWithCtrl";
			}
			if (isEndWithCtrlShift())
			{
				return "endWithCtrlShift";
			}
			if (isDownWithShift())
			{
				return "downWithShift";
			}
			if (isDownWithCtrl())
			{
				return "downWithCtrl";
			}
			if (isDownWithCtrlShift())
			{
				return "downWithCtrlShift";
			}
			if (isDown())
			{
				return "down";
			}
			if (isDelete())
			{
				return "delete";
			}
			if (isDeleteWithShift())
			{
				return "deleteWithShift";
			}
			if (isBackspace())
			{
				return "backspace";
			}
			if (isPrintPreview())
			{
				return "printPreview";
			}
			if (isRefresh())
			{
				return "refresh";
			}
			if (isHelp())
			{
				return "help";
			}
			if (isCreateChart())
			{
				return "createChart";
			}
			if (isSaveAs())
			{
				return "saveAs";
			}
			if (isCopyAsRtf())
			{
				return "copyAsRtf";
			}
			if (isPromptAll())
			{
				// The final name, returned for variant 69. Reaching the throw below means every
				// one of the 70 tests failed.
				return "promptAll";
			}
			// As in match, a variant outside 0..69 makes ToString throw instead of returning a
			// name. Code that logs or formats a shortcut can therefore fail for such a value.
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares this.variant with obj.variant directly. For example,
		/// createCopy().eq(createCopyAsRtf()) compares 7 with 68 and returns false.
		/// </summary>
		public virtual bool eq(GenRapShortcut obj)
		{
			// A null argument yields false rather than an exception.
			if (obj == null)
			{
				// Because of this early return, eq(null) can be called safely on any instance.
				return false;
			}
			// Comparison is by variant, not by reference, so any two instances with the same
			// number are equal.
			return variant == obj.variant;
		}

		/// <summary>
		/// Equals and GetHashCode both read only the variant, so a clone and its source can stand
		/// in for each other as keys in hashed collections.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The type test returns false for null and for any object that is not a
			// GenRapShortcut. After that, the comparison is delegated to eq, so Equals and eq
			// always agree.
			return (obj is GenRapShortcut) && eq((GenRapShortcut) obj);
		}

		/// <summary>
		/// Another worked pair: keyUp, 24, gives 24*(-55)+1601 = 281, and endWithCtrlShift, 55,
		/// gives 55*(-24)+1601 = 281 as well. Variants 0 to 9 have partners from 70 to 79, which no
		/// constant uses, so their hashes are not shared with any other valid value.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash depends only on variant, so two shortcuts that are equal by eq always hash
			// alike. The quadratic v*(v-79) gives the same value for v and 79-v, so pairs inside
			// 10..69 collide. For example, 10 and 69 both give 10*(-69)+1601 = 69*(-10)+1601 =
			// 911, and 39 and 40 both give 41. Bold gives 1601 before the XOR. Collisions only
			// slow hashed lookups; equality is still decided by Equals. The result is XORed with
			// the fixed TYPE_HASH, so the mapping from variant to hash stays the same from run to
			// run.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}

		/// <summary>
		/// The attribute records one Java checked exception type for this method. The method takes
		/// the name of the object method it hides, and inside it base.MemberwiseClone reaches the
		/// runtime's shallow copy.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			{
				// The value returned by this call is not used. Only the copy made by
				// base.MemberwiseClone is returned, and that copy carries the same variant, so it
				// is equal to the original by eq.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				// The copy is a new object, so reference comparison with the constants fails for
				// it. Comparison by eq or Equals still matches it.
				return base.MemberwiseClone();
			}
		}
	}

}
