/*
 * An immutable tagged union for prompt-set entity commands, with two variants: a display
 * expression (tag 0) and a filter expression (tag 1), each wrapping an ExpressionInputCmd.
 * Equality and hashing depend only on the tag and the wrapped value, and the hash is cached after
 * its first computation. MMConvST and NianioConvFunc convert between two handler styles: a single
 * `invoke` that receives the whole command, and one method per variant. InvokerST holds a
 * PrompSetEntity state and an ExprCreatorIdCmds accumulator, and threads them through every
 * command sent to either of its handler views.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using Exception = System.Exception;

namespace genrap.ui.appLogic.mgrs.prompting.types {
	public class PromptSetEntityCmd : ImmObject {

		/// <summary>
		/// Fallback hash, stored whenever the mixed hash comes out as 0, so that 0 can keep meaning
		/// "not yet computed".
		/// </summary>
		private const int TYPE_HASH = -2018108487;

		/// <summary>
		/// Lazily filled by GetHashCode, where 0 means "not computed". It is the only field that
		/// changes after construction.
		/// </summary>
		private int hash;
		/// <summary>
		/// Tag selecting the variant: 0 for display expression, 1 for filter expression. Only the
		/// factory methods below choose it.
		/// </summary>
		private readonly int variant;

		/// <summary> <c>object</c> operates as a union type</summary>
		private readonly System.Object value;

		/// <summary>
		/// Private constructor, so the factories are the only way to pair a tag with a value. A
		/// null value is passed to SchemaException.ensure as a failed condition.
		/// </summary>
		private PromptSetEntityCmd(int variant, System.Object value) {
			hash = 0;
			{
				//ensure
				SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
			return;
		}

		/// <summary>
		/// Both factories store the same ExpressionInputCmd type, so only the tag tells a display
		/// expression from a filter expression.
		/// </summary>
		public static PromptSetEntityCmd createDisplayExpr(ExpressionInputCmd value) {
			return new PromptSetEntityCmd(0, value);
		}

		public static PromptSetEntityCmd createFilterExpr(ExpressionInputCmd value) {
			return new PromptSetEntityCmd(1, value);
		}

		public virtual bool isDisplayExpr() {
			return (variant == 0);
		}

		/// <summary>
		/// Passes the tag check to SchemaException.ensure before casting. Callers should test
		/// isDisplayExpr first.
		/// </summary>
		public virtual ExpressionInputCmd asDisplayExpr() {
			SchemaException.ensure(isDisplayExpr());
			return (ExpressionInputCmd) value;
		}

		public virtual bool isFilterExpr() {
			return (variant == 1);
		}

		public virtual ExpressionInputCmd asFilterExpr() {
			SchemaException.ensure(isFilterExpr());
			return (ExpressionInputCmd) value;
		}

		/// <summary>match with empty branches</summary>
		public virtual void match() {
			// Both known tags fall through without doing anything. Any other tag throws the error
			// that Err.errM builds from this instance.
			if (isDisplayExpr()) {
			} else {
				if (isFilterExpr()) {
				} else {
					throw Err.errM(this);
				}
			}
			return;
		}

		/// <summary>match with unpack for empty branches: val x = asX</summary>
		public virtual void matchUnpack() {
			if (isDisplayExpr()) {
				// The result is discarded. The call still runs the tag check and the cast for the
				// matching variant.
				asDisplayExpr();
			} else {
				if (isFilterExpr()) {
					asFilterExpr();
				} else {
					throw Err.errM(this);
				}
			}
			return;
		}

		public override System.String ToString() {
			if (isDisplayExpr()) {
				// Renders the variant name around the value's own text, for example `displayExpr(`
				// + value + `)`.
				return new StringBuffer("displayExpr(").append(asDisplayExpr()).append(")").ToString();
			} else {
				if (isFilterExpr()) {
					return new StringBuffer("filterExpr(").append(asFilterExpr()).append(")").ToString();
				}
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Two commands are equal when they are the same instance, or when they have the same tag
		/// and values that are Equals. Null and a different tag both give false.
		/// </summary>
		public virtual bool eq(PromptSetEntityCmd obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (variant == obj.variant) {
				if (value == null) {
					if (obj.value == null) {
						return true;
					}
				} else {
					if (obj.value != null) {
						if (value.Equals(obj.value)) {
							return true;
						}
					}
				}
			}
			return false;
		}
		
		public override bool Equals(System.Object obj) {
			return obj is PromptSetEntityCmd && eq((PromptSetEntityCmd) obj);
		}

		override public int GetHashCode() {
			if (hash == 0) {
				// The tag is mixed first, so equal values under different tags usually hash
				// differently. Tag 0 gives 0*(0-79)+1601 = 1601, and tag 1 gives 1*(1-79)+1601 =
				// 1523. Either result is then XORed with the value's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= value.GetHashCode();
				} else {
					h ^= TYPE_HASH;
				}
				// Replacing a 0 result with TYPE_HASH stops a later call from recomputing it. The
				// computation depends only on readonly fields, so recomputing would give the same
				// number anyway.
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}

		#region Match Single

		/// <summary>
		/// Adapters between the two visitor styles. asIntf turns a whole-command handler into
		/// per-variant methods. asSimple turns per-variant methods into a whole-command handler.
		/// </summary>
		public class MMConvST {
			public static MMIntfST asIntf(MMST mm) {
				return new MyMMIntf(mm);
			}

			public static MMST asSimple(MMIntfST mm) {
				return new MyMM(mm);
			}

			#region Default object predefined methods

			/*ProtectedMember*/
			public new virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			#endregion

			#region impl

			private class MyMM : MMST {
				private readonly MMIntfST mm;


				public MyMM(MMIntfST mm) {
					this.mm = mm;
				}

				/// <summary>
				/// Dispatches on the tag to the matching per-variant method, passing the unpacked
				/// ExpressionInputCmd. An unknown tag throws Err.err().
				/// </summary>
				public virtual void invoke(PromptSetEntityCmd cmd) {
					if (cmd.isDisplayExpr()) {
						mm.displayExpr(cmd.asDisplayExpr());
					} else {
						if (cmd.isFilterExpr()) {
							mm.filterExpr(cmd.asFilterExpr());
						} else {
							throw Err.err();
						}
					}
				}

				#region Default object predefined methods

				/*ProtectedMember*/
				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

				#endregion
			}


			private class MyMMIntf : MMIntfST {
				private readonly MMST mm;


				public MyMMIntf(MMST mm) {
					this.mm = mm;
				}

				/// <summary>
				/// Rebuilds a command of the matching variant from the bare value, then hands it to
				/// the wrapped invoke.
				/// </summary>
				public virtual void displayExpr(ExpressionInputCmd value) {
					mm.invoke(PromptSetEntityCmd.createDisplayExpr(value));
				}

				public virtual void filterExpr(ExpressionInputCmd value) {
					mm.invoke(PromptSetEntityCmd.createFilterExpr(value));
				}

				#region Default object predefined methods

				/*ProtectedMember*/
				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

				#endregion
			}

			#endregion
		}

		public interface MMIntfST {
			void displayExpr(ExpressionInputCmd value);
			void filterExpr(ExpressionInputCmd value);
		}

		public interface MMST {
			void invoke(PromptSetEntityCmd cmd);
		}

		#endregion

		#region NianioFunc

		/// <summary>
		/// The same two-way conversion as MMConvST, but for state-threading functions. These take a
		/// PrompSetEntity plus a deliverer and return the next PrompSetEntity.
		/// </summary>
		public class NianioConvFunc {
			public static NianioMMFunc asNianioMMFunc(NianioFunc mm) {
				return new MyNianioMMFunc(mm);
			}

			public static NianioFunc asNianioFunc(NianioMMFunc mm) {
				return new MyNianioFunc(mm);
			}

			#region Default object predefined methods

			/*ProtectedMember*/
			public new virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			#endregion

			#region impl

			private class MyNianioMMFunc : NianioMMFunc {
				private readonly NianioFunc mm;


				public MyNianioMMFunc(NianioFunc mm) {
					this.mm = mm;
				}

				public virtual PrompSetEntity displayExpr(PrompSetEntity state, ExpressionInputCmd value, ExprCreatorIdCmds.AccIntfFunc deliverer) {
					return mm.invoke(state, PromptSetEntityCmd.createDisplayExpr(value), deliverer);
				}

				public virtual PrompSetEntity filterExpr(PrompSetEntity state, ExpressionInputCmd value, ExprCreatorIdCmds.AccIntfFunc deliverer) {
					return mm.invoke(state, PromptSetEntityCmd.createFilterExpr(value), deliverer);
				}

				#region Default object predefined methods

				/*ProtectedMember*/
				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

				#endregion
			}


			private class MyNianioFunc : NianioFunc {
				private readonly NianioMMFunc mm;


				public MyNianioFunc(NianioMMFunc mm) {
					this.mm = mm;
				}

				/// <summary>
				/// Routes to displayExpr or filterExpr according to the tag, passing state and
				/// deliverer through unchanged. The returned state is whatever the per-variant
				/// function produces.
				/// </summary>
				public virtual PrompSetEntity invoke(PrompSetEntity state, PromptSetEntityCmd cmd, ExprCreatorIdCmds.AccIntfFunc deliverer) {
					if (cmd.isDisplayExpr()) {
						return mm.displayExpr(state, cmd.asDisplayExpr(), deliverer);
					} else {
						if (cmd.isFilterExpr()) {
							return mm.filterExpr(state, cmd.asFilterExpr(), deliverer);
						}
					}
					throw Err.errM(cmd);
				}

				#region Default object predefined methods

				/*ProtectedMember*/
				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

				#endregion
			}


			#endregion
		}

		public interface NianioFunc {
			PrompSetEntity invoke(PrompSetEntity state, PromptSetEntityCmd cmd, ExprCreatorIdCmds.AccIntfFunc deliverer);
		}

		public interface NianioMMFunc {
			PrompSetEntity displayExpr(PrompSetEntity state, ExpressionInputCmd value, ExprCreatorIdCmds.AccIntfFunc deliverer);
			PrompSetEntity filterExpr(PrompSetEntity state, ExpressionInputCmd value, ExprCreatorIdCmds.AccIntfFunc deliverer);
		}

		#endregion

		/// <summary>
		/// Runs commands against a stored state. Whichever function style is given, the other style
		/// is derived through NianioConvFunc, so both getIntf and getMMIntf are always available.
		/// </summary>
		public class InvokerST {
			public static InvokerST create(PrompSetEntity state, NianioFunc func) {
				return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
			}

			public static InvokerST create(PrompSetEntity state, NianioMMFunc func) {
				return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
			}


			/// <summary>
			/// Not readonly: each command sent through either view replaces it with the function's
			/// returned state.
			/// </summary>
			private PrompSetEntity state;
			/// <summary>
			/// One accumulator is created per invoker and passed as the deliverer on every call, so
			/// its contents build up across all commands.
			/// </summary>
			private readonly ExprCreatorIdCmds.AccST acc;

			private readonly MMST mm;
			private readonly MMIntfST mmIntf;

			/// <summary>
			/// Both views receive this invoker, so commands sent through either one update the same
			/// state and the same accumulator, in call order.
			/// </summary>
			private InvokerST(PrompSetEntity state, NianioFunc func, NianioMMFunc mmFunc) {
				acc = new ExprCreatorIdCmds.AccST();

				this.state = state;
				mm = new MyIntf(this, func);
				mmIntf = new MyMMIntf(this, mmFunc);
			}

			/// <summary>
			/// Reflects every command sent so far. Read it after the last command.
			/// </summary>
			public virtual PrompSetEntity getResult() {
				return state;
			}

			public virtual MMST getIntf() {
				return mm;
			}

			public virtual MMIntfST getMMIntf() {
				return mmIntf;
			}

			/// <summary>
			/// Returns what the accumulator has gathered over all calls so far.
			/// </summary>
			public virtual ExprCreatorIdCmds getExternalCmds() {
				return acc.getResult();
			}

			#region Default object predefined methods

			/*ProtectedMember*/
			public new virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			#endregion

			#region impl

			/// <remarks>non static</remarks>
			private class MyIntf : MMST {
				private PromptSetEntityCmd.InvokerST outer;


				private readonly NianioFunc func;

				public MyIntf(PromptSetEntityCmd.InvokerST outer, NianioFunc func) {
					this.outer = outer;
					this.func = func;
				}

				/// <summary>
				/// Feeds the current state and the shared accumulator to the function, then stores
				/// the returned state back on the invoker for the next call.
				/// </summary>
				public virtual void invoke(PromptSetEntityCmd cmd) {
					outer.state = func.invoke(outer.state, cmd, outer.acc);
					return;
				}

				#region Default object predefined methods

				/*ProtectedMember*/
				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

				#endregion
			}


			/// <remarks>non static</remarks>
			private class MyMMIntf : MMIntfST {
				private PromptSetEntityCmd.InvokerST outer;


				private readonly NianioMMFunc func;

				public MyMMIntf(PromptSetEntityCmd.InvokerST outer, NianioMMFunc func) {
					this.outer = outer;
					this.func = func;
				}

				public virtual void displayExpr(ExpressionInputCmd value) {
					// Per-variant counterpart of MyIntf.invoke. It replaces the invoker's state
					// with the per-variant function's result.
					outer.state = func.displayExpr(outer.state, value, outer.acc);
					return;
				}

				public virtual void filterExpr(ExpressionInputCmd value) {
					outer.state = func.filterExpr(outer.state, value, outer.acc);
					return;
				}

				#region Default object predefined methods

				/*ProtectedMember*/
				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

				#endregion
			}

			#endregion
		}
		#region Default object predefined methods
		/*ProtectedMember*/
		public new virtual System.Object MemberwiseClone() {
			// Hides object.MemberwiseClone as public. The ObjectImpl.clone call's result is
			// discarded, and the shallow copy from base.MemberwiseClone is returned.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
