/*
 * Holds an immutable tagged union of fifteen tree commands and the code that routes them to
 * handlers. A static create method stores a numeric tag and a boxed payload for each command. The
 * is-methods test the tag, and the as-methods check it before casting the payload back. Handlers
 * come in two shapes: one takes a whole command, the other has one method per case, and the nested
 * converter classes wrap either shape as the other by building or unpacking commands. InvokerST
 * passes a TreeState through successive handler calls, keeping each returned state and sharing one
 * external-command accumulator.
 */
namespace seeshell.tree.intf.types
{
	using System;
	using System.ComponentModel;

	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	/// <summary>
	/// Instances are immutable once built: the tag and payload fields are readonly and set only by
	/// the two private constructors. A command can therefore be shared, used as a key, or sent to
	/// many handlers. Only the hash cache is written after construction.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeCmd : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash codes never stay 0, because 0 means "not yet computed". This constant
		/// replaces a computed 0 and is also mixed in when there is no value.
		/// </summary>
		private const int TYPE_HASH = 600973468;

		/// <summary>
		/// Lazily filled by GetHashCode. 0 means not computed yet. The instance is immutable, so
		/// once filled the hash never changes. A race between threads can only write the same
		/// number twice.
		/// </summary>
		private int hash;

		/// <summary>
		/// Created during type initialization with tag 10 and a null payload, through the
		/// one-argument constructor, which has no non-null check. createDraw and every draw adapter
		/// hand out this one object, so all draw commands are the same reference and eq answers
		/// true for them at its identity test.
		/// </summary>
		private static readonly TreeCmd CONST_DRAW = new TreeCmd(10);

		/// <summary>
		/// Tag of the case, 0 through 14, matching the order of the create methods. Every is/as
		/// pair, match, matchUnpack, ToString and each adapter tests the same numbers. A new case
		/// has to be added to all of them.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload of the case. Only the draw case (10) uses the one-argument constructor and has
		/// no payload; every other case holds a non-null value. Ints and bools are boxed as
		/// java.lang.Integer and java.lang.Boolean, so equality and hashing compare by value.
		/// </summary>
		private readonly object value;

        /// <summary>
        /// Used only for the payload-free draw case, so value stays null.
        /// </summary>
        private TreeCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

        /// <summary>
        /// Every create method except createDraw comes through here. The tag is not range-checked,
        /// so the fixed numbers in the create methods are what keep variants within 0 through 14;
        /// any other tag would surface only later, in match, matchUnpack, ToString or the
        /// dispatchers.
        /// </summary>
        private TreeCmd(int variant, object value)
		{
			this.hash = 0;
			// Rejects a null payload for every case that carries one. Callers passing null to a
			// create method fail here, not later in an accessor.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Tag 0. The event is stored as given, so the command's equality and hash follow
		/// KeyboardEvent's own Equals and hash code; the same holds for every create method that
		/// takes an object payload.
		/// </summary>
		public static TreeCmd createKeyboardEvent(seeshell.types.KeyboardEvent value)
		{
			return new TreeCmd(0, (object)value);
		}

		public static TreeCmd createMouseEvent(seeshell.types.MouseEvent value)
		{
			return new TreeCmd(1, (object)value);
		}

		public static TreeCmd createSetContent(seeshell.tree.intf.types.TreeContent value)
		{
			return new TreeCmd(2, (object)value);
		}

		/// <summary>
		/// Tag 3. Any non-null string is accepted, including an empty one, which ToString later
		/// renders as insertText(). A null string fails the constructor's check instead of
		/// producing a command.
		/// </summary>
		public static TreeCmd createInsertText(string value)
		{
			return new TreeCmd(3, (object)value);
		}

		/// <summary>
		/// Tag 4. Each call boxes into a new java.lang.Integer, so createScrollHorizontal(5) called
		/// twice yields two distinct commands that eq still reports equal and that hash alike. Zero
		/// and negative amounts are stored unchanged; no range is enforced here.
		/// </summary>
		public static TreeCmd createScrollHorizontal(int value)
		{
			return new TreeCmd(4, (object)new java.lang.Integer((int)value));
		}

		/// <summary>
		/// Tag 5, boxed the same way as the horizontal case. A vertical and a horizontal scroll by
		/// the same amount stay unequal because their tags differ.
		/// </summary>
		public static TreeCmd createScrollVertical(int value)
		{
			return new TreeCmd(5, (object)new java.lang.Integer((int)value));
		}

		public static TreeCmd createSetSize(seeshell.types.Size value)
		{
			return new TreeCmd(6, (object)value);
		}

		/// <summary>
		/// Tag 7. The four bool cases (enabled, setFocus, setTreeEditable, setEditMode) box alike
		/// and differ only in tag, and eq compares tags before payloads, so createEnabled(true) and
		/// createSetFocus(true) are unequal. Their hash bases also differ: tag 7 gives 7 * (7 - 79)
		/// + 1601 = 1097 and tag 8 gives 8 * (8 - 79) + 1601 = 1033, each then XORed with the same
		/// Boolean hash.
		/// </summary>
		public static TreeCmd createEnabled(bool value)
		{
			return new TreeCmd(7, (object)new java.lang.Boolean((bool)value));
		}

		public static TreeCmd createSetFocus(bool value)
		{
			return new TreeCmd(8, (object)new java.lang.Boolean((bool)value));
		}

		/// <summary>
		/// Tag 9. Takes a TreeLookSettings that is already built; mkSetLookAndFeel is the form that
		/// assembles one from its parts.
		/// </summary>
		public static TreeCmd createSetLookAndFeel(seeshell.tree.intf.types.TreeLookSettings value)
		{
			return new TreeCmd(9, (object)value);
		}

		/// <summary>
		/// The draw case has no payload, so one shared instance serves every caller instead of a
		/// new object each time.
		/// </summary>
		public static TreeCmd createDraw()
		{
			return CONST_DRAW;
		}

		/// <summary>
		/// Tag 11. Numbering continues past the payload-free draw case at 10, so the later tags do
		/// not match their positions among the cases that carry a payload.
		/// </summary>
		public static TreeCmd createSetTreeEditable(bool value)
		{
			return new TreeCmd(11, (object)new java.lang.Boolean((bool)value));
		}

		public static TreeCmd createSetEditMode(bool value)
		{
			return new TreeCmd(12, (object)new java.lang.Boolean((bool)value));
		}

		/// <summary>
		/// Tag 13. The payload type comes from the textbox namespace, and asSetInputFieldContent
		/// casts back to exactly that type.
		/// </summary>
		public static TreeCmd createSetInputFieldContent(seeshell.textbox.intf.types.InputFieldContent value)
		{
			return new TreeCmd(13, (object)value);
		}

		/// <summary>
		/// Tag 14, the highest tag. match, matchUnpack, ToString and every dispatcher test it last.
		/// </summary>
		public static TreeCmd createSetInFdState(seeshell.textbox.intf.types.InputFieldState value)
		{
			return new TreeCmd(14, (object)value);
		}

		/// <summary>
		/// Shortcut that builds the TreeContent and wraps it, so callers need not assemble the
		/// content object themselves.
		/// </summary>
		public static TreeCmd mkSetContent(seeshell.tree.intf.types.TreeNodes nodes, seeshell.tree.intf.types.TreeSelection selection, seeshell.tree.intf.types.TreeNodePtr selectionAnchorOrNull, seeshell.tree.intf.types.TreeNodePtr focusedNode, seeshell.tree.intf.types.TreeNodePtrSet expandedNodes)
		{
			// The constructor's null check applies to the TreeContent built here, not to the five
			// arguments. TreeContent.create decides whether a null node set, selection or focused
			// node is allowed, and selectionAnchorOrNull is forwarded to it as given.
			return TreeCmd.createSetContent(seeshell.tree.intf.types.TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes));
		}

		/// <summary>
		/// Shortcut that builds the TreeLookSettings from its seven parts and wraps it in a
		/// look-and-feel command.
		/// </summary>
		public static TreeCmd mkSetLookAndFeel(seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook)
		{
			// As with mkSetContent, TreeLookSettings.create handles any checks on the seven parts;
			// screenResolution is a plain int passed through unchanged.
			return TreeCmd.createSetLookAndFeel(seeshell.tree.intf.types.TreeLookSettings.create(selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook));
		}

		public virtual bool isKeyboardEvent()
		{
			// Convert.ToBoolean of an int is true for any nonzero value, so the negation is true
			// only when variant is 0, the keyboard case.
			return Convert.ToBoolean(!Convert.ToBoolean(this.variant));
		}

		public virtual seeshell.types.KeyboardEvent asKeyboardEvent()
		{
			// Each as-method checks its tag first, so asking for the wrong case throws instead of
			// returning a miscast payload.
			schema.runtime.err.SchemaException.ensure(this.isKeyboardEvent());
			// The cast meets only a KeyboardEvent, because createKeyboardEvent is the only
			// producer of tag 0 and it stores that type.
			return (seeshell.types.KeyboardEvent)this.value;
		}

		public virtual bool isMouseEvent()
		{
			// From here on, each is-method compares the tag with a single number. The ternary to 1
			// or 0 and Convert.ToBoolean back give the same answer as the comparison alone: tag 1
			// yields true and every other tag false.
			return Convert.ToBoolean((this.variant == 1 ? 1 : 0));
		}

		public virtual seeshell.types.MouseEvent asMouseEvent()
		{
			schema.runtime.err.SchemaException.ensure(this.isMouseEvent());
			return (seeshell.types.MouseEvent)this.value;
		}

		public virtual bool isSetContent()
		{
			return Convert.ToBoolean((this.variant == 2 ? 1 : 0));
		}

		public virtual seeshell.tree.intf.types.TreeContent asSetContent()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetContent());
			// Returns the stored TreeContent itself; MyMM and MyNianioFunc call this and then
			// split it into its five parts.
			return (seeshell.tree.intf.types.TreeContent)this.value;
		}

		public virtual bool isInsertText()
		{
			return Convert.ToBoolean((this.variant == 3 ? 1 : 0));
		}

		public virtual string asInsertText()
		{
			schema.runtime.err.SchemaException.ensure(this.isInsertText());
			// The payload was stored as a string by createInsertText, so this cast back to string
			// does not change it.
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
		}

		public virtual bool isScrollHorizontal()
		{
			return Convert.ToBoolean((this.variant == 4 ? 1 : 0));
		}

		public virtual int asScrollHorizontal()
		{
			schema.runtime.err.SchemaException.ensure(this.isScrollHorizontal());
			// Unboxes the Integer stored by createScrollHorizontal. The same pattern holds for
			// every int and bool case below.
			return ((java.lang.Integer)this.value).intValue();
		}

		public virtual bool isScrollVertical()
		{
			return Convert.ToBoolean((this.variant == 5 ? 1 : 0));
		}

		public virtual int asScrollVertical()
		{
			schema.runtime.err.SchemaException.ensure(this.isScrollVertical());
			// For a command from createScrollVertical(-3) this returns -3; the number round-trips
			// exactly through the boxed Integer.
			return ((java.lang.Integer)this.value).intValue();
		}

		public virtual bool isSetSize()
		{
			return Convert.ToBoolean((this.variant == 6 ? 1 : 0));
		}

		public virtual seeshell.types.Size asSetSize()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetSize());
			// Returns the stored Size as one object; none of its components are unpacked here.
			return (seeshell.types.Size)this.value;
		}

		public virtual bool isEnabled()
		{
			return Convert.ToBoolean((this.variant == 7 ? 1 : 0));
		}

		public virtual bool asEnabled()
		{
			schema.runtime.err.SchemaException.ensure(this.isEnabled());
			// A command holding false returns false rather than failing, since only the tag is
			// checked, never the bool inside.
			return ((java.lang.Boolean)this.value).booleanValue();
		}

		public virtual bool isSetFocus()
		{
			return Convert.ToBoolean((this.variant == 8 ? 1 : 0));
		}

		public virtual bool asSetFocus()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetFocus());
			return ((java.lang.Boolean)this.value).booleanValue();
		}

		public virtual bool isSetLookAndFeel()
		{
			return Convert.ToBoolean((this.variant == 9 ? 1 : 0));
		}

		public virtual seeshell.tree.intf.types.TreeLookSettings asSetLookAndFeel()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetLookAndFeel());
			// Returns the assembled settings object, which the dispatchers then break into seven
			// getter calls.
			return (seeshell.tree.intf.types.TreeLookSettings)this.value;
		}

		/// <summary>
		/// Draw has no as-method because it carries no payload.
		/// </summary>
		public virtual bool isDraw()
		{
			return Convert.ToBoolean((this.variant == 10 ? 1 : 0));
		}

		public virtual bool isSetTreeEditable()
		{
			return Convert.ToBoolean((this.variant == 11 ? 1 : 0));
		}

		public virtual bool asSetTreeEditable()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetTreeEditable());
			// Same unboxing as asEnabled, guarded by tag 11 instead of 7.
			return ((java.lang.Boolean)this.value).booleanValue();
		}

		public virtual bool isSetEditMode()
		{
			return Convert.ToBoolean((this.variant == 12 ? 1 : 0));
		}

		public virtual bool asSetEditMode()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetEditMode());
			return ((java.lang.Boolean)this.value).booleanValue();
		}

		public virtual bool isSetInputFieldContent()
		{
			return Convert.ToBoolean((this.variant == 13 ? 1 : 0));
		}

		public virtual seeshell.textbox.intf.types.InputFieldContent asSetInputFieldContent()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetInputFieldContent());
			return (seeshell.textbox.intf.types.InputFieldContent)this.value;
		}

		public virtual bool isSetInFdState()
		{
			return Convert.ToBoolean((this.variant == 14 ? 1 : 0));
		}

		public virtual seeshell.textbox.intf.types.InputFieldState asSetInFdState()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetInFdState());
			return (seeshell.textbox.intf.types.InputFieldState)this.value;
		}

		/// <summary>
		/// Throws only when the tag is outside 0 through 14. The keyboard case returns early; any
		/// other known tag passes the combined test.
		/// </summary>
		public virtual void match()
		{
			if (this.isKeyboardEvent())
			{
				return;
			}
            
			// Short-circuit evaluation stops at the first true test, so a mouse command costs one
			// comparison here while a setInFdState command runs all fourteen. The payload is never
			// read, so match checks the tag alone.
			if (!(this.isMouseEvent() || this.isSetContent() || this.isInsertText() || this.isScrollHorizontal() || this.isScrollVertical() || this.isSetSize() || this.isEnabled() || this.isSetFocus() || this.isSetLookAndFeel() || this.isDraw() || this.isSetTreeEditable() || this.isSetEditMode() || this.isSetInputFieldContent() || this.isSetInFdState()))
			{
				// Reached only for a tag outside 0 through 14, which none of the create methods
				// produce.
				throw ocean.common.Err.errM((object)this);
			}
		}

		/// <summary>
		/// Like match, but it also runs each case's accessor. That re-checks the tag and casts the
		/// payload, so a payload of the wrong type throws here. Draw returns without unpacking
		/// because it has nothing to unpack.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isKeyboardEvent())
			{
				// The accessor's result is discarded; the call is made only for its tag check and
				// its cast.
				this.asKeyboardEvent();
			}
            
			else 
            {
				if (this.isMouseEvent())
				{
					this.asMouseEvent();
				}
				else if (this.isSetContent())
				{
					this.asSetContent();
				}
				else if (this.isInsertText())
				{
					this.asInsertText();
				}
				else if (this.isScrollHorizontal())
				{
					this.asScrollHorizontal();
				}
				else if (this.isScrollVertical())
				{
					this.asScrollVertical();
				}
				else if (this.isSetSize())
				{
					this.asSetSize();
				}
				else if (this.isEnabled())
				{
					this.asEnabled();
				}
				else if (this.isSetFocus())
				{
					this.asSetFocus();
				}
				else if (this.isSetLookAndFeel())
				{
					this.asSetLookAndFeel();
				}
				else if (this.isDraw())
				{
					// Returning here skips the final else, so draw, the one case without an
					// accessor, is not treated as an unknown tag.
					return;
				}
				else if (this.isSetTreeEditable())
				{
					this.asSetTreeEditable();
				}
				else if (this.isSetEditMode())
				{
					this.asSetEditMode();
				}
				else if (this.isSetInputFieldContent())
				{
					this.asSetInputFieldContent();
				}
				else if (this.isSetInFdState())
				{
					this.asSetInFdState();
				}
				else
				{
					// Reached only after all fifteen tag tests have failed.
					throw ocean.common.Err.errM((object)this);
				}
			}
		}

		/// <summary>
		/// Renders as caseName(payload), for example scrollVertical(12) or enabled(true); draw has
		/// no parentheses. An unknown tag throws rather than producing text.
		/// </summary>
		public override string ToString()
		{
			if (this.isKeyboardEvent())
			{
				// Object payloads are appended as objects, so their own string form appears inside
				// the parentheses, while int and bool payloads use the typed append overloads.
				// Convert.ToString turns the finished StringBuffer into the returned string.
				return Convert.ToString(new java.lang.StringBuffer("keyboardEvent(").append((object)this.asKeyboardEvent()).append(")"));
			}
			if (this.isMouseEvent())
			{
				return Convert.ToString(new java.lang.StringBuffer("mouseEvent(").append((object)this.asMouseEvent()).append(")"));
			}
			if (this.isSetContent())
			{
				return Convert.ToString(new java.lang.StringBuffer("setContent(").append((object)this.asSetContent()).append(")"));
			}
			if (this.isInsertText())
			{
				// A command holding the text ab renders as insertText(ab), without quotes, and an
				// empty text renders as insertText().
				return Convert.ToString(new java.lang.StringBuffer("insertText(").append(this.asInsertText()).append(")"));
			}
			if (this.isScrollHorizontal())
			{
				return Convert.ToString(new java.lang.StringBuffer("scrollHorizontal(").append(this.asScrollHorizontal()).append(")"));
			}
			if (this.isScrollVertical())
			{
				// createScrollVertical(-3) renders as scrollVertical(-3).
				return Convert.ToString(new java.lang.StringBuffer("scrollVertical(").append(this.asScrollVertical()).append(")"));
			}
			if (this.isSetSize())
			{
				return Convert.ToString(new java.lang.StringBuffer("setSize(").append((object)this.asSetSize()).append(")"));
			}
			if (this.isEnabled())
			{
				return Convert.ToString(new java.lang.StringBuffer("enabled(").append(this.asEnabled()).append(")"));
			}
			if (this.isSetFocus())
			{
				return Convert.ToString(new java.lang.StringBuffer("setFocus(").append(this.asSetFocus()).append(")"));
			}
			if (this.isSetLookAndFeel())
			{
				return Convert.ToString(new java.lang.StringBuffer("setLookAndFeel(").append((object)this.asSetLookAndFeel()).append(")"));
			}
			if (this.isDraw())
			{
				return Convert.ToString("draw");
			}
			if (this.isSetTreeEditable())
			{
				return Convert.ToString(new java.lang.StringBuffer("setTreeEditable(").append(this.asSetTreeEditable()).append(")"));
			}
			if (this.isSetEditMode())
			{
				return Convert.ToString(new java.lang.StringBuffer("setEditMode(").append(this.asSetEditMode()).append(")"));
			}
			if (this.isSetInputFieldContent())
			{
				return Convert.ToString(new java.lang.StringBuffer("setInputFieldContent(").append((object)this.asSetInputFieldContent()).append(")"));
			}
			if (this.isSetInFdState())
			{
				return Convert.ToString(new java.lang.StringBuffer("setInFdState(").append((object)this.asSetInFdState()).append(")"));
			}
			// Reached only for an unknown tag. Unlike match and the dispatchers, this path throws
			// SchemaException.err rather than an ocean.common error.
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(TreeCmd obj)
		{
			// Two commands are equal when they share a tag and their payloads are equal, or both
			// payloads are null, which only happens for draw. The same reference counts as equal,
			// and null never does. Equal commands always hash alike, because GetHashCode uses only
			// the tag and the payload's hash.
			return Convert.ToBoolean((obj == null) ? false : (((object)this == (object)obj) ? true : (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))))));
		}

		public override bool Equals(object obj)
		{
			// Anything that is not a TreeCmd, including null, compares unequal.
			return Convert.ToBoolean(((obj is TreeCmd) && this.eq((TreeCmd)obj)) ? 1 : 0);
		}

		public override int GetHashCode()
		{
			// The hash is computed once and then reused; 0 marks it as not yet computed.
			if (this.hash == 0)
			{
				// Base number from the tag. For example, tag 0 gives 1601 and tag 10 gives 10 *
				// (10 - 79) + 1601 = 911. The int arithmetic stays small for tags 0 to 14, so it
				// cannot overflow.
				int value = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					var tmp = this.value;

					// Strings hash by their characters and other payloads by their own hash code,
					// so commands with equal payloads hash the same.
					value = Convert.ToInt32(value ^ ((tmp is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)((tmp is string) ? tmp : null)) : ((((object)tmp) != null) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp) : 0)));
				}
				else
				{
					// This branch is taken only by draw, the one case with a null payload.
					value = value ^ 600973468;
				}
				// A result of exactly 0 would look uncached and be recomputed on every call, so it
				// is replaced by the constant.
				this.hash = value != 0 ? value : 600973468;
			}
			// Because CONST_DRAW is shared, every draw command also shares its cached hash.
			return this.hash;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Converts between two void handler shapes: MMST takes a whole command in invoke, and
		/// MMIntfST has one method per case. asIntf and asSimple each wrap the given handler in a
		/// private adapter that keeps a reference to it and forwards every call.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConvST
		{
			/// <summary>
			/// Converting back does not unwrap. asSimple(asIntf(x)) returns a new MyMM around a
			/// MyMMIntf around x, and a command sent to it is unpacked into a per-case call,
			/// rebuilt with the matching create method and passed to x.invoke.
			/// </summary>
			public static seeshell.tree.intf.types.TreeCmd.MMIntfST asIntf(seeshell.tree.intf.types.TreeCmd.MMST mm)
			{
				return (seeshell.tree.intf.types.TreeCmd.MMIntfST)new seeshell.tree.intf.types.TreeCmd.MMConvST.MyMMIntf(mm);
			}

			/// <summary>
			/// asIntf(asSimple(y)) likewise nests two adapters: each per-case call is packed into a
			/// command and unpacked again before reaching y.
			/// </summary>
			public static seeshell.tree.intf.types.TreeCmd.MMST asSimple(seeshell.tree.intf.types.TreeCmd.MMIntfST mm)
			{
				return (seeshell.tree.intf.types.TreeCmd.MMST)new seeshell.tree.intf.types.TreeCmd.MMConvST.MyMM(mm);
			}

			public MMConvST()
			{
				return;
			}

			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// Turns a per-case handler into an MMST by testing the command's tag and calling the
			/// matching method with the unpacked payload.
			/// </summary>
			[com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeCmd+MMST;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMM : seeshell.tree.intf.types.TreeCmd.MMST
			{
				/// <summary>
				/// The per-case handler that every invoke forwards to; it is set once, in the
				/// constructor.
				/// </summary>
				private readonly seeshell.tree.intf.types.TreeCmd.MMIntfST mm;

				public MyMM(seeshell.tree.intf.types.TreeCmd.MMIntfST mm)
				{
					this.mm = mm;
				}

				/// <summary>
				/// Cases are tested in tag order and exactly one branch runs. Inside a branch, the
				/// as-method repeats the tag check that has just passed, so in effect it only
				/// casts.
				/// </summary>
				public virtual void invoke(seeshell.tree.intf.types.TreeCmd cmd)
				{
					if (cmd.isKeyboardEvent())
					{
						this.mm.keyboardEvent(cmd.asKeyboardEvent());
					}
					else if (cmd.isMouseEvent())
					{
						this.mm.mouseEvent(cmd.asMouseEvent());
					}
					else if (cmd.isSetContent())
					{
						// The five getters are passed in the same order as setContent's parameters
						// and TreeContent.create's arguments, so nodes, selection, anchor, focused
						// node and expanded nodes line up.
						seeshell.tree.intf.types.TreeContent treeContent = cmd.asSetContent();
						// The selection anchor goes through tryGetSelectionAnchor, so it may be
						// null, matching the selectionAnchorOrNull parameter.
						this.mm.setContent(treeContent.getNodes(), treeContent.getSelection(), treeContent.tryGetSelectionAnchor(), treeContent.getFocusedNode(), treeContent.getExpandedNodes());
					}
					else if (cmd.isInsertText())
					{
						this.mm.insertText(cmd.asInsertText());
					}
					else if (cmd.isScrollHorizontal())
					{
						this.mm.scrollHorizontal(cmd.asScrollHorizontal());
					}
					else if (cmd.isScrollVertical())
					{
						this.mm.scrollVertical(cmd.asScrollVertical());
					}
					else if (cmd.isSetSize())
					{
						this.mm.setSize(cmd.asSetSize());
					}
					else if (cmd.isEnabled())
					{
						this.mm.enabled(cmd.asEnabled());
					}
					else if (cmd.isSetFocus())
					{
						this.mm.setFocus(cmd.asSetFocus());
					}
					else if (cmd.isSetLookAndFeel())
					{
						seeshell.tree.intf.types.TreeLookSettings treeLookSettings = cmd.asSetLookAndFeel();
						// The seven getters follow setLookAndFeel's parameter order: selection
						// color, unfocused selection color, objects color, font, screen
						// resolution, background, input-field look.
						this.mm.setLookAndFeel(treeLookSettings.getSelectionColor(), treeLookSettings.getUnfocusedSelColor(), treeLookSettings.getObjectsColor(), treeLookSettings.getFont(), treeLookSettings.getScreenResolution(), treeLookSettings.getBackgr(), treeLookSettings.getInputFieldLook());
					}
					else if (cmd.isDraw())
					{
						// Draw carries nothing, so the handler's draw is called without arguments
						// and no accessor runs.
						this.mm.draw();
					}
					else if (cmd.isSetTreeEditable())
					{
						this.mm.setTreeEditable(cmd.asSetTreeEditable());
					}
					else if (cmd.isSetEditMode())
					{
						this.mm.setEditMode(cmd.asSetEditMode());
					}
					else if (cmd.isSetInputFieldContent())
					{
						this.mm.setInputFieldContent(cmd.asSetInputFieldContent());
					}
					else
					{
						// The last case is checked explicitly, so an unknown tag throws instead of
						// being treated as setInFdState.
						if (!cmd.isSetInFdState())
						{
							throw ocean.common.Err.err();
						}
						this.mm.setInFdState(cmd.asSetInFdState());
					}
				}

				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			/// <summary>
			/// Turns an MMST into the per-case interface: each method packs its arguments into a
			/// command with the matching create method and passes that command to invoke.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(42)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeCmd+MMIntfST;")]
			private class MyMMIntf : seeshell.tree.intf.types.TreeCmd.MMIntfST
			{
				/// <summary>
				/// The single-method handler that receives every rebuilt command.
				/// </summary>
				private readonly seeshell.tree.intf.types.TreeCmd.MMST mm;

				public MyMMIntf(seeshell.tree.intf.types.TreeCmd.MMST mm)
				{
					this.mm = mm;
				}

				public virtual void keyboardEvent(seeshell.types.KeyboardEvent value)
				{
					// A null event fails in the TreeCmd constructor, so the wrapped handler is
					// never called with a command that lacks a payload.
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createKeyboardEvent(value));
				}

				public virtual void mouseEvent(seeshell.types.MouseEvent value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createMouseEvent(value));
				}

				public virtual void setContent(seeshell.tree.intf.types.TreeNodes nodes, seeshell.tree.intf.types.TreeSelection selection, seeshell.tree.intf.types.TreeNodePtr selectionAnchorOrNull, seeshell.tree.intf.types.TreeNodePtr focusedNode, seeshell.tree.intf.types.TreeNodePtrSet expandedNodes)
				{
					// The five setContent arguments are packed into one TreeContent first, the
					// reverse of the unpacking in MyMM.invoke.
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetContent(seeshell.tree.intf.types.TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes)));
				}

				public virtual void insertText(string value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createInsertText(value));
				}

				public virtual void scrollHorizontal(int value)
				{
					// Int and bool arguments are boxed by the create method, so these calls never
					// fail the null check.
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createScrollHorizontal(value));
				}

				public virtual void scrollVertical(int value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createScrollVertical(value));
				}

				public virtual void setSize(seeshell.types.Size value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetSize(value));
				}

				public virtual void enabled(bool value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createEnabled(value));
				}

				public virtual void setFocus(bool value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetFocus(value));
				}

				public virtual void setLookAndFeel(seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook)
				{
					// The seven look arguments are packed into one TreeLookSettings, mirroring the
					// getter sequence in MyMM.invoke.
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetLookAndFeel(seeshell.tree.intf.types.TreeLookSettings.create(selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook)));
				}

				public virtual void draw()
				{
					// Passes the shared CONST_DRAW object, so the handler receives the same
					// command reference on every draw.
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createDraw());
				}

				public virtual void setTreeEditable(bool value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetTreeEditable(value));
				}

				public virtual void setEditMode(bool value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetEditMode(value));
				}

				public virtual void setInputFieldContent(seeshell.textbox.intf.types.InputFieldContent value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetInputFieldContent(value));
				}

				public virtual void setInFdState(seeshell.textbox.intf.types.InputFieldState value)
				{
					this.mm.invoke(seeshell.tree.intf.types.TreeCmd.createSetInFdState(value));
				}

				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// The same pair of conversions as MMConvST, but for handlers that take the current
		/// TreeState and a deliverer and return the next TreeState. The adapters return the wrapped
		/// handler's result unchanged, so state flows through them untouched.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class NianioConvFunc
		{
			/// <summary>
			/// InvokerST.create uses this to derive its per-case view from a single-method handler.
			/// </summary>
			public static seeshell.tree.intf.types.TreeCmd.NianioMMFunc asNianioMMFunc(seeshell.tree.intf.types.TreeCmd.NianioFunc mm)
			{
				return (seeshell.tree.intf.types.TreeCmd.NianioMMFunc)new seeshell.tree.intf.types.TreeCmd.NianioConvFunc.MyNianioMMFunc(mm);
			}

			/// <summary>
			/// InvokerST.create uses this in the other direction, deriving the single-method view
			/// from a per-case handler.
			/// </summary>
			public static seeshell.tree.intf.types.TreeCmd.NianioFunc asNianioFunc(seeshell.tree.intf.types.TreeCmd.NianioMMFunc mm)
			{
				return (seeshell.tree.intf.types.TreeCmd.NianioFunc)new seeshell.tree.intf.types.TreeCmd.NianioConvFunc.MyNianioFunc(mm);
			}

			public NianioConvFunc()
			{
				return;
			}

			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// Each per-case method builds a command and returns whatever the single-method handler
			/// returns for it; the state and deliverer arguments pass through unchanged.
			/// </summary>
			[com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeCmd+NianioMMFunc;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyNianioMMFunc : seeshell.tree.intf.types.TreeCmd.NianioMMFunc
			{
				/// <summary>
				/// The single-method handler that all fifteen methods forward to.
				/// </summary>
				private readonly seeshell.tree.intf.types.TreeCmd.NianioFunc mm;

				public MyNianioMMFunc(seeshell.tree.intf.types.TreeCmd.NianioFunc mm)
				{
					this.mm = mm;
				}

				public virtual seeshell.tree.intf.types.TreeState keyboardEvent(seeshell.tree.intf.types.TreeState state, seeshell.types.KeyboardEvent value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					// A null payload argument fails in the TreeCmd constructor before the handler
					// runs, so no new state is returned for it.
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createKeyboardEvent(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState mouseEvent(seeshell.tree.intf.types.TreeState state, seeshell.types.MouseEvent value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createMouseEvent(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setContent(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeNodes nodes, seeshell.tree.intf.types.TreeSelection selection, seeshell.tree.intf.types.TreeNodePtr selectionAnchorOrNull, seeshell.tree.intf.types.TreeNodePtr focusedNode, seeshell.tree.intf.types.TreeNodePtrSet expandedNodes, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					// Packs the five content arguments into a TreeContent, as mkSetContent does,
					// before building the command.
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetContent(seeshell.tree.intf.types.TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes)), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState insertText(seeshell.tree.intf.types.TreeState state, string value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createInsertText(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState scrollHorizontal(seeshell.tree.intf.types.TreeState state, int value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createScrollHorizontal(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState scrollVertical(seeshell.tree.intf.types.TreeState state, int value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createScrollVertical(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setSize(seeshell.tree.intf.types.TreeState state, seeshell.types.Size value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetSize(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState enabled(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createEnabled(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setFocus(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetFocus(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setLookAndFeel(seeshell.tree.intf.types.TreeState state, seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetLookAndFeel(seeshell.tree.intf.types.TreeLookSettings.create(selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook)), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState draw(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					// Uses the shared draw command, so the handler sees one object for every draw.
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createDraw(), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setTreeEditable(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetTreeEditable(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setEditMode(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetEditMode(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setInputFieldContent(seeshell.tree.intf.types.TreeState state, seeshell.textbox.intf.types.InputFieldContent value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetInputFieldContent(value), deliverer);
				}

				public virtual seeshell.tree.intf.types.TreeState setInFdState(seeshell.tree.intf.types.TreeState state, seeshell.textbox.intf.types.InputFieldState value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, seeshell.tree.intf.types.TreeCmd.createSetInFdState(value), deliverer);
				}

				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			/// <summary>
			/// Turns a per-case state handler into a NianioFunc by dispatching on the command's tag
			/// and returning the per-case method's new state directly.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(42)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeCmd+NianioFunc;")]
			private class MyNianioFunc : seeshell.tree.intf.types.TreeCmd.NianioFunc
			{
				/// <summary>
				/// The per-case handler whose methods receive the unpacked payloads.
				/// </summary>
				private readonly seeshell.tree.intf.types.TreeCmd.NianioMMFunc mm;

				public MyNianioFunc(seeshell.tree.intf.types.TreeCmd.NianioMMFunc mm)
				{
					this.mm = mm;
				}

				public virtual seeshell.tree.intf.types.TreeState invoke(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeCmd cmd, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer)
				{
					// Each branch returns at once, so exactly one per-case method runs and its
					// result becomes this method's result; the tests follow tag order.
					if (cmd.isKeyboardEvent())
					{
						return this.mm.keyboardEvent(state, cmd.asKeyboardEvent(), deliverer);
					}
					if (cmd.isMouseEvent())
					{
						return this.mm.mouseEvent(state, cmd.asMouseEvent(), deliverer);
					}
					if (cmd.isSetContent())
					{
						seeshell.tree.intf.types.TreeContent treeContent = cmd.asSetContent();
						// The anchor may be null here, as tryGetSelectionAnchor is what feeds
						// selectionAnchorOrNull.
						return this.mm.setContent(state, treeContent.getNodes(), treeContent.getSelection(), treeContent.tryGetSelectionAnchor(), treeContent.getFocusedNode(), treeContent.getExpandedNodes(), deliverer);
					}
					if (cmd.isInsertText())
					{
						return this.mm.insertText(state, cmd.asInsertText(), deliverer);
					}
					if (cmd.isScrollHorizontal())
					{
						return this.mm.scrollHorizontal(state, cmd.asScrollHorizontal(), deliverer);
					}
					if (cmd.isScrollVertical())
					{
						return this.mm.scrollVertical(state, cmd.asScrollVertical(), deliverer);
					}
					if (cmd.isSetSize())
					{
						return this.mm.setSize(state, cmd.asSetSize(), deliverer);
					}
					if (cmd.isEnabled())
					{
						return this.mm.enabled(state, cmd.asEnabled(), deliverer);
					}
					if (cmd.isSetFocus())
					{
						return this.mm.setFocus(state, cmd.asSetFocus(), deliverer);
					}
					if (cmd.isSetLookAndFeel())
					{
						seeshell.tree.intf.types.TreeLookSettings treeLookSettings = cmd.asSetLookAndFeel();
						// The seven getters follow setLookAndFeel's parameter order, with state
						// first and deliverer last as in every per-case method.
						return this.mm.setLookAndFeel(state, treeLookSettings.getSelectionColor(), treeLookSettings.getUnfocusedSelColor(), treeLookSettings.getObjectsColor(), treeLookSettings.getFont(), treeLookSettings.getScreenResolution(), treeLookSettings.getBackgr(), treeLookSettings.getInputFieldLook(), deliverer);
					}
					if (cmd.isDraw())
					{
						// Draw carries no payload, so only the state and deliverer are passed.
						return this.mm.draw(state, deliverer);
					}
					if (cmd.isSetTreeEditable())
					{
						return this.mm.setTreeEditable(state, cmd.asSetTreeEditable(), deliverer);
					}
					if (cmd.isSetEditMode())
					{
						return this.mm.setEditMode(state, cmd.asSetEditMode(), deliverer);
					}
					if (cmd.isSetInputFieldContent())
					{
						return this.mm.setInputFieldContent(state, cmd.asSetInputFieldContent(), deliverer);
					}
					if (cmd.isSetInFdState())
					{
						return this.mm.setInFdState(state, cmd.asSetInFdState(), deliverer);
					}
					// Reached only when all fifteen tests fail, which means the tag lies outside 0
					// through 14.
					throw ocean.common.Err.errM((object)cmd);
				}

				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// Runs commands against a mutable current TreeState. getIntf gives a view for whole
		/// commands and getMMIntf one for per-case calls. Both views write the same state field and
		/// hand the same accumulator to the handler, so calls through either can be mixed and each
		/// call sees the state the previous one left. After the calls, getResult gives the final
		/// state and getExternalCmds what was delivered.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class InvokerST
		{
			/// <summary>
			/// Starts as the state passed to create and is replaced by the handler's return value
			/// after each command; both inner adapters write it.
			/// </summary>
			private seeshell.tree.intf.types.TreeState state;
			/// <summary>
			/// The whole-command view returned by getIntf; it is built once, so every call returns
			/// the same object.
			/// </summary>
			private readonly seeshell.tree.intf.types.TreeCmd.MMST mm;
			/// <summary>
			/// The per-case view returned by getMMIntf; it feeds the same state and accumulator as
			/// mm.
			/// </summary>
			private readonly seeshell.tree.intf.types.TreeCmd.MMIntfST mmIntf;
			/// <summary>
			/// Passed as the deliverer to every handler call and read by getExternalCmds.
			/// </summary>
			private readonly seeshell.tree.intf.types.TreeExternalCmds.AccST acc;

			/// <summary>
			/// Takes a single-method handler and derives the per-command form from it, so both
			/// views run the same handler logic.
			/// </summary>
			public static seeshell.tree.intf.types.TreeCmd.InvokerST create(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeCmd.NianioFunc func)
			{
				// For a NianioFunc f, getIntf().invoke(cmd) calls f directly, while
				// getMMIntf().draw() goes through MyNianioMMFunc, which builds the draw command
				// and then calls f. Either way f receives the invoker's current state and its
				// accumulator.
				return new seeshell.tree.intf.types.TreeCmd.InvokerST(state, func, seeshell.tree.intf.types.TreeCmd.NianioConvFunc.asNianioMMFunc(func));
			}

			/// <summary>
			/// Takes a per-command handler and derives the single-method form from it.
			/// </summary>
			public static seeshell.tree.intf.types.TreeCmd.InvokerST create(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeCmd.NianioMMFunc func)
			{
				// The mirror of the other overload: getMMIntf calls func directly, and getIntf
				// goes through MyNianioFunc, which unpacks each command into the matching per-case
				// call.
				return new seeshell.tree.intf.types.TreeCmd.InvokerST(state, seeshell.tree.intf.types.TreeCmd.NianioConvFunc.asNianioFunc(func), func);
			}

			/// <summary>
			/// func and mmFunc are two views of one handler, because each create overload derives
			/// one from the other; MyIntf receives the first and MyMMIntf the second.
			/// </summary>
			private InvokerST(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeCmd.NianioFunc func, seeshell.tree.intf.types.TreeCmd.NianioMMFunc mmFunc)
			{
				// The accumulator is created fresh per invoker, so external commands from
				// different invokers never mix.
				this.acc = new seeshell.tree.intf.types.TreeExternalCmds.AccST();
				this.state = state;
				// acc and state are assigned before the adapters are built, so the invoker they
				// capture is complete when its views are handed out.
				this.mm = (seeshell.tree.intf.types.TreeCmd.MMST)new seeshell.tree.intf.types.TreeCmd.InvokerST.MyIntf(this, func);
				this.mmIntf = (seeshell.tree.intf.types.TreeCmd.MMIntfST)new seeshell.tree.intf.types.TreeCmd.InvokerST.MyMMIntf(this, mmFunc);
			}

			/// <summary>
			/// Returns the state after every command invoked so far, or the starting state if none
			/// was.
			/// </summary>
			public virtual seeshell.tree.intf.types.TreeState getResult()
			{
				return this.state;
			}

			public virtual seeshell.tree.intf.types.TreeCmd.MMST getIntf()
			{
				return this.mm;
			}

			public virtual seeshell.tree.intf.types.TreeCmd.MMIntfST getMMIntf()
			{
				return this.mmIntf;
			}

			/// <summary>
			/// Returns what the handlers have delivered to the accumulator so far.
			/// </summary>
			public virtual seeshell.tree.intf.types.TreeExternalCmds getExternalCmds()
			{
				return this.acc.getResult();
			}

			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// The whole-command view of the invoker: forwards each command to the single-method
			/// handler together with the invoker's current state and accumulator.
			/// </summary>
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeCmd+MMST;")]
			[com.ms.vjsharp.cor.JavaFlags(34)]
			private class MyIntf : seeshell.tree.intf.types.TreeCmd.MMST
			{
				/// <summary>
				/// The single-method handler supplied by the invoker's constructor.
				/// </summary>
				private readonly seeshell.tree.intf.types.TreeCmd.NianioFunc func;

				/// <summary>
				/// The owning invoker, whose state this adapter reads and replaces and whose
				/// accumulator it passes along.
				/// </summary>
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private seeshell.tree.intf.types.TreeCmd.InvokerST invoker;

				public MyIntf(seeshell.tree.intf.types.TreeCmd.InvokerST invoker, seeshell.tree.intf.types.TreeCmd.NianioFunc func)
				{
					this.invoker = invoker;
					// Calling getClass on a null invoker throws here, at construction, instead of
					// at the first command.
					if (invoker == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
					}
					this.func = func;
				}

				public virtual void invoke(seeshell.tree.intf.types.TreeCmd cmd)
				{
					// The handler's return value becomes the invoker's state, so a handler that
					// returns its input leaves the state unchanged.
					this.invoker.state = this.func.invoke(this.invoker.state, cmd, this.invoker.acc);
				}

				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			/// <summary>
			/// The per-case view of the invoker: each method calls the matching per-case handler
			/// method and stores the returned state.
			/// </summary>
			[com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeCmd+MMIntfST;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(34)]
			private class MyMMIntf : seeshell.tree.intf.types.TreeCmd.MMIntfST
			{
				/// <summary>
				/// The per-case handler; when the invoker was created from a NianioFunc, this is a
				/// MyNianioMMFunc adapter around it.
				/// </summary>
				private readonly seeshell.tree.intf.types.TreeCmd.NianioMMFunc func;

				/// <summary>
				/// The owning invoker, shared with the MyIntf view, so both views act on one state.
				/// </summary>
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private seeshell.tree.intf.types.TreeCmd.InvokerST invoker;

				public MyMMIntf(seeshell.tree.intf.types.TreeCmd.InvokerST invoker, seeshell.tree.intf.types.TreeCmd.NianioMMFunc func)
				{
					this.invoker = invoker;
					// Calling getClass on a null invoker throws here, at construction, instead of
					// at the first command.
					if (invoker == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
					}
					this.func = func;
				}

				public virtual void keyboardEvent(seeshell.types.KeyboardEvent value)
				{
					// Each per-command method follows the same pattern: read the current state,
					// call the handler with the shared accumulator, and store the result.
					this.invoker.state = this.func.keyboardEvent(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void mouseEvent(seeshell.types.MouseEvent value)
				{
					this.invoker.state = this.func.mouseEvent(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void setContent(seeshell.tree.intf.types.TreeNodes nodes, seeshell.tree.intf.types.TreeSelection selection, seeshell.tree.intf.types.TreeNodePtr selectionAnchorOrNull, seeshell.tree.intf.types.TreeNodePtr focusedNode, seeshell.tree.intf.types.TreeNodePtrSet expandedNodes)
				{
					// The arguments go to the handler separately, so no TreeContent is built and
					// the constructor's null check does not run here. The exception is when func
					// is itself a MyNianioMMFunc, which packs them into a command first.
					this.invoker.state = this.func.setContent(this.invoker.state, nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes, this.invoker.acc);
				}

				public virtual void insertText(string value)
				{
					this.invoker.state = this.func.insertText(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void scrollHorizontal(int value)
				{
					this.invoker.state = this.func.scrollHorizontal(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void scrollVertical(int value)
				{
					this.invoker.state = this.func.scrollVertical(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void setSize(seeshell.types.Size value)
				{
					this.invoker.state = this.func.setSize(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void enabled(bool value)
				{
					this.invoker.state = this.func.enabled(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void setFocus(bool value)
				{
					this.invoker.state = this.func.setFocus(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void setLookAndFeel(seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook)
				{
					this.invoker.state = this.func.setLookAndFeel(this.invoker.state, selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook, this.invoker.acc);
				}

				public virtual void draw()
				{
					// Draw passes only the state and the accumulator.
					this.invoker.state = this.func.draw(this.invoker.state, this.invoker.acc);
				}

				public virtual void setTreeEditable(bool value)
				{
					this.invoker.state = this.func.setTreeEditable(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void setEditMode(bool value)
				{
					this.invoker.state = this.func.setEditMode(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void setInputFieldContent(seeshell.textbox.intf.types.InputFieldContent value)
				{
					this.invoker.state = this.func.setInputFieldContent(this.invoker.state, value, this.invoker.acc);
				}

				public virtual void setInFdState(seeshell.textbox.intf.types.InputFieldState value)
				{
					this.invoker.state = this.func.setInFdState(this.invoker.state, value, this.invoker.acc);
				}

				[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// One method per command case, in tag order. The adapters above convert between this
		/// interface and MMST.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MMIntfST
		{
			void keyboardEvent(seeshell.types.KeyboardEvent value);

			void mouseEvent(seeshell.types.MouseEvent value);

			/// <summary>
			/// selectionAnchorOrNull is the one argument the dispatchers fill from
			/// tryGetSelectionAnchor, so implementations may receive null there.
			/// </summary>
			void setContent(seeshell.tree.intf.types.TreeNodes nodes, seeshell.tree.intf.types.TreeSelection selection, seeshell.tree.intf.types.TreeNodePtr selectionAnchorOrNull, seeshell.tree.intf.types.TreeNodePtr focusedNode, seeshell.tree.intf.types.TreeNodePtrSet expandedNodes);

			void insertText(string value);

			void scrollHorizontal(int value);

			void scrollVertical(int value);

			void setSize(seeshell.types.Size value);

			void enabled(bool value);

			void setFocus(bool value);

			/// <summary>
			/// Takes seven separate look values instead of one TreeLookSettings; the adapters pack
			/// and unpack them in this order.
			/// </summary>
			void setLookAndFeel(seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook);

			/// <summary>
			/// The only method without parameters, matching the payload-free draw command.
			/// </summary>
			void draw();

			void setTreeEditable(bool value);

			void setEditMode(bool value);

			void setInputFieldContent(seeshell.textbox.intf.types.InputFieldContent value);

			void setInFdState(seeshell.textbox.intf.types.InputFieldState value);
		}

		/// <summary>
		/// The single-method handler shape: getIntf returns one, and MMConvST converts it to and
		/// from MMIntfST.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MMST
		{
			/// <summary>
			/// Receives whole commands; an implementation can dispatch on the is-methods as MyMM
			/// does.
			/// </summary>
			void invoke(seeshell.tree.intf.types.TreeCmd cmd);
		}

		/// <summary>
		/// State-passing handler: it gets the current state, a command and a deliverer, and returns
		/// the next state, which InvokerST stores as its new current state.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface NianioFunc
		{
			/// <summary>
			/// When called through InvokerST, the deliverer is the invoker's accumulator.
			/// </summary>
			seeshell.tree.intf.types.TreeState invoke(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeCmd cmd, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);
		}

		/// <summary>
		/// The per-case form of NianioFunc: every method takes the state first and the deliverer
		/// last, with the unpacked payload in between.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface NianioMMFunc
		{
			seeshell.tree.intf.types.TreeState keyboardEvent(seeshell.tree.intf.types.TreeState state, seeshell.types.KeyboardEvent value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState mouseEvent(seeshell.tree.intf.types.TreeState state, seeshell.types.MouseEvent value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			/// <summary>
			/// selectionAnchorOrNull may be null here, as in MMIntfST.setContent.
			/// </summary>
			seeshell.tree.intf.types.TreeState setContent(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeNodes nodes, seeshell.tree.intf.types.TreeSelection selection, seeshell.tree.intf.types.TreeNodePtr selectionAnchorOrNull, seeshell.tree.intf.types.TreeNodePtr focusedNode, seeshell.tree.intf.types.TreeNodePtrSet expandedNodes, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState insertText(seeshell.tree.intf.types.TreeState state, string value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState scrollHorizontal(seeshell.tree.intf.types.TreeState state, int value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState scrollVertical(seeshell.tree.intf.types.TreeState state, int value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState setSize(seeshell.tree.intf.types.TreeState state, seeshell.types.Size value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState enabled(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState setFocus(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState setLookAndFeel(seeshell.tree.intf.types.TreeState state, seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			/// <summary>
			/// Takes only the state and the deliverer, since draw has no payload.
			/// </summary>
			seeshell.tree.intf.types.TreeState draw(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState setTreeEditable(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState setEditMode(seeshell.tree.intf.types.TreeState state, bool value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState setInputFieldContent(seeshell.tree.intf.types.TreeState state, seeshell.textbox.intf.types.InputFieldContent value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);

			seeshell.tree.intf.types.TreeState setInFdState(seeshell.tree.intf.types.TreeState state, seeshell.textbox.intf.types.InputFieldState value, seeshell.tree.intf.types.TreeExternalCmds.AccIntfFunc deliverer);
		}
	}
}
