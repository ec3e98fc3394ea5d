/*
 * Models a command sent to an expression input as an immutable value with three cases:
 * toggleEnabled (variant 0), expressionChange carrying a String (variant 1) and creatorPressed
 * (variant 2). The two cases without a payload are shared singletons, while each expressionChange
 * call builds a new instance. Nested adapters convert between two handler shapes: one takes a
 * whole command, the other has one method per case. Each shape comes in a void form
 * (MMST/MMIntfST) and in a form that transforms state (NianioFunc/NianioMMFunc). InvokerST ties
 * these together: it holds a current ExpressionInputState and an ExprCreatorIdCmds accumulator,
 * and it replaces the state with each handler's return value as commands arrive.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types {
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExpressionInputCmd: ImmObject {
		
		/// <summary>
		/// Mixed into the hash of commands that carry no value. It also replaces a computed hash of
		/// zero, because zero marks the cache as empty.
		/// </summary>
		private const int TYPE_HASH = 127385576;
		
		/// <summary>
		/// Lazily cached hash. The value 0 means it has not been computed yet, and GetHashCode
		/// never stores 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// Static helpers that wrap one void handler shape in the other, so code written against
		/// either interface can be driven through the other. Each call allocates a new wrapper.
		/// </summary>
		[JavaFlags(41)]
		public class MMConvST {
			
			public static ExpressionInputCmd.MMIntfST asIntf(ExpressionInputCmd.MMST mm) {
				return new MMConvST.MyMMIntf(mm);
			}
			
			public static ExpressionInputCmd.MMST asSimple(ExpressionInputCmd.MMIntfST mm) {
				return new MMConvST.MyMM(mm);
			}
			/// <summary>
			/// Per-case facade over a handler that takes a whole command. Every method builds the
			/// matching command and passes it to mm.invoke.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ExpressionInputCmd+MMIntfST;")]
			private class MyMMIntf: ExpressionInputCmd.MMIntfST {
				
				private readonly ExpressionInputCmd.MMST mm;
				
				public MyMMIntf(ExpressionInputCmd.MMST mm) {
					this.mm = mm;
				}
				
				public virtual void toggleEnabled() {
					mm.invoke(ExpressionInputCmd.createToggleEnabled());
				}
				
				public virtual void expressionChange(String value) {
					mm.invoke(ExpressionInputCmd.createExpressionChange(value));
				}
				
				public virtual void creatorPressed() {
					mm.invoke(ExpressionInputCmd.createCreatorPressed());
				}
				
				/// <summary>
				/// ObjectImpl.clone runs before the shallow copy, so a CloneNotSupportedException
				/// it raises, as the attribute declares it may, stops the copy.
				/// </summary>
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// Facade that takes a whole command and calls a per-case handler. invoke tests the
			/// variant, calls the matching method and unpacks the String for expressionChange. A
			/// command of no known variant raises Err.err().
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ExpressionInputCmd+MMST;")]
			private class MyMM: ExpressionInputCmd.MMST {
				
				private readonly ExpressionInputCmd.MMIntfST mm;
				
				public MyMM(ExpressionInputCmd.MMIntfST mm) {
					this.mm = mm;
				}
				
				public virtual void invoke(ExpressionInputCmd cmd) {
					if (cmd.isToggleEnabled()) {
						mm.toggleEnabled();
					}
					else if (cmd.isExpressionChange()) {
						mm.expressionChange(cmd.asExpressionChange());
					}
					else if (cmd.isCreatorPressed()) {
						mm.creatorPressed();
					}
					else {
						throw Err.err();
					}
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
		/// <summary>
		/// Void handler that receives a whole command and must dispatch on it itself.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMST {
			
			void invoke(ExpressionInputCmd cmd);
		}
		/// <summary>
		/// Void handler with one method per command case. expressionChange receives the unpacked
		/// String rather than the command.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMIntfST {
			
			void toggleEnabled();
			
			void expressionChange(String value);
			
			void creatorPressed();
		}
		
		/// <summary>
		/// Shared instances for the cases without a payload. createToggleEnabled and
		/// createCreatorPressed always return these, so such commands are also equal by reference.
		/// </summary>
		private static readonly ExpressionInputCmd CONST_TOGGLEENABLED = new ExpressionInputCmd(0);
		
		private static readonly ExpressionInputCmd CONST_CREATORPRESSED = new ExpressionInputCmd(2);
		
		/// <summary>
		/// Only 0, 1 or 2 is ever stored, as tested by isToggleEnabled, isExpressionChange and
		/// isCreatorPressed. The constructors are private and only the factories call them.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Holds the expressionChange String. It is null for the two singleton cases.
		/// </summary>
		private readonly System.Object value;
		
		private ExpressionInputCmd(int variant) {
			hash = 0;
			this.variant = variant;
			value = null;
		}
		
		/// <summary>
		/// Used only for cases that carry a payload. It requires a non-null value through
		/// SchemaException.ensure, so createExpressionChange(null) does not produce a command.
		/// </summary>
		private ExpressionInputCmd(int variant, System.Object value) {
			hash = 0;
			bool hasValue;
			if (value == null) {
				 hasValue = false;
			}
			else {
				 hasValue = true;
 			}
			SchemaException.ensure(hasValue);
			this.variant = variant;
			this.value = value;
		}
		
		public static ExpressionInputCmd createToggleEnabled() {
			return CONST_TOGGLEENABLED;
		}
		
		/// <summary>
		/// Builds a fresh instance on every call. Two commands with the same text are still equal
		/// under eq and produce the same hash.
		/// </summary>
		public static ExpressionInputCmd createExpressionChange(String value) {
			return new ExpressionInputCmd(1, value);
		}
		
		public static ExpressionInputCmd createCreatorPressed() {
			return CONST_CREATORPRESSED;
		}
		
		public virtual bool isToggleEnabled() {
			return variant == 0;
		}
		
		public virtual bool isExpressionChange() {
			return variant == 1;
		}
		
		/// <summary>
		/// The variant is checked first, so calling this on another case fails in
		/// SchemaException.ensure. The cast holds because only createExpressionChange sets variant
		/// 1, and it always stores a String.
		/// </summary>
		public virtual String asExpressionChange() {
			SchemaException.ensure(isExpressionChange());
			return (String)value;
		}
		
		public virtual bool isCreatorPressed() {
			return variant == 2;
		}
		
		/// <summary>
		/// Only verifies that the command is one of the three known cases. Any other variant throws
		/// Err.errM with the command.
		/// </summary>
		public virtual void match() {
			if (isToggleEnabled()) {
			}
			else if (isExpressionChange()) {
			}
			else if (isCreatorPressed()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but it also unpacks the expressionChange payload, which repeats the variant
		/// check inside asExpressionChange.
		/// </summary>
		public virtual void matchUnpack() {
			if (isToggleEnabled()) {
			}
			else if (isExpressionChange()) {
				asExpressionChange();
			}
			else if (isCreatorPressed()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		
		public override String ToString() {
			if (isToggleEnabled()) {
				return "toggleEnabled";
			}
			else if (isExpressionChange()) {
				// For example, the text a+b renders as expressionChange(a+b). The text is neither
				// quoted nor escaped.
				return new StringBuffer().append("expressionChange(").append(asExpressionChange()).append(")").ToString();
			}
			else if (isCreatorPressed()) {
				return "creatorPressed";
			}
			else {
				throw SchemaException.err();
			}
		}
		
		/// <summary>
		/// A null argument is never equal. Otherwise two commands match when their variants match
		/// and their payloads are both null or equal under object.Equals.
		/// </summary>
		public virtual bool eq(ExpressionInputCmd obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (variant == obj.variant) {
				bool sameValue;
				if (value == null) {
					 sameValue = obj.value == null;
				}
				else {
					 sameValue = obj.value != null && Equals(value, obj.value);
 				}
				if (sameValue) {
					return true;
				}
			}
			return false;
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputCmd && eq((genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputCmd)obj);
		}
		
		public override int GetHashCode() {
			if (hash == 0) {
				// Seeds the hash from the variant. Variant 0 gives 1601, variant 1 gives
				// 1*(1-79)+1601 = 1523, and variant 2 gives 2*(2-79)+1601 = 1447.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					// A String payload is hashed by content with StringImpl.hashCode, so commands
					// with equal text get equal hashes, as eq requires. Cases without a payload
					// mix in TYPE_HASH instead.
					h ^= value is System.String ? StringImpl.hashCode((System.String)value) : ObjectImpl.hashCode(value);
				}
				else {
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH so the cache check above keeps working.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Does the same conversion as MMConvST, but for handlers that take the current
		/// ExpressionInputState and a deliverer and return the next state.
		/// </summary>
		[JavaFlags(41)]
		public class NianioConvFunc {
			
			public static ExpressionInputCmd.NianioMMFunc asNianioMMFunc(ExpressionInputCmd.NianioFunc mm) {
				return new NianioConvFunc.MyNianioMMFunc(mm);
			}
			
			public static ExpressionInputCmd.NianioFunc asNianioFunc(ExpressionInputCmd.NianioMMFunc mm) {
				return new NianioConvFunc.MyNianioFunc(mm);
			}
			/// <summary>
			/// Per-case facade over a state function that takes a whole command. Each method builds
			/// the command and returns whatever mm.invoke returns, passing state and deliverer
			/// through unchanged.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ExpressionInputCmd+NianioMMFunc;")]
			private class MyNianioMMFunc: ExpressionInputCmd.NianioMMFunc {
				
				private readonly ExpressionInputCmd.NianioFunc mm;
				
				public MyNianioMMFunc(ExpressionInputCmd.NianioFunc mm) {
					this.mm = mm;
				}
				
				public virtual ExpressionInputState toggleEnabled(ExpressionInputState state, ExprCreatorIdCmds.AccIntfFunc deliverer) {
					return mm.invoke(state, ExpressionInputCmd.createToggleEnabled(), deliverer);
				}
				
				public virtual ExpressionInputState expressionChange(ExpressionInputState state, String value, ExprCreatorIdCmds.AccIntfFunc deliverer) {
					return mm.invoke(state, ExpressionInputCmd.createExpressionChange(value), deliverer);
				}
				
				public virtual ExpressionInputState creatorPressed(ExpressionInputState state, ExprCreatorIdCmds.AccIntfFunc deliverer) {
					return mm.invoke(state, ExpressionInputCmd.createCreatorPressed(), deliverer);
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// Sends a command to the per-case method matching its variant and returns that
			/// method's result. An unknown variant throws Err.errM with the command.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ExpressionInputCmd+NianioFunc;")]
			private class MyNianioFunc: ExpressionInputCmd.NianioFunc {
				
				private readonly ExpressionInputCmd.NianioMMFunc mm;
				
				public MyNianioFunc(ExpressionInputCmd.NianioMMFunc mm) {
					this.mm = mm;
				}
				
				public virtual ExpressionInputState invoke(ExpressionInputState state, ExpressionInputCmd cmd, ExprCreatorIdCmds.AccIntfFunc deliverer) {
					if (cmd.isToggleEnabled()) {
						return mm.toggleEnabled(state, deliverer);
					}
					else if (cmd.isExpressionChange()) {
						return mm.expressionChange(state, cmd.asExpressionChange(), deliverer);
					}
					else if (cmd.isCreatorPressed()) {
						return mm.creatorPressed(state, deliverer);
					}
					else {
						throw Err.errM(cmd);
					}
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
		/// <summary>
		/// State transition that takes the current state, a command and a deliverer typed for
		/// ExprCreatorIdCmds, and returns the next state.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface NianioFunc {
			
			ExpressionInputState invoke(ExpressionInputState state, ExpressionInputCmd cmd, ExprCreatorIdCmds.AccIntfFunc deliverer);
		}
		/// <summary>
		/// Per-case form of NianioFunc. It takes the same state and deliverer and returns the next
		/// state.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface NianioMMFunc {
			
			ExpressionInputState toggleEnabled(ExpressionInputState state, ExprCreatorIdCmds.AccIntfFunc deliverer);
			
			ExpressionInputState expressionChange(ExpressionInputState state, String value, ExprCreatorIdCmds.AccIntfFunc deliverer);
			
			ExpressionInputState creatorPressed(ExpressionInputState state, ExprCreatorIdCmds.AccIntfFunc deliverer);
		}
		/// <summary>
		/// Mutable driver around a state function. Callers send commands through getIntf or
		/// getMMIntf, then read the latest state with getResult and the accumulator's result with
		/// getExternalCmds. Both interfaces write the same state field and share one acc, so calls
		/// through either interface can be mixed and take effect in call order.
		/// </summary>
		[JavaFlags(41)]
		public class InvokerST {
			/// <summary>
			/// Current state. It is replaced after each command by the value the function returns.
			/// </summary>
			private ExpressionInputState state;
			
			/// <summary>
			/// Each create overload keeps the given function and derives the other shape from it,
			/// so both interfaces end up running the same logic.
			/// </summary>
			public static ExpressionInputCmd.InvokerST create(ExpressionInputState state, ExpressionInputCmd.NianioFunc func) {
				return new InvokerST(state, func, ExpressionInputCmd.NianioConvFunc.asNianioMMFunc(func));
			}
			
			public static ExpressionInputCmd.InvokerST create(ExpressionInputState state, ExpressionInputCmd.NianioMMFunc func) {
				return new InvokerST(state, ExpressionInputCmd.NianioConvFunc.asNianioFunc(func), func);
			}
			/// <summary>
			/// Entry point for whole commands. It hands the current state, the command and the
			/// shared acc to func and stores the result.
			/// </summary>
			[JavaFlags(34)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ExpressionInputCmd+MMST;")]
			[InnerAttribute]
			private class MyIntf: ExpressionInputCmd.MMST {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private InvokerST outer;
				private readonly ExpressionInputCmd.NianioFunc func;
				
				public MyIntf(InvokerST outer, ExpressionInputCmd.NianioFunc func) {
					this.outer = outer;
					this.func = func;
				}
				
				public virtual void invoke(ExpressionInputCmd cmd) {
					// The assignment happens only after func returns, so if func throws, the
					// previous state stays in place.
					outer.state = func.invoke(outer.state, cmd, outer.acc);
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// Per-case entry point that works like MyIntf but calls the matching NianioMMFunc
			/// method directly, with no command object in between.
			/// </summary>
			[JavaFlags(34)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ExpressionInputCmd+MMIntfST;")]
			[InnerAttribute]
			private class MyMMIntf: ExpressionInputCmd.MMIntfST {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private InvokerST outer;
				private readonly ExpressionInputCmd.NianioMMFunc func;
				
				public MyMMIntf(InvokerST outer, ExpressionInputCmd.NianioMMFunc func) {
					this.outer = outer;
					this.func = func;
				}
				
				public virtual void toggleEnabled() {
					outer.state = func.toggleEnabled(outer.state, outer.acc);
				}
				
				public virtual void expressionChange(String value) {
					outer.state = func.expressionChange(outer.state, value, outer.acc);
				}
				
				public virtual void creatorPressed() {
					outer.state = func.creatorPressed(outer.state, outer.acc);
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
			
			private readonly ExpressionInputCmd.MMST mm;
			
			private readonly ExpressionInputCmd.MMIntfST mmIntf;
			
			/// <summary>
			/// One accumulator per invoker, passed as the deliverer on every call through either
			/// interface.
			/// </summary>
			private readonly ExprCreatorIdCmds.AccST acc;
			
			private InvokerST(ExpressionInputState state, ExpressionInputCmd.NianioFunc func, ExpressionInputCmd.NianioMMFunc mmFunc) {
				acc = new ExprCreatorIdCmds.AccST();
				this.state = state;
				mm = new InvokerST.MyIntf(this, func);
				mmIntf = new InvokerST.MyMMIntf(this, mmFunc);
			}
			
			public virtual ExpressionInputState getResult() {
				return state;
			}
			
			public virtual ExpressionInputCmd.MMST getIntf() {
				return mm;
			}
			
			public virtual ExpressionInputCmd.MMIntfST getMMIntf() {
				return mmIntf;
			}
			
			/// <summary>
			/// Reads acc.getResult() at call time, so it reflects the accumulator after whatever
			/// commands have run so far.
			/// </summary>
			public virtual ExprCreatorIdCmds getExternalCmds() {
				return acc.getResult();
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
