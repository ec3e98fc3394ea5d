/*
 * An immutable command value with five cases, tagged by the integer variant: set XML file path
 * (0), set XSD file path (1), XML browse pressed (2), XSD browse pressed (3) and last history
 * chosen (4). Cases 0, 1 and 4 carry a payload in value; cases 2 and 3 carry none and are shared
 * instances. The nested converters let a handler be written either as one invoke method that takes
 * a command or as one method per case, and turn either form into the other. InvokerST holds a
 * current state and an accumulator of external commands, and replaces that state with the
 * handler's result on each call made through either of its two interfaces.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using System.ComponentModel;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourceXmlStepCmd : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash of the payload-free cases, and stored instead of any computed hash
		/// that comes out as 0.
		/// </summary>
		private const int TYPE_HASH = 936427804;
		/// <summary>
		/// Lazily cached hash code, where 0 means not yet computed; it is filled in by GetHashCode,
		/// which is why it is not readonly.
		/// </summary>
		private int hash;
		/// <summary>
		/// Single shared instances for the two browse cases; their factories return these, so every
		/// browse command of one kind is the same reference.
		/// </summary>
		private static readonly DataSourceXmlStepCmd CONST_XMLBROWSEBUTTONPRESSEDCMD = new DataSourceXmlStepCmd(2);
		private static readonly DataSourceXmlStepCmd CONST_XSDBROWSEBUTTONPRESSEDCMD = new DataSourceXmlStepCmd(3);
		/// <summary>
		/// 0 = set XML file, 1 = set XSD file, 2 = XML browse, 3 = XSD browse, 4 = last history
		/// chosen; only the factories set it, and they use only these values.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// A string for cases 0 and 1, a DatabaseServerOption for case 4, and null for cases 2 and
		/// 3; eq and GetHashCode rely on this split.
		/// </summary>
		private readonly object value;
		
		/// <summary>
		/// Payload-free constructor, used only to build the two shared browse instances.
		/// </summary>
		private DataSourceXmlStepCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Payload constructor; the ensure check rejects a null payload, so a command with a
		/// payload never holds null in value.
		/// </summary>
		private DataSourceXmlStepCmd(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public virtual bool isSetXmlFileCmd()
		{
			return this.variant == 0;
		}
		
		/// <summary>
		/// Checks the variant before casting, so calling this on another case fails the ensure
		/// check instead of returning a wrongly cast value.
		/// </summary>
		public virtual string asSetXmlFileCmd()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetXmlFileCmd());
			return (string)value;
		}
		
		/// <summary>
		/// A null path is rejected by the payload constructor's ensure check.
		/// </summary>
		public static DataSourceXmlStepCmd createSetXmlFileCmd(string value)
		{
			return new DataSourceXmlStepCmd(0, value);
		}
		
		public virtual bool isSetXsdFileCmd()
		{
			return this.variant == 1;
		}
		
		public virtual string asSetXsdFileCmd()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetXsdFileCmd());
			return (string)value;
		}
		
		public static DataSourceXmlStepCmd createSetXsdFileCmd(string value)
		{
			return new DataSourceXmlStepCmd(1, value);
		}
		
		public virtual bool isXmlBrowseButtonPressedCmd()
		{
			return this.variant == 2;
		}
		
		/// <summary>
		/// Allocates nothing; every call returns the same instance.
		/// </summary>
		public static DataSourceXmlStepCmd createXmlBrowseButtonPressedCmd()
		{
			return DataSourceXmlStepCmd.CONST_XMLBROWSEBUTTONPRESSEDCMD;
		}
		
		public virtual bool isXsdBrowseButtonPressedCmd()
		{
			return this.variant == 3;
		}
		
		public static DataSourceXmlStepCmd createXsdBrowseButtonPressedCmd()
		{
			return DataSourceXmlStepCmd.CONST_XSDBROWSEBUTTONPRESSEDCMD;
		}
		
		public virtual bool isSetLastHistoryChosenCmd()
		{
			return this.variant == 4;
		}
		
		public virtual genrap.config.DatabaseServerOption asSetLastHistoryChosenCmd()
		{
			schema.runtime.err.SchemaException.ensure(this.isSetLastHistoryChosenCmd());
			return (genrap.config.DatabaseServerOption)value;
		}
		
		public static DataSourceXmlStepCmd createSetLastHistoryChosenCmd(genrap.config.DatabaseServerOption value)
		{
			return new DataSourceXmlStepCmd(4, value);
		}
		
		/// <summary>
		/// Accepts exactly the five known cases and throws the exception built by Err.errM for any
		/// other variant.
		/// </summary>
		public virtual void  match()
		{
			if (!this.isSetXmlFileCmd() && !this.isSetXsdFileCmd() && !this.isXmlBrowseButtonPressedCmd() && !this.isXsdBrowseButtonPressedCmd() && !this.isSetLastHistoryChosenCmd())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Calls the accessor of the current case and discards its result, so the variant check and
		/// cast of a payload case run; the browse cases have no payload to unpack.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isSetXmlFileCmd())
			{
				this.asSetXmlFileCmd();
			}
			else if (this.isSetXsdFileCmd())
			{
				this.asSetXsdFileCmd();
			}
			else if (this.isXmlBrowseButtonPressedCmd() || this.isXsdBrowseButtonPressedCmd())
			{
			}
			else if (this.isSetLastHistoryChosenCmd())
			{
				this.asSetLastHistoryChosenCmd();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Payload cases print as name(payload), for example createSetXmlFileCmd("a.xml") gives
		/// setXmlFileCmd(a.xml); the browse cases print their bare name.
		/// </summary>
		public override string  ToString()
		{
			if (this.isSetXmlFileCmd())
			{
				return new java.lang.StringBuffer().append("setXmlFileCmd(").append(this.asSetXmlFileCmd()).append(")").ToString();
			}
			if (this.isSetXsdFileCmd())
			{
				return new java.lang.StringBuffer().append("setXsdFileCmd(").append(this.asSetXsdFileCmd()).append(")").ToString();
			}
			if (this.isXmlBrowseButtonPressedCmd())
			{
				return "xmlBrowseButtonPressedCmd";
			}
			if (this.isXsdBrowseButtonPressedCmd())
			{
				return "xsdBrowseButtonPressedCmd";
			}
			if (this.isSetLastHistoryChosenCmd())
			{
				// The option is appended as an object, so its own string form appears inside the
				// parentheses.
				return new java.lang.StringBuffer().append("setLastHistoryChosenCmd(").append((object)this.asSetLastHistoryChosenCmd()).append(")").ToString();
			}
			// Reached only by a variant outside 0 to 4, which the factories never produce.
			throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary>
		/// The reference check settles the shared browse instances early. Otherwise equality needs
		/// the same variant and equal payloads, so two separate createSetXsdFileCmd("s.xsd") values
		/// are equal through string Equals.
		/// </summary>
		public virtual bool eq(DataSourceXmlStepCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			if (this.variant != obj.variant)
			{
				return false;
			}
			if (this.value == null)
			{
				return obj.value == null;
			}
			return obj.value != null && this.value.Equals(obj.value);
		}
		
		/// <summary>
		/// Anything that is not a DataSourceXmlStepCmd, null included, fails the type test and is
		/// unequal.
		/// </summary>
		public override bool  Equals(object obj)
		{
			return obj is DataSourceXmlStepCmd && this.eq((DataSourceXmlStepCmd)obj);
		}
		
		/// <summary>
		/// The base is variant*(variant-79)+1601, which gives 1601, 1523, 1447, 1373 and 1301 for
		/// variants 0 to 4. Payload cases XOR in the payload hash, using the string hash for
		/// strings, and payload-free cases XOR in TYPE_HASH. For example, XML browse gives 1447 ^
		/// TYPE_HASH.
		/// </summary>
		public override int  GetHashCode()
		{
			if (hash == 0)
			{
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					result ^= !(value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)value);
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// Because 0 marks an empty cache, a real result of 0 is replaced by TYPE_HASH so
				// it is not computed again on every call.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Converts between MMST, one invoke that takes a command, and MMIntfST, one method per
		/// case. The two wrappers are inverses of each other.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConvST
		{
			public MMConvST()
			{
			}
			
			/// <summary>
			/// Each per-case call on the result builds the matching command and passes it to the
			/// given MMST.
			/// </summary>
			public static DataSourceXmlStepCmd.MMIntfST asIntf(DataSourceXmlStepCmd.MMST mm)
			{
				return new DataSourceXmlStepCmd.MMConvST.MyMMIntf(mm);
			}
			
			/// <summary>
			/// Each command given to the result's invoke is unpacked and routed to the matching
			/// method of the given MMIntfST.
			/// </summary>
			public static DataSourceXmlStepCmd.MMST asSimple(DataSourceXmlStepCmd.MMIntfST mm)
			{
				return new DataSourceXmlStepCmd.MMConvST.MyMM(mm);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(42)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceXmlStepCmd+MMST;")]
			private class MyMM : DataSourceXmlStepCmd.MMST
			{
				public MyMM(DataSourceXmlStepCmd.MMIntfST mm)
				{
					this.mm = mm;
				}
				
				/// <summary>
				/// The order of the checks does not matter because variants do not overlap; a
				/// command that matches no case throws the exception built by Err.err.
				/// </summary>
				public virtual void  invoke(DataSourceXmlStepCmd cmd)
				{
					if (cmd.isSetXmlFileCmd())
					{
						mm.setXmlFileCmd(cmd.asSetXmlFileCmd());
					}
					else if (cmd.isSetXsdFileCmd())
					{
						mm.setXsdFileCmd(cmd.asSetXsdFileCmd());
					}
					else if (cmd.isXmlBrowseButtonPressedCmd())
					{
						mm.xmlBrowseButtonPressedCmd();
					}
					else if (cmd.isXsdBrowseButtonPressedCmd())
					{
						mm.xsdBrowseButtonPressedCmd();
					}
					else if (cmd.isSetLastHistoryChosenCmd())
					{
						mm.setLastHistoryChosenCmd(cmd.asSetLastHistoryChosenCmd());
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
				
				private readonly DataSourceXmlStepCmd.MMIntfST mm;
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceXmlStepCmd+MMIntfST;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMMIntf : DataSourceXmlStepCmd.MMIntfST
			{
				public MyMMIntf(DataSourceXmlStepCmd.MMST mm)
				{
					this.mm = mm;
				}
				
				/// <summary>
				/// Each method rebuilds the command through its public factory, so a null payload
				/// is rejected here exactly as at any other creation.
				/// </summary>
				public virtual void  setXmlFileCmd(string value)
				{
					mm.invoke(DataSourceXmlStepCmd.createSetXmlFileCmd(value));
				}
				
				public virtual void  setXsdFileCmd(string value)
				{
					mm.invoke(DataSourceXmlStepCmd.createSetXsdFileCmd(value));
				}
				
				public virtual void  xmlBrowseButtonPressedCmd()
				{
					mm.invoke(DataSourceXmlStepCmd.createXmlBrowseButtonPressedCmd());
				}
				
				public virtual void  xsdBrowseButtonPressedCmd()
				{
					mm.invoke(DataSourceXmlStepCmd.createXsdBrowseButtonPressedCmd());
				}
				
				public virtual void  setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value)
				{
					mm.invoke(DataSourceXmlStepCmd.createSetLastHistoryChosenCmd(value));
				}
				
				private readonly DataSourceXmlStepCmd.MMST mm;
			}
		}
		/// <summary>
		/// The same two-way conversion for state-transition handlers. The state and the deliverer
		/// pass through unchanged, and the handler's returned state is passed back to the caller.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class NianioConvFunc
		{
			public NianioConvFunc()
			{
			}
			
			public static DataSourceXmlStepCmd.NianioMMFunc asNianioMMFunc(DataSourceXmlStepCmd.NianioFunc mm)
			{
				return new DataSourceXmlStepCmd.NianioConvFunc.MyNianioMMFunc(mm);
			}
			
			public static DataSourceXmlStepCmd.NianioFunc asNianioFunc(DataSourceXmlStepCmd.NianioMMFunc mm)
			{
				return new DataSourceXmlStepCmd.NianioConvFunc.MyNianioFunc(mm);
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceXmlStepCmd+NianioMMFunc;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyNianioMMFunc : DataSourceXmlStepCmd.NianioMMFunc
			{
				public MyNianioMMFunc(DataSourceXmlStepCmd.NianioFunc mm)
				{
					this.mm = mm;
				}
				
				/// <summary>
				/// Returns whatever new state the wrapped single-entry function produces for the
				/// built command.
				/// </summary>
				public virtual DataSourceXmlStepState  setXmlFileCmd(DataSourceXmlStepState state, string value, DataSourceXmlStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, DataSourceXmlStepCmd.createSetXmlFileCmd(value), deliverer);
				}
				
				public virtual DataSourceXmlStepState  setXsdFileCmd(DataSourceXmlStepState state, string value, DataSourceXmlStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, DataSourceXmlStepCmd.createSetXsdFileCmd(value), deliverer);
				}
				
				public virtual DataSourceXmlStepState  xmlBrowseButtonPressedCmd(DataSourceXmlStepState state, DataSourceXmlStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, DataSourceXmlStepCmd.createXmlBrowseButtonPressedCmd(), deliverer);
				}
				
				public virtual DataSourceXmlStepState  xsdBrowseButtonPressedCmd(DataSourceXmlStepState state, DataSourceXmlStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, DataSourceXmlStepCmd.createXsdBrowseButtonPressedCmd(), deliverer);
				}
				
				public virtual DataSourceXmlStepState  setLastHistoryChosenCmd(DataSourceXmlStepState state, genrap.config.DatabaseServerOption value, DataSourceXmlStepExtCmds.AccIntfFunc deliverer)
				{
					return mm.invoke(state, DataSourceXmlStepCmd.createSetLastHistoryChosenCmd(value), deliverer);
				}
				
				private readonly DataSourceXmlStepCmd.NianioFunc mm;
			}
			
			[com.ms.vjsharp.cor.JavaFlags(42)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceXmlStepCmd+NianioFunc;")]
			private class MyNianioFunc : DataSourceXmlStepCmd.NianioFunc
			{
				public MyNianioFunc(DataSourceXmlStepCmd.NianioMMFunc mm)
				{
					this.mm = mm;
				}
				
				/// <summary>
				/// Routes the command to the per-case method and returns its new state; an unknown
				/// variant throws the exception built by Err.errM.
				/// </summary>
				public virtual DataSourceXmlStepState  invoke(DataSourceXmlStepState state, DataSourceXmlStepCmd cmd, DataSourceXmlStepExtCmds.AccIntfFunc deliverer)
				{
					if (cmd.isSetXmlFileCmd())
					{
						return mm.setXmlFileCmd(state, cmd.asSetXmlFileCmd(), deliverer);
					}
					if (cmd.isSetXsdFileCmd())
					{
						return mm.setXsdFileCmd(state, cmd.asSetXsdFileCmd(), deliverer);
					}
					if (cmd.isXmlBrowseButtonPressedCmd())
					{
						return mm.xmlBrowseButtonPressedCmd(state, deliverer);
					}
					if (cmd.isXsdBrowseButtonPressedCmd())
					{
						return mm.xsdBrowseButtonPressedCmd(state, deliverer);
					}
					if (cmd.isSetLastHistoryChosenCmd())
					{
						return mm.setLastHistoryChosenCmd(state, cmd.asSetLastHistoryChosenCmd(), deliverer);
					}
					throw ocean.common.Err.errM(cmd);
				}
				
				private readonly DataSourceXmlStepCmd.NianioMMFunc mm;
			}
		}
		/// <summary>
		/// Runs commands against a stored state, one after another. Each command sees the state
		/// left by the one before it, and external commands are collected in one accumulator across
		/// all calls.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class InvokerST
		{
			/// <summary>
			/// Current state, replaced after every command; it is read by getResult.
			/// </summary>
			private DataSourceXmlStepState state;
			private readonly DataSourceXmlStepCmd.MMST mm;
			private readonly DataSourceXmlStepCmd.MMIntfST mmIntf;
			/// <summary>
			/// A single accumulator for the invoker's lifetime; it is passed as the deliverer to
			/// every handler call.
			/// </summary>
			private readonly DataSourceXmlStepExtCmds.AccST acc;
			
			/// <summary>
			/// Whichever handler form is given, the other is derived through NianioConvFunc, so
			/// getIntf and getMMIntf run the same logic.
			/// </summary>
			public static DataSourceXmlStepCmd.InvokerST create(DataSourceXmlStepState state, DataSourceXmlStepCmd.NianioFunc func)
			{
				return new DataSourceXmlStepCmd.InvokerST(state, func, DataSourceXmlStepCmd.NianioConvFunc.asNianioMMFunc(func));
			}
			
			public static DataSourceXmlStepCmd.InvokerST create(DataSourceXmlStepState state, DataSourceXmlStepCmd.NianioMMFunc func)
			{
				return new DataSourceXmlStepCmd.InvokerST(state, DataSourceXmlStepCmd.NianioConvFunc.asNianioFunc(func), func);
			}
			
			/// <summary>
			/// The wrappers keep a reference to this invoker rather than copies of state and acc,
			/// so they always read the latest state at call time.
			/// </summary>
			private InvokerST(DataSourceXmlStepState state, DataSourceXmlStepCmd.NianioFunc func, DataSourceXmlStepCmd.NianioMMFunc mmFunc)
			{
				acc = new DataSourceXmlStepExtCmds.AccST();
				this.state = state;
				this.mm = new DataSourceXmlStepCmd.InvokerST.MyIntf(this, func);
				this.mmIntf = new DataSourceXmlStepCmd.InvokerST.MyMMIntf(this, mmFunc);
			}
			
			/// <summary>
			/// Returns the state after all commands run so far; nothing resets it.
			/// </summary>
			public virtual DataSourceXmlStepState  getResult()
			{
				return state;
			}
			
			public virtual DataSourceXmlStepCmd.MMST  getIntf()
			{
				return mm;
			}
			
			public virtual DataSourceXmlStepCmd.MMIntfST  getMMIntf()
			{
				return mmIntf;
			}
			
			/// <summary>
			/// Returns what the handlers delivered into the accumulator during the calls made so
			/// far.
			/// </summary>
			public virtual DataSourceXmlStepExtCmds  getExternalCmds()
			{
				return acc.getResult();
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceXmlStepCmd+MMST;")]
			[com.ms.vjsharp.cor.JavaFlags(34)]
			[com.ms.vjsharp.cor.InnerAttribute()]
			private class MyIntf : DataSourceXmlStepCmd.MMST
			{
				public MyIntf(DataSourceXmlStepCmd.InvokerST owner, DataSourceXmlStepCmd.NianioFunc func)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
					this.func = func;
				}
				
				public virtual void  invoke(DataSourceXmlStepCmd cmd)
				{
					// Reads the current state, applies the command and stores the result, which
					// makes the calls a left-to-right fold over the commands.
					owner.state = func.invoke(owner.state, cmd, owner.acc);
				}
				
				private readonly DataSourceXmlStepCmd.NianioFunc func;
				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				private DataSourceXmlStepCmd.InvokerST owner;
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceXmlStepCmd+MMIntfST;")]
			[com.ms.vjsharp.cor.JavaFlags(34)]
			[com.ms.vjsharp.cor.InnerAttribute()]
			private class MyMMIntf : DataSourceXmlStepCmd.MMIntfST
			{
				public MyMMIntf(DataSourceXmlStepCmd.InvokerST owner, DataSourceXmlStepCmd.NianioMMFunc func)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
					this.func = func;
				}
				
				public virtual void  setXmlFileCmd(string value)
				{
					// Same fold as MyIntf.invoke, but through the per-case method, so no command
					// object is built on this path.
					owner.state = func.setXmlFileCmd(owner.state, value, owner.acc);
				}
				
				public virtual void  setXsdFileCmd(string value)
				{
					owner.state = func.setXsdFileCmd(owner.state, value, owner.acc);
				}
				
				public virtual void  xmlBrowseButtonPressedCmd()
				{
					owner.state = func.xmlBrowseButtonPressedCmd(owner.state, owner.acc);
				}
				
				public virtual void  xsdBrowseButtonPressedCmd()
				{
					owner.state = func.xsdBrowseButtonPressedCmd(owner.state, owner.acc);
				}
				
				public virtual void  setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value)
				{
					owner.state = func.setLastHistoryChosenCmd(owner.state, value, owner.acc);
				}
				
				private readonly DataSourceXmlStepCmd.NianioMMFunc func;
				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				private DataSourceXmlStepCmd.InvokerST owner;
			}
		}
		/// <summary>
		/// Per-case handler with no state; each method matches one variant, and the payload is
		/// passed as a parameter where the case has one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface()]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MMIntfST
		{
			void  setXmlFileCmd(string value);
			void  setXsdFileCmd(string value);
			void  xmlBrowseButtonPressedCmd();
			void  xsdBrowseButtonPressedCmd();
			void  setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value);
		}
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface()]
		public interface MMST
		{
			void  invoke(DataSourceXmlStepCmd cmd);
		}
		[com.ms.vjsharp.cor.JavaInterface()]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface NianioFunc
		{
			DataSourceXmlStepState  invoke(DataSourceXmlStepState state, DataSourceXmlStepCmd cmd, DataSourceXmlStepExtCmds.AccIntfFunc deliverer);
		}
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface()]
		public interface NianioMMFunc
		{
			DataSourceXmlStepState  setXmlFileCmd(DataSourceXmlStepState state, string value, DataSourceXmlStepExtCmds.AccIntfFunc deliverer);
			DataSourceXmlStepState  setXsdFileCmd(DataSourceXmlStepState state, string value, DataSourceXmlStepExtCmds.AccIntfFunc deliverer);
			DataSourceXmlStepState  xmlBrowseButtonPressedCmd(DataSourceXmlStepState state, DataSourceXmlStepExtCmds.AccIntfFunc deliverer);
			DataSourceXmlStepState  xsdBrowseButtonPressedCmd(DataSourceXmlStepState state, DataSourceXmlStepExtCmds.AccIntfFunc deliverer);
			DataSourceXmlStepState  setLastHistoryChosenCmd(DataSourceXmlStepState state, genrap.config.DatabaseServerOption value, DataSourceXmlStepExtCmds.AccIntfFunc deliverer);
		}
	}
}
