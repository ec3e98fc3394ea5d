// Condition editor of the prompt settings (when a parameter is shown, when it is read-only): a fixed choice (always, never) or an expression.
using genrap.lang.helpers;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.prompting.helper;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps
{
	/// <summary>
	/// One row: a check box switching between the fixed choice and the expression, the combo with
	/// the fixed choice (enabled for the fixed kind), the expression text box and the expression
	/// creator button (enabled for the expression kind). The controls show the PromptSetCondUI
	/// of the model and every edit goes to the handler as a PromptSetCondCmd.
	/// </summary>
	public class ConditionInput
	{
		/// <summary>
		/// Every edit in the row goes through this handler as a command; the controls never write
		/// the model, so what they show changes only when the handler's side updates the model
		/// given to create.
		/// </summary>
		public interface ConditionInputHandler
		{
			void post(PromptSetCondCmd cmd);
		}

		private readonly ConditionInputHandler handler;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly Model staticM;
		private readonly Model exprKindM;
		private readonly Model comboValueM;
		private readonly Model exprValueM;
		/// <summary>
		/// Set by create just after construction, because createComponent runs on the finished
		/// object.
		/// </summary>
		private CompHandle handle;
		/// <summary>
		/// Filled in createComponent; post relies on these being set, which create ensures, since
		/// the constructor is private.
		/// </summary>
		private Proc comboFocus;
		private Proc inputFocus;

		private ConditionInput(ConditionInputHandler handler, CompsFactory cFactory, Dictionary dictionary, Model m)
		{
			this.handler = handler;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			// staticM and exprKindM are complements: for a condition of the fixed kind staticM
			// holds TRUE and exprKindM FALSE, and the reverse for an expression.
			this.staticM = DialogHelper.createCachedFilter(m, new KindFilter(true));
			this.exprKindM = DialogHelper.createCachedFilter(m, new KindFilter(false));
			this.comboValueM = DialogHelper.createCachedFilter(m, new ComboValueFilter());
			this.exprValueM = DialogHelper.createCachedFilter(m, new ExpressionFilter());
		}

		public static ConditionInput create(ConditionInputHandler handler, CompsFactory cFactory, Dictionary dictionary, Model m)
		{
			ConditionInput input = new ConditionInput(handler, cFactory, dictionary, m);
			input.handle = input.createComponent();
			return input;
		}

		public virtual CompHandle getHandle()
		{
			return handle;
		}

		/// <summary>
		/// Only focus moves come from the owner: to the combo or to the expression text box.
		/// </summary>
		public virtual void post(ConditionalInputCmd cmd)
		{
			// Any command other than a focus transfer is rejected with an error.
			if (!cmd.isTransferFocus())
			{
				throw Err.errM(cmd);
			}
			ConditionalInputCtrlId id = cmd.asTransferFocus();
			if (id.isCombo())
			{
				comboFocus.run();
			}
			else if (id.isInput())
			{
				inputFocus.run();
			}
			else
			{
				throw Err.errM(id);
			}
		}

		private CompHandle createComponent()
		{
			// The check box follows exprKindM, so it is ticked for an expression condition; a
			// toggle posts a kind change carrying no value, leaving the handler to pick the new
			// kind from its own state.
			Action kindAction = new Action(new KindToggleProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ToolbarDictLabelKeys.getExpression()), CompsHelper.MODEL_TRUE, DialogHelper.getBoolOptionModel(exprKindM));
			CompHandle kindBox = cFactory.createCheckBox(kindAction, CompsHelper.EMPTY_PROC);

			// The combo offers exactly two fixed choices, in this order: always, then never.
			PromptSetStaticCondKind[] values = new PromptSetStaticCondKind[] { PromptSetStaticCondKind.createAlways(), PromptSetStaticCondKind.createNever() };
			ListAction list = new ListAction(new StaticValueSetter(this), staticM, comboValueM, new ConstModel(values), new StaticValueItemFilter(this));
			CompHandle combo = cFactory.createComboBox(list, CompsHelper.EMPTY_PROC, CharGraphicUnit.create(12));
			// Kept so that post can move focus to the combo or to the text box when the owner
			// asks.
			comboFocus = combo.getFocusTransfer();

			// A one-row, 20-character text box on exprValueM, enabled by exprKindM; each edit is
			// posted as the expression string.
			CompHandle text = cFactory.createTextBox(RowGraphicUnit.create(1), CharGraphicUnit.create(20), exprValueM, new ExpressionSetter(this), exprKindM);
			inputFocus = text.getFocusTransfer();

			Model locked = new ConstModel(BoolOption.createFalse());
			// Enabled for the expression kind only; pressing it just posts a command and opens
			// nothing here.
			Action creatorAction = new Action(new ExprCreatorProc(this), ImageHelper.getImage(IconsFunc.EXPRESSION_CREATOR), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getExpressionCreator()), exprKindM, locked);
			CompHandle creator = cFactory.createToolbarButton(creatorAction, CompsHelper.EMPTY_PROC);

			// The four controls sit in columns 0 to 3 of one row, and only the text box has a
			// horizontal weight of 1, so it takes any extra width.
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			panel.add(kindBox, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 0, 0));
			panel.add(combo, NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 0, 0));
			panel.add(text, NewGridLayout.createConstrain(2, 3, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 1, 0));
			panel.add(creator, NewGridLayout.createConstrain(3, 4, 0, 1, 0, 0));
			return panel.getHandle();
		}

		/// <summary>
		/// java.lang.Boolean: true when the condition is of the fixed kind (wantStatic) or of the
		/// expression kind (!wantStatic).
		/// </summary>
		private class KindFilter : Filter
		{
			private readonly bool wantStatic;

			public KindFilter(bool wantStatic)
			{
				this.wantStatic = wantStatic;
			}

			public virtual object filter(object o)
			{
				bool isStatic = ((PromptSetCondUI)o).getInputKind().isStatic();
				// The result is a java.lang.Boolean object, as these models carry objects rather
				// than bool values.
				return isStatic == wantStatic ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}

		private class ComboValueFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((PromptSetCondUI)o).getComboboxValue();
			}
		}

		private class ExpressionFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((PromptSetCondUI)o).getExpresionValue();
			}
		}

		private class StaticValueItemFilter : ListFilter
		{
			private readonly ConditionInput owner;

			public StaticValueItemFilter(ConditionInput owner)
			{
				this.owner = owner;
			}

			public virtual ListItem convert(object o)
			{
				PromptSetStaticCondKind kind = (PromptSetStaticCondKind)o;
				// Any kind that is not always gets the never label.
				genrap.lang.DictLabelKey key = kind.isAlways() ? ControlconstDictLabelKeys.getPromptConditionAlways() : ControlconstDictLabelKeys.getPromptConditionNever();
				// The item shows only the dictionary text; its other three parts are null.
				return ListItem.create((string)owner.dictionary.get(key).get(), null, null, null);
			}
		}

		private class KindToggleProc : Proc
		{
			private readonly ConditionInput owner;

			public KindToggleProc(ConditionInput owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				owner.handler.post(PromptSetCondCmd.createInputKindChange());
			}
		}

		private class StaticValueSetter : ArgProc
		{
			private readonly ConditionInput owner;

			public StaticValueSetter(ConditionInput owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				// The cast holds because the combo lists only the two PromptSetStaticCondKind
				// values built in createComponent.
				owner.handler.post(PromptSetCondCmd.createStaticValueChange((PromptSetStaticCondKind)o));
			}
		}

		private class ExpressionSetter : ArgProc
		{
			private readonly ConditionInput owner;

			public ExpressionSetter(ConditionInput owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				owner.handler.post(PromptSetCondCmd.createExpresionChange((string)o));
			}
		}

		private class ExprCreatorProc : Proc
		{
			private readonly ConditionInput owner;

			public ExprCreatorProc(ConditionInput owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				// The handler decides what pressing the creator button does; nothing is opened
				// here.
				owner.handler.post(PromptSetCondCmd.createExprCreatorPressed());
			}
		}
	}
}
