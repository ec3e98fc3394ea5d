/*
 * Represents keyboard keys as a tagged union. Codes 0 to 27 are payload-less keys such as enter,
 * the arrows, F1 to F12, escape and unknown, each held in one shared static instance; code 28 is
 * ordinary, which carries a string. The createX factories return the shared instances,
 * createOrdinary allocates a new one, and the isX checks compare the stored code. asOrdinary
 * requires code 28 before casting the payload. match, matchUnpack and ToString test the codes in
 * order, while eq and the cached hash combine the code with the payload, so ordinary keys compare
 * by string content.
 */
namespace genrap.ui.compLib.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;
using java.lang;


	// Type:   SpecialKey
	// Origin: union
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SpecialKey:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// XORed into the hash of every payload-less key and stored in place of a zero result, so
		/// the 28 fixed keys share this term and differ only by their code term.
		/// </summary>
		private const int	TYPE_HASH	= 995482374;
		
		// private constructor SpecialKey
		private SpecialKey(int variant)
		{	// constructor 1
			// Used for the 28 fixed keys; value stays null, which eq and GetHashCode read as no
			// payload.
			this.variant	= variant;
			this.value = null;
		}
		private SpecialKey(int variant, object value)
		{	// constructor 2
			// Only createOrdinary uses this constructor, so createOrdinary(null) fails this check
			// instead of producing an ordinary key with no text.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant	= variant;
			this.value = value;
		}
		
		// private field variant
		private readonly int variant;
		
		// private field value
		private readonly object value;
		
		// private static CONST_ENTER
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_ENTER = new genrap.ui.compLib.types.SpecialKey(0);
		
		// private static CONST_INSERT
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_INSERT = new genrap.ui.compLib.types.SpecialKey(1);
		
		// private static CONST_DELETE
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_DELETE = new genrap.ui.compLib.types.SpecialKey(2);
		
		// private static CONST_BACKSPACE
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_BACKSPACE = new genrap.ui.compLib.types.SpecialKey(3);
		
		// private static CONST_TAB
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_TAB = new genrap.ui.compLib.types.SpecialKey(4);
		
		// private static CONST_HOME
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_HOME = new genrap.ui.compLib.types.SpecialKey(5);
		
		// private static CONST_END
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_END = new genrap.ui.compLib.types.SpecialKey(6);
		
		// private static CONST_PAGEUP
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_PAGEUP = new genrap.ui.compLib.types.SpecialKey(7);
		
		// private static CONST_PAGEDOWN
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_PAGEDOWN = new genrap.ui.compLib.types.SpecialKey(8);
		
		// private static CONST_LEFT
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_LEFT = new genrap.ui.compLib.types.SpecialKey(9);
		
		// private static CONST_RIGHT
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_RIGHT = new genrap.ui.compLib.types.SpecialKey(10);
		
		// private static CONST_UP
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_UP = new genrap.ui.compLib.types.SpecialKey(11);
		
		// private static CONST_DOWN
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_DOWN = new genrap.ui.compLib.types.SpecialKey(12);
		
		// private static CONST_SPACEBAR
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_SPACEBAR = new genrap.ui.compLib.types.SpecialKey(13);
		
		// private static CONST_F1
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F1 = new genrap.ui.compLib.types.SpecialKey(14);
		
		// private static CONST_F2
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F2 = new genrap.ui.compLib.types.SpecialKey(15);
		
		// private static CONST_F3
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F3 = new genrap.ui.compLib.types.SpecialKey(16);
		
		// private static CONST_F4
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F4 = new genrap.ui.compLib.types.SpecialKey(17);
		
		// private static CONST_F5
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F5 = new genrap.ui.compLib.types.SpecialKey(18);
		
		// private static CONST_F6
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F6 = new genrap.ui.compLib.types.SpecialKey(19);
		
		// private static CONST_F7
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F7 = new genrap.ui.compLib.types.SpecialKey(20);
		
		// private static CONST_F8
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F8 = new genrap.ui.compLib.types.SpecialKey(21);
		
		// private static CONST_F9
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F9 = new genrap.ui.compLib.types.SpecialKey(22);
		
		// private static CONST_F10
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F10 = new genrap.ui.compLib.types.SpecialKey(23);
		
		// private static CONST_F11
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F11 = new genrap.ui.compLib.types.SpecialKey(24);
		
		// private static CONST_F12
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_F12 = new genrap.ui.compLib.types.SpecialKey(25);
		
		// private static CONST_ESCAPE
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_ESCAPE = new genrap.ui.compLib.types.SpecialKey(26);
		
		// private static CONST_UNKNOWN
		private static readonly genrap.ui.compLib.types.SpecialKey CONST_UNKNOWN = new genrap.ui.compLib.types.SpecialKey(27);
		
		// create::enter
		public static genrap.ui.compLib.types.SpecialKey createEnter()
		{
			// Fixed-key factories return the static instance, so createEnter() == createEnter()
			// holds by reference, and eq returns at its this == obj test.
			return CONST_ENTER;
		}
		
		// create::insert
		public static genrap.ui.compLib.types.SpecialKey createInsert()
		{
			return CONST_INSERT;
		}
		
		// create::delete
		public static genrap.ui.compLib.types.SpecialKey createDelete()
		{
			return CONST_DELETE;
		}
		
		// create::backspace
		public static genrap.ui.compLib.types.SpecialKey createBackspace()
		{
			return CONST_BACKSPACE;
		}
		
		// create::tab
		public static genrap.ui.compLib.types.SpecialKey createTab()
		{
			return CONST_TAB;
		}
		
		// create::home
		public static genrap.ui.compLib.types.SpecialKey createHome()
		{
			return CONST_HOME;
		}
		
		// create::end
		public static genrap.ui.compLib.types.SpecialKey createEnd()
		{
			return CONST_END;
		}
		
		// create::pageUp
		public static genrap.ui.compLib.types.SpecialKey createPageUp()
		{
			return CONST_PAGEUP;
		}
		
		// create::pageDown
		public static genrap.ui.compLib.types.SpecialKey createPageDown()
		{
			return CONST_PAGEDOWN;
		}
		
		// create::left
		public static genrap.ui.compLib.types.SpecialKey createLeft()
		{
			return CONST_LEFT;
		}
		
		// create::right
		public static genrap.ui.compLib.types.SpecialKey createRight()
		{
			return CONST_RIGHT;
		}
		
		// create::up
		public static genrap.ui.compLib.types.SpecialKey createUp()
		{
			return CONST_UP;
		}
		
		// create::down
		public static genrap.ui.compLib.types.SpecialKey createDown()
		{
			return CONST_DOWN;
		}
		
		// create::spacebar
		public static genrap.ui.compLib.types.SpecialKey createSpacebar()
		{
			return CONST_SPACEBAR;
		}
		
		// create::f1
		public static genrap.ui.compLib.types.SpecialKey createF1()
		{
			return CONST_F1;
		}
		
		// create::f2
		public static genrap.ui.compLib.types.SpecialKey createF2()
		{
			return CONST_F2;
		}
		
		// create::f3
		public static genrap.ui.compLib.types.SpecialKey createF3()
		{
			return CONST_F3;
		}
		
		// create::f4
		public static genrap.ui.compLib.types.SpecialKey createF4()
		{
			return CONST_F4;
		}
		
		// create::f5
		public static genrap.ui.compLib.types.SpecialKey createF5()
		{
			return CONST_F5;
		}
		
		// create::f6
		public static genrap.ui.compLib.types.SpecialKey createF6()
		{
			return CONST_F6;
		}
		
		// create::f7
		public static genrap.ui.compLib.types.SpecialKey createF7()
		{
			return CONST_F7;
		}
		
		// create::f8
		public static genrap.ui.compLib.types.SpecialKey createF8()
		{
			return CONST_F8;
		}
		
		// create::f9
		public static genrap.ui.compLib.types.SpecialKey createF9()
		{
			return CONST_F9;
		}
		
		// create::f10
		public static genrap.ui.compLib.types.SpecialKey createF10()
		{
			return CONST_F10;
		}
		
		// create::f11
		public static genrap.ui.compLib.types.SpecialKey createF11()
		{
			return CONST_F11;
		}
		
		// create::f12
		public static genrap.ui.compLib.types.SpecialKey createF12()
		{
			return CONST_F12;
		}
		
		// create::escape
		public static genrap.ui.compLib.types.SpecialKey createEscape()
		{
			return CONST_ESCAPE;
		}
		
		// create::unknown
		public static genrap.ui.compLib.types.SpecialKey createUnknown()
		{
			// Unknown is a fixed key of its own, code 27, separate from ordinary, and carries no
			// text.
			return CONST_UNKNOWN;
		}
		
		// create::ordinary
		public static genrap.ui.compLib.types.SpecialKey createOrdinary(string value)
		{
			// Each call allocates a new instance, so two ordinary keys with the same text are
			// equal under eq but are different references.
			return new genrap.ui.compLib.types.SpecialKey(28, value);
		}
		
		// variant check: enter
		public virtual bool isEnter()
		{
			// Codes follow the factories: enter 0, insert 1, delete 2, backspace 3, tab 4, home 5,
			// end 6, pageUp 7, pageDown 8, left 9, right 10, up 11, down 12, spacebar 13.
			return this.variant == 0;
		}
		
		// variant check: insert
		public virtual bool isInsert()
		{
			return this.variant == 1;
		}
		
		// variant check: delete
		public virtual bool isDelete()
		{
			return this.variant == 2;
		}
		
		// variant check: backspace
		public virtual bool isBackspace()
		{
			return this.variant == 3;
		}
		
		// variant check: tab
		public virtual bool isTab()
		{
			return this.variant == 4;
		}
		
		// variant check: home
		public virtual bool isHome()
		{
			return this.variant == 5;
		}
		
		// variant check: end
		public virtual bool isEnd()
		{
			return this.variant == 6;
		}
		
		// variant check: pageUp
		public virtual bool isPageUp()
		{
			return this.variant == 7;
		}
		
		// variant check: pageDown
		public virtual bool isPageDown()
		{
			return this.variant == 8;
		}
		
		// variant check: left
		public virtual bool isLeft()
		{
			return this.variant == 9;
		}
		
		// variant check: right
		public virtual bool isRight()
		{
			return this.variant == 10;
		}
		
		// variant check: up
		public virtual bool isUp()
		{
			return this.variant == 11;
		}
		
		// variant check: down
		public virtual bool isDown()
		{
			return this.variant == 12;
		}
		
		// variant check: spacebar
		public virtual bool isSpacebar()
		{
			return this.variant == 13;
		}
		
		// variant check: f1
		public virtual bool isF1()
		{
			// Function key Fn has code 13 + n, so F1 is 14, F5 is 18 and F12 is 25.
			return this.variant == 14;
		}
		
		// variant check: f2
		public virtual bool isF2()
		{
			return this.variant == 15;
		}
		
		// variant check: f3
		public virtual bool isF3()
		{
			return this.variant == 16;
		}
		
		// variant check: f4
		public virtual bool isF4()
		{
			return this.variant == 17;
		}
		
		// variant check: f5
		public virtual bool isF5()
		{
			return this.variant == 18;
		}
		
		// variant check: f6
		public virtual bool isF6()
		{
			return this.variant == 19;
		}
		
		// variant check: f7
		public virtual bool isF7()
		{
			return this.variant == 20;
		}
		
		// variant check: f8
		public virtual bool isF8()
		{
			return this.variant == 21;
		}
		
		// variant check: f9
		public virtual bool isF9()
		{
			return this.variant == 22;
		}
		
		// variant check: f10
		public virtual bool isF10()
		{
			return this.variant == 23;
		}
		
		// variant check: f11
		public virtual bool isF11()
		{
			return this.variant == 24;
		}
		
		// variant check: f12
		public virtual bool isF12()
		{
			return this.variant == 25;
		}
		
		// variant check: escape
		public virtual bool isEscape()
		{
			// Escape is 26, the last fixed key before unknown at 27.
			return this.variant == 26;
		}
		
		// variant check: unknown
		public virtual bool isUnknown()
		{
			return this.variant == 27;
		}
		
		// variant check: ordinary
		public virtual bool isOrdinary()
		{
			// Code 28 is the only variant with a payload, so this is the check to make before
			// calling asOrdinary.
			return this.variant == 28;
		}
		
		// shortcut accessor ordinary
		public virtual string asOrdinary()
		{
			// On a fixed key this ensure fails; otherwise the string given to createOrdinary is
			// returned.
			schema.runtime.err.SchemaException.ensure(isOrdinary());
			return (string)this.value;
		}
		
		// match
		public virtual void match()
		{
			// Every branch is empty, so match only confirms that the code is one of the 29 known
			// ones. The factories produce codes 0 to 28, and each has a branch ahead of the final
			// else.
			if (isEnter())
			{
				;
			}
			else if (isInsert())
			{
				;
			}
			else if (isDelete())
			{
				;
			}
			else if (isBackspace())
			{
				;
			}
			else if (isTab())
			{
				;
			}
			else if (isHome())
			{
				;
			}
			else if (isEnd())
			{
				;
			}
			else if (isPageUp())
			{
				;
			}
			else if (isPageDown())
			{
				;
			}
			else if (isLeft())
			{
				;
			}
			else if (isRight())
			{
				;
			}
			else if (isUp())
			{
				;
			}
			else if (isDown())
			{
				;
			}
			else if (isSpacebar())
			{
				;
			}
			else if (isF1())
			{
				;
			}
			else if (isF2())
			{
				;
			}
			else if (isF3())
			{
				;
			}
			else if (isF4())
			{
				;
			}
			else if (isF5())
			{
				;
			}
			else if (isF6())
			{
				;
			}
			else if (isF7())
			{
				;
			}
			else if (isF8())
			{
				;
			}
			else if (isF9())
			{
				;
			}
			else if (isF10())
			{
				;
			}
			else if (isF11())
			{
				;
			}
			else if (isF12())
			{
				;
			}
			else if (isEscape())
			{
				;
			}
			else if (isUnknown())
			{
				;
			}
			else if (isOrdinary())
			{
				;
			}
			else
			{
				// Err.errM receives the key itself, for a code that has no branch above.
				throw Err.errM(this);
			}
		}
		
		// matchUnpack
		public virtual void matchUnpack()
		{
			// Tests the codes in the same order as match; the only difference is the ordinary
			// branch, which reads the payload.
			if (isEnter())
			{
				;
			}
			else if (isInsert())
			{
				;
			}
			else if (isDelete())
			{
				;
			}
			else if (isBackspace())
			{
				;
			}
			else if (isTab())
			{
				;
			}
			else if (isHome())
			{
				;
			}
			else if (isEnd())
			{
				;
			}
			else if (isPageUp())
			{
				;
			}
			else if (isPageDown())
			{
				;
			}
			else if (isLeft())
			{
				;
			}
			else if (isRight())
			{
				;
			}
			else if (isUp())
			{
				;
			}
			else if (isDown())
			{
				;
			}
			else if (isSpacebar())
			{
				;
			}
			else if (isF1())
			{
				;
			}
			else if (isF2())
			{
				;
			}
			else if (isF3())
			{
				;
			}
			else if (isF4())
			{
				;
			}
			else if (isF5())
			{
				;
			}
			else if (isF6())
			{
				;
			}
			else if (isF7())
			{
				;
			}
			else if (isF8())
			{
				;
			}
			else if (isF9())
			{
				;
			}
			else if (isF10())
			{
				;
			}
			else if (isF11())
			{
				;
			}
			else if (isF12())
			{
				;
			}
			else if (isEscape())
			{
				;
			}
			else if (isUnknown())
			{
				;
			}
			else if (isOrdinary())
			{
				// The result is discarded; the call runs the ordinary check and the cast to
				// string.
				asOrdinary();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		// toString
		public override string ToString()
		{
			// Each name matches its factory name, tested in code order, with pageUp and pageDown
			// in camel case.
			if (isEnter())
			{
				return "enter";
			}
			if (isInsert())
			{
				return "insert";
			}
			if (isDelete())
			{
				return "delete";
			}
			if (isBackspace())
			{
				return "backspace";
			}
			if (isTab())
			{
				return "tab";
			}
			if (isHome())
			{
				return "home";
			}
			if (isEnd())
			{
				return "end";
			}
			if (isPageUp())
			{
				return "pageUp";
			}
			if (isPageDown())
			{
				return "pageDown";
			}
			if (isLeft())
			{
				return "left";
			}
			if (isRight())
			{
				return "right";
			}
			if (isUp())
			{
				return "up";
			}
			if (isDown())
			{
				return "down";
			}
			if (isSpacebar())
			{
				return "spacebar";
			}
			if (isF1())
			{
				return "f1";
			}
			if (isF2())
			{
				return "f2";
			}
			if (isF3())
			{
				return "f3";
			}
			if (isF4())
			{
				return "f4";
			}
			if (isF5())
			{
				return "f5";
			}
			if (isF6())
			{
				return "f6";
			}
			if (isF7())
			{
				return "f7";
			}
			if (isF8())
			{
				return "f8";
			}
			if (isF9())
			{
				return "f9";
			}
			if (isF10())
			{
				return "f10";
			}
			if (isF11())
			{
				return "f11";
			}
			if (isF12())
			{
				return "f12";
			}
			if (isEscape())
			{
				return "escape";
			}
			if (isUnknown())
			{
				return "unknown";
			}
			if (isOrdinary())
			{
				// createOrdinary("a") prints as ordinary(a), with the payload placed between the
				// parentheses.
				return new StringBuffer().append("ordinary(").append(asOrdinary()).append(")").ToString();
			}
			// Reached only for a code outside 0 to 28, which no factory produces.
			throw schema.runtime.err.SchemaException.err();
		}
		
		// eq
		public virtual bool eq(genrap.ui.compLib.types.SpecialKey obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Codes must match first. For fixed keys both payloads are null and the result is
			// true; for ordinary keys the strings are compared with Equals, so content rather than
			// reference decides.
			return this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value)) );
		}
		
		// equals
		public override bool Equals(object obj)
		{
			return obj is genrap.ui.compLib.types.SpecialKey && eq((genrap.ui.compLib.types.SpecialKey)obj);
		}
		
		// hashCode
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The code term is variant * (variant - 79) + 1601: enter (0) gives 1601, F1 (14)
				// gives 14 * -65 + 1601 = 691, and ordinary (28) gives 28 * -51 + 1601 = 173.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					// Only ordinary keys reach this branch and their payload is a string, so
					// StringImpl.hashCode is used, giving equal hashes for equal texts as eq
					// requires.
					result ^= ((this.value is string ? StringImpl.hashCode((string)this.value) : ObjectImpl.hashCode(this.value)));
				}
				else
				{
					// Fixed keys have no payload, so the shared type seed takes its place.
					result ^= TYPE_HASH;
				}
				// Zero is the not-yet-computed marker, so a zero result is replaced by TYPE_HASH
				// to keep the cache effective.
				this.hash = (result != 0 ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		// field: hash
		private int hash = 0;
		
		// clone
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// This method has no override keyword, so it hides the inherited MemberwiseClone, and
			// callers get this version only through a SpecialKey-typed reference.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Runs after the field initializers and assigns every shared instance again with the same
		/// codes, so the factories return the instances built here.
		/// </summary>
		static SpecialKey()
		{
			CONST_ENTER = new genrap.ui.compLib.types.SpecialKey(0);
			CONST_INSERT = new genrap.ui.compLib.types.SpecialKey(1);
			CONST_DELETE = new genrap.ui.compLib.types.SpecialKey(2);
			CONST_BACKSPACE = new genrap.ui.compLib.types.SpecialKey(3);
			CONST_TAB = new genrap.ui.compLib.types.SpecialKey(4);
			CONST_HOME = new genrap.ui.compLib.types.SpecialKey(5);
			CONST_END = new genrap.ui.compLib.types.SpecialKey(6);
			CONST_PAGEUP = new genrap.ui.compLib.types.SpecialKey(7);
			CONST_PAGEDOWN = new genrap.ui.compLib.types.SpecialKey(8);
			CONST_LEFT = new genrap.ui.compLib.types.SpecialKey(9);
			CONST_RIGHT = new genrap.ui.compLib.types.SpecialKey(10);
			CONST_UP = new genrap.ui.compLib.types.SpecialKey(11);
			CONST_DOWN = new genrap.ui.compLib.types.SpecialKey(12);
			CONST_SPACEBAR = new genrap.ui.compLib.types.SpecialKey(13);
			CONST_F1 = new genrap.ui.compLib.types.SpecialKey(14);
			CONST_F2 = new genrap.ui.compLib.types.SpecialKey(15);
			CONST_F3 = new genrap.ui.compLib.types.SpecialKey(16);
			CONST_F4 = new genrap.ui.compLib.types.SpecialKey(17);
			CONST_F5 = new genrap.ui.compLib.types.SpecialKey(18);
			CONST_F6 = new genrap.ui.compLib.types.SpecialKey(19);
			CONST_F7 = new genrap.ui.compLib.types.SpecialKey(20);
			CONST_F8 = new genrap.ui.compLib.types.SpecialKey(21);
			CONST_F9 = new genrap.ui.compLib.types.SpecialKey(22);
			CONST_F10 = new genrap.ui.compLib.types.SpecialKey(23);
			CONST_F11 = new genrap.ui.compLib.types.SpecialKey(24);
			CONST_F12 = new genrap.ui.compLib.types.SpecialKey(25);
			CONST_ESCAPE = new genrap.ui.compLib.types.SpecialKey(26);
			CONST_UNKNOWN = new genrap.ui.compLib.types.SpecialKey(27);
		}
	}
}
