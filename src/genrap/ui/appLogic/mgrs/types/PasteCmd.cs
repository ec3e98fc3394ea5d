/*
 * Models the commands a paste dialog handler accepts as a closed set of five variants, of which
 * only setFormat carries a ClipDataFormat, with value equality and a cached hash. The nested
 * converters turn a handler that takes one PasteCmd and switches on it into a handler with one
 * method per command, and back again. They do this both for side-effect handlers and for
 * state-passing functions. InvokerST drives a state-passing function: it keeps the current
 * PasteDialogState and an accumulator handed to the function as deliverer. Each call through
 * either of its interfaces replaces that state with the function's result, so callers issue
 * commands first and then read getResult and getExternalCmds.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.ui.appLogic.intf.types;

namespace genrap.ui.appLogic.mgrs.types
{
	public class PasteCmd : ImmObject
	{
		/// <summary>
		/// Same number as the literal used in GetHashCode for payload-free variants and as the
		/// replacement for a zero hash.
		/// </summary>
		private const int TYPE_HASH = 1281974727;
		/// <summary>
		/// Cached hash; 0 means not yet computed, which GetHashCode relies on.
		/// </summary>
		private int hash;
		/// <summary>
		/// createOpenCmd and the other payload-free factories return that value as it stands.
		/// </summary>
		private static readonly PasteCmd CONST_OPENCMD = new PasteCmd(0);
		private static readonly PasteCmd CONST_CLOSECMD = new PasteCmd(2);
		private static readonly PasteCmd CONST_OKPRESSEDCMD = new PasteCmd(3);
		private static readonly PasteCmd CONST_CANCELPRESSEDCMD = new PasteCmd(4);

		/// <summary>
		/// Tag read by every is* method: 0 open, 1 setFormat, 2 close, 3 okPressed, 4
		/// cancelPressed.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// The setFormat payload; null for the four payload-free variants, since only the
		/// one-argument constructor leaves it unset.
		/// </summary>
		private readonly object value;
		private PasteCmd(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		/// <summary>
		/// Rejects a null payload through SchemaException.ensure, so createSetFormatCmd(null) fails
		/// here.
		/// </summary>
		private PasteCmd(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static PasteCmd createOpenCmd()
		{
			return CONST_OPENCMD;
		}
		/// <summary>
		/// Builds a new instance on each call, so two commands with equal formats are equal under
		/// Equals but are not the same reference.
		/// </summary>
		public static PasteCmd createSetFormatCmd(ClipDataFormat value)
		{
			return new PasteCmd(1, value);
		}
		public static PasteCmd createCloseCmd()
		{
			return CONST_CLOSECMD;
		}
		public static PasteCmd createOkPressedCmd()
		{
			return CONST_OKPRESSEDCMD;
		}
		public static PasteCmd createCancelPressedCmd()
		{
			return CONST_CANCELPRESSEDCMD;
		}

		public virtual bool isOpenCmd()
		{
			return variant == 0;
		}
		public virtual bool isSetFormatCmd()
		{
			return variant == 1;
		}
		/// <summary>
		/// Throws through ensure unless this is the setFormat variant, so callers check
		/// isSetFormatCmd first.
		/// </summary>
		public virtual ClipDataFormat asSetFormatCmd()
		{
			SchemaException.ensure(isSetFormatCmd());
			return (ClipDataFormat)value;
		}
		public virtual bool isCloseCmd()
		{
			return variant == 2;
		}
		public virtual bool isOkPressedCmd()
		{
			return variant == 3;
		}
		public virtual bool isCancelPressedCmd()
		{
			return variant == 4;
		}
		/// <summary>
		/// Throws for any variant outside 0 to 4; the factories only ever produce those five.
		/// </summary>
		public virtual void match()
		{
			if (!isOpenCmd() && !isSetFormatCmd() && !isCloseCmd() && !isOkPressedCmd() && !isCancelPressedCmd())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Like match, but also extracts the setFormat payload, which re-checks the variant through
		/// asSetFormatCmd.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isOpenCmd())
			{
			}
			else if (isSetFormatCmd())
			{
				asSetFormatCmd();
			}
			else if (!isCloseCmd() && !isOkPressedCmd() && !isCancelPressedCmd())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString()
		{
			if (isOpenCmd())
			{
				return "openCmd";
			}
			if (isSetFormatCmd())
			{
				return "setFormatCmd(" + asSetFormatCmd() + ")";
			}
			if (isCloseCmd())
			{
				return "closeCmd";
			}
			if (isOkPressedCmd())
			{
				return "okPressedCmd";
			}
			if (isCancelPressedCmd())
			{
				return "cancelPressedCmd";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(PasteCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Payload-free variants are equal by tag alone; setFormat compares payloads with
			// Equals.
			return variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
		}
		public override bool Equals(object obj)
		{
			return obj is PasteCmd && eq((PasteCmd)obj);
		}
		public override int GetHashCode()
		{
			// Computed once: the seed is variant * (variant - 79) + 1601, e.g. 1601 for open and
			// 1523 for setFormat (1 * -78 + 1601). It is XORed with the payload's hash, or with
			// the type constant when there is no payload. A zero result is swapped for the type
			// constant, so the zero check stays a valid marker.
			if (hash == 0)
			{
				int a = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int b = a;
					object c = value;
					a = b ^ ((!(c is string)) ? c.GetHashCode() : ((string)c).GetHashCode());
				}
				else
				{
					a ^= 1281974727;
				}
				hash = ((a != 0) ? a : 1281974727);
			}
			return hash;
		}

		/// <summary>
		/// Adapters between the two side-effect handler shapes, MMST (one invoke taking a PasteCmd)
		/// and MMIntfST (one method per command).
		/// </summary>
		public class MMConvST
		{
			public static MMIntfST asIntf(MMST mm)
			{
				return new MyMMIntf(mm);
			}

			public static MMST asSimple(MMIntfST mm)
			{
				return new MyMM(mm);
			}

			private class MyMM : MMST
			{
				private readonly MMIntfST mm;

				public MyMM(MMIntfST mm)
				{
					this.mm = mm;
				}
				/// <summary>
				/// Dispatches the command to the matching per-command method, unpacking the format
				/// for setFormat; any other tag throws.
				/// </summary>
				public virtual void invoke(PasteCmd cmd)
				{
					if (cmd.isOpenCmd())
					{
						mm.openCmd();
						return;
					}
					if (cmd.isSetFormatCmd())
					{
						mm.setFormatCmd(cmd.asSetFormatCmd());
						return;
					}
					if (cmd.isCloseCmd())
					{
						mm.closeCmd();
						return;
					}
					if (cmd.isOkPressedCmd())
					{
						mm.okPressedCmd();
						return;
					}
					if (cmd.isCancelPressedCmd())
					{
						mm.cancelPressedCmd();
						return;
					}
					throw ocean.common.Err.err();
				}
			}

			/// <summary>
			/// Goes the other way: each per-command call is packed into a PasteCmd and passed to
			/// the wrapped invoke.
			/// </summary>
			private class MyMMIntf : MMIntfST
			{
				private readonly MMST mm;

				public MyMMIntf(MMST mm)
				{
					this.mm = mm;
				}
				public virtual void openCmd()
				{
					mm.invoke(PasteCmd.createOpenCmd());
				}
				public virtual void setFormatCmd(ClipDataFormat value)
				{
					mm.invoke(PasteCmd.createSetFormatCmd(value));
				}
				public virtual void closeCmd()
				{
					mm.invoke(PasteCmd.createCloseCmd());
				}
				public virtual void okPressedCmd()
				{
					mm.invoke(PasteCmd.createOkPressedCmd());
				}
				public virtual void cancelPressedCmd()
				{
					mm.invoke(PasteCmd.createCancelPressedCmd());
				}
			}
		}

		/// <summary>
		/// Same adaptation for state-passing functions, which take the current state and a
		/// deliverer and return the next state.
		/// </summary>
		public class NianioConvFunc
		{
			public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
			{
				return new MyNianioMMFunc(mm);
			}

			public static NianioFunc asNianioFunc(NianioMMFunc mm)
			{
				return new MyNianioFunc(mm);
			}

			private class MyNianioMMFunc : NianioMMFunc
			{
				private readonly NianioFunc mm;

				public MyNianioMMFunc(NianioFunc mm)
				{
					this.mm = mm;
				}
				public virtual PasteDialogState openCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, PasteCmd.createOpenCmd(), deliverer);
				}
				public virtual PasteDialogState setFormatCmd(PasteDialogState state, ClipDataFormat value, PasteExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, PasteCmd.createSetFormatCmd(value), deliverer);
				}
				public virtual PasteDialogState closeCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, PasteCmd.createCloseCmd(), deliverer);
				}
				public virtual PasteDialogState okPressedCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, PasteCmd.createOkPressedCmd(), deliverer);
				}
				public virtual PasteDialogState cancelPressedCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, PasteCmd.createCancelPressedCmd(), deliverer);
				}
			}

			private class MyNianioFunc : NianioFunc
			{
				private readonly NianioMMFunc mm;

				public MyNianioFunc(NianioMMFunc mm)
				{
					this.mm = mm;
				}
				/// <summary>
				/// Routes to the per-command method with the same state and deliverer, and returns
				/// the state it produces.
				/// </summary>
				public virtual PasteDialogState invoke(PasteDialogState state, PasteCmd cmd, PasteExtCmds.AccIntfFunc deliverer)
				{
					if (cmd.isOpenCmd())
					{
						return mm.openCmd(state, deliverer);
					}
					if (cmd.isSetFormatCmd())
					{
						return mm.setFormatCmd(state, cmd.asSetFormatCmd(), deliverer);
					}
					if (cmd.isCloseCmd())
					{
						return mm.closeCmd(state, deliverer);
					}
					if (cmd.isOkPressedCmd())
					{
						return mm.okPressedCmd(state, deliverer);
					}
					if (cmd.isCancelPressedCmd())
					{
						return mm.cancelPressedCmd(state, deliverer);
					}
					throw ocean.common.Err.errM(cmd);
				}
			}
		}

		/// <summary>
		/// Keeps a mutable current state shared by both of its interfaces, so calls through getIntf
		/// and getMMIntf can be mixed and each one sees the state left by the previous call.
		/// </summary>
		public class InvokerST
		{
			private PasteDialogState state;
			private readonly MMST mm;
			private readonly MMIntfST mmIntf;
			private readonly PasteExtCmds.AccST acc;

			/// <summary>
			/// Whichever function shape is given, the other is derived through NianioConvFunc, so
			/// both interfaces are always available.
			/// </summary>
			public static InvokerST create(PasteDialogState state, NianioFunc func)
			{
				return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
			}

			public static InvokerST create(PasteDialogState state, NianioMMFunc func)
			{
				return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
			}

			private InvokerST(PasteDialogState state, NianioFunc func, NianioMMFunc mmFunc)
			{
				acc = new PasteExtCmds.AccST();
				this.state = state;
				mm = new MyIntf(this, func);
				mmIntf = new MyMMIntf(this, mmFunc);
			}
			public virtual PasteDialogState getResult()
			{
				return state;
			}
			public virtual MMST getIntf()
			{
				return mm;
			}
			public virtual MMIntfST getMMIntf()
			{
				return mmIntf;
			}
			/// <summary>
			/// Returns what the accumulator has gathered from the deliverer passed to every call so
			/// far.
			/// </summary>
			public virtual PasteExtCmds getExternalCmds()
			{
				return acc.getResult();
			}

			private class MyIntf : MMST
			{
				private readonly InvokerST invoker;

				private readonly NianioFunc func;

				public MyIntf(InvokerST invoker, NianioFunc func)
				{
					this.invoker = invoker;
					this.func = func;
				}
				/// <summary>
				/// Feeds the current state and the shared accumulator to the function, then stores
				/// the returned state as the new current one.
				/// </summary>
				public virtual void invoke(PasteCmd cmd)
				{
					invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
				}
			}

			private class MyMMIntf : MMIntfST
			{
				private readonly InvokerST invoker;

				private readonly NianioMMFunc func;

				public MyMMIntf(InvokerST invoker, NianioMMFunc func)
				{
					this.invoker = invoker;
					this.func = func;
				}
				public virtual void openCmd()
				{
					invoker.state = func.openCmd(invoker.state, invoker.acc);
				}
				public virtual void setFormatCmd(ClipDataFormat value)
				{
					invoker.state = func.setFormatCmd(invoker.state, value, invoker.acc);
				}
				public virtual void closeCmd()
				{
					invoker.state = func.closeCmd(invoker.state, invoker.acc);
				}
				public virtual void okPressedCmd()
				{
					invoker.state = func.okPressedCmd(invoker.state, invoker.acc);
				}
				public virtual void cancelPressedCmd()
				{
					invoker.state = func.cancelPressedCmd(invoker.state, invoker.acc);
				}
			}
		}

		public interface MMIntfST
		{
			void openCmd();
			void setFormatCmd(ClipDataFormat value);
			void closeCmd();
			void okPressedCmd();
			void cancelPressedCmd();
		}

		public interface MMST
		{
			void invoke(PasteCmd cmd);
		}

		public interface NianioFunc
		{
			PasteDialogState invoke(PasteDialogState state, PasteCmd cmd, PasteExtCmds.AccIntfFunc deliverer);
		}

		public interface NianioMMFunc
		{
			PasteDialogState openCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer);
			PasteDialogState setFormatCmd(PasteDialogState state, ClipDataFormat value, PasteExtCmds.AccIntfFunc deliverer);
			PasteDialogState closeCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer);
			PasteDialogState okPressedCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer);
			PasteDialogState cancelPressedCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer);
		}
	}
}
