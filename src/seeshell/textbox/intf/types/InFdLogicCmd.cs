using System;
namespace seeshell.textbox.intf.types
{
	/// <summary>
	/// Commands for controling the TextField logic
	/// </summary>
	
	[global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class InFdLogicCmd : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Stands in for a zero hash in GetHashCode so that a computed hash is never 0, since 0 in
		/// the hash field means "not yet computed". It is also XORed in for the variants that carry
		/// no value.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)(0x5F231AFF));
		
		/// <summary>
		/// Memo for GetHashCode; 0 means not computed. Writes are not synchronised, but every
		/// thread computes the same number, so a race only repeats the work.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The variants without a payload (delete, backspace, accept, selectAll) are shared single
		/// instances. Callers may therefore get the same reference from repeated factory calls, and
		/// eq takes its reference shortcut for them.
		/// </summary>
		private static readonly InFdLogicCmd CONST_DELETE = new InFdLogicCmd(1);
		
		private static readonly InFdLogicCmd CONST_BACKSPACE = new InFdLogicCmd(2);
		
		private static readonly InFdLogicCmd CONST_ACCEPT = new InFdLogicCmd(3);
		
		private static readonly InFdLogicCmd CONST_SELECTALL = new InFdLogicCmd(10);
		
		/// <summary>
		/// Variant tag, used only in the range 0..17 and fixed by the factory that creates the
		/// command. Each is* query tests exactly one tag, so the tags must stay unique and match
		/// the factory that sets them.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Payload; null only for the four payload-free variants, because the two-argument
		/// constructor rejects null. Integers and booleans are held boxed as java.lang.Integer and
		/// java.lang.Boolean, so eq and GetHashCode compare them through those wrappers' Equals and
		/// hashCode.
		/// </summary>
		private readonly System.Object value;
		
		/// <summary>
		/// method use to construct variants without value parameter
		/// </summary>
		/// <param name="variant"></param>
		private InFdLogicCmd(int variant)
		{
			
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// method use to construct variants with value parameter
		/// </summary>
		/// <param name="variant"></param>
		/// <param name="value"></param>
		private InFdLogicCmd(int variant, System.Object value)
		{
			hash = 0;
			// A null payload fails here. This keeps "value is null" equivalent to "variant has no
			// payload", which eq relies on. So createInsertText(null), createSetSize(null) and the
			// like all fail at construction.
			schema.runtime.err.SchemaException.ensure(value != /*logical cmp*/ null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// constructor of variant insertText
		/// </summary>
		/// <param name="value">argument of insertText cmd</param>
		/// <returns> insertText object</returns>
		public static InFdLogicCmd createInsertText(System.String value)
		{
			// Tag 0; asInsertText casts the value back to String.
			return new InFdLogicCmd(0, value);
		}
		
		/// <summary>
		/// constructor of variant delete
		/// </summary>
		public static InFdLogicCmd createDelete()
		{
			return CONST_DELETE;
		}
		
		/// <summary>
		/// constructor of variant backspace
		/// </summary>
		public static InFdLogicCmd createBackspace()
		{
			return CONST_BACKSPACE;
		}
		
		/// <summary>
		/// constructor of variant accept
		/// </summary>
		public static InFdLogicCmd createAccept()
		{
			return CONST_ACCEPT;
		}
		
		/// <summary>
		/// constructor of variant moveCaret
		/// </summary>
		/// <param name="value">argument of moveCaret cmd</param>
		/// <returns> moveCaret object</returns>
		public static InFdLogicCmd createMoveCaret(MoveCmd value)
		{
			return new InFdLogicCmd(4, value);
		}
		
		/// <summary>
		/// constructor of variant mouseDragStart
		/// </summary>
		/// <param name="value">argument of mouseDragStart cmd</param>
		/// <returns> mouseDragStart object</returns>
		public static InFdLogicCmd createMouseDragStart(int value)
		{
			// Tags 5..9 all box an int. Only the tag tells mouseDragStart(3) apart from
			// mouseMove(3), so eq compares the tag before the value.
			return new InFdLogicCmd(5, new global::java.lang.Integer(value));
		}
		
		/// <summary>
		/// constructor of variant mouseMove
		/// </summary>
		/// <param name="value">argument of mouseMove cmd</param>
		/// <returns> mouseMove object</returns>
		public static InFdLogicCmd createMouseMove(int value)
		{
			return new InFdLogicCmd(6, new global::java.lang.Integer(value));
		}
		
		/// <summary>
		/// constructor of variant mouseDragMove
		/// </summary>
		/// <param name="value">argument of mouseDragMove cmd</param>
		/// <returns> mouseDragMove object</returns>
		public static InFdLogicCmd createMouseDragMove(int value)
		{
			return new InFdLogicCmd(7, new global::java.lang.Integer(value));
		}
		
		/// <summary>
		/// constructor of variant mouseDragEnd
		/// </summary>
		/// <param name="value">argument of mouseDragEnd cmd</param>
		/// <returns> mouseDragEnd object</returns>
		public static InFdLogicCmd createMouseDragEnd(int value)
		{
			return new InFdLogicCmd(8, new global::java.lang.Integer(value));
		}
		
		/// <summary>
		/// constructor of variant selectWord
		/// </summary>
		/// <param name="value">argument of selectWord cmd</param>
		/// <returns> selectWord object</returns>
		public static InFdLogicCmd createSelectWord(int value)
		{
			return new InFdLogicCmd(9, new global::java.lang.Integer(value));
		}
		
		/// <summary>
		/// constructor of variant selectAll
		/// </summary>
		public static InFdLogicCmd createSelectAll()
		{
			return CONST_SELECTALL;
		}
		
		/// <summary>
		/// constructor of variant setSize
		/// </summary>
		/// <param name="value">argument of setSize cmd</param>
		/// <returns> setSize object</returns>
		public static InFdLogicCmd createSetSize(global::seeshell.types.Size value)
		{
			return new InFdLogicCmd(11, value);
		}
		
		/// <summary>
		/// constructor of variant setInFdViewPort
		/// </summary>
		/// <param name="value">argument of setInFdViewPort cmd</param>
		/// <returns> setInFdViewPort object</returns>
		public static InFdLogicCmd createSetInFdViewPort(InFdViewPort value)
		{
			return new InFdLogicCmd(12, value);
		}
		
		/// <summary>
		/// constructor of variant setContent
		/// </summary>
		/// <param name="value">argument of setContent cmd</param>
		/// <returns> setContent object</returns>
		public static InFdLogicCmd createSetContent(InputFieldContent value)
		{
			return new InFdLogicCmd(13, value);
		}
		
		/// <summary>
		/// constructor of variant enabled
		/// </summary>
		/// <param name="value">argument of enabled cmd</param>
		/// <returns> enabled object</returns>
		public static InFdLogicCmd createEnabled(bool value)
		{
			// Tags 14..16 all box a bool and are told apart only by the tag.
			return new InFdLogicCmd(14, new global::java.lang.Boolean(value));
		}
		
		/// <summary>
		/// constructor of variant setFocus
		/// </summary>
		/// <param name="value">argument of setFocus cmd</param>
		/// <returns> setFocus object</returns>
		public static InFdLogicCmd createSetFocus(bool value)
		{
			return new InFdLogicCmd(15, new global::java.lang.Boolean(value));
		}
		
		/// <summary>
		/// constructor of variant setDragStart
		/// </summary>
		/// <param name="value">argument of setDragStart cmd</param>
		/// <returns> setDragStart object</returns>
		public static InFdLogicCmd createSetDragStart(bool value)
		{
			return new InFdLogicCmd(16, new global::java.lang.Boolean(value));
		}
		
		/// <summary>
		/// constructor of variant clip
		/// </summary>
		/// <param name="value">argument of clip cmd</param>
		/// <returns> clip object</returns>
		public static InFdLogicCmd createClip(ClipboardCmd value)
		{
			return new InFdLogicCmd(17, value);
		}
		
		/// <summary>
		/// constructor of moveCaret-command construction
		/// with direct arguments
		/// </summary>
		public static InFdLogicCmd mkMoveCaret(bool select, MoveDirection direction)
		{
			// Same result as createMoveCaret(MoveCmd.create(select, direction)). Two commands
			// built either way are eq as long as MoveCmd compares by value.
			return InFdLogicCmd.createMoveCaret(MoveCmd.create(select, direction));
		}
		
		/// <summary>
		/// constructor of setInFdViewPort-command construction
		/// with direct arguments
		/// </summary>
		public static InFdLogicCmd mkSetInFdViewPort(int width, global::seeshell.types.Point loc)
		{
			return InFdLogicCmd.createSetInFdViewPort(InFdViewPort.create(width, loc));
		}
		
		/// <summary>
		/// constructor of setContent-command construction
		/// with direct arguments
		/// </summary>
		public static InFdLogicCmd mkSetContent(System.String text, InFdSel caret)
		{
			return InFdLogicCmd.createSetContent(InputFieldContent.create(text, caret));
		}
		
		/// <summary>
		/// query method for variant insertText
		/// </summary>
		public virtual bool isInsertText()
		{
			// Each query is true for exactly one tag, so at most one is* holds for any command.
			// That is why the order of the if-chains below does not matter.
			return ((variant == 0)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant insertText
		/// </summary>
		public virtual System.String asInsertText()
		{
			// Checking the tag before the cast means the wrong variant fails in
			// SchemaException.ensure rather than as an invalid cast. Every as* method follows this
			// pattern.
			schema.runtime.err.SchemaException.ensure(isInsertText());
			return (System.String) value;
		}
		
		/// <summary>
		/// query method for variant delete
		/// </summary>
		public virtual bool isDelete()
		{
			return ((variant == 1)?1:0) != 0;
		}
		
		/// <summary>
		/// query method for variant backspace
		/// </summary>
		public virtual bool isBackspace()
		{
			return ((variant == 2)?1:0) != 0;
		}
		
		/// <summary>
		/// query method for variant accept
		/// </summary>
		public virtual bool isAccept()
		{
			return ((variant == 3)?1:0) != 0;
		}
		
		/// <summary>
		/// query method for variant moveCaret
		/// </summary>
		public virtual bool isMoveCaret()
		{
			return ((variant == 4)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant moveCaret
		/// </summary>
		public virtual MoveCmd asMoveCaret()
		{
			schema.runtime.err.SchemaException.ensure(isMoveCaret());
			return (MoveCmd) value;
		}
		
		/// <summary>
		/// query method for variant mouseDragStart
		/// </summary>
		public virtual bool isMouseDragStart()
		{
			return ((variant == 5)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant mouseDragStart
		/// </summary>
		public virtual int asMouseDragStart()
		{
			schema.runtime.err.SchemaException.ensure(isMouseDragStart());
			// Unboxes the java.lang.Integer that the matching factory stored.
			return ((global::java.lang.Integer) value).intValue();
		}
		
		/// <summary>
		/// query method for variant mouseMove
		/// </summary>
		public virtual bool isMouseMove()
		{
			return ((variant == 6)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant mouseMove
		/// </summary>
		public virtual int asMouseMove()
		{
			schema.runtime.err.SchemaException.ensure(isMouseMove());
			return ((global::java.lang.Integer) value).intValue();
		}
		
		/// <summary>
		/// query method for variant mouseDragMove
		/// </summary>
		public virtual bool isMouseDragMove()
		{
			return ((variant == 7)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant mouseDragMove
		/// </summary>
		public virtual int asMouseDragMove()
		{
			schema.runtime.err.SchemaException.ensure(isMouseDragMove());
			return ((global::java.lang.Integer) value).intValue();
		}
		
		/// <summary>
		/// query method for variant mouseDragEnd
		/// </summary>
		public virtual bool isMouseDragEnd()
		{
			return ((variant == 8)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant mouseDragEnd
		/// </summary>
		public virtual int asMouseDragEnd()
		{
			schema.runtime.err.SchemaException.ensure(isMouseDragEnd());
			return ((global::java.lang.Integer) value).intValue();
		}
		
		/// <summary>
		/// query method for variant selectWord
		/// </summary>
		public virtual bool isSelectWord()
		{
			return ((variant == 9)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant selectWord
		/// </summary>
		public virtual int asSelectWord()
		{
			schema.runtime.err.SchemaException.ensure(isSelectWord());
			return ((global::java.lang.Integer) value).intValue();
		}
		
		/// <summary>
		/// query method for variant selectAll
		/// </summary>
		public virtual bool isSelectAll()
		{
			return ((variant == 10)?1:0) != 0;
		}
		
		/// <summary>
		/// query method for variant setSize
		/// </summary>
		public virtual bool isSetSize()
		{
			return ((variant == 11)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant setSize
		/// </summary>
		public virtual global::seeshell.types.Size asSetSize()
		{
			schema.runtime.err.SchemaException.ensure(isSetSize());
			return (global::seeshell.types.Size) value;
		}
		
		/// <summary>
		/// query method for variant setInFdViewPort
		/// </summary>
		public virtual bool isSetInFdViewPort()
		{
			return ((variant == 12)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant setInFdViewPort
		/// </summary>
		public virtual InFdViewPort asSetInFdViewPort()
		{
			schema.runtime.err.SchemaException.ensure(isSetInFdViewPort());
			return (InFdViewPort) value;
		}
		
		/// <summary>
		/// query method for variant setContent
		/// </summary>
		public virtual bool isSetContent()
		{
			return ((variant == 13)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant setContent
		/// </summary>
		public virtual InputFieldContent asSetContent()
		{
			schema.runtime.err.SchemaException.ensure(isSetContent());
			return (InputFieldContent) value;
		}
		
		/// <summary>
		/// query method for variant enabled
		/// </summary>
		public virtual bool isEnabled()
		{
			return ((variant == 14)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant enabled
		/// </summary>
		public virtual bool asEnabled()
		{
			schema.runtime.err.SchemaException.ensure(isEnabled());
			// Unboxes the java.lang.Boolean that the matching factory stored.
			return ((global::java.lang.Boolean) value).booleanValue();
		}
		
		/// <summary>
		/// query method for variant setFocus
		/// </summary>
		public virtual bool isSetFocus()
		{
			return ((variant == 15)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant setFocus
		/// </summary>
		public virtual bool asSetFocus()
		{
			schema.runtime.err.SchemaException.ensure(isSetFocus());
			return ((global::java.lang.Boolean) value).booleanValue();
		}
		
		/// <summary>
		/// query method for variant setDragStart
		/// </summary>
		public virtual bool isSetDragStart()
		{
			return ((variant == 16)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant setDragStart
		/// </summary>
		public virtual bool asSetDragStart()
		{
			schema.runtime.err.SchemaException.ensure(isSetDragStart());
			return ((global::java.lang.Boolean) value).booleanValue();
		}
		
		/// <summary>
		/// query method for variant clip
		/// </summary>
		public virtual bool isClip()
		{
			return ((variant == 17)?1:0) != 0;
		}
		
		/// <summary>
		/// downcast method for variant clip
		/// </summary>
		public virtual ClipboardCmd asClip()
		{
			schema.runtime.err.SchemaException.ensure(isClip());
			return (ClipboardCmd) value;
		}
		
		/// <summary>
		/// run definition-by-cases over pattern of a sum-of-products (separate cases for each variant)
		/// fails when the variant is not one of the known ones
		/// </summary>
		public virtual void  match()
		{
			// Every command built by the factories has a tag 0..17 and passes this test. The throw
			// is reached only if the tag set grows without this list being extended.
			if (!(isInsertText() || isDelete() || isBackspace() || isAccept() || isMoveCaret()
				|| isMouseDragStart() || isMouseMove() || isMouseDragMove() || isMouseDragEnd()
				|| isSelectWord() || isSelectAll() || isSetSize() || isSetInFdViewPort()
				|| isSetContent() || isEnabled() || isSetFocus() || isSetDragStart() || isClip()))
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// run definition-by-cases over pattern of a sum-of-products (matching over subtitutes for each variant)
		/// unpacks the value of the variant; fails when the variant is not one of the known ones
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Calls each as* only for its checks and casts; the results are discarded. A payload
			// of the wrong type therefore fails here in the same way a real consumer would.
			if (isInsertText())
			{
				asInsertText();
			}
			else if (isDelete() || isBackspace() || isAccept())
			{
			}
			else if (isMoveCaret())
			{
				asMoveCaret();
			}
			else if (isMouseDragStart())
			{
				asMouseDragStart();
			}
			else if (isMouseMove())
			{
				asMouseMove();
			}
			else if (isMouseDragMove())
			{
				asMouseDragMove();
			}
			else if (isMouseDragEnd())
			{
				asMouseDragEnd();
			}
			else if (isSelectWord())
			{
				asSelectWord();
			}
			else if (isSelectAll())
			{
			}
			else if (isSetSize())
			{
				asSetSize();
			}
			else if (isSetInFdViewPort())
			{
				asSetInFdViewPort();
			}
			else if (isSetContent())
			{
				asSetContent();
			}
			else if (isEnabled())
			{
				asEnabled();
			}
			else if (isSetFocus())
			{
				asSetFocus();
			}
			else if (isSetDragStart())
			{
				asSetDragStart();
			}
			else if (isClip())
			{
				asClip();
			}
			else
			{
				// Reached only for a tag outside the known set, as in match().
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// a human-readable string constructor
		/// </summary>
		public override System.String ToString()
		{
			// Output is the variant name, with the payload in parentheses when there is one. For
			// example, createMouseMove(12) gives "mouseMove(12)" and createDelete() gives
			// "delete".
			if (isInsertText())
			{
				return new global::java.lang.StringBuffer().append("insertText(").append(asInsertText()).append(")").ToString();
			}
			if (isDelete())
			{
				return "delete";
			}
			if (isBackspace())
			{
				return "backspace";
			}
			if (isAccept())
			{
				return "accept";
			}
			if (isMoveCaret())
			{
				return new global::java.lang.StringBuffer().append("moveCaret(").append((System.Object) asMoveCaret()).append(")").ToString();
			}
			if (isMouseDragStart())
			{
				return new global::java.lang.StringBuffer().append("mouseDragStart(").append(asMouseDragStart()).append(")").ToString();
			}
			if (isMouseMove())
			{
				return new global::java.lang.StringBuffer().append("mouseMove(").append(asMouseMove()).append(")").ToString();
			}
			if (isMouseDragMove())
			{
				return new global::java.lang.StringBuffer().append("mouseDragMove(").append(asMouseDragMove()).append(")").ToString();
			}
			if (isMouseDragEnd())
			{
				return new global::java.lang.StringBuffer().append("mouseDragEnd(").append(asMouseDragEnd()).append(")").ToString();
			}
			if (isSelectWord())
			{
				return new global::java.lang.StringBuffer().append("selectWord(").append(asSelectWord()).append(")").ToString();
			}
			if (isSelectAll())
			{
				return "selectAll";
			}
			if (isSetSize())
			{
				return new global::java.lang.StringBuffer().append("setSize(").append((System.Object) asSetSize()).append(")").ToString();
			}
			if (isSetInFdViewPort())
			{
				return new global::java.lang.StringBuffer().append("setInFdViewPort(").append((System.Object) asSetInFdViewPort()).append(")").ToString();
			}
			if (isSetContent())
			{
				return new global::java.lang.StringBuffer().append("setContent(").append((System.Object) asSetContent()).append(")").ToString();
			}
			if (isEnabled())
			{
				return new global::java.lang.StringBuffer().append("enabled(").append(asEnabled()).append(")").ToString();
			}
			if (isSetFocus())
			{
				return new global::java.lang.StringBuffer().append("setFocus(").append(asSetFocus()).append(")").ToString();
			}
			if (isSetDragStart())
			{
				return new global::java.lang.StringBuffer().append("setDragStart(").append(asSetDragStart()).append(")").ToString();
			}
			if (isClip())
			{
				return new global::java.lang.StringBuffer().append("clip(").append((System.Object) asClip()).append(")").ToString();
			}
			// Reached only for an unknown tag; a new variant needs its own branch above.
			throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary>
		/// structural equivalence
		/// </summary>
		public virtual bool eq(InFdLogicCmd obj)
		{
			// A null argument is unequal rather than an error, so Equals(null) returns false.
			if (obj == /*logical cmp*/ null)
			{
				return false;
			}
			
			// Shortcut that always holds for the shared payload-free constants.
			if (this == /*logical cmp*/ obj)
			{
				return true;
			}
			
			// switch between instances with the same type @ run-time
			
			if (this.variant == obj.variant)
			{
				
				// Equal only when the tags match and the payloads are both null or Equals each
				// other. Because the constructor forbids a null payload, the null case only ever
				// pairs two payload-free commands with the same tag.
				if ((this.value == /*logical cmp*/ null)?(obj.value == /*logical cmp*/ null):(obj.value != /*logical cmp*/ null && this.value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// object equivalence with type check
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// Adds the type check on top of eq, so comparing against any other type is false
			// instead of a cast failure.
			return (obj is InFdLogicCmd) && eq((InFdLogicCmd) obj);
		}
		
		/// <summary>
		/// hash code "memo" on first call, it is toplevel so ok
		/// </summary>
		public override int GetHashCode()
		{
			// Computed at most once per instance; the fields it reads are readonly, so the memo
			// cannot go stale.
			if (hash == 0)
			{
				// Mixes the tag quadratically. For example, tag 1 gives 1*(1-79)+1601 = 1523, tag
				// 0 gives 1601, and tag 10 gives 10*(-69)+1601 = 910.
				int h = (this.variant * (System.Int32) (this.variant - 79) + 1601);
				if (this.value != null)
				{
					System.Object genTemp = this.value;
					// Strings use the Java string hash and other payloads their Java hashCode.
					// Commands that are equal under eq, with the same tag and equal values,
					// therefore get the same hash, as long as each payload type keeps hashCode
					// consistent with Equals.
					h ^= (genTemp is System.String) ? global::com.ms.vjsharp.lang.StringImpl.hashCode((System.String) genTemp) : global::com.ms.vjsharp.lang.ObjectImpl.hashCode(genTemp);
				}
				else
				{
					// Payload-free variants have nothing to mix in, so the fixed constant is used.
					// For example, delete hashes to 1523 XOR TYPE_HASH.
					h ^= TYPE_HASH;
				}
				// A result of 0 would look like "not computed" and be recomputed on every call, so
				// TYPE_HASH is stored instead.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Runs the Java clone checks before the shallow copy. The copy shares the payload and
			// keeps the memoised hash, which stays valid because the fields it depends on are
			// readonly.
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return /*clone support*/ base.MemberwiseClone();
		}
		
		
		
		
		
		/// <summary>
		/// Defines an immutable matching-machine over the command set
		/// matches over subtitutes for each variant
		/// INVARIANT: the matching-machine defines all methods
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1545)]
		[global::com.ms.vjsharp.cor.JavaInterface]
		public interface MMIntfST
		{
			
			/// <summary>
			/// Per-variant form of the command set. moveCaret, setInFdViewPort and setContent take
			/// their payload's parts already unpacked, matching the mk* helpers.
			/// </summary>
			void  insertText(System.String value);
			
			void  delete();
			
			void  backspace();
			
			void  accept();
			
			void  moveCaret(bool select, MoveDirection direction);
			
			void  mouseDragStart(int value);
			
			void  mouseMove(int value);
			
			void  mouseDragMove(int value);
			
			void  mouseDragEnd(int value);
			
			void  selectWord(int value);
			
			void  selectAll();
			
			void  setSize(global::seeshell.types.Size value);
			
			void  setInFdViewPort(int width, global::seeshell.types.Point loc);
			
			void  setContent(System.String text, InFdSel caret);
			
			void  enabled(bool value);
			
			void  setFocus(bool value);
			
			void  setDragStart(bool value);
			
			void  clip(ClipboardCmd value);
		}
		
		/// <summary>
		/// Defines an immutable matching-machine over the command set
		/// matches over composed sum-type
		/// INVARIANT: the matching-machine defines all methods
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1545)]
		[global::com.ms.vjsharp.cor.JavaInterface]
		public interface MMST
		{
			
			/// <summary>
			/// Whole-command form of the same set. MMConvST converts between this form and MMIntfST
			/// in both directions.
			/// </summary>
			void  invoke(InFdLogicCmd cmd);
		}
		
		/// <summary>
		/// Internal machinery for a transfer-function over the command set
		/// INVARIANT: the transfer-function has range space from ImmObject + null
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1545)]
		[global::com.ms.vjsharp.cor.JavaInterface]
		public interface NianioFunc
		{
			
			/// <summary>
			/// Transition of the field state. It receives the current state and one command,
			/// reports side commands through deliverer, and returns the next state.
			/// </summary>
			InputFieldState invoke(InputFieldState state, InFdLogicCmd cmd, InFdExternalLogicCmds.AccIntfFunc deliverer);
		}
		
		/// <summary>
		/// Internal machinery for a transfer-function over the command set
		/// matches over subtitutes for each variant
		/// INVARIANT: the matching-machine defines all methods
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1545)]
		[global::com.ms.vjsharp.cor.JavaInterface]
		public interface NianioMMFunc
		{
			
			/// <summary>
			/// Per-variant form of NianioFunc. Every method gets the same state and deliverer that
			/// invoke would have received.
			/// </summary>
			InputFieldState insertText(InputFieldState state, System.String value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState delete(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState backspace(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState accept(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState moveCaret(InputFieldState state, bool select, MoveDirection direction, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState mouseDragStart(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState mouseMove(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState mouseDragMove(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState mouseDragEnd(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState selectWord(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState selectAll(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState setSize(InputFieldState state, global::seeshell.types.Size value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState setInFdViewPort(InputFieldState state, int width, global::seeshell.types.Point loc, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState setContent(InputFieldState state, System.String text, InFdSel caret, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState enabled(InputFieldState state, bool value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState setFocus(InputFieldState state, bool value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState setDragStart(InputFieldState state, bool value, InFdExternalLogicCmds.AccIntfFunc deliverer);
			
			InputFieldState clip(InputFieldState state, ClipboardCmd value, InFdExternalLogicCmds.AccIntfFunc deliverer);
		}
		
		/// <summary>
		/// Functor converter from transition to external matching-machine-transition
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(41)]
		public class NianioConvFunc
		{
			
			/// <summary>
			/// Wraps a whole-command function so that it can be called one method per variant. Each
			/// call rebuilds the command through the matching factory, so the factories' null
			/// checks apply.
			/// </summary>
			public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
			{
				return new MyNianioMMFunc(mm);
			}
			
			/// <summary>
			/// Wraps a per-variant function so that it can take whole commands. Wrapping one
			/// direction and then the other yields an equivalent function, not the same object.
			/// </summary>
			public static NianioFunc asNianioFunc(NianioMMFunc mm)
			{
				return new MyNianioFunc(mm);
			}
			[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
			[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return /*clone support*/ base.MemberwiseClone();
			}
			[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// matching-machine wrapper
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(42)]
			[global::com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/textbox/intf/types/InFdLogicCmd+NianioFunc;")]
			private class MyNianioFunc : NianioFunc
			{
				
				private readonly NianioMMFunc mm;
				
				public MyNianioFunc(NianioMMFunc mm)
				{
					this.mm = mm;
				}
				
				public virtual InputFieldState invoke(InputFieldState state, InFdLogicCmd cmd, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					// Dispatches on the tag and unpacks composite payloads into their parts. An
					// unknown tag falls through to the throw, which names the command.
					if (cmd.isInsertText())
					{
						return mm.insertText(state, cmd.asInsertText(), deliverer);
					}
					else if (cmd.isDelete())
					{
						return mm.delete(state, deliverer);
					}
					else if (cmd.isBackspace())
					{
						return mm.backspace(state, deliverer);
					}
					else if (cmd.isAccept())
					{
						return mm.accept(state, deliverer);
					}
					else if (cmd.isMoveCaret())
					{
						// MoveCmd is passed on as its two parts, because NianioMMFunc.moveCaret
						// takes select and direction separately.
						MoveCmd c = cmd.asMoveCaret();
						return mm.moveCaret(state, c.getSelect(), c.getDirection(), deliverer);
					}
					else if (cmd.isMouseDragStart())
					{
						return mm.mouseDragStart(state, cmd.asMouseDragStart(), deliverer);
					}
					else if (cmd.isMouseMove())
					{
						return mm.mouseMove(state, cmd.asMouseMove(), deliverer);
					}
					else if (cmd.isMouseDragMove())
					{
						return mm.mouseDragMove(state, cmd.asMouseDragMove(), deliverer);
					}
					else if (cmd.isMouseDragEnd())
					{
						return mm.mouseDragEnd(state, cmd.asMouseDragEnd(), deliverer);
					}
					else if (cmd.isSelectWord())
					{
						return mm.selectWord(state, cmd.asSelectWord(), deliverer);
					}
					else if (cmd.isSelectAll())
					{
						return mm.selectAll(state, deliverer);
					}
					else if (cmd.isSetSize())
					{
						return mm.setSize(state, cmd.asSetSize(), deliverer);
					}
					else if (cmd.isSetInFdViewPort())
					{
						InFdViewPort c = cmd.asSetInFdViewPort();
						return mm.setInFdViewPort(state, c.getWidth(), c.getLoc(), deliverer);
					}
					else if (cmd.isSetContent())
					{
						InputFieldContent c = cmd.asSetContent();
						return mm.setContent(state, c.getText(), c.getCaret(), deliverer);
					}
					else if (cmd.isEnabled())
					{
						return mm.enabled(state, cmd.asEnabled(), deliverer);
					}
					else if (cmd.isSetFocus())
					{
						return mm.setFocus(state, cmd.asSetFocus(), deliverer);
					}
					else if (cmd.isSetDragStart())
					{
						return mm.setDragStart(state, cmd.asSetDragStart(), deliverer);
					}
					else if (cmd.isClip())
					{
						return mm.clip(state, cmd.asClip(), deliverer);
					}
					else
					{
						// Reached only for a tag outside the known set.
						throw /*safe static call*/ ocean.common.Err.errM(cmd);
					}
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
				[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return /*clone support*/ base.MemberwiseClone();
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
			
			/// <summary>
			/// matching-machine wrapper
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(42)]
			[global::com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/textbox/intf/types/InFdLogicCmd+NianioMMFunc;")]
			private class MyNianioMMFunc : NianioMMFunc
			{
				
				private readonly NianioFunc mm;
				
				public MyNianioMMFunc(NianioFunc mm)
				{
					this.mm = mm;
				}
				
				public virtual InputFieldState insertText(InputFieldState state, System.String value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					// Each method repackages its arguments into the command the other form would
					// have received. A null string or object argument therefore fails in the
					// factory before mm is reached.
					return mm.invoke(state, InFdLogicCmd.createInsertText(value), deliverer);
				}
				
				public virtual InputFieldState delete(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createDelete(), deliverer);
				}
				
				public virtual InputFieldState backspace(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createBackspace(), deliverer);
				}
				
				public virtual InputFieldState accept(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createAccept(), deliverer);
				}
				
				public virtual InputFieldState moveCaret(InputFieldState state, bool select, MoveDirection direction, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					// Re-forms the MoveCmd from its parts; the same applies to setInFdViewPort and
					// setContent below.
					return mm.invoke(state, InFdLogicCmd.createMoveCaret(MoveCmd.create(select, direction)), deliverer);
				}
				
				public virtual InputFieldState mouseDragStart(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createMouseDragStart(value), deliverer);
				}
				
				public virtual InputFieldState mouseMove(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createMouseMove(value), deliverer);
				}
				
				public virtual InputFieldState mouseDragMove(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createMouseDragMove(value), deliverer);
				}
				
				public virtual InputFieldState mouseDragEnd(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createMouseDragEnd(value), deliverer);
				}
				
				public virtual InputFieldState selectWord(InputFieldState state, int value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createSelectWord(value), deliverer);
				}
				
				public virtual InputFieldState selectAll(InputFieldState state, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createSelectAll(), deliverer);
				}
				
				public virtual InputFieldState setSize(InputFieldState state, global::seeshell.types.Size value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createSetSize(value), deliverer);
				}
				
				public virtual InputFieldState setInFdViewPort(InputFieldState state, int width, global::seeshell.types.Point loc, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createSetInFdViewPort(InFdViewPort.create(width, loc)), deliverer);
				}
				
				public virtual InputFieldState setContent(InputFieldState state, System.String text, InFdSel caret, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createSetContent(InputFieldContent.create(text, caret)), deliverer);
				}
				
				public virtual InputFieldState enabled(InputFieldState state, bool value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createEnabled(value), deliverer);
				}
				
				public virtual InputFieldState setFocus(InputFieldState state, bool value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createSetFocus(value), deliverer);
				}
				
				public virtual InputFieldState setDragStart(InputFieldState state, bool value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createSetDragStart(value), deliverer);
				}
				
				public virtual InputFieldState clip(InputFieldState state, ClipboardCmd value, InFdExternalLogicCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, InFdLogicCmd.createClip(value), deliverer);
				}
				[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return /*clone support*/ base.MemberwiseClone();
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		/// <summary>
		/// mutable state wrapper machinery for commands
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(41)]
		public class InvokerST
		{
			/// <summary>
			/// Current state; it is replaced by the function's return value after every command and
			/// read through getResult.
			/// </summary>
			private InputFieldState state;
			
			private readonly InFdLogicCmd.MMST mm;
			
			private readonly InFdLogicCmd.MMIntfST mmIntf;
			
			/// <summary>
			/// Collects the side commands that every transition delivers. Both machines on this
			/// invoker write to the same collector, so getExternalCmds returns everything from both
			/// in call order.
			/// </summary>
			private readonly InFdExternalLogicCmds.AccST acc;
			
			/// <summary>
			/// Functor: values of the InputFieldState mutable state
			/// static construction method
			/// </summary>
			public static InvokerST create(InputFieldState state, NianioFunc func)
			{
				// Keeps both the original function and its converted form, so either calling style
				// reaches the same logic and both update the same state.
				return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
			}
			
			/// <summary>
			/// Functor: values of the InputFieldState mutable state
			/// static construction method
			/// </summary>
			public static InvokerST create(InputFieldState state, NianioMMFunc func)
			{
				// Mirror of the other create: the per-variant function is used directly and the
				// whole-command path goes through the converter.
				return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
			}
			
			private InvokerST(InputFieldState state, NianioFunc func, NianioMMFunc mmFunc)
			{
				// The collector and the initial state are set before the two machines are built,
				// and both machines share them through this invoker.
				acc = new InFdExternalLogicCmds.AccST();
				this.state = state;
				
				mm = new MyIntf(this, func);
				mmIntf = new MyMMIntf(this, mmFunc);
			}
			
			/// <summary>
			/// Functor accessor for the mutable-state result
			/// </summary>
			public virtual InputFieldState getResult()
			{
				// Returns the state after the last command; before any command it is the state
				// passed to create.
				return this.state;
			}
			
			/// <summary>
			/// Functor accessor for the matching-machine to the command packed
			/// </summary>
			public virtual MMST getIntf()
			{
				return this.mm;
			}
			
			/// <summary>
			/// Functor accessor for the matching-machine to the command opened to substitute tuples
			/// </summary>
			public virtual MMIntfST getMMIntf()
			{
				return this.mmIntf;
			}
			
			/// <summary>
			/// Functor accessor for the mutable-state result
			/// </summary>
			public virtual InFdExternalLogicCmds getExternalCmds()
			{
				// Returns the commands collected so far by every call through either machine.
				return this.acc.getResult();
			}
			[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
			[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return /*clone support*/ base.MemberwiseClone();
			}
			[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// MyIntf: match-machine on both, use existing state variables
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(34)]
			[global::com.ms.vjsharp.cor.InnerAttribute]
			[global::com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/textbox/intf/types/InFdLogicCmd+MMST;")]
			private class MyIntf : MMST
			{
				
				private readonly NianioFunc func;
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[global::com.ms.vjsharp.cor.JavaFlags(32770)]
				private InFdLogicCmd.InvokerST ccm;
				
				
				public MyIntf(InFdLogicCmd.InvokerST a, NianioFunc func)
				{
					// The reference is stored first, then a null outer instance is rejected by the
					// getClass call. This makes a missing invoker fail at construction instead of
					// on the first invoke.
					ccm = a;
					if (a == null)
						global::com.ms.vjsharp.lang.ObjectImpl.getClass(/*safe null check*/ a);
					this.func = func;
				}
				
				public virtual void  invoke(InFdLogicCmd cmd)
				{
					// Reads the current state and stores the transition's result back, so each
					// call sees the state left by the previous call on either machine.
					ccm.state = func.invoke(ccm.state, cmd, ccm.acc);
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
				[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return /*clone support*/ base.MemberwiseClone();
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
			
			/// <summary>
			/// MyMMIntf: unpacked args, use existing state variables
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(34)]
			[global::com.ms.vjsharp.cor.InnerAttribute]
			[global::com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/textbox/intf/types/InFdLogicCmd+MMIntfST;")]
			private class MyMMIntf : MMIntfST
			{
				
				private readonly NianioMMFunc func;
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[global::com.ms.vjsharp.cor.JavaFlags(32770)]
				private InFdLogicCmd.InvokerST ccn;
				
				
				public MyMMIntf(InFdLogicCmd.InvokerST a, NianioMMFunc func)
				{
					// Same null guard as MyIntf: a missing invoker fails here rather than on first
					// use.
					ccn = a;
					if (a == null)
						global::com.ms.vjsharp.lang.ObjectImpl.getClass(/*safe null check*/ a);
					this.func = func;
				}
				
				public virtual void  insertText(System.String value)
				{
					// Every method follows this pattern: pass the current state and the shared
					// collector, then store the returned state.
					ccn.state = func.insertText(ccn.state, value, ccn.acc);
				}
				
				public virtual void  delete()
				{
					ccn.state = func.delete(ccn.state, ccn.acc);
				}
				
				public virtual void  backspace()
				{
					ccn.state = func.backspace(ccn.state, ccn.acc);
				}
				
				public virtual void  accept()
				{
					ccn.state = func.accept(ccn.state, ccn.acc);
				}
				
				public virtual void  moveCaret(bool select, MoveDirection direction)
				{
					ccn.state = func.moveCaret(ccn.state, select, direction, ccn.acc);
				}
				
				public virtual void  mouseDragStart(int value)
				{
					ccn.state = func.mouseDragStart(ccn.state, value, ccn.acc);
				}
				
				public virtual void  mouseMove(int value)
				{
					ccn.state = func.mouseMove(ccn.state, value, ccn.acc);
				}
				
				public virtual void  mouseDragMove(int value)
				{
					ccn.state = func.mouseDragMove(ccn.state, value, ccn.acc);
				}
				
				public virtual void  mouseDragEnd(int value)
				{
					ccn.state = func.mouseDragEnd(ccn.state, value, ccn.acc);
				}
				
				public virtual void  selectWord(int value)
				{
					ccn.state = func.selectWord(ccn.state, value, ccn.acc);
				}
				
				public virtual void  selectAll()
				{
					ccn.state = func.selectAll(ccn.state, ccn.acc);
				}
				
				public virtual void  setSize(global::seeshell.types.Size value)
				{
					ccn.state = func.setSize(ccn.state, value, ccn.acc);
				}
				
				public virtual void  setInFdViewPort(int width, global::seeshell.types.Point loc)
				{
					ccn.state = func.setInFdViewPort(ccn.state, width, loc, ccn.acc);
				}
				
				public virtual void  setContent(System.String text, InFdSel caret)
				{
					ccn.state = func.setContent(ccn.state, text, caret, ccn.acc);
				}
				
				public virtual void  enabled(bool value)
				{
					ccn.state = func.enabled(ccn.state, value, ccn.acc);
				}
				
				public virtual void  setFocus(bool value)
				{
					ccn.state = func.setFocus(ccn.state, value, ccn.acc);
				}
				
				public virtual void  setDragStart(bool value)
				{
					ccn.state = func.setDragStart(ccn.state, value, ccn.acc);
				}
				
				public virtual void  clip(ClipboardCmd value)
				{
					ccn.state = func.clip(ccn.state, value, ccn.acc);
				}
				[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return /*clone support*/ base.MemberwiseClone();
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		/// <summary>
		/// matching-machine wrapper
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConvST
		{
			
			/// <summary>
			/// Lets a whole-command machine be driven one method per variant. Each call builds the
			/// command with the matching factory and forwards it.
			/// </summary>
			public static MMIntfST asIntf(MMST mm)
			{
				return new MyMMIntf(mm);
			}
			
			/// <summary>
			/// Lets a per-variant machine take whole commands. Composite payloads are unpacked into
			/// their parts on the way.
			/// </summary>
			public static MMST asSimple(MMIntfST mm)
			{
				return new MyMM(mm);
			}
			[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
			[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return /*clone support*/ base.MemberwiseClone();
			}
			[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// matching-machine wrapper
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(42)]
			[global::com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/textbox/intf/types/InFdLogicCmd+MMST;")]
			private class MyMM : MMST
			{
				
				private readonly MMIntfST mm;
				
				public MyMM(MMIntfST mm)
				{
					this.mm = mm;
				}
				
				public virtual void  invoke(InFdLogicCmd cmd)
				{
					// Dispatch mirrors MyNianioFunc.invoke, but without state or deliverer, since
					// this machine holds its own state.
					if (cmd.isInsertText())
					{
						mm.insertText(cmd.asInsertText());
					}
					else if (cmd.isDelete())
					{
						mm.delete();
					}
					else if (cmd.isBackspace())
					{
						mm.backspace();
					}
					else if (cmd.isAccept())
					{
						mm.accept();
					}
					else if (cmd.isMoveCaret())
					{
						MoveCmd c = cmd.asMoveCaret();
						mm.moveCaret(c.getSelect(), c.getDirection());
					}
					else if (cmd.isMouseDragStart())
					{
						mm.mouseDragStart(cmd.asMouseDragStart());
					}
					else if (cmd.isMouseMove())
					{
						mm.mouseMove(cmd.asMouseMove());
					}
					else if (cmd.isMouseDragMove())
					{
						mm.mouseDragMove(cmd.asMouseDragMove());
					}
					else if (cmd.isMouseDragEnd())
					{
						mm.mouseDragEnd(cmd.asMouseDragEnd());
					}
					else if (cmd.isSelectWord())
					{
						mm.selectWord(cmd.asSelectWord());
					}
					else if (cmd.isSelectAll())
					{
						mm.selectAll();
					}
					else if (cmd.isSetSize())
					{
						mm.setSize(cmd.asSetSize());
					}
					else if (cmd.isSetInFdViewPort())
					{
						InFdViewPort c = cmd.asSetInFdViewPort();
						mm.setInFdViewPort(c.getWidth(), c.getLoc());
					}
					else if (cmd.isSetContent())
					{
						InputFieldContent c = cmd.asSetContent();
						mm.setContent(c.getText(), c.getCaret());
					}
					else if (cmd.isEnabled())
					{
						mm.enabled(cmd.asEnabled());
					}
					else if (cmd.isSetFocus())
					{
						mm.setFocus(cmd.asSetFocus());
					}
					else if (cmd.isSetDragStart())
					{
						mm.setDragStart(cmd.asSetDragStart());
					}
					else if (cmd.isClip())
					{
						mm.clip(cmd.asClip());
					}
					else
					{
						// Reached only for an unknown tag; unlike the other dispatchers, the error
						// does not name the command.
						throw /*safe static call*/ ocean.common.Err.err();
					}
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
				[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return /*clone support*/ base.MemberwiseClone();
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// matching-machine wrapper
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(42)]
			[global::com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/textbox/intf/types/InFdLogicCmd+MMIntfST;")]
			private class MyMMIntf : MMIntfST
			{
				
				private readonly MMST mm;
				
				public MyMMIntf(MMST mm)
				{
					this.mm = mm;
				}
				
				public virtual void  insertText(System.String value)
				{
					// A null text argument fails in the factory before mm.invoke is called.
					mm.invoke(InFdLogicCmd.createInsertText(value));
				}
				
				public virtual void  delete()
				{
					mm.invoke(InFdLogicCmd.createDelete());
				}
				
				public virtual void  backspace()
				{
					mm.invoke(InFdLogicCmd.createBackspace());
				}
				
				public virtual void  accept()
				{
					mm.invoke(InFdLogicCmd.createAccept());
				}
				
				public virtual void  moveCaret(bool select, MoveDirection direction)
				{
					mm.invoke(InFdLogicCmd.createMoveCaret(MoveCmd.create(select, direction)));
				}
				
				public virtual void  mouseDragStart(int value)
				{
					mm.invoke(InFdLogicCmd.createMouseDragStart(value));
				}
				
				public virtual void  mouseMove(int value)
				{
					mm.invoke(InFdLogicCmd.createMouseMove(value));
				}
				
				public virtual void  mouseDragMove(int value)
				{
					mm.invoke(InFdLogicCmd.createMouseDragMove(value));
				}
				
				public virtual void  mouseDragEnd(int value)
				{
					mm.invoke(InFdLogicCmd.createMouseDragEnd(value));
				}
				
				public virtual void  selectWord(int value)
				{
					mm.invoke(InFdLogicCmd.createSelectWord(value));
				}
				
				public virtual void  selectAll()
				{
					mm.invoke(InFdLogicCmd.createSelectAll());
				}
				
				public virtual void  setSize(global::seeshell.types.Size value)
				{
					mm.invoke(InFdLogicCmd.createSetSize(value));
				}
				
				public virtual void  setInFdViewPort(int width, global::seeshell.types.Point loc)
				{
					// Packs width and loc into an InFdViewPort, so the receiver sees the same
					// command that mkSetInFdViewPort would build.
					mm.invoke(InFdLogicCmd.createSetInFdViewPort(InFdViewPort.create(width, loc)));
				}
				
				public virtual void  setContent(System.String text, InFdSel caret)
				{
					// Packs text and caret into an InputFieldContent, as mkSetContent does.
					mm.invoke(InFdLogicCmd.createSetContent(InputFieldContent.create(text, caret)));
				}
				
				public virtual void  enabled(bool value)
				{
					mm.invoke(InFdLogicCmd.createEnabled(value));
				}
				
				public virtual void  setFocus(bool value)
				{
					mm.invoke(InFdLogicCmd.createSetFocus(value));
				}
				
				public virtual void  setDragStart(bool value)
				{
					mm.invoke(InFdLogicCmd.createSetDragStart(value));
				}
				
				public virtual void  clip(ClipboardCmd value)
				{
					mm.invoke(InFdLogicCmd.createClip(value));
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
				[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return /*clone support*/ base.MemberwiseClone();
				}
				[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
