/*
 * Builds the settings panel for single-value prompts. A default-value input is always shown, and a
 * second input that picks the value from a list is added only when canFromList is true. Both
 * inputs read their values from the shared model m through filters that cast the model value to
 * PromptSetSingleUI. User edits reach the owner's SingleValueSettingsHandler wrapped as
 * PromptSetSingleCmd, and owner commands come back through post to whichever input they address.
 */
namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs
{
	using genrap.lang.helpers;
	using genrap.odl.intf.types.datatypes;
	using genrap.ui.appLogic.layouts;
	using genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps;
	using genrap.ui.appLogic.mgrs.prompting.helper;
	using genrap.ui.appLogic.mgrs.prompting.types;
	using genrap.ui.compLib.@base;
	using genrap.ui.framework;
	using genrap.ui.lang;
	using ocean.common;
	using ocean.models;

	public class SingleValueSettings
	{
		public interface SingleValueSettingsHandler
		{
			void post(PromptSetSingleCmd cmd);
		}

		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly SingleValueSettingsHandler intf;
		private readonly CompHandle handle;
		private readonly SettingsDefaultValueInput defValHand;
		/// <summary>
		/// Null when the constructor got canFromList false; post passes it to Err.errN before
		/// forwarding a from-list command.
		/// </summary>
		private readonly ValueFromListInput fromListHOrNull;

		public SingleValueSettings(CompsFactory cFactory, Dictionary dictionary, SingleValueSettingsHandler intf, Model m, DataType type, bool canFromList)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.intf = intf;
			Panel p = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());
			defValHand = createDefaultValueHandle(m, type);
			p.add(defValHand.createLeftControl(), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_CONN_INSETS, 0, 0));
			p.add(defValHand.createRightControl(), NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS, 1, 0));
			// With canFromList false the panel holds only the default-value row, with no list row
			// and no detail component.
			if (canFromList)
			{
				ValueFromListInput fromList = createFromListHandle(m, type);
				p.add(fromList.createLeftControl(), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0, 0));
				p.add(fromList.createRightControl(), NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1, 0));
				p.add(fromList.getDetailComp(), NewGridLayout.createConstrain(0, 2, 2, 3, LayoutConstsFunc.INDENT_VERT_ZERO_HORIZ_ZERO_INSETS, 1, 1));
				// The field is assigned in both branches because a readonly field must be set in
				// the constructor on every path.
				fromListHOrNull = fromList;
			}
			else
			{
				fromListHOrNull = null;
			}
			handle = p.getHandle();
		}

		private ValueFromListInput createFromListHandle(Model m, DataType type)
		{
			Model modelName = dictionary.get(LabelDictLabelKeys.getPromptSvFromlist());
			// The cached filter pairs model m with FromListFilter, so this input sees only the
			// from-list part of the model.
			return new ValueFromListInput(cFactory, dictionary, createListMM(), DialogHelper.createCachedFilter(m, new FromListFilter(this)), type, modelName, false);
		}

		class FromListFilter : Filter
		{
			public FromListFilter(SingleValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public object filter(object o)
			{
				PromptSetSingleUI m = ((PromptSetSingleUI)o);
				// The cast throws InvalidCastException unless the model value is a
				// PromptSetSingleUI.
				return m.getFromList();
			}

			private readonly SingleValueSettings _enclosing;
		}

		private SettingsDefaultValueInput createDefaultValueHandle(Model m, DataType type)
		{
			Model modelName = dictionary.get(LabelDictLabelKeys.getPromptSvDefault());
			return new SettingsDefaultValueInput(cFactory, dictionary, createDefMM(), DialogHelper.createCachedFilter(m, new DefaultValueFilter(this)), type, modelName, true);
		}

		class DefaultValueFilter : Filter
		{
			public DefaultValueFilter(SingleValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public object filter(object o)
			{
				PromptSetSingleUI m = ((PromptSetSingleUI)o);
				return m.getDefaultValue();
			}

			private readonly SingleValueSettings _enclosing;
		}

		private SettingsDefaultValueInput.SettingsDefaultValueInputHandler createDefMM()
		{
			return new DefaultValHandler(this);
		}

		class DefaultValHandler : SettingsDefaultValueInput.SettingsDefaultValueInputHandler
		{
			public DefaultValHandler(SingleValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public void post(PromptSetDefaultValCmd cmd)
			{
				// Wrapping marks the edit as coming from the default-value input, so the owner can
				// tell it apart from a from-list edit.
				this._enclosing.intf.post(PromptSetSingleCmd.createDefaultVal(cmd));
			}

			private readonly SingleValueSettings _enclosing;
		}

		private ValueFromListInput.ValueFromListInputHandler createListMM()
		{
			return new FromListHandler(this);
		}

		class FromListHandler : ValueFromListInput.ValueFromListInputHandler
		{
			public FromListHandler(SingleValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public void post(PromptSetFromListCmd cmd)
			{
				// Wrapping marks the edit as coming from the list input.
				this._enclosing.intf.post(PromptSetSingleCmd.createFromList(cmd));
			}

			private readonly SingleValueSettings _enclosing;
		}

		public virtual CompHandle getCompHandle()
		{
			return handle;
		}

		/// <summary>
		/// Dispatches by command kind: default-value commands reach defValHand, and from-list
		/// commands reach the list input. Any other kind ends in the exception built by Err.errM.
		/// </summary>
		public virtual void post(SingleValueControlCmd cmd)
		{
			if (cmd.isDefaultVal())
			{
				defValHand.post(cmd.asDefaultVal());
			}
			else if (cmd.isFromList())
			{
				ValueFromListInput s = fromListHOrNull;
				// s is null whenever the panel was built with canFromList false, so from-list
				// commands should be sent only to panels that have the list input.
				Err.errN(s);
				s.post(cmd.asFromList());
			}
			else
			{
				throw Err.errM(cmd);
			}
		}
	}
}
