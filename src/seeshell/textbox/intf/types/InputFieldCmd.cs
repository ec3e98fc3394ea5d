using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using seeshell.types;

namespace seeshell.textbox.intf.types{

	/**
	 * This block defines all commands accepted by the input field.
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InputFieldCmd : ImmObject{
	
		private int hash = 0;
		private static readonly int TYPE_HASH = 382570410;
	
		/** Enumeration of variants */
		private readonly int variant;
		/// <summary>
		/// Holds the single component for the variant. Its runtime type is fixed by the variant
		/// number, and the as* accessors cast on that assumption.
		/// </summary>
		private readonly object value;
	
	
		/// <summary>
		/// Used only for initDraw, the single variant without a payload.
		/// </summary>
		private InputFieldCmd(int variant){
			this.variant = variant;
			this.value = null;
		}
	
		private InputFieldCmd(int variant, object value){
			// Every variant except initDraw must carry a payload. A null value fails here, so the
			// factories cannot create a command with a missing component.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
		/**
		 * Construct a cmd of variant {>keyboardEvent} acting as a component in a sum
		 * type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createKeyboardEvent(KeyboardEvent value){
			return new InputFieldCmd(0, value);
		}
	
		/**
		 * Construct a cmd of variant {>mouseEvent} acting as a component in a sum
		 * type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createMouseEvent(MouseEvent value){
			return new InputFieldCmd(1, value);
		}
	
		/**
		 * Construct a cmd of variant {>setContent} acting as a component in a sum
		 * type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createSetContent(InputFieldContent value){
			return new InputFieldCmd(2, value);
		}
	
		/**
		 * Construct a cmd of variant {>insertText} acting as a component in a sum
		 * type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createInsertText(string value){
			return new InputFieldCmd(3, value);
		}
	
		/**
		 * Construct a cmd of variant {>moveCursor} acting as a component in a sum
		 * type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createMoveCursor(CursorMove value){
			return new InputFieldCmd(4, value);
		}
	
		/**
		 * Construct a cmd of variant {>setSize} acting as a component in a sum type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createSetSize(Size value){
			return new InputFieldCmd(5, value);
		}
	
		/**
		 * Construct a cmd of variant {>setViewPort} acting as a component in a sum
		 * type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createSetViewPort(InFdViewPort value){
			return new InputFieldCmd(6, value);
		}
	
		/**
		 * Construct a cmd of variant {>enabled} acting as a component in a sum type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createEnabled(bool value){
			// The flag is boxed so it fits the shared object payload slot. asEnabled unboxes it
			// again.
			return new InputFieldCmd(7, new java.lang.Boolean(value));
		}
	
		/**
		 * Construct a cmd of variant {>setFocus} acting as a component in a sum type.
		 * 
		 * @param value the component value
		 * @return the construct cmd
		 */
		public static InputFieldCmd createSetFocus(bool value){
			// Boxed the same way as enabled; asSetFocus unboxes it.
			return new InputFieldCmd(8, new java.lang.Boolean(value));
		}
	
		/// <summary>
		/// initDraw has no payload, so one shared instance serves every request. This relies on the
		/// class being immutable and compared structurally.
		/// </summary>
		private static readonly InputFieldCmd CONST_INITDRAW = new InputFieldCmd(9);
		/**
		 * Construct a cmd of variant {>initDraw} acting as a component in a sum type.
		 * 
		 * @return the construct cmd
		 */
		public static InputFieldCmd createInitDraw(){
			return CONST_INITDRAW;
		}
	
		/// <summary>
		/// Convenience factory that builds the content payload from its parts.
		/// </summary>
		public static InputFieldCmd mkSetContent(string text, InFdSel caret){
			return createSetContent(InputFieldContent.create(text, caret));
		}
	
		/// <summary>
		/// Convenience factory that builds the cursor move from a count and a relative flag.
		/// </summary>
		public static InputFieldCmd mkMoveCursor(int chars, bool relative){
			return createMoveCursor(CursorMove.create(chars, relative));
		}
	
		/// <summary>
		/// Convenience factory that builds the viewport from a width and a location.
		/// </summary>
		public static InputFieldCmd mkSetViewPort(int width, Point loc){
			return createSetViewPort(InFdViewPort.create(width, loc));
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>keyboardEvent}
		 */
		public virtual bool isKeyboardEvent(){
			return variant == 0;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>keyboardEvent}
		 */
		public virtual KeyboardEvent asKeyboardEvent(){
			// Guards the cast below: calling this on another variant fails here rather than with
			// an invalid cast.
			SchemaException.ensure(isKeyboardEvent());
			return (KeyboardEvent)this.value;
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>mouseEvent}
		 */
		public virtual bool isMouseEvent(){
			return variant == 1;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>mouseEvent}
		 */
		public virtual MouseEvent asMouseEvent(){
			SchemaException.ensure(isMouseEvent());
			return (MouseEvent)this.value;
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>setContent}
		 */
		public virtual bool isSetContent(){
			return variant == 2;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>setContent}
		 */
		public virtual InputFieldContent asSetContent(){
			SchemaException.ensure(isSetContent());
			return (InputFieldContent)this.value;
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>insertText}
		 */
		public virtual bool isInsertText(){
			return variant == 3;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>insertText}
		 */
		public virtual string asInsertText(){
			SchemaException.ensure(isInsertText());
			return ((string)this.value);
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>moveCursor}
		 */
		public virtual bool isMoveCursor(){
			return variant == 4;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>moveCursor}
		 */
		public virtual CursorMove asMoveCursor(){
			SchemaException.ensure(isMoveCursor());
			return (CursorMove)this.value;
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>setSize}
		 */
		public virtual bool isSetSize(){
			return variant == 5;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>setSize}
		 */
		public virtual Size asSetSize(){
			SchemaException.ensure(isSetSize());
			return (Size)this.value;
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>setViewPort}
		 */
		public virtual bool isSetViewPort(){
			return variant == 6;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>setViewPort}
		 */
		public virtual InFdViewPort asSetViewPort(){
			SchemaException.ensure(isSetViewPort());
			return (InFdViewPort)this.value;
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>enabled}
		 */
		public virtual bool isEnabled(){
			return variant == 7;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant {>enabled}
		 */
		public virtual bool asEnabled(){
			SchemaException.ensure(isEnabled());
			// The payload was stored as a boxed Boolean by createEnabled, so the cast holds
			// whenever the variant check passes.
			return ((java.lang.Boolean)this.value).booleanValue();
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>setFocus}
		 */
		public virtual bool isSetFocus(){
			return variant == 8;
		}
	
		/**
		 * Assert the variant of the sum type, and return its single component.
		 * 
		 * @return the single component of the sum
		 * @throws SchemaException thrown iff {code this} is not of variant
		 *         {>setFocus}
		 */
		public virtual bool asSetFocus(){
			SchemaException.ensure(isSetFocus());
			return ((java.lang.Boolean)this.value).booleanValue();
		}
	
		/**
		 * Determine the variant of the sum type.
		 * 
		 * @return whether this is of variant {>initDraw}
		 */
		public virtual bool isInitDraw(){
			return variant == 9;
		}
	
		/**
		 * Perform a match on this sum type, using default (empty) actions.
		 */
		public virtual void match(){
			// Checks the variants in factory order and does nothing for each. A variant number
			// outside 0 to 9 reaches the error at the end.
			if (isKeyboardEvent()){
				return;
			}else if (isMouseEvent()){
				return;
			}else if (isSetContent()){
				return;
			}else if (isInsertText()){
				return;
			}else if (isMoveCursor()){
				return;
			}else if (isSetSize()){
				return;
			}else if (isSetViewPort()){
				return;
			}else if (isEnabled()){
				return;
			}else if (isSetFocus()){
				return;
			}else if (isInitDraw()){
				return;
			}
			throw ocean.common.Err.errM(this);
		}
	
		/**
		 * Perform a match on this sum type, unpacking the value, but using default
		 * (empty) actions.
		 */
		public virtual void matchUnpack(){
			// Unpacks each payload through its accessor, which still enforces the cast, and
			// discards the result.
			if (isKeyboardEvent()){
				KeyboardEvent value = asKeyboardEvent();
				return;
			}else if (isMouseEvent()){
				MouseEvent value = asMouseEvent();
				return;
			}else if (isSetContent()){
				InputFieldContent value = asSetContent();
				return;
			}else if (isInsertText()){
				string value = asInsertText();
				return;
			}else if (isMoveCursor()){
				CursorMove value = asMoveCursor();
				return;
			}else if (isSetSize()){
				Size value = asSetSize();
				return;
			}else if (isSetViewPort()){
				InFdViewPort value = asSetViewPort();
				return;
			}else if (isEnabled()){
				bool value = asEnabled();
				return;
			}else if (isSetFocus()){
				bool value = asSetFocus();
				return;
			}else if (isInitDraw()){
				return;
			}
			throw ocean.common.Err.errM(this);
		}
	
		/**
		 * Generate a string representation of this sum type.
		 * 
		 * @return the string representation
		 */
		public override string ToString(){
			if (isKeyboardEvent()){
				return "keyboardEvent(" + asKeyboardEvent() + ")";
			}else if (isMouseEvent()){
				return "mouseEvent(" + asMouseEvent() + ")";
			}else if (isSetContent()){
				return "setContent(" + asSetContent() + ")";
			}else if (isInsertText()){
				return "insertText(" + asInsertText() + ")";
			}else if (isMoveCursor()){
				return "moveCursor(" + asMoveCursor() + ")";
			}else if (isSetSize()){
				return "setSize(" + asSetSize() + ")";
			}else if (isSetViewPort()){
				return "setViewPort(" + asSetViewPort() + ")";
			}else if (isEnabled()){
				// Booleans are spelled out explicitly, so the text is "true" or "false" whatever
				// the platform's default formatting.
				return "enabled(" + (asEnabled() ? "true" : "false") + ")";
			}else if (isSetFocus()){
				return "setFocus(" + (asSetFocus() ? "true" : "false") + ")";
			}else if (isInitDraw()){
				return "initDraw";
			}
			// Only reachable with a variant number outside the ten known ones.
			throw SchemaException.err();
		}
	
		/**
		 * Determine if object is equals to this one structurally.
		 * 
		 * @param obj the object
		 * @return true if object and this are structurally equals
		 */
		public virtual bool eq(InputFieldCmd obj){
			if (obj == null){
				return false;
			}
			// The identity check is a shortcut that also covers the shared initDraw instance.
			if (((object)this == (object)obj)){
				return true;
			}
			// Two commands are equal when their variants match and their payloads compare equal
			// with Equals. Boolean payloads are boxed, so enabled(true) equals another
			// enabled(true) even when the two boxes are different objects. A null payload only
			// ever occurs for initDraw.
			if (this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)))){
				return true;
			}
			return false;
		}
	
		/**
		 * Equals
		 */
		public override bool Equals(object obj){
			// Anything that is not an InputFieldCmd, including null, is unequal.
			return (obj is InputFieldCmd) && eq((InputFieldCmd)obj);
		}
	
	
		/**
		 * Hashcode
		 */
		public override int GetHashCode(){
			// The hash is computed once and cached in a field. A stored value of zero means "not
			// yet computed", which is safe because the class is immutable and variant and value
			// never change after construction.
			if (hash == 0){
				// This seed spreads variants apart before the payload is mixed in. For example,
				// variant 0 gives 0 * (0 - 79) + 1601 = 1601, and variant 9 gives 9 * (9 - 79) +
				// 1601 = 971.
				int result = variant * (variant - 79) + 1601;
				if (value != null){
					// Strings go through the Java-style string hash so that equal text hashes
					// equally on both runtimes. Any other payload uses the object hash helper.
					// This has to stay consistent with eq, which compares payloads with Equals.
					result ^= (value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value));
				}else{
					// Only initDraw reaches this branch, because it is the only variant built
					// without a payload.
					result ^= TYPE_HASH;
				}
				// A real result of zero would be mistaken for "not yet computed" and recalculated
				// on every call, so zero is mapped to TYPE_HASH instead.
				hash = result == 0 ? TYPE_HASH : result;
			}
			return hash;
		}
	
	
		public virtual object MemberwiseClone(){
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
	
		/**
		 * This interface defines a strict traversal of this sum type.
		 */
		[JavaInterface]
		[JavaFlags(1545)]
		public interface MMIntfST{
			void keyboardEvent(KeyboardEvent value);
			void mouseEvent(MouseEvent value);
			void setContent(string text, InFdSel caret);
			void insertText(string value);
			void moveCursor(int chars, bool relative);
			void setSize(Size value);
			void setViewPort(int width, Point loc);
			void enabled(bool value);
			void setFocus(bool value);
			void initDraw();
		}
	
		/**
		 * This interface defines a simple traversal of this sum type.
		 */
		[JavaInterface]
		[JavaFlags(1545)]
		public interface MMST{
			/// <summary>
			/// A single entry point receives the whole command and must branch on its variant
			/// itself.
			/// </summary>
			void invoke(InputFieldCmd cmd);
		}
	
		[JavaFlags(41)]
		public class MMConvST{
			/**
			 * Convert a MMST function into a MMIntfST function
			 * 
			 * @return MMIntfST
			 */
			public static MMIntfST asIntf(MMST mm){
				// Each strict call is repacked into a command and forwarded to the single invoke
				// method.
				return new MyMMIntf(mm);
			}
	
			/**
			 * Convert a MMIntfST function into a MMST function
			 * 
			 * @return MMST
			 */
			public static MMST asSimple(MMIntfST mm){
				// Each command is unpacked and routed to the matching strict method.
				return new MyMM(mm);
			}
	
			public MMConvST(){
			}
			
			public virtual object MemberwiseClone(){
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
	
			public override string ToString(){
				return ObjectImpl.jloToString(this);
			}
			[JavaFlags(42)]
			[JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldCmd+MMST;")]
			private class MyMM : MMST{
				private readonly MMIntfST mm;
	
				public MyMM(MMIntfST mm){
					this.mm = mm;
				}
	
	
				public virtual void invoke(InputFieldCmd cmd){
					// Dispatch order matches the variant numbers. A command of unknown variant
					// ends in the error below instead of being silently ignored.
					if (cmd.isKeyboardEvent()){
						mm.keyboardEvent(cmd.asKeyboardEvent());
					}else if (cmd.isMouseEvent()){
						mm.mouseEvent(cmd.asMouseEvent());
					}else if (cmd.isSetContent()){
						InputFieldContent value = cmd.asSetContent();
						// The content payload is split into text and caret for the strict
						// interface.
						mm.setContent(value.getText(), value.getCaret());
					}else if (cmd.isInsertText()){
						mm.insertText(cmd.asInsertText());
					}else if (cmd.isMoveCursor()){
						CursorMove value = cmd.asMoveCursor();
						// The move is split into its count and relative flag.
						mm.moveCursor(value.getChars(), value.getRelative());
					}else if (cmd.isSetSize()){
						mm.setSize(cmd.asSetSize());
					}else if (cmd.isSetViewPort()){
						InFdViewPort value = cmd.asSetViewPort();
						// The viewport is split into width and location.
						mm.setViewPort(value.getWidth(), value.getLoc());
					}else if (cmd.isEnabled()){
						mm.enabled(cmd.asEnabled());
					}else if (cmd.isSetFocus()){
						mm.setFocus(cmd.asSetFocus());
					}else if (cmd.isInitDraw()){
						mm.initDraw();
					}else{
						throw ocean.common.Err.err();
					}
				}
	
				public virtual object MemberwiseClone(){
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString(){
					return ObjectImpl.jloToString(this);
				}
			}
			[JavaFlags(42)]
			[JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldCmd+MMIntfST;")]
			private class MyMMIntf : MMIntfST{
				private readonly MMST mm;
	
				public MyMMIntf(MMST mm){
					this.mm = mm;
				}
	
	
				public virtual void keyboardEvent(KeyboardEvent value){
					mm.invoke(InputFieldCmd.createKeyboardEvent(value));
				}
	
				public virtual void mouseEvent(MouseEvent value){
					mm.invoke(InputFieldCmd.createMouseEvent(value));
				}
	
				public virtual void setContent(string text, InFdSel caret){
					// The parts are repacked into a content payload, so the simple function sees
					// the same command that mkSetContent would build.
					mm.invoke(InputFieldCmd.createSetContent(InputFieldContent.create(text, caret)));
				}
	
				public virtual void insertText(string value){
					mm.invoke(InputFieldCmd.createInsertText(value));
				}
	
				public virtual void moveCursor(int chars, bool relative){
					mm.invoke(InputFieldCmd.createMoveCursor(CursorMove.create(chars, relative)));
				}
	
				public virtual void setSize(Size value){
					mm.invoke(InputFieldCmd.createSetSize(value));
				}
	
				public virtual void setViewPort(int width, Point loc){
					mm.invoke(InputFieldCmd.createSetViewPort(InFdViewPort.create(width, loc)));
				}
	
				public virtual void enabled(bool value){
					mm.invoke(InputFieldCmd.createEnabled(value));
				}
	
				public virtual void setFocus(bool value){
					mm.invoke(InputFieldCmd.createSetFocus(value));
				}
	
				public virtual void initDraw(){
					mm.invoke(InputFieldCmd.createInitDraw());
				}
	
				public virtual object MemberwiseClone(){
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString(){
					return ObjectImpl.jloToString(this);
				}
			}
		}
		/**
		 * This interface defines a strict traversal of this sum type, where the return
		 * type of every action is the same.
		 */
		[JavaInterface]
		[JavaFlags(1545)]
		public interface NianioMMFunc{
			/// <summary>
			/// Every action takes the current state and returns the next one. Outside effects are
			/// written to the deliverer rather than returned.
			/// </summary>
			InputFieldState keyboardEvent(InputFieldState state, KeyboardEvent value, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState mouseEvent(InputFieldState state, MouseEvent value, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState setContent(InputFieldState state, string text, InFdSel caret, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState insertText(InputFieldState state, string value, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState moveCursor(InputFieldState state, int chars, bool relative, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState setSize(InputFieldState state, Size value, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState setViewPort(InputFieldState state, int width, Point loc, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState enabled(InputFieldState state, bool value, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState setFocus(InputFieldState state, bool value, InputFieldExternalCmds.AccIntfFunc deliverer);
			InputFieldState initDraw(InputFieldState state, InputFieldExternalCmds.AccIntfFunc deliverer);
		}
		/**
		 * This interface defines a simple traversal of this sum type, where the return
		 * type of every action is the same.
		 */
		[JavaInterface]
		[JavaFlags(1545)]
		public interface NianioFunc{
			/// <summary>
			/// A single transition function: current state and command in, next state out, with
			/// outside commands written to the deliverer.
			/// </summary>
			InputFieldState invoke(InputFieldState state, InputFieldCmd cmd, InputFieldExternalCmds.AccIntfFunc deliverer);
		}
		/**
		 * This block defines all conversion functions between NianioFunc and
		 * NianioMMFunc.
		 */
		[JavaFlags(41)]
		public class NianioConvFunc{
			/**
			 * Translate a {>NianioFunc} into a {>NianioMMFunc}.
			 * 
			 * @return the converted function
			 */
			public static NianioMMFunc asNianioMMFunc(NianioFunc mm){
				return new MyNianioMMFunc(mm);
			}
	
			/**
			 * Translate a {>NianioMMFunc} into a {>NianioFunc}.
			 * 
			 * @return the converted function
			 */
			public static NianioFunc asNianioFunc(NianioMMFunc mm){
				return new MyNianioFunc(mm);
			}
	
			public NianioConvFunc(){
			}
			
			public virtual object MemberwiseClone(){
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
	
			public override string ToString(){
				return ObjectImpl.jloToString(this);
			}
			[JavaFlags(42)]
			[JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldCmd+NianioMMFunc;")]
			private class MyNianioMMFunc : NianioMMFunc{
				private readonly NianioFunc mm;
	
				public MyNianioMMFunc(NianioFunc mm){
					this.mm = mm;
				}
	
	
				public virtual InputFieldState keyboardEvent(InputFieldState state, KeyboardEvent value, InputFieldExternalCmds.AccIntfFunc deliverer){
					// Rebuilds the command from its parts and forwards the state and deliverer
					// unchanged.
					return mm.invoke(state, InputFieldCmd.createKeyboardEvent(value), deliverer);
				}
	
				public virtual InputFieldState mouseEvent(InputFieldState state, MouseEvent value, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createMouseEvent(value), deliverer);
				}
	
				public virtual InputFieldState setContent(InputFieldState state, string text, InFdSel caret, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createSetContent(InputFieldContent.create(text, caret)), deliverer);
				}
	
				public virtual InputFieldState insertText(InputFieldState state, string value, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createInsertText(value), deliverer);
				}
	
				public virtual InputFieldState moveCursor(InputFieldState state, int chars, bool relative, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createMoveCursor(CursorMove.create(chars, relative)), deliverer);
				}
	
				public virtual InputFieldState setSize(InputFieldState state, Size value, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createSetSize(value), deliverer);
				}
	
				public virtual InputFieldState setViewPort(InputFieldState state, int width, Point loc, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createSetViewPort(InFdViewPort.create(width, loc)), deliverer);
				}
	
				public virtual InputFieldState enabled(InputFieldState state, bool value, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createEnabled(value), deliverer);
				}
	
				public virtual InputFieldState setFocus(InputFieldState state, bool value, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createSetFocus(value), deliverer);
				}
	
				public virtual InputFieldState initDraw(InputFieldState state, InputFieldExternalCmds.AccIntfFunc deliverer){
					return mm.invoke(state, InputFieldCmd.createInitDraw(), deliverer);
				}
	
				public virtual object MemberwiseClone(){
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString(){
					return ObjectImpl.jloToString(this);
				}
			}
			[JavaFlags(42)]
			[JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldCmd+NianioFunc;")]
			private class MyNianioFunc : NianioFunc{
				private readonly NianioMMFunc mm;
	
				public MyNianioFunc(NianioMMFunc mm){
					this.mm = mm;
				}
	
	
				public virtual InputFieldState invoke(InputFieldState state, InputFieldCmd cmd, InputFieldExternalCmds.AccIntfFunc deliverer){
					// Routes by variant, and compound payloads are split into arguments. The
					// result state is passed back to the caller unchanged.
					if (cmd.isKeyboardEvent()){
						return mm.keyboardEvent(state, cmd.asKeyboardEvent(), deliverer);
					}else if (cmd.isMouseEvent()){
						return mm.mouseEvent(state, cmd.asMouseEvent(), deliverer);
					}else if (cmd.isSetContent()){
						InputFieldContent value = cmd.asSetContent();
						return mm.setContent(state, value.getText(), value.getCaret(), deliverer);
					}else if (cmd.isInsertText()){
						return mm.insertText(state, cmd.asInsertText(), deliverer);
					}else if (cmd.isMoveCursor()){
						CursorMove value = cmd.asMoveCursor();
						return mm.moveCursor(state, value.getChars(), value.getRelative(), deliverer);
					}else if (cmd.isSetSize()){
						return mm.setSize(state, cmd.asSetSize(), deliverer);
					}else if (cmd.isSetViewPort()){
						InFdViewPort value = cmd.asSetViewPort();
						return mm.setViewPort(state, value.getWidth(), value.getLoc(), deliverer);
					}else if (cmd.isEnabled()){
						return mm.enabled(state, cmd.asEnabled(), deliverer);
					}else if (cmd.isSetFocus()){
						return mm.setFocus(state, cmd.asSetFocus(), deliverer);
					}else if (cmd.isInitDraw()){
						return mm.initDraw(state, deliverer);
					}
					// Only reachable for a variant number outside the known set.
					throw ocean.common.Err.errM(cmd);
				}
	
				public virtual object MemberwiseClone(){
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString(){
					return ObjectImpl.jloToString(this);
				}
			}
		}
		/**
		 * This block defines an invoker for the command protocol.
		 */
		[JavaFlags(41)]
		public class InvokerST{
			/// <summary>
			/// This is the only mutable field. It is replaced after every dispatched command.
			/// </summary>
			private InputFieldState state;
			private readonly MMST mm;
			private readonly MMIntfST mmIntf;
			private readonly InputFieldExternalCmds.AccST acc;
	
			/**
			 * Make a new invoker.
			 * 
			 * @param state the initial state
			 * @param func the starting function
			 * @return the new invoker
			 */
			public static InvokerST create(InputFieldState state, NianioFunc func){
				// The simple function is also wrapped as a per-variant function, so callers can
				// drive the invoker through either interface.
				return new InvokerST(state, func, InputFieldCmd.NianioConvFunc.asNianioMMFunc(func));
			}
	
			/**
			 * Make a new invoker.
			 * 
			 * @param state the initial state
			 * @param func the starting function
			 * @return the new invoker
			 */
			public static InvokerST create(InputFieldState state, NianioMMFunc func){
				// The per-variant function is also wrapped as a simple function, so the invoker
				// exposes both dispatch styles.
				return new InvokerST(state, InputFieldCmd.NianioConvFunc.asNianioFunc(func), func);
			}
	
			/// <summary>
			/// The accumulator must exist before either dispatcher is built, because both
			/// dispatchers hand it to every function call. Both dispatchers hold this invoker and
			/// share its single state and accumulator.
			/// </summary>
			private InvokerST(InputFieldState state, NianioFunc func, NianioMMFunc mmFunc){
				this.acc = new InputFieldExternalCmds.AccST();
				this.state = state;
				this.mm = new MyIntf(this,func);
				this.mmIntf = new MyMMIntf(this,mmFunc);
			}
	
	
			/**
			 * Get the resulting output state.
			 * 
			 * @return the resulting output state
			 */
			public virtual InputFieldState getResult(){
				// The result reflects every command dispatched so far through either interface.
				// Before any dispatch it is the initial state passed to create.
				return state;
			}
	
			/**
			 * Get the next action.
			 * 
			 * @return the action
			 */
			public virtual MMST getIntf(){
				// Commands sent here update this invoker's state and accumulator.
				return mm;
			}
	
			public virtual MMIntfST getMMIntf(){
				// The strict counterpart of getIntf, sharing the same state and accumulator.
				return mmIntf;
			}
	
			/**
			 * Get the external commands.
			 * 
			 * @return the result
			 */
			public virtual InputFieldExternalCmds getExternalCmds(){
				// This returns what the accumulator has gathered so far. Call it after all
				// commands have been dispatched to see every emitted external command.
				return this.acc.getResult();
			}
	
			public virtual object MemberwiseClone(){
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
	
			public override string ToString(){
				return ObjectImpl.jloToString(this);
			}
			[InnerAttribute]
			[JavaFlags(34)]
			[JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldCmd+MMST;")]
			private class MyIntf : MMST{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private InvokerST invoker;
				private readonly NianioFunc func;
	
				public MyIntf(InvokerST invoker, NianioFunc func){
					this.invoker = invoker;
					if (invoker == null){
						ObjectImpl.getClass(invoker);
					}
					this.func = func;
				}
	
	
				public virtual void invoke(InputFieldCmd cmd){
					// The new state returned by the function replaces the invoker's state. Any
					// external commands it emits are collected in the shared accumulator, so
					// commands dispatched in sequence see each other's effects in order.
					this.invoker.state = this.func.invoke(this.invoker.state, cmd, this.invoker.acc);
				}
	
				public virtual object MemberwiseClone(){
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString(){
					return ObjectImpl.jloToString(this);
				}
			}
			[InnerAttribute]
			[JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldCmd+MMIntfST;")]
			[JavaFlags(34)]
			private class MyMMIntf : MMIntfST{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private InvokerST invoker;
				private readonly NianioMMFunc func;
	
				public MyMMIntf(InvokerST invoker, NianioMMFunc func){
					this.invoker = invoker;
					if (invoker == null){
						ObjectImpl.getClass(invoker);
					}
					this.func = func;
				}
	
	
				public virtual void keyboardEvent(KeyboardEvent value){
					// Each strict-traversal call threads the invoker's current state through the
					// matching function and stores the result. Because both interfaces of one
					// invoker write the same state field, calls can be mixed between them.
					this.invoker.state = this.func.keyboardEvent(this.invoker.state, value, this.invoker.acc);
				}
	
				public virtual void mouseEvent(MouseEvent value){
					this.invoker.state = this.func.mouseEvent(this.invoker.state, value, this.invoker.acc);
				}
	
				public virtual void setContent(string text, InFdSel caret){
					this.invoker.state = this.func.setContent(this.invoker.state, text, caret, this.invoker.acc);
				}
	
				public virtual void insertText(string value){
					this.invoker.state = this.func.insertText(this.invoker.state, value, this.invoker.acc);
				}
	
				public virtual void moveCursor(int chars, bool relative){
					this.invoker.state = this.func.moveCursor(this.invoker.state, chars, relative, this.invoker.acc);
				}
	
				public virtual void setSize(Size value){
					this.invoker.state = this.func.setSize(this.invoker.state, value, this.invoker.acc);
				}
	
				public virtual void setViewPort(int width, Point loc){
					this.invoker.state = this.func.setViewPort(this.invoker.state, width, loc, this.invoker.acc);
				}
	
				public virtual void enabled(bool value){
					this.invoker.state = this.func.enabled(this.invoker.state, value, this.invoker.acc);
				}
	
				public virtual void setFocus(bool value){
					this.invoker.state = this.func.setFocus(this.invoker.state, value, this.invoker.acc);
				}
	
				public virtual void initDraw(){
					this.invoker.state = this.func.initDraw(this.invoker.state, this.invoker.acc);
				}
	
				public virtual object MemberwiseClone(){
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString(){
					return ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
