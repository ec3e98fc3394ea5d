/*
 * Edits and checks the basic settings of a prompt: the required flag, the label, the description
 * and two conditions, one for display and one for read-only. Each command method takes the current
 * state and returns the state with one part replaced. Commands for a condition are passed to
 * PromptSetCondFunc. A ConditionDeliverer goes between the two, so commands the condition posts
 * reach the caller's deliverer as basic-level commands that say which condition they came from.
 * The static tryGetErrorMsg returns the first failing check, and getUI turns the state into a UI
 * record, including both conditions' UI records.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetBasicCmd+NianioMMFunc;")]
	public class PromptSetBasicFunc : PromptSetBasicCmd.NianioMMFunc
	{
		/// <summary>
		/// Base expression-creator id. The two conditions get ids derived from it by adding an
		/// offset.
		/// </summary>
		private readonly ExprCreatorId id;
		
		private PromptSetBasicFunc(ExprCreatorId id)
			:base()
		{
			this.id = id;
		}
		
		
		/// <summary>
		/// The constructor is private, so instances are only made here, already wrapped by
		/// NianioConvFunc.asNianioFunc.
		/// </summary>
		public static PromptSetBasicCmd.NianioFunc createFunc(ExprCreatorId id)
		{
			return PromptSetBasicCmd.NianioConvFunc.asNianioFunc(new PromptSetBasicFunc(id));
		}
		
		
		
		/// <summary>
		/// The display flag decides how the adapter tags control commands: true marks them as
		/// display-condition commands, false as read-only commands.
		/// </summary>
		private PromptSetCondExtCmds.AccIntfFunc asCondition(bool display, PromptSetBasicExtCmds.AccIntfFunc deliverer)
		{
			return new PromptSetBasicFunc.ConditionDeliverer(this, deliverer, display);
		}
		
		
		public virtual PromptSetBasicState toogleRequired(PromptSetBasicState state, PromptSetBasicExtCmds.AccIntfFunc deliverer)
		{
			// XOR with true flips the flag, so true becomes false and false becomes true. The
			// deliverer is not used and nothing is posted.
			bool val = true;
			return state.setRequired(state.getRequired() ^ val);
		}
		
		
		public virtual PromptSetBasicState labelCmd(PromptSetBasicState state, EnableableStringChange value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
		{
			// EnabledStringFunc merges the change into the current label, and the result replaces
			// it. The description command works the same way.
			EnableableString newValue = EnabledStringFunc.createFunc().invoke(state.getLabel(), value);
			return state.setLabel(newValue);
		}
		
		
		public virtual PromptSetBasicState descriptionCmd(PromptSetBasicState state, EnableableStringChange value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
		{
			EnableableString newValue = EnabledStringFunc.createFunc().invoke(state.getDescription(), value);
			return state.setDescription(newValue);
		}
		
		
		public virtual PromptSetBasicState displayCondidtion(PromptSetBasicState state, PromptSetCondCmd value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
		{
			PromptSetBasicFunc _this = this;
			// The display condition is driven with id.add(5) and the read-only condition with
			// id.add(6). Each expression-creator command the condition posts carries its own id,
			// so the two conditions' commands carry different ids.
			PromptSetCondState newState = PromptSetCondFunc.createFunc(id.add(5)).invoke(state.getDisplay(), value, _this.asCondition(true, deliverer));
			return state.setDisplay(newState);
		}
		
		
		
		public virtual PromptSetBasicState readonlyCondition(PromptSetBasicState state, PromptSetCondCmd value, PromptSetBasicExtCmds.AccIntfFunc deliverer)
		{
			PromptSetBasicFunc _this = this;
			PromptSetCondState newState = PromptSetCondFunc.createFunc(id.add(6)).invoke(state.getReadOnly(), value, _this.asCondition(false, deliverer));
			return state.setReadOnly(newState);
		}
		
		
		
		/// <summary>
		/// Checks run in a fixed order: label, description, display condition, read-only condition.
		/// Only the first failure is reported, and null means all passed. For example, an enabled
		/// empty label together with a bad display expression yields only InvalidLabel.
		/// </summary>
		public static PromptSetBasicError tryGetErrorMsg(PromptSetBasicState basic, UFNames ufn, ERSchema er)
		{
			PromptSetBasicError result;
			if (!(isValid(basic.getLabel())))
			{
				result = PromptSetBasicError.createInvalidLabel();
			}
			else if (!(isValid(basic.getDescription())))
			{
				result = PromptSetBasicError.createInvalidDescription();
			}
			else
			{
				PromptSetCondError condDisplayError = PromptSetCondFunc.tryGetErrorMsg(basic.getDisplay(), ufn, er);
				if (condDisplayError != null)
				{
					result = PromptSetBasicError.createInvalidDisplayCond(condDisplayError);
				}
				else
				{
					PromptSetCondError condReadonlyError = PromptSetCondFunc.tryGetErrorMsg(basic.getReadOnly(), ufn, er);
					if (condReadonlyError != null)
					{
						result = PromptSetBasicError.createInvalidReadonlyCond(condReadonlyError);
					}
					else
					{
						result = null;
					}
				}
			}
			return result;
		}
		
		
		
		/// <summary>
		/// A disabled string is always valid, whatever its content. An enabled one needs a length
		/// above zero. For example, enabled "" gives false, while disabled "" gives true.
		/// </summary>
		private static bool isValid(EnableableString label)
		{
			int valid;
			if (label.getEnabled() && StringImpl.length(label.getValue()) <= 0)
			{
				valid = 0;
			}
			else
			{
				valid = 1;
			}
			return valid != 0;
		}
		
		
		public static PromptSetBasicUI getUI(PromptSetBasicState basic)
		{
			PromptSetCondUI displayCondResult = PromptSetCondFunc.getUI(basic.getDisplay());
			PromptSetCondUI readonlyCondResult = PromptSetCondFunc.getUI(basic.getReadOnly());
			return PromptSetBasicUI.create(basic.getName(), basic.getRequired(), basic.getLabel(), basic.getDescription(), displayCondResult, readonlyCondResult);
		}
		
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		
		/// <summary>
		/// Adapts the condition-level deliverer interface to the basic-level deliverer, remembering
		/// which condition it serves.
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondExtCmds+AccIntfFunc;")]
		public class ConditionDeliverer : PromptSetCondExtCmds.AccIntfFunc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private PromptSetBasicFunc outer;
			
			[JavaFlags(16)]
			public readonly PromptSetBasicExtCmds.AccIntfFunc deliverer;
			
			[JavaFlags(16)]
			public readonly bool display;
			
			/// <summary>
			/// Expression-creator commands are forwarded as-is inside an ExprCreator wrapper.
			/// Control commands are wrapped as Display or Readonly, according to the display flag.
			/// Any other command kind throws through Err.errM.
			/// </summary>
			public virtual void  post(PromptSetCondExtCmd cmd)
			{
				if (cmd.isExprCreator())
				{
					deliverer.post(PromptSetBasicExtCmd.createExprCreator(cmd.asExprCreator()));
				}
				else if (cmd.isControl())
				{
					PromptSetBasicCompCmd value_Renamed;
					
					if (display)
					{
						value_Renamed = PromptSetBasicCompCmd.createDisplay(cmd.asControl());
					}
					else
					{
						value_Renamed = PromptSetBasicCompCmd.createReadonly(cmd.asControl());
					}
					
					deliverer.post(PromptSetBasicExtCmd.createControl(value_Renamed));
				}
				else
				{
					throw Err.errM(cmd);
				}
			}
			
			public ConditionDeliverer(PromptSetBasicFunc outer, PromptSetBasicExtCmds.AccIntfFunc deliverer, bool display)
			{
				this.outer = outer;
				if (outer == null)
					ObjectImpl.getClass(outer);
				this.deliverer = deliverer;
				this.display = display;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
