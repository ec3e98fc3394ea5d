/*
 * Defines an immutable command type with seven variants, and adapters for handling it. The
 * variants are a selection change carrying an int, a value change carrying a string, set data
 * carrying StaticListData, and four variants with no payload. A handler can take the whole command
 * (MMST, NianioFunc) or have one method per variant (MMIntfST, NianioMMFunc). MMConvST and
 * NianioConvFunc wrap each form as the other, either by packing arguments into a command or by
 * dispatching on its tag. The Nianio forms transform state: they take the current
 * PromptSetFromStaticList and a deliverer and return the next state. InvokerST holds that state
 * and offers both handler forms over the same state and accumulator; after a series of calls it
 * yields the final state through getResult and the collected outgoing commands through
 * getExternalCmds.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types

{
	/// <summary>
	/// Prompt listPrompt fromStaticList - commands for prompt manager<br />
	/// Okienko, do którego przekazujemy sterowanie
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetFromStaticListCmd
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Same number that GetHashCode mixes in for variants without a payload and uses in place
		/// of a zero hash.
		/// </summary>
		private const int TYPE_HASH = 653065542;
		/// <summary>
		/// Lazily computed hash cache; 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash = 0;
		/// <summary>
		/// Variants without a payload are shared singletons, so createValueAdded,
		/// createValueRemoved, createRevalidate and createRequestFocus return the same instance on
		/// every call, and eq's reference check short-circuits for them.
		/// </summary>
		private static readonly PromptSetFromStaticListCmd CONST_VALUEADDED = new PromptSetFromStaticListCmd(2);
		private static readonly PromptSetFromStaticListCmd CONST_VALUEREMOVED = new PromptSetFromStaticListCmd(3);
		private static readonly PromptSetFromStaticListCmd CONST_REVALIDATE = new PromptSetFromStaticListCmd(5);
		private static readonly PromptSetFromStaticListCmd CONST_REQUESTFOCUS = new PromptSetFromStaticListCmd(6);
		/// <summary>
		/// Variant tag: 0 selection change, 1 value changed, 2 value added, 3 value removed, 4 set
		/// data, 5 revalidate, 6 request focus; every is, as and dispatch method keys on these
		/// numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload: a boxed java.lang.Integer for variant 0, a string for variant 1, StaticListData
		/// for variant 4, and null for the rest.
		/// </summary>
		private readonly object value;

		/// <summary>
		/// Used only by the four singletons above, so their value stays null.
		/// </summary>
		private PromptSetFromStaticListCmd(
			int variant)
		
		{
			this.variant = variant;
			this.value = null;
		}

		private PromptSetFromStaticListCmd(
			int variant,
			object value)
		
		{
			// Variants that carry a payload reject null here, so createValueChanged(null) or
			// createSetData(null) fails at construction; the true && prefix does not change the
			// test.
			schema.runtime.err.SchemaException.ensure(true && value != null);
			
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// selection change
		/// </summary>
		public static PromptSetFromStaticListCmd createSelectionChange(
			int value)
		
		{
			// The int is boxed because value is an object field; asSelectionChange unboxes it
			// again.
			return new PromptSetFromStaticListCmd(0, new java.lang.Integer(value));
		}

		/// <summary>
		/// value change
		/// </summary>
		public static PromptSetFromStaticListCmd createValueChanged(
			string value)
		
		{
			return new PromptSetFromStaticListCmd(1, value);
		}

		/// <summary>
		/// value added
		/// </summary>
		public static PromptSetFromStaticListCmd createValueAdded()
		
		{
			return PromptSetFromStaticListCmd.CONST_VALUEADDED;
		}

		/// <summary>
		/// value deleted
		/// </summary>
		public static PromptSetFromStaticListCmd createValueRemoved()
		
		{
			return PromptSetFromStaticListCmd.CONST_VALUEREMOVED;
		}

		/// <summary>
		/// set state data
		/// </summary>
		public static PromptSetFromStaticListCmd createSetData(
			StaticListData value)
		
		{
			return new PromptSetFromStaticListCmd(4, value);
		}

		/// <summary>
		/// perform revalidation
		/// </summary>
		public static PromptSetFromStaticListCmd createRevalidate()
		
		{
			return PromptSetFromStaticListCmd.CONST_REVALIDATE;
		}

		/// <summary>
		/// request focus
		/// </summary>
		public static PromptSetFromStaticListCmd createRequestFocus()
		
		{
			return PromptSetFromStaticListCmd.CONST_REQUESTFOCUS;
		}

		/// <summary>
		/// Packs the two defaults into StaticListData, the same packing every setData adapter below
		/// performs; handlers unpack it with tryGetDefaultNew and tryGetDefaultSelected.
		/// </summary>
		public static PromptSetFromStaticListCmd mkSetData(
			string defaultNewOrNull,
			genrap.reportschema.document.StaticValueList defaultSelectedOrNull)
		
		{
			return createSetData(StaticListData.create(defaultNewOrNull, defaultSelectedOrNull));
		}

		public virtual bool isSelectionChange()
		
		{
			return variant == 0;
		}

		/// <summary>
		/// Checks the tag before casting, so calling it on another variant fails the ensure check;
		/// asValueChanged and asSetData guard their casts the same way.
		/// </summary>
		public virtual int asSelectionChange()
		
		{
			schema.runtime.err.SchemaException.ensure(isSelectionChange());
			return ((java.lang.Integer)value).intValue();
		}

		public virtual bool isValueChanged()
		
		{
			return variant == 1;
		}

		public virtual string asValueChanged()
		
		{
			schema.runtime.err.SchemaException.ensure(isValueChanged());
			return (string)value;
		}

		public virtual bool isValueAdded()
		
		{
			return variant == 2;
		}

		public virtual bool isValueRemoved()
		
		{
			return variant == 3;
		}

		public virtual bool isSetData()
		
		{
			return variant == 4;
		}

		public virtual StaticListData asSetData()
		
		{
			schema.runtime.err.SchemaException.ensure(isSetData());
			return (StaticListData)value;
		}

		public virtual bool isRevalidate()
		
		{
			return variant == 5;
		}

		public virtual bool isRequestFocus()
		
		{
			return variant == 6;
		}

		/// <summary>
		/// Only verifies that the tag is one of the seven known variants and throws with this
		/// command attached otherwise; the branch bodies are empty.
		/// </summary>
		public virtual void match()
		
		{
			do {
				if (isSelectionChange()) {
				} else if (isValueChanged()) {
				} else if (isValueAdded()) {
				} else if (isValueRemoved()) {
				} else if (isSetData()) {
				} else if (isRevalidate()) {
				} else if (isRequestFocus()) {
				} else {
					throw ocean.common.Err.errM(this);
				}
			} while (false);
		}

		/// <summary>
		/// Like match, but also runs the accessor of each variant that carries a payload,
		/// exercising its ensure check and cast.
		/// </summary>
		public virtual void matchUnpack()
		
		{
			do {
				if (isSelectionChange()) {
					asSelectionChange();
				} else if (isValueChanged()) {
					asValueChanged();
				} else if (isValueAdded()) {
				} else if (isValueRemoved()) {
				} else if (isSetData()) {
					asSetData();
				} else if (isRevalidate()) {
				} else if (isRequestFocus()) {
				} else {
					throw ocean.common.Err.errM(this);
				}
			} while (false);
		}

		/// <summary>
		/// Renders the variant name, with the payload in parentheses for variants 0, 1 and 4; for
		/// example createSelectionChange(3) renders as selectionChange(3).
		/// </summary>
		public override string ToString()
		
		{
			if (isSelectionChange()) {
				return new java.lang.StringBuffer().append("selectionChange(").append(asSelectionChange()).append(")").ToString();
			} else if (isValueChanged()) {
				return new java.lang.StringBuffer().append("valueChanged(").append(asValueChanged()).append(")").ToString();
			} else if (isValueAdded()) {
				return "valueAdded";
			} else if (isValueRemoved()) {
				return "valueRemoved";
			} else if (isSetData()) {
				// The object cast selects the append(Object) overload, so StaticListData is
				// rendered through its own string form.
				return new java.lang.StringBuffer().append("setData(").append((object)asSetData()).append(")").ToString();
			} else if (isRevalidate()) {
				return "revalidate";
			} else if (isRequestFocus()) {
				return "requestFocus";
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}

		/// <summary>
		/// Two commands are equal when their tags match and their payloads are both null or equal
		/// by Equals; the do/while(false) lets each break fall through to the single return false.
		/// </summary>
		public virtual bool eq(PromptSetFromStaticListCmd obj)
		
		{
			do {
				if (obj == null) {
					return false;
				}
				if (this == obj) {
					return true;
				}
				if (variant == obj.variant) {
					// Payloads are compared by value, so two separate createValueChanged calls
					// with equal strings produce equal commands.
					if (value == null ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))) {
					} else {
						break;
					}
				} else {
					break;
				}
				return true;
			} while (false);
			return false;
		}

		public override bool Equals(object obj)
		
		{
			// Null and objects of other types are unequal because the is test fails for them.
			return obj is PromptSetFromStaticListCmd && eq((PromptSetFromStaticListCmd)obj);
		}

		public override int GetHashCode()
		
		{
			if (hash == 0) {
				// Tag mix: for variant 2 this is 2*(2-79)+1601 = 1447, which is then XORed with
				// the payload hash, or with the type constant when there is no payload.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					// Strings are hashed through StringImpl and other payloads through ObjectImpl,
					// the runtime's hashCode helpers.
					h ^= (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				} else {
					h ^= 653065542;
				}
				// A zero result would look like an empty cache and be recomputed on every call, so
				// zero is replaced by the type constant.
				hash = h != 0 ? h : 653065542;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		
		{
			// The runtime clone helper runs first on this object before the shallow field copy is
			// returned.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Converter from SimpleMM to IntfMM.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConvST
		{
			/// <summary>
			/// Wraps a handler that takes the whole command, so each per-variant call builds the
			/// matching command and forwards it to invoke.
			/// </summary>
			public static PromptSetFromStaticListCmd.MMIntfST asIntf(PromptSetFromStaticListCmd.MMST mm)
			
			{
				return new PromptSetFromStaticListCmd.MMConvST.MyMMIntf(mm);
			}

			/// <summary>
			/// Wraps a per-variant handler, so invoke dispatches on the tag and calls the matching
			/// method with the unpacked payload; converting back with asIntf nests a second wrapper
			/// rather than returning the handler passed in here.
			/// </summary>
			public static PromptSetFromStaticListCmd.MMST asSimple(PromptSetFromStaticListCmd.MMIntfST mm)
			
			{
				return new PromptSetFromStaticListCmd.MMConvST.MyMM(mm);
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromStaticListCmd+MMST;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMM
				: PromptSetFromStaticListCmd.MMST
			{
				private readonly PromptSetFromStaticListCmd.MMIntfST mm;

				public MyMM(PromptSetFromStaticListCmd.MMIntfST mm)
				
				{
					this.mm = mm;
				}

				/// <summary>
				/// Tests the tags in the same order as match; setData is unpacked from
				/// StaticListData into its two defaults, the inverse of the packing in
				/// MyMMIntf.setData.
				/// </summary>
				public virtual void invoke(PromptSetFromStaticListCmd cmd)
				
				{
					if (cmd.isSelectionChange()) {
						mm.selectionChange(cmd.asSelectionChange());
					} else if (cmd.isValueChanged()) {
						mm.valueChanged(cmd.asValueChanged());
					} else if (cmd.isValueAdded()) {
						mm.valueAdded();
					} else if (cmd.isValueRemoved()) {
						mm.valueRemoved();
					} else if (cmd.isSetData()) {
						StaticListData state_ = cmd.asSetData();
						mm.setData(state_.tryGetDefaultNew(), state_.tryGetDefaultSelected());
					} else if (cmd.isRevalidate()) {
						mm.revalidate();
					} else if (cmd.isRequestFocus()) {
						mm.requestFocus();
					} else {
						throw ocean.common.Err.err();
					}
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[com.ms.vjsharp.cor.JavaFlags(42)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromStaticListCmd+MMIntfST;")]
			private class MyMMIntf
				: PromptSetFromStaticListCmd.MMIntfST
			{
				private readonly PromptSetFromStaticListCmd.MMST mm;

				public MyMMIntf(PromptSetFromStaticListCmd.MMST mm)
				
				{
					this.mm = mm;
				}

				public virtual void selectionChange(int value)
				
				{
					mm.invoke(PromptSetFromStaticListCmd.createSelectionChange(value));
				}

				public virtual void valueChanged(string value)
				
				{
					mm.invoke(PromptSetFromStaticListCmd.createValueChanged(value));
				}

				public virtual void valueAdded()
				
				{
					mm.invoke(PromptSetFromStaticListCmd.createValueAdded());
				}

				public virtual void valueRemoved()
				
				{
					mm.invoke(PromptSetFromStaticListCmd.createValueRemoved());
				}

				/// <summary>
				/// Packs the two defaults into StaticListData, as mkSetData does, before forwarding
				/// the command.
				/// </summary>
				public virtual void setData(string defaultNewOrNull, genrap.reportschema.document.StaticValueList defaultSelectedOrNull)
				
				{
					mm.invoke(PromptSetFromStaticListCmd.createSetData(StaticListData.create(defaultNewOrNull, defaultSelectedOrNull)));
				}

				public virtual void revalidate()
				
				{
					mm.invoke(PromptSetFromStaticListCmd.createRevalidate());
				}

				public virtual void requestFocus()
				
				{
					mm.invoke(PromptSetFromStaticListCmd.createRequestFocus());
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}

		/// <summary>
		/// Converter that converts NianioFunc to NianioMMFunc.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class NianioConvFunc
		{
			/// <summary>
			/// Wraps a function that takes the whole command, so each per-variant method builds the
			/// command and returns whatever state the wrapped invoke returns; state and deliverer
			/// pass through unchanged.
			/// </summary>
			public static PromptSetFromStaticListCmd.NianioMMFunc asNianioMMFunc(PromptSetFromStaticListCmd.NianioFunc mm)
			
			{
				return new PromptSetFromStaticListCmd.NianioConvFunc.MyNianioMMFunc(mm);
			}

			/// <summary>
			/// Reverse direction: the result takes whole commands and dispatches them to the
			/// per-variant function.
			/// </summary>
			public static PromptSetFromStaticListCmd.NianioFunc asNianioFunc(PromptSetFromStaticListCmd.NianioMMFunc mm)
			
			{
				return new PromptSetFromStaticListCmd.NianioConvFunc.MyNianioFunc(mm);
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			[com.ms.vjsharp.cor.JavaFlags(42)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromStaticListCmd+NianioMMFunc;")]
			private class MyNianioMMFunc
				: PromptSetFromStaticListCmd.NianioMMFunc
			{
				private readonly PromptSetFromStaticListCmd.NianioFunc mm;

				public MyNianioMMFunc(PromptSetFromStaticListCmd.NianioFunc mm)
				
				{
					this.mm = mm;
				}

				public virtual PromptSetFromStaticList selectionChange(PromptSetFromStaticList state, int value, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					return mm.invoke(state, PromptSetFromStaticListCmd.createSelectionChange(value), deliverer);
				}

				public virtual PromptSetFromStaticList valueChanged(PromptSetFromStaticList state, string value, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					return mm.invoke(state, PromptSetFromStaticListCmd.createValueChanged(value), deliverer);
				}

				public virtual PromptSetFromStaticList valueAdded(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					return mm.invoke(state, PromptSetFromStaticListCmd.createValueAdded(), deliverer);
				}

				public virtual PromptSetFromStaticList valueRemoved(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					return mm.invoke(state, PromptSetFromStaticListCmd.createValueRemoved(), deliverer);
				}

				public virtual PromptSetFromStaticList setData(PromptSetFromStaticList state, string defaultNewOrNull, genrap.reportschema.document.StaticValueList defaultSelectedOrNull, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					return mm.invoke(state, PromptSetFromStaticListCmd.createSetData(StaticListData.create(defaultNewOrNull, defaultSelectedOrNull)), deliverer);
				}

				public virtual PromptSetFromStaticList revalidate(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					return mm.invoke(state, PromptSetFromStaticListCmd.createRevalidate(), deliverer);
				}

				public virtual PromptSetFromStaticList requestFocus(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					return mm.invoke(state, PromptSetFromStaticListCmd.createRequestFocus(), deliverer);
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromStaticListCmd+NianioFunc;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyNianioFunc
				: PromptSetFromStaticListCmd.NianioFunc
			{
				private readonly PromptSetFromStaticListCmd.NianioMMFunc mm;

				public MyNianioFunc(PromptSetFromStaticListCmd.NianioMMFunc mm)
				
				{
					this.mm = mm;
				}

				/// <summary>
				/// Dispatches on the tag and returns the state from the matching per-variant
				/// method; setData unpacks StaticListData into its two defaults first.
				/// </summary>
				public virtual PromptSetFromStaticList invoke(PromptSetFromStaticList state, PromptSetFromStaticListCmd cmd, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
				
				{
					if (cmd.isSelectionChange()) {
						return mm.selectionChange(state, cmd.asSelectionChange(), deliverer);
					} else if (cmd.isValueChanged()) {
						return mm.valueChanged(state, cmd.asValueChanged(), deliverer);
					} else if (cmd.isValueAdded()) {
						return mm.valueAdded(state, deliverer);
					} else if (cmd.isValueRemoved()) {
						return mm.valueRemoved(state, deliverer);
					} else if (cmd.isSetData()) {
						StaticListData state_ = cmd.asSetData();
						return mm.setData(state, state_.tryGetDefaultNew(), state_.tryGetDefaultSelected(), deliverer);
					} else if (cmd.isRevalidate()) {
						return mm.revalidate(state, deliverer);
					} else if (cmd.isRequestFocus()) {
						return mm.requestFocus(state, deliverer);
					} else {
						// For an unknown tag it throws with the command attached, so no state is
						// returned.
						throw ocean.common.Err.errM(cmd);
					}
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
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
		/// InvokerST for {@link PromptSetFromStaticListCmd}.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class InvokerST
		{
			/// <summary>
			/// Current state, replaced by the value that each handled command returns, so it holds
			/// the result of the latest call.
			/// </summary>
			private PromptSetFromStaticList state;
			private readonly PromptSetFromStaticListCmd.MMST mm;
			private readonly PromptSetFromStaticListCmd.MMIntfST mmIntf;
			/// <summary>
			/// One accumulator shared by both handler forms and passed as the deliverer to every
			/// call, so outgoing commands from all calls collect here.
			/// </summary>
			private readonly ValueFromStaticListInputCmds.AccST acc = new ValueFromStaticListInputCmds.AccST();

			/// <summary>
			/// Given a function that takes the whole command, derives the per-variant form by
			/// wrapping it, so getIntf and getMMIntf both end up calling the same function.
			/// </summary>
			public static PromptSetFromStaticListCmd.InvokerST create(PromptSetFromStaticList state, PromptSetFromStaticListCmd.NianioFunc func)
			
			{
				return new PromptSetFromStaticListCmd.InvokerST(state, func, PromptSetFromStaticListCmd.NianioConvFunc.asNianioMMFunc(func));
			}

			/// <summary>
			/// Given a per-variant function, derives the form that takes the whole command; in
			/// either case both interfaces update the same state.
			/// </summary>
			public static PromptSetFromStaticListCmd.InvokerST create(PromptSetFromStaticList state, PromptSetFromStaticListCmd.NianioMMFunc func)
			
			{
				return new PromptSetFromStaticListCmd.InvokerST(state, PromptSetFromStaticListCmd.NianioConvFunc.asNianioFunc(func), func);
			}

			private InvokerST(PromptSetFromStaticList state, PromptSetFromStaticListCmd.NianioFunc func, PromptSetFromStaticListCmd.NianioMMFunc mmFunc)
			
			{
				this.state = state;
				mm = new PromptSetFromStaticListCmd.InvokerST.MyIntf(this, func);
				mmIntf = new PromptSetFromStaticListCmd.InvokerST.MyMMIntf(this, mmFunc);
			}

			/// <summary>
			/// Returns the state after all calls made so far, so read it after issuing the
			/// commands.
			/// </summary>
			public virtual PromptSetFromStaticList getResult()
			
			{
				return state;
			}

			public virtual PromptSetFromStaticListCmd.MMST getIntf()
			
			{
				return mm;
			}

			public virtual PromptSetFromStaticListCmd.MMIntfST getMMIntf()
			
			{
				return mmIntf;
			}

			/// <summary>
			/// Built by the accumulator from whatever the functions delivered during the calls made
			/// so far.
			/// </summary>
			public virtual ValueFromStaticListInputCmds getExternalCmds()
			
			{
				return acc.getResult();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			[com.ms.vjsharp.cor.JavaFlags(34)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromStaticListCmd+MMST;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			private class MyIntf
				: PromptSetFromStaticListCmd.MMST
			{
				private readonly PromptSetFromStaticListCmd.NianioFunc func;
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private PromptSetFromStaticListCmd.InvokerST owner;

				public MyIntf( PromptSetFromStaticListCmd.InvokerST owner, PromptSetFromStaticListCmd.NianioFunc func)
				
				{
					this.owner = owner;
					if (owner == null) {
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
					this.func = func;
				}

				public virtual void invoke(PromptSetFromStaticListCmd cmd)
				
				{
					// Threads the state: the function receives the current state and the shared
					// accumulator, and its return value becomes the new state seen by later calls
					// through either interface.
					owner.state = func.invoke(owner.state, cmd, owner.acc);
				}

				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(34)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromStaticListCmd+MMIntfST;")]
			private class MyMMIntf
				: PromptSetFromStaticListCmd.MMIntfST
			{
				private readonly PromptSetFromStaticListCmd.NianioMMFunc func;
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private PromptSetFromStaticListCmd.InvokerST owner;

				public MyMMIntf( PromptSetFromStaticListCmd.InvokerST owner, PromptSetFromStaticListCmd.NianioMMFunc func)
				
				{
					this.owner = owner;
					if (owner == null) {
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
					this.func = func;
				}

				public virtual void selectionChange(int value)
				
				{
					// Same threading as MyIntf.invoke, but it calls the per-variant function
					// directly without building a command.
					owner.state = func.selectionChange(owner.state, value, owner.acc);
				}

				public virtual void valueChanged(string value)
				
				{
					owner.state = func.valueChanged(owner.state, value, owner.acc);
				}

				public virtual void valueAdded()
				
				{
					owner.state = func.valueAdded(owner.state, owner.acc);
				}

				public virtual void valueRemoved()
				
				{
					owner.state = func.valueRemoved(owner.state, owner.acc);
				}

				public virtual void setData(string defaultNewOrNull, genrap.reportschema.document.StaticValueList defaultSelectedOrNull)
				
				{
					owner.state = func.setData(owner.state, defaultNewOrNull, defaultSelectedOrNull, owner.acc);
				}

				public virtual void revalidate()
				
				{
					owner.state = func.revalidate(owner.state, owner.acc);
				}

				public virtual void requestFocus()
				
				{
					owner.state = func.requestFocus(owner.state, owner.acc);
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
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
		/// Simple MM-interface for commands accepted by {@link PromptSetFromStaticListCmd}.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MMST
		{
			/// <summary>
			/// Handler that receives the whole command and decides what to do from its tag.
			/// </summary>
			void invoke(PromptSetFromStaticListCmd cmd);
		}

		/// <summary>
		/// MM-Interface for commands accepted by {@link PromptSetFromStaticListCmd}.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MMIntfST
		{
			/// <summary>
			/// One method per variant with the payload already unpacked; setData takes the two
			/// defaults instead of StaticListData.
			/// </summary>
			void selectionChange(int value);

			void valueChanged(string value);

			void valueAdded();

			void valueRemoved();

			void setData(string defaultNewOrNull, genrap.reportschema.document.StaticValueList defaultSelectedOrNull);

			void revalidate();

			void requestFocus();
		}

		/// <summary>
		/// Functional interface for commands.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface NianioFunc
		{
			/// <summary>
			/// Returns the next state for the given state and command; deliverer is the accumulator
			/// that InvokerST later reads through getExternalCmds.
			/// </summary>
			PromptSetFromStaticList invoke(PromptSetFromStaticList state, PromptSetFromStaticListCmd cmd, ValueFromStaticListInputCmds.AccIntfFunc deliverer);
		}

		/// <summary>
		/// Functional MM-interface for commands.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface NianioMMFunc
		{
			/// <summary>
			/// Per-variant counterpart of NianioFunc.invoke with the same contract: state in, new
			/// state out, deliverer passed along.
			/// </summary>
			PromptSetFromStaticList selectionChange(PromptSetFromStaticList state, int value, ValueFromStaticListInputCmds.AccIntfFunc deliverer);

			PromptSetFromStaticList valueChanged(PromptSetFromStaticList state, string value, ValueFromStaticListInputCmds.AccIntfFunc deliverer);

			PromptSetFromStaticList valueAdded(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer);

			PromptSetFromStaticList valueRemoved(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer);

			PromptSetFromStaticList setData(PromptSetFromStaticList state, string defaultNewOrNull, genrap.reportschema.document.StaticValueList defaultSelectedOrNull, ValueFromStaticListInputCmds.AccIntfFunc deliverer);

			PromptSetFromStaticList revalidate(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer);

			PromptSetFromStaticList requestFocus(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer);
		}
	}
}
