/*
 * Builds the settings panel for list-valued prompts, with two inputs: a default for newly added
 * items and a default selection chosen from the list. Each input reads its current value from the
 * shared model m through a filter that casts the model value to PromptSetListUI. User edits flow
 * up through nested handler classes, which wrap each child command in a PromptSetListCmd and pass
 * it to the owner's ListValueSettingsHandler. Commands from the owner flow down through post to
 * the matching input.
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

	public class ListValueSettings
	{
		/// <summary>
		/// Owner callback that receives every edit from either input, already wrapped as a
		/// PromptSetListCmd.
		/// </summary>
		public interface ListValueSettingsHandler
		{
			void post(PromptSetListCmd cmd);
		}

		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly ListValueSettingsHandler intf;
		private readonly CompHandle handle;
		private readonly SettingsDefaultValueInput newItemDefHand;
		private readonly ValueFromListInput defSelH;

		public ListValueSettings(CompsFactory cFactory, Dictionary dictionary, ListValueSettingsHandler intf, Model m, DataType type)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.intf = intf;
			// Both inputs share this grid panel: each adds a left and a right control on its own
			// row, and the default-selection input also adds a detail component on a third row.
			Panel p = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());
			newItemDefHand = createNewItemDefaultHandle(m, type);
			p.add(newItemDefHand.createLeftControl(), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_CONN_INSETS, 0, 0));
			p.add(newItemDefHand.createRightControl(), NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS, 1, 0));
			defSelH = createDefaultSelectionHandle(m, type);
			p.add(defSelH.createLeftControl(), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0, 0));
			p.add(defSelH.createRightControl(), NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1, 0));
			p.add(defSelH.getDetailComp(), NewGridLayout.createConstrain(0, 2, 2, 3, LayoutConstsFunc.INDENT_VERT_ZERO_HORIZ_ZERO_INSETS, 1, 1));
			// The handle is taken only after every child has been added, so the panel returned by
			// getCompHandle is complete.
			handle = p.getHandle();
		}

		private SettingsDefaultValueInput createNewItemDefaultHandle(Model m, DataType type)
		{
			Model modelName = dictionary.get(LabelDictLabelKeys.getPromptLvDefaultNew());
			// The cached filter pairs model m with NewValDefaultFilter, so this input sees only
			// the new-item default part of the model.
			return new SettingsDefaultValueInput(cFactory, dictionary, createNewDefMM(), DialogHelper.createCachedFilter(m, new NewValDefaultFilter(this)), type, modelName, false);
		}

		class NewValDefaultFilter : Filter
		{
			public NewValDefaultFilter(ListValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public object filter(object o)
			{
				// The cast throws InvalidCastException if the model holds anything other than a
				// PromptSetListUI.
				PromptSetListUI m = ((PromptSetListUI)o);
				return m.getNewValDefault();
			}

			private readonly ListValueSettings _enclosing;
		}

		private ValueFromListInput createDefaultSelectionHandle(Model m, DataType type)
		{
			Model modelName = dictionary.get(LabelDictLabelKeys.getPromptLvDefault());
			return new ValueFromListInput(cFactory, dictionary, createDefaultSelectionMM(), DialogHelper.createCachedFilter(m, new DefaultValueFilter(this)), type, modelName, true);
		}

		class DefaultValueFilter : Filter
		{
			public DefaultValueFilter(ListValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public object filter(object o)
			{
				PromptSetListUI m = ((PromptSetListUI)o);
				return m.getDefaultValue();
			}

			private readonly ListValueSettings _enclosing;
		}

		private SettingsDefaultValueInput.SettingsDefaultValueInputHandler createNewDefMM()
		{
			return new NewValDefaultHandler(this);
		}

		class NewValDefaultHandler : SettingsDefaultValueInput.SettingsDefaultValueInputHandler
		{
			public NewValDefaultHandler(ListValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public void post(PromptSetDefaultValCmd cmd)
			{
				// Wrapping tags the edit as coming from the new-item default input, so the owner
				// can tell it apart from a default-selection edit.
				this._enclosing.intf.post(PromptSetListCmd.createNewValDefault(cmd));
			}

			private readonly ListValueSettings _enclosing;
		}

		private ValueFromListInput.ValueFromListInputHandler createDefaultSelectionMM()
		{
			return new DefaultValueHandler(this);
		}

		class DefaultValueHandler : ValueFromListInput.ValueFromListInputHandler
		{
			public DefaultValueHandler(ListValueSettings _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public void post(PromptSetFromListCmd cmd)
			{
				this._enclosing.intf.post(PromptSetListCmd.createDefaultValue(cmd));
			}

			private readonly ListValueSettings _enclosing;
		}

		public virtual CompHandle getCompHandle()
		{
			return handle;
		}

		/// <summary>
		/// Routes a command to the input it addresses: default-value commands go to defSelH and
		/// new-value-default commands go to newItemDefHand. Any other kind ends in the exception
		/// built by Err.errM.
		/// </summary>
		public virtual void post(ListValueSettingsCmd cmd)
		{
			if (cmd.isDefaultVal())
			{
				defSelH.post(cmd.asDefaultVal());
			}
			else if (cmd.isNewValDefault())
			{
				newItemDefHand.post(cmd.asNewValDefault());
			}
			else
			{
				throw Err.errM(cmd);
			}
		}
	}
}
