/*
 * Three closed sets of UI actions (image, iteration/grid manipulation and key presses) are
 * modelled as immutable value types, each holding one private integer variant. Every possible
 * value is built once as a private static readonly instance and handed out by a matching create
 * method, so callers share those instances and never construct their own. The is-tests compare the
 * variant with a fixed number, and match, ToString, eq, Equals and GetHashCode all work from those
 * tests or the raw variant. Adding a value to any type means adding its constant, factory, is-test
 * and a branch in both match and ToString.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.config.ui.types
{
	/// <summary>
	/// The attribute declares the ImmObject interface for the J# runtime, matching the base type
	/// named on the next line; ImageAction has a single value, so every instance it hands out is
	/// the same object.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImageAction : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Per-type constant XORed into GetHashCode so that the same variant number in different
		/// action types gives different hashes, for example variant 0 here hashes as 1601 ^
		/// -982709423.
		/// </summary>
		private const int TYPE_HASH = -982709423;

		//
		//	Creation
		//
	
		public static ImageAction createShowImageSizeDialog()
		{
			// Returns the shared instance rather than a new object, so repeated calls give
			// reference-equal results as well as Equals-equal ones.
			return CONST_SHOWIMAGESIZEDIALOG;
		}
		private static readonly ImageAction CONST_SHOWIMAGESIZEDIALOG = new ImageAction(0);

		/// <summary>
		/// Private, so the only instances are the static fields above; this keeps variant inside
		/// the range the is-tests cover, and match and ToString then never reach their throws.
		/// </summary>
		private ImageAction(int variant)
		{
			this.variant = variant;
		}
	
		//
		//	Tests and matching.
		//
		public virtual void match()
		{
			// A successful match just returns; there is no payload to hand back, so match only
			// confirms that the value is one of the known variants.
			if (isShowImageSizeDialog()) {
				return;
			}
			// Reached only if the variant equals none of the tests above; with the private
			// constructor and the single constant this path is not taken for ImageAction.
			throw Err.errM(this);
		}
		public virtual bool isShowImageSizeDialog()
		{
			return variant == 0;
		}

		/// <summary>
		/// Gives the lower-camel-case name of the variant, which is the text form of the value.
		/// </summary>
		public override string ToString()
		{
			if (isShowImageSizeDialog()) return "showImageSizeDialog";
			// Kept as a guard for a variant outside the known set, mirroring the throw in match.
			throw SchemaException.err();
		}
		/// <summary>
		/// Compares by variant alone; a null argument returns false instead of throwing.
		/// </summary>
		public virtual bool eq( ImageAction obj)
		{
			if (obj == null) return false;
			return variant ==  obj.variant;
		}
		/// <summary>
		/// The is check rejects null and every other type, so an IterManipAction or KeysAction with
		/// variant 0 never equals ImageAction's single value even though the numbers agree.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return obj is ImageAction && eq((ImageAction) obj);
		}
		public override int GetHashCode()
		{
			// Computed as v*(v-79)+1601 and then XORed with TYPE_HASH; for variant 0 that is
			// 0*(-79)+1601 = 1601, then 1601 ^ TYPE_HASH. Values that are Equals-equal share a
			// variant and so share a hash, as Equals requires.
			return ((variant * (variant - 79))+ 1601) ^ TYPE_HASH;
		}


		//
		//	Variant part
		//
		private readonly int variant;
		

		/// <summary>
		/// Returns the result of base.MemberwiseClone, a shallow copy that carries the same variant
		/// and therefore still compares equal to the original under Equals and eq.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			Object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this) ;
			return base.MemberwiseClone();
		}
	}
		
	/// <summary>
	/// Seven grid and dialog actions numbered 0 to 6 in declaration order; the numbers feed
	/// equality and hashing, so renumbering changes which values compare equal and what hash each
	/// gets.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IterManipAction : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// XORed into every hash of this type; a different constant from ImageAction's keeps equal
		/// variant numbers across the two types from hashing alike.
		/// </summary>
		private const int TYPE_HASH = -1047728321;

		//
		//	Creation
		//
	
		public static IterManipAction createAvoidBreakingGridRows()
		{
			return CONST_AVOIDBREAKINGGRIDROWS;
		}
		/// <summary>
		/// Static readonly fields are initialised in text order when the type is first used, so
		/// every factory returns its already-built shared instance.
		/// </summary>
		private static readonly IterManipAction CONST_AVOIDBREAKINGGRIDROWS = new IterManipAction(0);

		public static IterManipAction createInsertRowNumber()
		{
			return CONST_INSERTROWNUMBER;
		}
		private static readonly IterManipAction CONST_INSERTROWNUMBER = new IterManipAction(1);

		public static IterManipAction createShowFilterDialog()
		{
			return CONST_SHOWFILTERDIALOG;
		}
		private static readonly IterManipAction CONST_SHOWFILTERDIALOG = new IterManipAction(2);

		public static IterManipAction createShowHeaderFooterDialog()
		{
			return CONST_SHOWHEADERFOOTERDIALOG;
		}
		private static readonly IterManipAction CONST_SHOWHEADERFOOTERDIALOG = new IterManipAction(3);

		public static IterManipAction createShowSortDialog()
		{
			return CONST_SHOWSORTDIALOG;
		}
		private static readonly IterManipAction CONST_SHOWSORTDIALOG = new IterManipAction(4);

		public static IterManipAction createShowFilterForExpressionDialog()
		{
			return CONST_SHOWFILTERFOREXPRESSIONDIALOG;
		}
		private static readonly IterManipAction CONST_SHOWFILTERFOREXPRESSIONDIALOG = new IterManipAction(5);

		public static IterManipAction createShowDetailsRow()
		{
			return CONST_SHOWDETAILSROW;
		}
		private static readonly IterManipAction CONST_SHOWDETAILSROW = new IterManipAction(6);

		/// <summary>
		/// Private so that variant only ever takes the numbers 0 to 6 given by the static fields.
		/// </summary>
		private IterManipAction(int variant)
		{
			this.variant = variant;
		}
	
		//
		//	Tests and matching.
		//
		public virtual void match()
		{
			// Tests run in variant order 0 to 6; since each test compares against a different
			// number, at most one can succeed, and the order only decides how many comparisons are
			// made.
			if (isAvoidBreakingGridRows()) {
				return;
			}
			if (isInsertRowNumber()) {
				return;
			}
			if (isShowFilterDialog()) {
				return;
			}
			if (isShowHeaderFooterDialog()) {
				return;
			}
			if (isShowSortDialog()) {
				return;
			}
			if (isShowFilterForExpressionDialog()) {
				return;
			}
			if (isShowDetailsRow()) {
				return;
			}
			// Only a variant outside 0 to 6 gets here, and the private constructor keeps such a
			// value from being built.
			throw Err.errM(this);
		}
		/// <summary>
		/// Each is-test below compares variant with the number the matching static field passes to
		/// the constructor, so they must be changed together.
		/// </summary>
		public virtual bool isAvoidBreakingGridRows()
		{
			return variant == 0;
		}
		public virtual bool isInsertRowNumber()
		{
			return variant == 1;
		}
		public virtual bool isShowFilterDialog()
		{
			return variant == 2;
		}
		public virtual bool isShowHeaderFooterDialog()
		{
			return variant == 3;
		}
		public virtual bool isShowSortDialog()
		{
			return variant == 4;
		}
		public virtual bool isShowFilterForExpressionDialog()
		{
			return variant == 5;
		}
		public virtual bool isShowDetailsRow()
		{
			return variant == 6;
		}

		/// <summary>
		/// Returns the variant's name text; for example variant 4 fails the first four tests and
		/// returns "showSortDialog".
		/// </summary>
		public override string ToString()
		{
			if (isAvoidBreakingGridRows()) return "avoidBreakingGridRows";
			if (isInsertRowNumber()) return "insertRowNumber";
			if (isShowFilterDialog()) return "showFilterDialog";
			if (isShowHeaderFooterDialog()) return "showHeaderFooterDialog";
			if (isShowSortDialog()) return "showSortDialog";
			if (isShowFilterForExpressionDialog()) return "showFilterForExpressionDialog";
			if (isShowDetailsRow()) return "showDetailsRow";
			// Guard for a variant outside 0 to 6, matching the throw in match.
			throw SchemaException.err();
		}
		/// <summary>
		/// Null returns false; otherwise equal variants mean equal values, which for these shared
		/// instances also means the same object.
		/// </summary>
		public virtual bool eq( IterManipAction obj)
		{
			if (obj == null) return false;
			return variant ==  obj.variant;
		}
		public override bool Equals(Object obj)
		{
			// An object of another type, or null, fails the is check and gives false before eq is
			// reached.
			return obj is IterManipAction && eq((IterManipAction) obj);
		}
		public override int GetHashCode()
		{
			// Same formula as the other types with this type's constant; for example variant 6
			// gives 6*(6-79)+1601 = -438+1601 = 1163 before the XOR.
			return ((variant * (variant - 79))+ 1601) ^ TYPE_HASH;
		}


		//
		//	Variant part
		//
		private readonly int variant;
		

		/// <summary>
		/// The shallow copy keeps the variant, so it equals the shared instance it came from, but
		/// it is a separate object from that instance.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			Object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this) ;
			return base.MemberwiseClone();
		}
	}
		
	/// <summary>
	/// Forty-two key actions numbered 0 to 41; the numbers follow declaration order rather than any
	/// key or modifier grouping, so code that reads a key and its modifiers must go through the
	/// is-tests, not arithmetic on variant.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class KeysAction : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Per-type constant mixed into every KeysAction hash by XOR.
		/// </summary>
		private const int TYPE_HASH = 1643326826;

		//
		//	Creation
		//
	
		public static KeysAction createKeyUpWithShift()
		{
			return CONST_KEYUPWITHSHIFT;
		}
		/// <summary>
		/// One shared instance per key action; because the constructor is private, the fields on
		/// the following lines are the only KeysAction values that can exist.
		/// </summary>
		private static readonly KeysAction CONST_KEYUPWITHSHIFT = new KeysAction(0);

		public static KeysAction createKeyUpWithCtrlShift()
		{
			return CONST_KEYUPWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_KEYUPWITHCTRLSHIFT = new KeysAction(1);

		public static KeysAction createKeyUp()
		{
			return CONST_KEYUP;
		}
		private static readonly KeysAction CONST_KEYUP = new KeysAction(2);

		public static KeysAction createKeyUpWithCtrl()
		{
			return CONST_KEYUPWITHCTRL;
		}
		private static readonly KeysAction CONST_KEYUPWITHCTRL = new KeysAction(3);

		public static KeysAction createTab()
		{
			return CONST_TAB;
		}
		private static readonly KeysAction CONST_TAB = new KeysAction(4);

		public static KeysAction createSpacebarWithShift()
		{
			return CONST_SPACEBARWITHSHIFT;
		}
		private static readonly KeysAction CONST_SPACEBARWITHSHIFT = new KeysAction(5);

		public static KeysAction createSpacebarWithoutShift()
		{
			return CONST_SPACEBARWITHOUTSHIFT;
		}
		private static readonly KeysAction CONST_SPACEBARWITHOUTSHIFT = new KeysAction(6);

		public static KeysAction createSpacebarWithCtrlShift()
		{
			return CONST_SPACEBARWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_SPACEBARWITHCTRLSHIFT = new KeysAction(7);

		public static KeysAction createRightWithShift()
		{
			return CONST_RIGHTWITHSHIFT;
		}
		private static readonly KeysAction CONST_RIGHTWITHSHIFT = new KeysAction(8);

		public static KeysAction createRight()
		{
			return CONST_RIGHT;
		}
		private static readonly KeysAction CONST_RIGHT = new KeysAction(9);

		public static KeysAction createRightWithCtrlShift()
		{
			return CONST_RIGHTWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_RIGHTWITHCTRLSHIFT = new KeysAction(10);

		public static KeysAction createRightWithCtrl()
		{
			return CONST_RIGHTWITHCTRL;
		}
		private static readonly KeysAction CONST_RIGHTWITHCTRL = new KeysAction(11);

		public static KeysAction createPageUp()
		{
			return CONST_PAGEUP;
		}
		private static readonly KeysAction CONST_PAGEUP = new KeysAction(12);

		public static KeysAction createPageUpWithShift()
		{
			return CONST_PAGEUPWITHSHIFT;
		}
		private static readonly KeysAction CONST_PAGEUPWITHSHIFT = new KeysAction(13);

		public static KeysAction createPageUpWithCtrlShift()
		{
			return CONST_PAGEUPWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_PAGEUPWITHCTRLSHIFT = new KeysAction(14);

		public static KeysAction createPageDown()
		{
			return CONST_PAGEDOWN;
		}
		private static readonly KeysAction CONST_PAGEDOWN = new KeysAction(15);

		public static KeysAction createPageDownWithShift()
		{
			return CONST_PAGEDOWNWITHSHIFT;
		}
		private static readonly KeysAction CONST_PAGEDOWNWITHSHIFT = new KeysAction(16);

		public static KeysAction createPageDownWithCtrlShift()
		{
			return CONST_PAGEDOWNWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_PAGEDOWNWITHCTRLSHIFT = new KeysAction(17);

		public static KeysAction createLeftWithShift()
		{
			return CONST_LEFTWITHSHIFT;
		}
		private static readonly KeysAction CONST_LEFTWITHSHIFT = new KeysAction(18);

		public static KeysAction createLeft()
		{
			return CONST_LEFT;
		}
		private static readonly KeysAction CONST_LEFT = new KeysAction(19);

		public static KeysAction createLeftWithCtrl()
		{
			return CONST_LEFTWITHCTRL;
		}
		private static readonly KeysAction CONST_LEFTWITHCTRL = new KeysAction(20);

		public static KeysAction createLeftWithCtrlShift()
		{
			return CONST_LEFTWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_LEFTWITHCTRLSHIFT = new KeysAction(21);

		public static KeysAction createInsertWithCtrl()
		{
			return CONST_INSERTWITHCTRL;
		}
		private static readonly KeysAction CONST_INSERTWITHCTRL = new KeysAction(22);

		public static KeysAction createInsertWithShift()
		{
			return CONST_INSERTWITHSHIFT;
		}
		private static readonly KeysAction CONST_INSERTWITHSHIFT = new KeysAction(23);

		public static KeysAction createHomeWithShift()
		{
			return CONST_HOMEWITHSHIFT;
		}
		private static readonly KeysAction CONST_HOMEWITHSHIFT = new KeysAction(24);

		public static KeysAction createHomeWithCtrl()
		{
			return CONST_HOMEWITHCTRL;
		}
		private static readonly KeysAction CONST_HOMEWITHCTRL = new KeysAction(25);

		public static KeysAction createHomeWithCtrlShift()
		{
			return CONST_HOMEWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_HOMEWITHCTRLSHIFT = new KeysAction(26);

		public static KeysAction createHome()
		{
			return CONST_HOME;
		}
		private static readonly KeysAction CONST_HOME = new KeysAction(27);

		public static KeysAction createEnter()
		{
			return CONST_ENTER;
		}
		private static readonly KeysAction CONST_ENTER = new KeysAction(28);

		public static KeysAction createEnterWithShift()
		{
			return CONST_ENTERWITHSHIFT;
		}
		private static readonly KeysAction CONST_ENTERWITHSHIFT = new KeysAction(29);

		public static KeysAction createEnterWithCtrl()
		{
			return CONST_ENTERWITHCTRL;
		}
		private static readonly KeysAction CONST_ENTERWITHCTRL = new KeysAction(30);

		public static KeysAction createEnd()
		{
			return CONST_END;
		}
		private static readonly KeysAction CONST_END = new KeysAction(31);

		public static KeysAction createEndWithCtrl()
		{
			return CONST_ENDWITHCTRL;
		}
		private static readonly KeysAction CONST_ENDWITHCTRL = new KeysAction(32);

		public static KeysAction createEndWithCtrlShift()
		{
			return CONST_ENDWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_ENDWITHCTRLSHIFT = new KeysAction(33);

		public static KeysAction createEndWithShift()
		{
			return CONST_ENDWITHSHIFT;
		}
		private static readonly KeysAction CONST_ENDWITHSHIFT = new KeysAction(34);

		public static KeysAction createDown()
		{
			return CONST_DOWN;
		}
		private static readonly KeysAction CONST_DOWN = new KeysAction(35);

		public static KeysAction createDownWithCtrl()
		{
			return CONST_DOWNWITHCTRL;
		}
		private static readonly KeysAction CONST_DOWNWITHCTRL = new KeysAction(36);

		public static KeysAction createDownWithShift()
		{
			return CONST_DOWNWITHSHIFT;
		}
		private static readonly KeysAction CONST_DOWNWITHSHIFT = new KeysAction(37);

		public static KeysAction createDownWithCtrlShift()
		{
			return CONST_DOWNWITHCTRLSHIFT;
		}
		private static readonly KeysAction CONST_DOWNWITHCTRLSHIFT = new KeysAction(38);

		public static KeysAction createDelete()
		{
			return CONST_DELETE;
		}
		private static readonly KeysAction CONST_DELETE = new KeysAction(39);

		public static KeysAction createDeleteWithShift()
		{
			return CONST_DELETEWITHSHIFT;
		}
		private static readonly KeysAction CONST_DELETEWITHSHIFT = new KeysAction(40);

		public static KeysAction createBackspace()
		{
			return CONST_BACKSPACE;
		}
		private static readonly KeysAction CONST_BACKSPACE = new KeysAction(41);

		/// <summary>
		/// Private constructor; the highest number used is 41, matching the last is-test.
		/// </summary>
		private KeysAction(int variant)
		{
			this.variant = variant;
		}
	
		//
		//	Tests and matching.
		//
		public virtual void match()
		{
			// Checks the 42 variants in order 0 to 41 and returns on the first hit, which for a
			// value built here is always its own number.
			if (isKeyUpWithShift()) {
				return;
			}
			if (isKeyUpWithCtrlShift()) {
				return;
			}
			if (isKeyUp()) {
				return;
			}
			if (isKeyUpWithCtrl()) {
				return;
			}
			if (isTab()) {
				return;
			}
			if (isSpacebarWithShift()) {
				return;
			}
			if (isSpacebarWithoutShift()) {
				return;
			}
			if (isSpacebarWithCtrlShift()) {
				return;
			}
			if (isRightWithShift()) {
				return;
			}
			if (isRight()) {
				return;
			}
			if (isRightWithCtrlShift()) {
				return;
			}
			if (isRightWithCtrl()) {
				return;
			}
			if (isPageUp()) {
				return;
			}
			if (isPageUpWithShift()) {
				return;
			}
			if (isPageUpWithCtrlShift()) {
				return;
			}
			if (isPageDown()) {
				return;
			}
			if (isPageDownWithShift()) {
				return;
			}
			if (isPageDownWithCtrlShift()) {
				return;
			}
			if (isLeftWithShift()) {
				return;
			}
			if (isLeft()) {
				return;
			}
			if (isLeftWithCtrl()) {
				return;
			}
			if (isLeftWithCtrlShift()) {
				return;
			}
			if (isInsertWithCtrl()) {
				return;
			}
			if (isInsertWithShift()) {
				return;
			}
			if (isHomeWithShift()) {
				return;
			}
			if (isHomeWithCtrl()) {
				return;
			}
			if (isHomeWithCtrlShift()) {
				return;
			}
			if (isHome()) {
				return;
			}
			if (isEnter()) {
				return;
			}
			if (isEnterWithShift()) {
				return;
			}
			if (isEnterWithCtrl()) {
				return;
			}
			if (isEnd()) {
				return;
			}
			if (isEndWithCtrl()) {
				return;
			}
			if (isEndWithCtrlShift()) {
				return;
			}
			if (isEndWithShift()) {
				return;
			}
			if (isDown()) {
				return;
			}
			if (isDownWithCtrl()) {
				return;
			}
			if (isDownWithShift()) {
				return;
			}
			if (isDownWithCtrlShift()) {
				return;
			}
			if (isDelete()) {
				return;
			}
			if (isDeleteWithShift()) {
				return;
			}
			if (isBackspace()) {
				return;
			}
			// Reached only by a variant outside 0 to 41, which the private constructor and the
			// fixed fields do not produce.
			throw Err.errM(this);
		}
		/// <summary>
		/// Each is-test is a plain comparison with one fixed number; the name pairs with the
		/// factory and static field that pass the same number.
		/// </summary>
		public virtual bool isKeyUpWithShift()
		{
			return variant == 0;
		}
		public virtual bool isKeyUpWithCtrlShift()
		{
			return variant == 1;
		}
		public virtual bool isKeyUp()
		{
			return variant == 2;
		}
		public virtual bool isKeyUpWithCtrl()
		{
			return variant == 3;
		}
		public virtual bool isTab()
		{
			return variant == 4;
		}
		public virtual bool isSpacebarWithShift()
		{
			return variant == 5;
		}
		public virtual bool isSpacebarWithoutShift()
		{
			return variant == 6;
		}
		public virtual bool isSpacebarWithCtrlShift()
		{
			return variant == 7;
		}
		public virtual bool isRightWithShift()
		{
			return variant == 8;
		}
		public virtual bool isRight()
		{
			return variant == 9;
		}
		public virtual bool isRightWithCtrlShift()
		{
			return variant == 10;
		}
		public virtual bool isRightWithCtrl()
		{
			return variant == 11;
		}
		public virtual bool isPageUp()
		{
			return variant == 12;
		}
		public virtual bool isPageUpWithShift()
		{
			return variant == 13;
		}
		public virtual bool isPageUpWithCtrlShift()
		{
			return variant == 14;
		}
		public virtual bool isPageDown()
		{
			return variant == 15;
		}
		public virtual bool isPageDownWithShift()
		{
			return variant == 16;
		}
		public virtual bool isPageDownWithCtrlShift()
		{
			return variant == 17;
		}
		public virtual bool isLeftWithShift()
		{
			return variant == 18;
		}
		public virtual bool isLeft()
		{
			return variant == 19;
		}
		public virtual bool isLeftWithCtrl()
		{
			return variant == 20;
		}
		public virtual bool isLeftWithCtrlShift()
		{
			return variant == 21;
		}
		public virtual bool isInsertWithCtrl()
		{
			return variant == 22;
		}
		public virtual bool isInsertWithShift()
		{
			return variant == 23;
		}
		public virtual bool isHomeWithShift()
		{
			return variant == 24;
		}
		public virtual bool isHomeWithCtrl()
		{
			return variant == 25;
		}
		public virtual bool isHomeWithCtrlShift()
		{
			return variant == 26;
		}
		public virtual bool isHome()
		{
			return variant == 27;
		}
		public virtual bool isEnter()
		{
			return variant == 28;
		}
		public virtual bool isEnterWithShift()
		{
			return variant == 29;
		}
		public virtual bool isEnterWithCtrl()
		{
			return variant == 30;
		}
		public virtual bool isEnd()
		{
			return variant == 31;
		}
		public virtual bool isEndWithCtrl()
		{
			return variant == 32;
		}
		public virtual bool isEndWithCtrlShift()
		{
			return variant == 33;
		}
		public virtual bool isEndWithShift()
		{
			return variant == 34;
		}
		public virtual bool isDown()
		{
			return variant == 35;
		}
		public virtual bool isDownWithCtrl()
		{
			return variant == 36;
		}
		public virtual bool isDownWithShift()
		{
			return variant == 37;
		}
		public virtual bool isDownWithCtrlShift()
		{
			return variant == 38;
		}
		public virtual bool isDelete()
		{
			return variant == 39;
		}
		public virtual bool isDeleteWithShift()
		{
			return variant == 40;
		}
		public virtual bool isBackspace()
		{
			return variant == 41;
		}

		/// <summary>
		/// Walks the same 42 tests in the same order and returns the name of the first that holds;
		/// for example variant 28 returns "enter" after 28 failed comparisons.
		/// </summary>
		public override string ToString()
		{
			if (isKeyUpWithShift()) return "keyUpWithShift";
			if (isKeyUpWithCtrlShift()) return "keyUpWithCtrlShift";
			if (isKeyUp()) return "keyUp";
			if (isKeyUpWithCtrl()) return "keyUpWithCtrl";
			if (isTab()) return "tab";
			if (isSpacebarWithShift()) return "spacebarWithShift";
			if (isSpacebarWithoutShift()) return "spacebarWithoutShift";
			if (isSpacebarWithCtrlShift()) return "spacebarWithCtrlShift";
			if (isRightWithShift()) return "rightWithShift";
			if (isRight()) return "right";
			if (isRightWithCtrlShift()) return "rightWithCtrlShift";
			if (isRightWithCtrl()) return "rightWithCtrl";
			if (isPageUp()) return "pageUp";
			if (isPageUpWithShift()) return "pageUpWithShift";
			if (isPageUpWithCtrlShift()) return "pageUpWithCtrlShift";
			if (isPageDown()) return "pageDown";
			if (isPageDownWithShift()) return "pageDownWithShift";
			if (isPageDownWithCtrlShift()) return "pageDownWithCtrlShift";
			if (isLeftWithShift()) return "leftWithShift";
			if (isLeft()) return "left";
			if (isLeftWithCtrl()) return "leftWithCtrl";
			if (isLeftWithCtrlShift()) return "leftWithCtrlShift";
			if (isInsertWithCtrl()) return "insertWithCtrl";
			if (isInsertWithShift()) return "insertWithShift";
			if (isHomeWithShift()) return "homeWithShift";
			if (isHomeWithCtrl()) return "homeWithCtrl";
			if (isHomeWithCtrlShift()) return "homeWithCtrlShift";
			if (isHome()) return "home";
			if (isEnter()) return "enter";
			if (isEnterWithShift()) return "enterWithShift";
			if (isEnterWithCtrl()) return "enterWithCtrl";
			if (isEnd()) return "end";
			if (isEndWithCtrl()) return "endWithCtrl";
			if (isEndWithCtrlShift()) return "endWithCtrlShift";
			if (isEndWithShift()) return "endWithShift";
			if (isDown()) return "down";
			if (isDownWithCtrl()) return "downWithCtrl";
			if (isDownWithShift()) return "downWithShift";
			if (isDownWithCtrlShift()) return "downWithCtrlShift";
			if (isDelete()) return "delete";
			if (isDeleteWithShift()) return "deleteWithShift";
			if (isBackspace()) return "backspace";
			// Guard for a variant none of the tests recognise, matching the throw in match.
			throw SchemaException.err();
		}
		/// <summary>
		/// Equal variants mean equal key actions; a null argument gives false.
		/// </summary>
		public virtual bool eq( KeysAction obj)
		{
			if (obj == null) return false;
			return variant ==  obj.variant;
		}
		public override bool Equals(Object obj)
		{
			// Requires a KeysAction on the other side, so the same number in ImageAction or
			// IterManipAction never counts as equal.
			return obj is KeysAction && eq((KeysAction) obj);
		}
		public override int GetHashCode()
		{
			// The quadratic v*(v-79)+1601 is symmetric about 39.5, so variants 39 and 40 both give
			// 41, and 38 and 41 both give 43, before the XOR. Those pairs share a hash code;
			// Equals still tells them apart by variant, so hash-based collections stay correct.
			return ((variant * (variant - 79))+ 1601) ^ TYPE_HASH;
		}


		//
		//	Variant part
		//
		private readonly int variant;
		

		/// <summary>
		/// Returns base.MemberwiseClone, a shallow copy holding the same variant, which compares
		/// equal to the shared instance it was taken from.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			Object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this) ;
			return base.MemberwiseClone();
		}
	}
		
}
