/*
 * Defines the commands that change a PromptSetFromList as a tagged value whose integer variant
 * selects one of four cases: toggle enabled (0, no payload), kind change (1), static-list change
 * (2) and dynamic-list change (3). Nested adapters convert between handlers taking a whole command
 * and handlers with one method per case, both as callbacks (MMST/MMIntfST) and as state-returning
 * functions (NianioFunc/NianioMMFunc). InvokerST holds a current state and an accumulator: callers
 * create it, send commands through either interface, then read getResult and getExternalCmds.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using genrap.ui.appLogic.mgrs.prompting.types;
	using java.lang;
	using ocean.common;
	using schema.runtime.err;
	using System;

	public class PromptSetFromListCmd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 909602196;
		private int hash;
		/// <summary>
		/// Shared instance for the payload-free toggle case; createToggleEnabled always returns it,
		/// so toggle commands are the same reference.
		/// </summary>
		private static readonly PromptSetFromListCmd CONST_TOGGLEENABLED = new PromptSetFromListCmd(0);
		private readonly int variant;
		/// <summary>
		/// Payload for variants 1 to 3, typed per variant and cast back by the as* methods; it is
		/// null only for the toggle variant.
		/// </summary>
		private readonly object value;
		private PromptSetFromListCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used by the three create* factories that carry a value. A null payload is rejected here,
		/// at construction, rather than later in an as* accessor.
		/// </summary>
		private PromptSetFromListCmd(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PromptSetFromListCmd createToggleEnabled()
		{
			return PromptSetFromListCmd.CONST_TOGGLEENABLED;
		}

		public static PromptSetFromListCmd createInputKindChangeTo(PromptSetFromListKind value)
		{
			return new PromptSetFromListCmd(1, value);
		}

		public static PromptSetFromListCmd createStaticChanged(PromptSetFromStaticListCmd value)
		{
			return new PromptSetFromListCmd(2, value);
		}

		public static PromptSetFromListCmd createDynamicChanged(PromptSetFromDynamicListCmd value)
		{
			return new PromptSetFromListCmd(3, value);
		}

		public virtual bool isToggleEnabled()
		{
			return (this.variant != 0 ? false : true);
		}

		public virtual bool isInputKindChangeTo()
		{
			return (this.variant == 1 ? true : false);
		}

		/// <summary>
		/// Checks that the variant is 1 before casting, so calling an as* method for the wrong case
		/// fails in ensure instead of with a cast error. The other two as* methods work the same
		/// way for variants 2 and 3.
		/// </summary>
		public virtual PromptSetFromListKind asInputKindChangeTo()
		{
			schema.runtime.err.SchemaException.ensure(this.isInputKindChangeTo());
			return (PromptSetFromListKind)this.value;
		}

		public virtual bool isStaticChanged()
		{
			return (this.variant == 2 ? true : false);
		}

		public virtual PromptSetFromStaticListCmd asStaticChanged()
		{
			schema.runtime.err.SchemaException.ensure(this.isStaticChanged());
			return (PromptSetFromStaticListCmd)this.value;
		}

		public virtual bool isDynamicChanged()
		{
			return (this.variant == 3 ? true : false);
		}

		public virtual PromptSetFromDynamicListCmd asDynamicChanged()
		{
			schema.runtime.err.SchemaException.ensure(this.isDynamicChanged());
			return (PromptSetFromDynamicListCmd)this.value;
		}

		/// <summary>
		/// Only confirms that the variant is one of the four known cases and throws Err.errM
		/// otherwise; it runs no handler.
		/// </summary>
		public virtual void match()
		{
			if (!this.isToggleEnabled())
			{
				if (!this.isInputKindChangeTo())
				{
					if (!this.isStaticChanged())
					{
						if (!this.isDynamicChanged())
						{
							throw Err.errM(this);
						}
					}
				}
			}
		}

		/// <summary>
		/// Like match, but also calls the matching as* accessor, which re-checks the variant and
		/// casts the payload; the results are discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (!this.isToggleEnabled())
			{
				if (!this.isInputKindChangeTo())
				{
					if (!this.isStaticChanged())
					{
						if (!this.isDynamicChanged())
						{
							throw Err.errM(this);
						}
						else
						{
							this.asDynamicChanged();
						}
					}
					else
					{
						this.asStaticChanged();
					}
				}
				else
				{
					this.asInputKindChangeTo();
				}
			}
		}

		/// <summary>
		/// Produces "toggleEnabled", or the case name with the payload in parentheses, for example
		/// inputKindChangeTo(&lt;kind text&gt;). An unknown variant throws SchemaException.err, and
		/// the chains of temporaries all end in obj.
		/// </summary>
		public override string ToString()
		{
			string obj;
			string str;
			string str1;
			string str2;
			if (!this.isToggleEnabled())
			{
				if (!this.isInputKindChangeTo())
				{
					if (!this.isStaticChanged())
					{
						if (!this.isDynamicChanged())
						{
							throw SchemaException.err();
						}
						else
						{
							str2 = (new java.lang.StringBuffer()).append("dynamicChanged(").append((object)this.asDynamicChanged()).append(")").ToString();
							obj = str2;
						}
					}
					else
					{
						str1 = (new java.lang.StringBuffer()).append("staticChanged(").append((object)this.asStaticChanged()).append(")").ToString();
						str = str1;
						str2 = str;
						obj = str2;
					}
				}
				else
				{
					str = (new java.lang.StringBuffer()).append("inputKindChangeTo(").append((object)this.asInputKindChangeTo()).append(")").ToString();
					str1 = str;
					str = str1;
					str2 = str;
					obj = str2;
				}
			}
			else
			{
				str2 = "toggleEnabled";
				obj = str2;
			}
			return obj;
		}

		/// <summary>
		/// Two commands are equal when their variants match and their payloads are both null or
		/// equal under Equals. The shared toggle instance is caught by the reference check.
		/// </summary>
		public virtual bool eq(PromptSetFromListCmd obj)
		{
			bool flag;
			if (obj != null)
			{
				if ((object)this == (object)obj)
				{
					flag = true;
				}
				else if (this.variant != obj.variant)
				{
					flag = false;
				}
				else if ((this.value == null ? obj.value != null : (obj.value == null || !this.value.Equals(obj.value))))
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public override bool Equals(object obj)
		{
			return (obj is PromptSetFromListCmd ? this.eq((PromptSetFromListCmd)obj) : false);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds from the variant so that each case starts from a different value before
				// the payload is mixed in: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives
				// 1373.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int num1 = num;
					object obj = this.value;
					// String payloads are hashed with StringImpl.hashCode instead of .NET
					// GetHashCode; other payloads use their own GetHashCode.
					num = num1 ^ (!(obj is string) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
				}
				else
				{
					// Only the toggle case has no payload, so its seed 1601 is XORed with the type
					// constant instead.
					num = num ^ 909602196;
				}
				// Zero is reserved for the empty cache, so a zero result is stored as the type
				// constant instead.
				this.hash = (num != 0 ? num : 909602196);
			}
			return this.hash;
		}

		/// <summary>
		/// Converts between MMST, which takes a whole command, and MMIntfST, which has one method
		/// per case; each wrapper only forwards to the object it wraps.
		/// </summary>
		public class MMConvST
		{
			public static PromptSetFromListCmd.MMIntfST asIntf(PromptSetFromListCmd.MMST mm)
			{
				return new PromptSetFromListCmd.MMConvST.MyMMIntf(mm);
			}

			public static PromptSetFromListCmd.MMST asSimple(PromptSetFromListCmd.MMIntfST mm)
			{
				return new PromptSetFromListCmd.MMConvST.MyMM(mm);
			}

			public MMConvST()
			{
			}

			private class MyMM : PromptSetFromListCmd.MMST
			{
				private readonly PromptSetFromListCmd.MMIntfST mm;

				public MyMM(PromptSetFromListCmd.MMIntfST mm)
				{
					this.mm = mm;
				}

				/// <summary>
				/// Dispatches on the variant to the matching MMIntfST method, unpacking the
				/// payload; an unknown variant throws Err.err.
				/// </summary>
				public virtual void invoke(PromptSetFromListCmd cmd)
				{
					if (cmd.isToggleEnabled())
					{
						this.mm.toggleEnabled();
					}
					else if (cmd.isInputKindChangeTo())
					{
						this.mm.inputKindChangeTo(cmd.asInputKindChangeTo());
					}
					else if (cmd.isStaticChanged())
					{
						this.mm.staticChanged(cmd.asStaticChanged());
					}
					else if (!cmd.isDynamicChanged())
					{
						throw Err.err();
					}
					else
					{
						this.mm.dynamicChanged(cmd.asDynamicChanged());
					}
				}
			}

			private class MyMMIntf : PromptSetFromListCmd.MMIntfST
			{
				private readonly PromptSetFromListCmd.MMST mm;

				public MyMMIntf(PromptSetFromListCmd.MMST mm)
				{
					this.mm = mm;
				}

				/// <summary>
				/// Each method builds the command for its case and hands it to the wrapped
				/// MMST.invoke; this one reuses the shared toggle instance.
				/// </summary>
				public virtual void toggleEnabled()
				{
					this.mm.invoke(PromptSetFromListCmd.createToggleEnabled());
				}

				public virtual void inputKindChangeTo(PromptSetFromListKind value)
				{
					this.mm.invoke(PromptSetFromListCmd.createInputKindChangeTo(value));
				}

				public virtual void staticChanged(PromptSetFromStaticListCmd value)
				{
					this.mm.invoke(PromptSetFromListCmd.createStaticChanged(value));
				}

				public virtual void dynamicChanged(PromptSetFromDynamicListCmd value)
				{
					this.mm.invoke(PromptSetFromListCmd.createDynamicChanged(value));
				}
			}
		}

		/// <summary>
		/// Does the same two-way conversion as MMConvST, but for functions that take the current
		/// state and an external-command deliverer and return the new state.
		/// </summary>
		public class NianioConvFunc
		{
			public static PromptSetFromListCmd.NianioMMFunc asNianioMMFunc(PromptSetFromListCmd.NianioFunc mm)
			{
				return new PromptSetFromListCmd.NianioConvFunc.MyNianioMMFunc(mm);
			}

			public static PromptSetFromListCmd.NianioFunc asNianioFunc(PromptSetFromListCmd.NianioMMFunc mm)
			{
				return new PromptSetFromListCmd.NianioConvFunc.MyNianioFunc(mm);
			}

			public NianioConvFunc()
			{
			}

			private class MyNianioFunc : PromptSetFromListCmd.NianioFunc
			{
				private readonly PromptSetFromListCmd.NianioMMFunc mm;

				public MyNianioFunc(PromptSetFromListCmd.NianioMMFunc mm)
				{
					this.mm = mm;
				}

				/// <summary>
				/// Routes the command to the NianioMMFunc method for its case, passing state and
				/// deliverer through unchanged and returning that method's new state. An unknown
				/// variant throws Err.errM.
				/// </summary>
				public virtual PromptSetFromList invoke(PromptSetFromList state, PromptSetFromListCmd cmd, PromptSetFromListExtCmds.AccIntfFunc deliverer)
				{
					if (cmd.isToggleEnabled())
					{
						return this.mm.toggleEnabled(state, deliverer);
					}
					else if (cmd.isInputKindChangeTo())
					{
						return this.mm.inputKindChangeTo(state, cmd.asInputKindChangeTo(), deliverer);
					}
					else if (cmd.isStaticChanged())
					{
						return this.mm.staticChanged(state, cmd.asStaticChanged(), deliverer);
					}
					else if (!cmd.isDynamicChanged())
					{
						throw Err.errM(cmd);
					}
					else
					{
						return this.mm.dynamicChanged(state, cmd.asDynamicChanged(), deliverer);
					}
				}
			}

			private class MyNianioMMFunc : PromptSetFromListCmd.NianioMMFunc
			{
				private readonly PromptSetFromListCmd.NianioFunc mm;

				public MyNianioMMFunc(PromptSetFromListCmd.NianioFunc mm)
				{
					this.mm = mm;
				}

				/// <summary>
				/// Each method rebuilds the command for its case and returns whatever the wrapped
				/// NianioFunc.invoke returns for it.
				/// </summary>
				public virtual PromptSetFromList toggleEnabled(PromptSetFromList state, PromptSetFromListExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PromptSetFromListCmd.createToggleEnabled(), deliverer);
				}

				public virtual PromptSetFromList inputKindChangeTo(PromptSetFromList state, PromptSetFromListKind value, PromptSetFromListExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PromptSetFromListCmd.createInputKindChangeTo(value), deliverer);
				}

				public virtual PromptSetFromList staticChanged(PromptSetFromList state, PromptSetFromStaticListCmd value, PromptSetFromListExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PromptSetFromListCmd.createStaticChanged(value), deliverer);
				}

				public virtual PromptSetFromList dynamicChanged(PromptSetFromList state, PromptSetFromDynamicListCmd value, PromptSetFromListExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PromptSetFromListCmd.createDynamicChanged(value), deliverer);
				}
			}
		}

		/// <summary>
		/// Runs commands against one PromptSetFromList kept in state. Each command sent through
		/// getIntf or getMMIntf replaces state in turn, so later commands see the results of
		/// earlier ones, and external commands they deliver collect in acc.
		/// </summary>
		public class InvokerST
		{
			private PromptSetFromList state;
			private readonly PromptSetFromListCmd.MMST mm;
			private readonly PromptSetFromListCmd.MMIntfST mmIntf;
			private readonly PromptSetFromListExtCmds.AccST acc;
			/// <summary>
			/// The given function serves one interface directly and, wrapped by NianioConvFunc, the
			/// other; the second overload does the reverse, so both interfaces run the same logic.
			/// </summary>
			public static PromptSetFromListCmd.InvokerST create(PromptSetFromList state, PromptSetFromListCmd.NianioFunc func)
			{
				return new PromptSetFromListCmd.InvokerST(state, func, PromptSetFromListCmd.NianioConvFunc.asNianioMMFunc(func));
			}

			public static PromptSetFromListCmd.InvokerST create(PromptSetFromList state, PromptSetFromListCmd.NianioMMFunc func)
			{
				return new PromptSetFromListCmd.InvokerST(state, PromptSetFromListCmd.NianioConvFunc.asNianioFunc(func), func);
			}

			/// <summary>
			/// A fresh accumulator is created per invoker, so external commands from different
			/// invokers are collected separately.
			/// </summary>
			private InvokerST(PromptSetFromList state, PromptSetFromListCmd.NianioFunc func, PromptSetFromListCmd.NianioMMFunc mmFunc)
			{
				this.acc = new PromptSetFromListExtCmds.AccST();
				this.state = state;
				this.mm = new PromptSetFromListCmd.InvokerST.MyIntf(this, func);
				this.mmIntf = new PromptSetFromListCmd.InvokerST.MyMMIntf(this, mmFunc);
			}

			public virtual PromptSetFromList getResult()
			{
				return this.state;
			}

			public virtual PromptSetFromListCmd.MMST getIntf()
			{
				return this.mm;
			}

			public virtual PromptSetFromListCmd.MMIntfST getMMIntf()
			{
				return this.mmIntf;
			}

			/// <summary>
			/// Returns what the accumulator has collected from the commands run so far.
			/// </summary>
			public virtual PromptSetFromListExtCmds getExternalCmds()
			{
				return this.acc.getResult();
			}

			private class MyIntf : PromptSetFromListCmd.MMST
			{
				private readonly PromptSetFromListCmd.NianioFunc func;
				private PromptSetFromListCmd.InvokerST cam;
				public MyIntf(PromptSetFromListCmd.InvokerST invoker, PromptSetFromListCmd.NianioFunc func)
				{
					this.cam = invoker;
					this.func = func;
				}

				/// <summary>
				/// Passes the current state, the command and the accumulator (as deliverer) to the
				/// function, then stores the returned state; if the function throws, state keeps
				/// its previous value.
				/// </summary>
				public virtual void invoke(PromptSetFromListCmd cmd)
				{
					this.cam.state = this.func.invoke(this.cam.state, cmd, this.cam.acc);
				}
			}

			private class MyMMIntf : PromptSetFromListCmd.MMIntfST
			{
				private readonly PromptSetFromListCmd.NianioMMFunc func;
				private PromptSetFromListCmd.InvokerST can;

				public MyMMIntf(PromptSetFromListCmd.InvokerST invoker, PromptSetFromListCmd.NianioMMFunc func)
				{
					this.can = invoker;
					this.func = func;
				}

				/// <summary>
				/// Calls the matching function method with the current state and the accumulator,
				/// then stores the returned state. The other three methods do the same for their
				/// case.
				/// </summary>
				public virtual void toggleEnabled()
				{
					this.can.state = this.func.toggleEnabled(this.can.state, this.can.acc);
				}

				public virtual void inputKindChangeTo(PromptSetFromListKind value)
				{
					this.can.state = this.func.inputKindChangeTo(this.can.state, value, this.can.acc);
				}

				public virtual void staticChanged(PromptSetFromStaticListCmd value)
				{
					this.can.state = this.func.staticChanged(this.can.state, value, this.can.acc);
				}

				public virtual void dynamicChanged(PromptSetFromDynamicListCmd value)
				{
					this.can.state = this.func.dynamicChanged(this.can.state, value, this.can.acc);
				}
			}
		}

		/// <summary>
		/// Per-case handler shape; NianioMMFunc below is its state-returning counterpart, with the
		/// state and deliverer added to each method.
		/// </summary>
		public interface MMIntfST
		{
			void toggleEnabled();

			void inputKindChangeTo(PromptSetFromListKind value);

			void staticChanged(PromptSetFromStaticListCmd value);

			void dynamicChanged(PromptSetFromDynamicListCmd value);
		}

		public interface MMST
		{
			void invoke(PromptSetFromListCmd cmd);
		}

		public interface NianioFunc
		{
			PromptSetFromList invoke(PromptSetFromList state, PromptSetFromListCmd cmd, PromptSetFromListExtCmds.AccIntfFunc deliverer);
		}

		public interface NianioMMFunc
		{
			PromptSetFromList toggleEnabled(PromptSetFromList state, PromptSetFromListExtCmds.AccIntfFunc deliverer);

			PromptSetFromList inputKindChangeTo(PromptSetFromList state, PromptSetFromListKind value, PromptSetFromListExtCmds.AccIntfFunc deliverer);

			PromptSetFromList staticChanged(PromptSetFromList state, PromptSetFromStaticListCmd value, PromptSetFromListExtCmds.AccIntfFunc deliverer);

			PromptSetFromList dynamicChanged(PromptSetFromList state, PromptSetFromDynamicListCmd value, PromptSetFromListExtCmds.AccIntfFunc deliverer);
		}
	}
}
