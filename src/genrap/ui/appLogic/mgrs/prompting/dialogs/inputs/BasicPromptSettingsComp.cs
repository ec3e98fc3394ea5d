/*
 * Builds the settings panel for one prompt parameter. The panel has the parameter name, a required
 * checkbox, a label checkbox with a text box, and inputs for the display and read-only conditions.
 * Every control reads its state through a cached filter over the shared model m, and each filter
 * casts the model value to PromptSetBasicUI and projects one field. User edits never write to the
 * model: nested procs and handlers wrap them in PromptSetBasicCmd values and post them to the
 * handler passed in. Incoming commands flow the other way, either to the matching condition input
 * or to the required checkbox's focus transfer.
 */
using java.lang;
namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs
{
	using genrap.ui.appLogic.layouts;
	using genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps;
	using genrap.ui.appLogic.mgrs.prompting.helper;
	using genrap.ui.appLogic.mgrs.prompting.types;
	using genrap.ui.compLib.@base;
	using genrap.ui.compLib.types;
	using genrap.ui.framework;
	using genrap.ui.framework.types;
	using genrap.ui.lang;
	using genrap.lang.helpers;
	using ocean.common;
	using ocean.models;
	using genrap.ui.appLogic.helpers;

	/// <summary>
	/// Owns the panel and routes commands in both directions between its controls and the outside
	/// handler.
	/// </summary>
	public class BasicPromptSettingsComp
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Each of these models is created in the constructor as a cached filter over the same
		/// model m, so they all change when m changes.
		/// </summary>
		private readonly Model parameterNameM;
		private readonly Model requiredSM;
		private readonly Model labelSM;
		private readonly Model labelSetSM;
		private readonly Model descriptionSM;
		private readonly Model descriptionSetSM;
		/// <summary>
		/// Receives every command raised by user interaction in this component, including those
		/// coming from the two condition inputs.
		/// </summary>
		private readonly BasicPromptSettingsHandler intf;

		private readonly CompHandle handle;
		private readonly ConditionInput readonlyConditionInput;
		private readonly ConditionInput displConditionInput;
		/// <summary>
		/// Not readonly because createComponent, a method rather than the constructor, replaces it.
		/// It starts as a no-op so it is never null.
		/// </summary>
		private Proc focusTransfer;

		/// <summary>
		/// Reads focusTransfer at call time, so a handle taken after construction carries the
		/// required checkbox's transfer rather than the empty one.
		/// </summary>
		public virtual CompHandle getCompHandle()
		{
			return CompHandleHelper.createHandleWithFocusTransfer(this.handle, this.focusTransfer);
		}

		/// <summary>
		/// Display and read-only commands take priority in that order. Only the focus-transfer
		/// command reaches the last branch.
		/// </summary>
		public virtual void post(PromptSetBasicCompCmd cmd)
		{
			if (cmd.isDisplay())
			{
				this.displConditionInput.post(cmd.asDisplay());
			}
			else if (cmd.isReadonly())
			{
				this.readonlyConditionInput.post(cmd.asReadonly());
			}
			else
			{
				if (!cmd.isTransferFocus())
				{
					// Any command that is none of the three kinds is treated as an error and
					// thrown.
					throw Err.errM(cmd);
				}
				this.focusTransfer.run();
			}
		}

		/// <summary>
		/// The order matters. focusTransfer gets a value first, and both condition inputs exist
		/// before createComponent because their handles are placed into the panel.
		/// </summary>
		public BasicPromptSettingsComp(CompsFactory cFactory, Dictionary dictionary, Model m, BasicPromptSettingsHandler 
			intf)
		{
			this.focusTransfer = new EmptyFocusTransfer(this);
			this.intf = intf;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			// Each filter reads one field of the PromptSetBasicUI in m. Caching means a control
			// sees a new value only when that field's projection changes.
			this.parameterNameM = DialogHelper.createCachedFilter(m, new NameFilter(this));
			this.requiredSM = DialogHelper.createCachedFilter(m, new RequiredFilter(this));
			this.labelSetSM = DialogHelper.createCachedFilter(m, new LabelSetFilter(this));
			this.labelSM = DialogHelper.createCachedFilter(m, new LabelFilter(this));
			this.descriptionSM = DialogHelper.createCachedFilter(m, new DescriptionFilter(this));
			this.descriptionSetSM = DialogHelper.createCachedFilter(m, new DescriptionSetFilter(this));
			// The condition input gets its own filtered model and a handler that forwards its
			// edits, wrapped, to intf.
			this.displConditionInput = ConditionInput.create(this.createDisplayCondHandle(), cFactory, 
				dictionary, DialogHelper.createCachedFilter(m, new DisplayFilter(this)));
			this.readonlyConditionInput = ConditionInput.create(this.createReadonlyCondHandle(
				), cFactory, dictionary, DialogHelper.createCachedFilter(m, new ReadonlyFilter(this)));
			this.handle = this.createComponent(this.displConditionInput.getHandle(), this.readonlyConditionInput
				.getHandle());
		}

		private ConditionInput.ConditionInputHandler createReadonlyCondHandle()
		{
			return new ReadonlyCondHandler(this);
		}

		private ConditionInput.ConditionInputHandler createDisplayCondHandle()
		{
			return new DisplayCondHandler(this);
		}

		/// <summary>
		/// Adds ten children in five pairs: a caption or spacer, then the matching control. The
		/// layout object decides where each one lands.
		/// </summary>
		private CompHandle createComponent(CompHandle displConditionInput, CompHandle readonlyConditionInput
			)
		{
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, 
				new UniLayout(2, 0, 2, 5));
			panel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getPromptParameter
				())), ImmOption.createNone());
			panel.add(this.cFactory.createTextLabel(this.parameterNameM), ImmOption.createNone(
				));
			// The checked state comes from requiredSM, not from the click. A click only posts a
			// toggle command, so the box changes once the model has been updated.
			Action action = new Action(this.createToggleRequiredProc(), ImageOption.createNone
				(), Shortcut.createNone(), this.dictionary.get(OtherlabelDictLabelKeys.getPromptRequired
				()), CompsHelper.MODEL_TRUE, DialogHelper.getBoolOptionModel(this.requiredSM));
			CompHandle requiredHandle = this.cFactory.createCheckBox(action, CompsHelper.EMPTY_PROC
				);
			// From here on, getCompHandle and focus-transfer commands move focus to this checkbox.
			this.focusTransfer = requiredHandle.getFocusTransfer();
			panel.add(requiredHandle, ImmOption.createNone());
			// An empty caption fills the slot after the checkbox so the following pairs keep their
			// positions.
			panel.add(this.cFactory.createTextLabel(new ConstModel("")), ImmOption.createNone());
			// Works like the required checkbox: the state comes from labelSetSM and a click posts
			// a label check command.
			Action labelToogleAction = new Action(this.createToggleLabelSetProc(), ImageOption
				.createNone(), Shortcut.createNone(), this.dictionary.get(LabelDictLabelKeys.getPromptLabel
				()), CompsHelper.MODEL_TRUE, DialogHelper.getBoolOptionModel(this.labelSetSM));
			panel.add(this.cFactory.createCheckBox(labelToogleAction, CompsHelper.EMPTY_PROC
				), ImmOption.createNone());
			// One row by thirty characters. It shows labelSM, sends edits through LabelSetter, and
			// also takes labelSetSM, the same model that drives the label checkbox.
			panel.add(this.cFactory.createTextBox(RowGraphicUnit.create(1), CharGraphicUnit.create
				(30), this.labelSM, this.createLabelSetter(), this.labelSetSM), ImmOption.createNone
				());
			panel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getPromptDisplayCondition
				())), ImmOption.createNone());
			panel.add(displConditionInput, ImmOption.createNone());
			panel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getPromptReadonlyCondition
				())), ImmOption.createNone());
			panel.add(readonlyConditionInput, ImmOption.createNone());
			return panel.getHandle();
		}

		private ArgProc createLabelSetter()
		{
			return new LabelSetter(this);
		}

		private Proc createToggleLabelSetProc()
		{
			return new ToggleLabelSetProc(this);
		}

		private ArgProc createDescriptionSetter()
		{
			return new DescriptionSetter(this);
		}

		private Proc createToggleDescriptionSetProc()
		{
			return new ToggleDescriptionSetProc(this);
		}

		private Proc createToggleRequiredProc()
		{
			return new ToggleRequiredProc(this);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class EmptyFocusTransfer : Proc
		{
			/// <summary>
			/// Does nothing, so a focus transfer requested before createComponent runs is a no-op
			/// instead of a null dereference.
			/// </summary>
			public void run()
			{
			}

			internal EmptyFocusTransfer(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class NameFilter : Filter
		{
			public object filter(object o)
			{
				// Assumes the model always holds a PromptSetBasicUI; any other value fails the
				// cast.
				return ((PromptSetBasicUI)o).getName();
			}

			internal NameFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class RequiredFilter : Filter
		{
			public object filter(object o)
			{
				// Maps the bool to the java.lang.Boolean constants so the filter yields an object
				// that the checkbox's option model can read.
				object result = ((PromptSetBasicUI)o).getRequired() ? (object)Boolean.TRUE : (object
					)Boolean.FALSE;
				return result;
			}

			internal RequiredFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class LabelSetFilter : Filter
		{
			public object filter(object o)
			{
				// Reflects only whether the label is enabled, not whether it has text.
				object result = ((PromptSetBasicUI)o).getLabel().getEnabled() ? (object)Boolean.TRUE
					 : (object)Boolean.FALSE;
				return result;
			}

			internal LabelSetFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class LabelFilter : Filter
		{
			public object filter(object o)
			{
				// Returns the label text even when the label is not enabled, so the text box keeps
				// its content while the checkbox is cleared.
				return ((PromptSetBasicUI)o).getLabel().getValue();
			}

			internal LabelFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class DescriptionFilter : Filter
		{
			public object filter(object o)
			{
				// Projects the description text in the same way LabelFilter projects the label
				// text.
				return ((PromptSetBasicUI)o).getDescription().getValue();
			}

			internal DescriptionFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class DescriptionSetFilter : Filter
		{
			public object filter(object o)
			{
				// Boxes the description's enabled flag to a Boolean constant, as LabelSetFilter
				// does for the label.
				object result = ((PromptSetBasicUI)o).getDescription().getEnabled() ? (object)Boolean.TRUE
					 : (object)Boolean.FALSE;
				return result;
			}

			internal DescriptionSetFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class DisplayFilter : Filter
		{
			public object filter(object o)
			{
				// The display field is passed as-is to the display ConditionInput, which
				// interprets it.
				return ((PromptSetBasicUI)o).getDisplay();
			}

			internal DisplayFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class ReadonlyFilter : Filter
		{
			public object filter(object o)
			{
				// The read-only field goes as-is to the read-only ConditionInput.
				return ((PromptSetBasicUI)o).getReadOnly();
			}

			internal ReadonlyFilter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class ReadonlyCondHandler : ConditionInput.ConditionInputHandler
		{
			/// <summary>
			/// Wraps the condition input's own command as a read-only condition change, so intf can
			/// tell it apart from a display change.
			/// </summary>
			public void post(PromptSetCondCmd cmd)
			{
				this.owner.intf.post(PromptSetBasicCmd.createReadonlyCondition(cmd));
			}

			internal ReadonlyCondHandler(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class DisplayCondHandler : ConditionInput.ConditionInputHandler
		{
			public void post(PromptSetCondCmd cmd)
			{
				// Wraps the same kind of condition command as a display condition change before
				// passing it on.
				this.owner.intf.post(PromptSetBasicCmd.createDisplayCondidtion(cmd));
			}

			internal DisplayCondHandler(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class LabelSetter : ArgProc
		{
			/// <summary>
			/// Casts the text box value to string; a non-string argument would throw. It posts a
			/// value change, as opposed to the check toggle below.
			/// </summary>
			public void run(object param)
			{
				this.owner.intf.post(PromptSetBasicCmd.createLabelCmd(EnableableStringChange
					.createValue(((string)param))));
			}

			internal LabelSetter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class ToggleLabelSetProc : Proc
		{
			public void run()
			{
				// Posts a check change with no value, so the receiver decides the new enabled
				// state from the current one.
				this.owner.intf.post(PromptSetBasicCmd.createLabelCmd(EnableableStringChange.createCheck
					()));
			}

			internal ToggleLabelSetProc(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class DescriptionSetter : ArgProc
		{
			public void run(object param)
			{
				// Mirrors LabelSetter for the description: the typed string becomes a value change
				// in a description command.
				this.owner.intf.post(PromptSetBasicCmd.createDescriptionCmd(EnableableStringChange
					.createValue(((string)param))));
			}

			internal DescriptionSetter(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class ToggleDescriptionSetProc : Proc
		{
			public void run()
			{
				// Mirrors ToggleLabelSetProc, posting a valueless check change for the
				// description.
				this.owner.intf.post(PromptSetBasicCmd.createDescriptionCmd(EnableableStringChange
					.createCheck()));
			}

			internal ToggleDescriptionSetProc(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
			)]
		internal sealed class ToggleRequiredProc : Proc
		{
			public void run()
			{
				// Carries no target state; the receiver flips the current required flag.
				this.owner.intf.post(PromptSetBasicCmd.createToogleRequired());
			}

			internal ToggleRequiredProc(BasicPromptSettingsComp owner)
			{
				this.owner = owner;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never
				)]
			private readonly BasicPromptSettingsComp owner;
		}

		/// <summary>
		/// The component's only outlet: every change the user makes arrives here as a command, and
		/// the model is expected to be updated from it.
		/// </summary>
		public interface BasicPromptSettingsHandler
		{
			void post(PromptSetBasicCmd cmd);
		}
	}
}
