/*
 * Represents one outgoing command from the tree as a tagged union: an integer tag from 0 to 17
 * picks the kind, and a single Object field carries its payload. Each createX factory fixes the
 * tag and the payload type, and each isX tests the tag. Each asX checks the tag with
 * SchemaException.ensure before reading the payload, so calling the wrong asX fails rather than
 * returning a wrongly typed value. Only cancelRename (tag 13) has no payload and is served from
 * one shared instance, while every other kind requires a non-null payload. Equality compares tag
 * and payload, and the hash is cached the same way as in TreeContent.
 */
namespace seeshell.tree.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using seeshell.types;
	using seeshell.textbox.intf.types;
	using ocean.common;

	public class TreeExternalCmd : ImmObject
	{

		private const int TYPE_HASH = 1379478225;

		private int hash;

		/// <summary>
		/// Singleton for the payload-free cancelRename case, tag 13.
		/// </summary>
		private static readonly TreeExternalCmd CONST_CANCELRENAME = new TreeExternalCmd(13);

		/// <summary>
		/// Tag selecting the command kind. The factories below assign 0 through 17 in declaration
		/// order, and isX, asX, match, matchUnpack and ToString all test against the same numbers,
		/// so a new kind needs its tag handled in each of them.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Payload for the current tag; null only for cancelRename, since the two-argument
		/// constructor rejects null.
		/// </summary>
		private readonly Object value;

		/// <summary>
		/// Used only for the payload-free CONST_CANCELRENAME.
		/// </summary>
		private TreeExternalCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private TreeExternalCmd(int variant, Object value)
		{
			this.hash = 0;
			// Passing null to any createX other than createCancelRename fails here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static TreeExternalCmd createRedraw(SSDrawCmds value)
		{
			return new TreeExternalCmd(0, value);
		}

		public static TreeExternalCmd createRedrawInFd(SSDrawCmds value)
		{
			return new TreeExternalCmd(1, value);
		}

		public static TreeExternalCmd createSetContent(TreeContent value)
		{
			return new TreeExternalCmd(2, value);
		}

		public static TreeExternalCmd createSetName(String value)
		{
			return new TreeExternalCmd(3, value);
		}

		public static TreeExternalCmd createSetHScroll(SetScrollCmd value)
		{
			return new TreeExternalCmd(4, value);
		}

		public static TreeExternalCmd createSetVScroll(SetScrollCmd value)
		{
			return new TreeExternalCmd(5, value);
		}

		public static TreeExternalCmd createSetBlinkingCursor(BlinkingCursor value)
		{
			return new TreeExternalCmd(6, value);
		}

		public static TreeExternalCmd createStartDrag(Drag value)
		{
			return new TreeExternalCmd(7, value);
		}

		public static TreeExternalCmd createExpand(TreeNodePtr value)
		{
			return new TreeExternalCmd(8, value);
		}

		public static TreeExternalCmd createAccept(TreeNodePtrs value)
		{
			return new TreeExternalCmd(9, value);
		}

		public static TreeExternalCmd createShowContextMenu(Point value)
		{
			return new TreeExternalCmd(10, value);
		}

		public static TreeExternalCmd createSetFocus(ChangeFocus value)
		{
			return new TreeExternalCmd(11, value);
		}

		public static TreeExternalCmd createKeyPressed(TreeKey value)
		{
			return new TreeExternalCmd(12, value);
		}

		public static TreeExternalCmd createCancelRename()
		{
			// Returns the shared singleton, so every cancelRename command is the same reference
			// and eq succeeds on the identity check.
			return CONST_CANCELRENAME;
		}

		public static TreeExternalCmd createSetInputFieldContent(InputFieldContent value)
		{
			return new TreeExternalCmd(14, value);
		}

		public static TreeExternalCmd createSetInFdState(InputFieldState value)
		{
			return new TreeExternalCmd(15, value);
		}

		public static TreeExternalCmd createCollapse(TreeNodePtr value)
		{
			return new TreeExternalCmd(16, value);
		}

		public static TreeExternalCmd createClip(ClipboardExtCmd value)
		{
			return new TreeExternalCmd(17, value);
		}

		/// <summary>
		/// Builds the TreeContent through TreeContent.create, so its null checks apply, and wraps
		/// it as a setContent command (tag 2).
		/// </summary>
		public static TreeExternalCmd mkSetContent(TreeNodes nodes, TreeSelection selection, TreeNodePtr selectionAnchorOrNull, TreeNodePtr focusedNode, TreeNodePtrSet expandedNodes)
		{
			return createSetContent(TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes));
		}

		public virtual bool isRedraw()
		{
			return variant == 0;
		}

		public virtual SSDrawCmds asRedraw()
		{
			SchemaException.ensure(isRedraw());
			return (SSDrawCmds) value;
		}

		public virtual bool isRedrawInFd()
		{
			return variant == 1;
		}

		public virtual SSDrawCmds asRedrawInFd()
		{
			SchemaException.ensure(isRedrawInFd());
			return (SSDrawCmds) value;
		}

		public virtual bool isSetContent()
		{
			return variant == 2;
		}

		public virtual TreeContent asSetContent()
		{
			SchemaException.ensure(isSetContent());
			return (TreeContent) value;
		}

		public virtual bool isSetName()
		{
			return variant == 3;
		}

		public virtual String asSetName()
		{
			SchemaException.ensure(isSetName());
			// Unlike the other accessors this one uses an is test rather than a cast, so a payload
			// that is not a String would yield null instead of throwing.
			return (String)(value is String ? value : null);
		}

		public virtual bool isSetHScroll()
		{
			return variant == 4;
		}

		public virtual SetScrollCmd asSetHScroll()
		{
			SchemaException.ensure(isSetHScroll());
			return (SetScrollCmd) value;
		}

		public virtual bool isSetVScroll()
		{
			return variant == 5;
		}

		public virtual SetScrollCmd asSetVScroll()
		{
			SchemaException.ensure(isSetVScroll());
			return (SetScrollCmd) value;
		}

		public virtual bool isSetBlinkingCursor()
		{
			return variant == 6;
		}

		public virtual BlinkingCursor asSetBlinkingCursor()
		{
			SchemaException.ensure(isSetBlinkingCursor());
			return (BlinkingCursor) value;
		}

		public virtual bool isStartDrag()
		{
			return variant == 7;
		}

		public virtual Drag asStartDrag()
		{
			SchemaException.ensure(isStartDrag());
			return (Drag) value;
		}

		public virtual bool isExpand()
		{
			return variant == 8;
		}

		public virtual TreeNodePtr asExpand()
		{
			SchemaException.ensure(isExpand());
			return (TreeNodePtr) value;
		}

		public virtual bool isAccept()
		{
			return variant == 9;
		}

		public virtual TreeNodePtrs asAccept()
		{
			SchemaException.ensure(isAccept());
			return (TreeNodePtrs) value;
		}

		public virtual bool isShowContextMenu()
		{
			return variant == 10;
		}

		public virtual Point asShowContextMenu()
		{
			SchemaException.ensure(isShowContextMenu());
			return (Point) value;
		}

		public virtual bool isSetFocus()
		{
			return variant == 11;
		}

		public virtual ChangeFocus asSetFocus()
		{
			SchemaException.ensure(isSetFocus());
			return (ChangeFocus) value;
		}

		public virtual bool isKeyPressed()
		{
			return variant == 12;
		}

		public virtual TreeKey asKeyPressed()
		{
			SchemaException.ensure(isKeyPressed());
			return (TreeKey) value;
		}

		/// <summary>
		/// No asCancelRename exists because this kind carries no payload.
		/// </summary>
		public virtual bool isCancelRename()
		{
			return variant == 13;
		}

		public virtual bool isSetInputFieldContent()
		{
			return variant == 14;
		}

		public virtual InputFieldContent asSetInputFieldContent()
		{
			SchemaException.ensure(isSetInputFieldContent());
			return (InputFieldContent) value;
		}

		public virtual bool isSetInFdState()
		{
			return variant == 15;
		}

		public virtual InputFieldState asSetInFdState()
		{
			SchemaException.ensure(isSetInFdState());
			return (InputFieldState) value;
		}

		public virtual bool isCollapse()
		{
			return variant == 16;
		}

		public virtual TreeNodePtr asCollapse()
		{
			SchemaException.ensure(isCollapse());
			return (TreeNodePtr) value;
		}

		public virtual bool isClip()
		{
			return variant == 17;
		}

		public virtual ClipboardExtCmd asClip()
		{
			SchemaException.ensure(isClip());
			return (ClipboardExtCmd) value;
		}

		public virtual void match()
		{
			// Tests the tags in the same order as the factories; a tag matching none of them
			// reaches the Err.errM throw.
			if (isRedraw())
			{
			}
			else if (isRedrawInFd())
			{
			}
			else if (isSetContent())
			{
			}
			else if (isSetName())
			{
			}
			else if (isSetHScroll())
			{
			}
			else if (isSetVScroll())
			{
			}
			else if (isSetBlinkingCursor())
			{
			}
			else if (isStartDrag())
			{
			}
			else if (isExpand())
			{
			}
			else if (isAccept())
			{
			}
			else if (isShowContextMenu())
			{
			}
			else if (isSetFocus())
			{
			}
			else if (isKeyPressed())
			{
			}
			else if (isCancelRename())
			{
			}
			else if (isSetInputFieldContent())
			{
			}
			else if (isSetInFdState())
			{
			}
			else if (isCollapse())
			{
			}
			else if (isClip())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			// Like match, but each branch also calls the matching asX, which re-checks the tag and
			// reads the payload. A payload not of the expected type would therefore throw at that
			// cast, except for setName, whose accessor yields null instead.
			if (isRedraw())
			{
				asRedraw();
			}
			else if (isRedrawInFd())
			{
				asRedrawInFd();
			}
			else if (isSetContent())
			{
				asSetContent();
			}
			else if (isSetName())
			{
				asSetName();
			}
			else if (isSetHScroll())
			{
				asSetHScroll();
			}
			else if (isSetVScroll())
			{
				asSetVScroll();
			}
			else if (isSetBlinkingCursor())
			{
				asSetBlinkingCursor();
			}
			else if (isStartDrag())
			{
				asStartDrag();
			}
			else if (isExpand())
			{
				asExpand();
			}
			else if (isAccept())
			{
				asAccept();
			}
			else if (isShowContextMenu())
			{
				asShowContextMenu();
			}
			else if (isSetFocus())
			{
				asSetFocus();
			}
			else if (isKeyPressed())
			{
				asKeyPressed();
			}
			else if (isCancelRename())
			{
			}
			else if (isSetInputFieldContent())
			{
				asSetInputFieldContent();
			}
			else if (isSetInFdState())
			{
				asSetInFdState();
			}
			else if (isCollapse())
			{
				asCollapse();
			}
			else if (isClip())
			{
				asClip();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override String ToString()
		{
			// Formats as kind(payload): for example, an expand command prints as "expand("
			// followed by the node pointer's text and ")". cancelRename prints just its name.
			if (isRedraw())
			{
				return "redraw(" + asRedraw() + ")";
			}
			if (isRedrawInFd())
			{
				return "redrawInFd(" + asRedrawInFd() + ")";
			}
			if (isSetContent())
			{
				return "setContent(" + asSetContent() + ")";
			}
			if (isSetName())
			{
				return "setName(" + asSetName() + ")";
			}
			if (isSetHScroll())
			{
				return "setHScroll(" + asSetHScroll() + ")";
			}
			if (isSetVScroll())
			{
				return "setVScroll(" + asSetVScroll() + ")";
			}
			if (isSetBlinkingCursor())
			{
				return "setBlinkingCursor(" + asSetBlinkingCursor() + ")";
			}
			if (isStartDrag())
			{
				return "startDrag(" + asStartDrag() + ")";
			}
			if (isExpand())
			{
				return "expand(" + asExpand() + ")";
			}
			if (isAccept())
			{
				return "accept(" + asAccept() + ")";
			}
			if (isShowContextMenu())
			{
				return "showContextMenu(" + asShowContextMenu() + ")";
			}
			if (isSetFocus())
			{
				return "setFocus(" + asSetFocus() + ")";
			}
			if (isKeyPressed())
			{
				return "keyPressed(" + asKeyPressed() + ")";
			}
			if (isCancelRename())
			{
				return "cancelRename";
			}
			if (isSetInputFieldContent())
			{
				return "setInputFieldContent(" + asSetInputFieldContent() + ")";
			}
			if (isSetInFdState())
			{
				return "setInFdState(" + asSetInFdState() + ")";
			}
			if (isCollapse())
			{
				return "collapse(" + asCollapse() + ")";
			}
			if (isClip())
			{
				return "clip(" + asClip() + ")";
			}
			// With the tags the factories assign, one of the branches above returns before this
			// throw.
			throw SchemaException.err();
		}

		public virtual bool eq(TreeExternalCmd obj)
		{
			if (obj == null)
				return false;
			// The identity check covers the shared cancelRename instance. Otherwise the tags must
			// match and the payloads must be both null or equal by Equals.
			if (this == obj)
				return true;
			return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(Object obj)
		{
			return obj is TreeExternalCmd && eq((TreeExternalCmd) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends only on the tag: tag 0 gives 0*(0-79)+1601 = 1601, tag 2 gives
				// 2*(-77)+1601 = 1447, and tag 13 gives 13*(-66)+1601 = 743. A payload's hash is
				// XORed in, while the payload-free cancelRename XORs in TYPE_HASH instead.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					Object value1 = value;
					// String payloads use string hashing via ToString; any other payload uses its
					// own GetHashCode.
					h ^= (int) (value1 is String ? value1.ToString().GetHashCode() : value1.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero result becomes TYPE_HASH so that 0 stays the not-yet-computed marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
