/*
 * Acts as the union dialog's top-level command handler. It takes the current immutable
 * UnionDialogState, returns an updated copy, and sends UI side effects as UnionExtCmd messages
 * through the AccIntfFunc deliverer. Step-specific commands go to UnionFirstStepCommandInvoker or
 * UnionSecondStepCommandInvoker. Navigation commands swap the visible step, button flags and
 * header. Every public command keeps the incoming state as oldState and ends with getChanges,
 * which compares it to the result and recomputes button flags when a step's error list changed.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.union.nianio
{
	using com.ms.vjsharp.cor;
	using AccIntfFunc = genrap.ui.appLogic.mgrs.types.UnionExtCmds.AccIntfFunc;
	using DialogResult = genrap.ui.appLogic.dialog.types.DialogResult;
	using Err = ocean.common.Err;
	using MultiKind = genrap.ui.appLogic.mgrs.types.MultiKind;
	using NianioMMFunc = genrap.ui.appLogic.mgrs.types.UnionCmd.NianioMMFunc;
	using UnionButtonInfo = genrap.ui.appLogic.mgrs.types.UnionButtonInfo;
	using UnionColumnsResult = genrap.ui.appLogic.mgrs.types.UnionColumnsResult;
	using UnionDialogState = genrap.ui.appLogic.mgrs.types.UnionDialogState;
	using UnionExtCmd = genrap.ui.appLogic.mgrs.types.UnionExtCmd;
	using UnionFirstStepCmd = genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd;
	using UnionFirstStepExtCmd = genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd;
	using UnionFirstStepState = genrap.ui.appLogic.mgrs.types.UnionFirstStepState;
	using UnionHeader = genrap.ui.appLogic.mgrs.types.UnionHeader;
	using UnionNormalHeader = genrap.ui.appLogic.mgrs.types.UnionNormalHeader;
	using UnionResult = genrap.ui.appLogic.mgrs.types.UnionResult;
	using UnionResultType = genrap.ui.appLogic.mgrs.types.UnionResultType;
	using UnionSecondStepCmd = genrap.ui.appLogic.mgrs.types.UnionSecondStepCmd;
	using UnionSecondStepExtCmd = genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmd;
	using UnionStep = genrap.ui.appLogic.mgrs.types.UnionStep;
	using UnionStepOption = genrap.ui.appLogic.mgrs.types.UnionStepOption;
	
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionCmd+NianioMMFunc;")]
	public class UnionCommandInvoker : NianioMMFunc
	{
		/// <summary>
		/// Checks the first step first and then the second, so when both changed the second-step
		/// button flags overwrite the first-step ones. Second-step changes count only while the old
		/// state shows the second step, so a second-step error change made while step one is
		/// visible leaves the buttons alone.
		/// </summary>
		private UnionDialogState getChanges(UnionDialogState state, UnionDialogState newState)
		{
			UnionCommandInvoker self = this;
			if (!state.getFirstStepState().eq(newState.getFirstStepState()))
			{
				newState = self.changeFirstStepState(state, newState);
			}
			if (!state.getSecondStepState().eq(newState.getSecondStepState()) && state.getVisibleStep().eq(UnionStep.createSecond()))
			{
				newState = self.changeSecondStepState(state, newState);
			}
			return newState;
		}
		private UnionDialogState changeFirstStepState(UnionDialogState state, UnionDialogState newState)
		{
			UnionCommandInvoker self = this;
			// Button flags are rebuilt only when the error list differs, not on every first-step
			// edit.
			if (!state.getFirstStepState().getStepErrors().eq(newState.getFirstStepState().getStepErrors()))
			{
				// An empty error list gives true, so a step with no errors gets its button
				// enabled.
				bool okEnabled = newState.getFirstStepState().getStepErrors().size() != 0?false:true;
				// The positional flags reorder into UnionButtonInfo.create(okEnabled, false,
				// false), the same triple getButtonInfo builds for the first step.
				newState = self.updateButtonInfo(newState, false, okEnabled, false);
			}
			return newState;
		}
		private UnionDialogState changeSecondStepState(UnionDialogState state, UnionDialogState newState)
		{
			UnionCommandInvoker self = this;
			if (!state.getSecondStepState().getStepErrors().eq(newState.getSecondStepState().getStepErrors()))
			{
				bool prevEnabled = newState.getSecondStepState().getStepErrors().size() != 0?false:true;
				// This reorders into UnionButtonInfo.create(false, true, prevEnabled), matching
				// getButtonInfo for the second step.
				newState = self.updateButtonInfo(newState, true, false, prevEnabled);
			}
			return newState;
		}
		private UnionDialogState updateButtonInfo(UnionDialogState newState, bool prevEnabled, bool nextEnabled, bool okEnabled)
		{
			// The parameter order differs from create's: nextEnabled goes first, then prevEnabled,
			// then okEnabled.
			return newState.setButtonInfo(UnionButtonInfo.create(nextEnabled, prevEnabled, okEnabled));
		}
		/// <summary>
		/// Posts exactly one result message and then a close-dialog message. Any DialogResult other
		/// than OK or CANCEL throws before either is posted.
		/// </summary>
		public virtual UnionDialogState closeCmd(UnionDialogState state, DialogResult result, AccIntfFunc deliverer)
		{
			UnionCommandInvoker self = this;
			UnionDialogState oldState = state;
			if (result.isOK())
			{
				string name = state.getFirstStepState().getName();
				UnionColumnsResult value_ = state.getSecondStepState().getColumns();
				// The result carries the first-step name, the distinct flag taken from the
				// MultiKind, and the second step's column selection.
				deliverer.post(UnionExtCmd.createCreateUnionResultExtCmd(UnionResultType.createResult(UnionResult.create(name, self.getDistinct(state.getFirstStepState().getMultiKind()), value_))));
			}
			else if (result.isCANCEL())
			{
				deliverer.post(UnionExtCmd.createCreateUnionResultExtCmd(UnionResultType.createNone()));
			}
			else
			{
				throw Err.errM(result);
			}
			deliverer.post(UnionExtCmd.createCloseDialogExtCmd());
			// state is never reassigned in this method, so both arguments are the same object.
			return self.getChanges(oldState, state);
		}
		/// <summary>
		/// Maps Distinct to true and All to false; any other MultiKind throws.
		/// </summary>
		private bool getDistinct(MultiKind multiKind)
		{
			if (multiKind.isDistinct())
			{
				return true;
			}
			else if (multiKind.isAll())
			{
				return false;
			}
			else
			{
				throw Err.errM(multiKind);
			}
		}
		public virtual UnionDialogState firstStepCmd(UnionDialogState state, UnionFirstStepCmd value, AccIntfFunc deliverer)
		{
			UnionCommandInvoker self = this;
			UnionDialogState oldState = state;
			// Only the first-step sub-state is replaced; the delegate may also post its own
			// messages through the deliverer.
			state = state.setFirstStepState(UnionFirstStepCommandInvoker.createInvoke(state.getFirstStepState(), value, deliverer));
			return self.getChanges(oldState, state);
		}
		public virtual UnionDialogState secondStepCmd(UnionDialogState state, UnionSecondStepCmd value, AccIntfFunc deliverer)
		{
			UnionCommandInvoker self = this;
			UnionDialogState oldState = state;
			state = state.setSecondStepState(UnionSecondStepCommandInvoker.createInvoke(state.getSecondStepState(), value, deliverer));
			return self.getChanges(oldState, state);
		}
		/// <summary>
		/// Loads the widgets from the state, sets the first-step buttons, posts the first-step
		/// header and requests initial focus on the first step.
		/// </summary>
		public virtual UnionDialogState initCmd(UnionDialogState state, AccIntfFunc deliverer)
		{
			UnionCommandInvoker self = this;
			UnionDialogState oldState = state;
			self.setInitialInputs(state, deliverer);
			bool okEnabled = state.getFirstStepState().getStepErrors().size() != 0?false:true;
			state = self.updateButtonInfo(state, false, okEnabled, false);
			// The header is built from oldState; it only reads step errors, name and edit flag,
			// which the button update does not touch.
			deliverer.post(UnionExtCmd.createSetHeaderExtCmd(self.getHeader(oldState, UnionStep.createFirst())));
			deliverer.post(UnionExtCmd.createSetInitialFocusTransfer(UnionStep.createFirst()));
			return self.getChanges(oldState, state);
		}
		/// <summary>
		/// The local named self is the first-step sub-state, not the invoker. The name is posted
		/// before the MultiKind check, so an unknown kind throws after one message has already gone
		/// out.
		/// </summary>
		private void setInitialInputs(UnionDialogState state, AccIntfFunc deliverer)
		{
			UnionFirstStepState self = state.getFirstStepState();
			deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetNameExtCmd(self.getName())));
			MultiKind multiKind = state.getFirstStepState().getMultiKind();
			if (multiKind.isDistinct())
			{
				deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetDistinctExtCmd()));
			}
			else if (multiKind.isAll())
			{
				deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetAllExtCmd()));
			}
			else
			{
				throw Err.errM(multiKind);
			}
			deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetSelectedAvailableExtCmd(self.getSelectedAvailable())));
			deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetSelectedUnionExtCmd(self.getSelectedUnion())));
			deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetAvailableDatasetsExtCmd(self.getAvailable())));
			deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetUnionDatasetsExtCmd(self.getUnion())));
		}
		public virtual UnionDialogState nextCmd(UnionDialogState state, AccIntfFunc deliverer)
		{
			UnionCommandInvoker self = this;
			UnionDialogState oldState = state;
			// From the first step this yields the second. From the second it yields None, and
			// calling next there throws.
			UnionStepOption option = self.getNext(state.getVisibleStep());
			if (option.isStep())
			{
				// rebuild runs before setVisibleStep and computes buttons and header for the
				// target step. oldState keeps the previous visible step, so getChanges still
				// judges second-step changes by it: going from first to second skips that check.
				state = self.rebuild(state, option.asStep(), deliverer);
				state = state.setVisibleStep(option.asStep());
				self.updateInitialFocusTransfer(state.getVisibleStep(), deliverer);
			}
			else if (option.isNone())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(option);
			}
			return self.getChanges(oldState, state);
		}
		/// <summary>
		/// Two-step order: First leads to Second, and Second has no successor.
		/// </summary>
		private UnionStepOption getNext(UnionStep visibleStep)
		{
			UnionStepOption option;
			if (visibleStep.isFirst())
			{
				option = UnionStepOption.createStep(UnionStep.createSecond());
			}
			else if (visibleStep.isSecond())
			{
				option = UnionStepOption.createNone();
			}
			else
			{
				throw Err.errM(visibleStep);
			}
			
			return option;
		}
		/// <summary>
		/// Asks the newly visible step's own widgets to run their initial focus transfer.
		/// </summary>
		private void updateInitialFocusTransfer(UnionStep step, AccIntfFunc deliverer)
		{
			if (step.isFirst())
			{
				deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createRunInitialFocusTransferExtCmd()));
			}
			else if (step.isSecond())
			{
				deliverer.post(UnionExtCmd.createSecondStepExtCmd(UnionSecondStepExtCmd.createRunInitialFocusTransferExtCmd()));
			}
			else
			{
				throw Err.errM(step);
			}
		}
		/// <summary>
		/// Mirror of nextCmd: works only from the second step and moves back to the first. Calling
		/// it on the first step throws.
		/// </summary>
		public virtual UnionDialogState prevCmd(UnionDialogState state, AccIntfFunc deliverer)
		{
			UnionCommandInvoker self = this;
			UnionDialogState oldState = state;
			UnionStepOption option = self.getPrev(state.getVisibleStep());
			if (option.isStep())
			{
				state = self.rebuild(state, option.asStep(), deliverer);
				state = state.setVisibleStep(option.asStep());
				self.updateInitialFocusTransfer(state.getVisibleStep(), deliverer);
			}
			else if (option.isNone())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(option);
			}
			return self.getChanges(oldState, state);
		}
		private UnionStepOption getPrev(UnionStep visibleStep)
		{
			UnionStepOption option;
			if (visibleStep.isFirst())
			{
				option = UnionStepOption.createNone();
			}
			else if (visibleStep.isSecond())
			{
				option = UnionStepOption.createStep(UnionStep.createFirst());
			}
			else
			{
				throw Err.errM(visibleStep);
			}
			
			return option;
		}
		/// <summary>
		/// Replaces the button info wholesale with the flags for the target step and posts that
		/// step's header. The visible step itself is set by the caller.
		/// </summary>
		private UnionDialogState rebuild(UnionDialogState state, UnionStep step, AccIntfFunc deliverer)
		{
			UnionCommandInvoker self = this;
			state = state.setButtonInfo(self.getButtonInfo(state, step));
			UnionHeader header = self.getHeader(state, step);
			deliverer.post(UnionExtCmd.createSetHeaderExtCmd(header));
			return state;
		}
		/// <summary>
		/// With errors present, the header shows only the first one (index 0). With none, it shows
		/// the step's normal message.
		/// </summary>
		private UnionHeader getHeader(UnionDialogState state, UnionStep step)
		{
			UnionHeader option;
			if (step.isFirst())
			{
				if (state.getFirstStepState().getStepErrors().size() == 0)
				{
					// In edit mode the first-step message includes the name; in add mode it does
					// not.
					option = UnionHeader.createNormal(getNormalFirstStepHeader(state.getFirstStepState().getIsEdit(), state.getFirstStepState().getName()));
				}
				else
				{
					option = UnionHeader.createError(state.getFirstStepState().getStepErrors().@get(0));
				}
			}
			else if (step.isSecond())
			{
				if (state.getSecondStepState().getStepErrors().size() == 0)
				{
					option = UnionHeader.createNormal(UnionNormalHeader.createSecondStepMsg());
				}
				else
				{
					option = UnionHeader.createError(state.getSecondStepState().getStepErrors().@get(0));
				}
			}
			else
			{
				throw Err.errM(step);
			}
			
			return option;
		}
		private static UnionNormalHeader getNormalFirstStepHeader(bool isEdit, string name)
		{
			if (isEdit)
			{
				return UnionNormalHeader.createFirstStepEditMsg(name);
			}
			else
			{
				return UnionNormalHeader.createFirstStepAddMsg();
			}
		}
		/// <summary>
		/// Gives the same flag triples that changeFirstStepState and changeSecondStepState produce
		/// through updateButtonInfo. For example, two first-step errors give create(false, false,
		/// false).
		/// </summary>
		private UnionButtonInfo getButtonInfo(UnionDialogState state, UnionStep step)
		{
			if (step.isFirst())
			{
				bool okEnabled = state.getFirstStepState().getStepErrors().size() != 0?false:true;
				return UnionButtonInfo.create(okEnabled, false, false);
			}
			else if (step.isSecond())
			{
				bool prevEnabled = state.getSecondStepState().getStepErrors().size() != 0?false:true;
				return UnionButtonInfo.create(false, true, prevEnabled);
			}
			else
			{
				throw Err.errM(step);
			}
		}
		public UnionCommandInvoker()
		{
		}
		/// <summary>
		/// Calls ObjectImpl.clone on this object before returning the shallow copy from
		/// base.MemberwiseClone; that call's own result is discarded.
		/// </summary>
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			System.Object tmpObject;
			tmpObject = this;
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) tmpObject);
			object tempCloneVar5 = base.MemberwiseClone();
			return ((System.Object) tempCloneVar5);
		}
		[JavaFlags(0x408001)]
		public override string ToString()
		{
			System.Object tempCloneVar0;
			tempCloneVar0 = this;
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) tempCloneVar0);
		}
	}
}
