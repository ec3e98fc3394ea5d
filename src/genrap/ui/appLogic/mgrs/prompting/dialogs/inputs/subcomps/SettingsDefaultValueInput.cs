/*
 * Builds the two controls of a dialog row for a prompt's default value: a checkbox that turns the
 * default on or off, and a panel that shows a "none" label, a typed value field or an expression
 * field, plus a combo for picking which of these is used. Every displayed value is read from one
 * shared state model through cached filter models built in the constructor, and every user action
 * is sent out as a PromptSetDefaultValCmd through the handler, never applied here. The focus procs
 * for the two text inputs are captured only while createRightControl builds its cards, so focus
 * requests posted earlier do nothing.
 */
using genrap.odl.intf.types.datatypes;
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.prompting.helper;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.lang.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.types;
using genrap.ui.lang;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps
{
	public class SettingsDefaultValueInput
	{
		/// <summary>
		/// Width, in characters, shared by the "none" label, both text boxes and the boolean combo
		/// so the cards line up.
		/// </summary>
		private const int WIDTH = 10;
		private static readonly Image NONE_IMAGE = genrap.ui.appLogic.resources.IconsFunc.TOOLBAR_SPACE;
		private static readonly Image INPUT_IMAGE = genrap.ui.appLogic.resources.IconsFunc.VALUE;
		private static readonly Image EXPR_IMAGE = genrap.ui.appLogic.resources.IconsFunc.EXPRESSION;
		private readonly SettingsDefaultValueInputHandler intf;
		private readonly Dictionary dict;
		private readonly CompsFactory cFactory;
		private readonly Model enabledSM;
		private readonly Model exprValueSM;
		private readonly Model inputValueSM;
		private readonly Model actionSM;
		private readonly Model layoutConstraintSM;
		private readonly DataType type;
		private readonly Model defKindsM;
		private readonly Model labelM;
		/// <summary>
		/// Set as a side effect of createInputComp; null until createRightControl has run.
		/// </summary>
		private Proc staticInputFocusOrNull;
		private Proc expressionFocusOrNull;

		/// <summary>
		/// The model m is expected to hold a PromptSetDefaultValState, since every filter below
		/// casts its input to that type. Each derived model is cached, so all controls built later
		/// share the same five views.
		/// </summary>
		public SettingsDefaultValueInput(CompsFactory cFactory, Dictionary dictionary, SettingsDefaultValueInputHandler intf, Model m, DataType type, Model labelM, bool allowNoneKind)
		{
			this.intf = intf;
			this.dict = dictionary;
			this.cFactory = cFactory;
			this.type = type;
			// allowNoneKind decides whether "none" appears among the kinds offered in the combo
			// menu.
			this.defKindsM = createDefaultInputKindsModel(allowNoneKind);
			this.labelM = labelM;
			layoutConstraintSM = DialogHelper.createCachedFilter(m, new ConstraintFilter(this));
			enabledSM = DialogHelper.createCachedFilter(m, new EnabledFilter(this));
			exprValueSM = DialogHelper.createCachedFilter(m, new ExpressionValueFilter(this));
			inputValueSM = DialogHelper.createCachedFilter(m, new InputValueFilter(this));
			actionSM = DialogHelper.createCachedFilter(m, new ActionFilter(this));
		}

		public class ConstraintFilter : Filter
		{
			private SettingsDefaultValueInput owner;

			/// <summary>
			/// Maps the state's current input kind to the card index used by the card panel, so the
			/// panel switches cards whenever the state's kind changes.
			/// </summary>
			public virtual object filter(object o)
			{
				return getConstraint(((PromptSetDefaultValState)o).getInputKind());
			}

			public ConstraintFilter(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		public class EnabledFilter : Filter
		{
			private SettingsDefaultValueInput owner;

			/// <summary>
			/// Turns the state's enabled flag into a boxed java.lang.Boolean, the form used as the
			/// enabled model by the text boxes, combos and actions.
			/// </summary>
			public virtual object filter(object o)
			{
				if (!((PromptSetDefaultValState)o).getEnabled())
					return java.lang.Boolean.FALSE;
				else
					return java.lang.Boolean.TRUE;
			}

			public EnabledFilter(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		public class ExpressionValueFilter : Filter
		{
			private SettingsDefaultValueInput owner;

			public virtual object filter(object o)
			{
				return ((PromptSetDefaultValState)o).getExpressionValue();
			}

			public ExpressionValueFilter(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		public class InputValueFilter : Filter
		{
			private SettingsDefaultValueInput owner;

			public virtual object filter(object o)
			{
				return ((PromptSetDefaultValState)o).getInputValue();
			}

			public InputValueFilter(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		public class ActionFilter : Filter
		{
			private SettingsDefaultValueInput owner;

			/// <summary>
			/// The combo's main action shows the current kind's text and icon, but its handler
			/// posts a kind-change command that carries no kind, unlike the menu items built by
			/// getInputKindItems.
			/// </summary>
			public virtual object filter(object o)
			{
				return owner.createActionForKind(((PromptSetDefaultValState)o).getInputKind(), owner.createNextInputKindProc());
			}

			public ActionFilter(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Order matters: it is the order of the items in the combo menu.
		/// </summary>
		private static Model createDefaultInputKindsModel(bool allowNone)
		{
			if (allowNone)
				return new ConstModel(new PromptSetDefaultInputKind[] { PromptSetDefaultInputKind.createNone(), PromptSetDefaultInputKind.createInput(), PromptSetDefaultInputKind.createExpressionEditor() });
			else
				return new ConstModel(new PromptSetDefaultInputKind[] { PromptSetDefaultInputKind.createInput(), PromptSetDefaultInputKind.createExpressionEditor() });
		}

		public virtual CompHandle createLeftControl()
		{
			return cFactory.createCheckBox(createDefSetCheckboxAction(), CompsHelper.EMPTY_PROC);
		}

		/// <summary>
		/// Column 0 holds the card panel and takes all extra width (weight 1.0); column 1 holds the
		/// kind combo at its natural size.
		/// </summary>
		public virtual CompHandle createRightControl()
		{
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			panel.add(createAdvancedOptionComp(), NewGridLayout.createConstrain(1, 2, 0, 1, 0.0, 0.0));
			panel.add(createInputComp(), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 1.0, 0.0));
			return panel.getHandle();
		}

		/// <summary>
		/// Card indices must match getConstraint, which ConstraintFilter also uses; a kind with no
		/// card here would leave the panel unable to show it. The static field's focus proc is
		/// stored before the card is added so focus can later be sent to it.
		/// </summary>
		private CompHandle createInputComp()
		{
			CardPanel panel = FrameworkCreator.createCardPanel(layoutConstraintSM);
			panel.addCard(cFactory.createTextLabel(dict.get(ControlconstDictLabelKeys.getPromptSetToNone()), CharGraphicUnit.create(WIDTH)), getConstraint(PromptSetDefaultInputKind.createNone()));
			CompHandle staticInput = createStaticField(type);
			this.staticInputFocusOrNull = staticInput.getFocusTransfer();
			panel.addCard(staticInput, getConstraint(PromptSetDefaultInputKind.createInput()));
			panel.addCard(createExpression(), getConstraint(PromptSetDefaultInputKind.createExpressionEditor()));
			return panel.getHandle();
		}

		/// <summary>
		/// Indices: none is 0, input is 1, expression editor is 2. Any other kind throws.
		/// </summary>
		private static CardPanelConstrain getConstraint(PromptSetDefaultInputKind kind)
		{
			if (kind.isNone())
				return CardPanel.createConstrain(0);
			else if (kind.isInput())
				return CardPanel.createConstrain(1);
			else if (kind.isExpressionEditor())
				return CardPanel.createConstrain(2);
			else
				throw Err.errM(kind);
		}

		/// <summary>
		/// Booleans get a true/false combo; integer, decimal, string and datetime all get the same
		/// free-text box, so their input is stored as plain text. An error type, or any type not
		/// listed, throws.
		/// </summary>
		private CompHandle createStaticField(DataType type)
		{
			if (type.isInteger())
				return this.createInputField();
			else if (type.isBoolean())
				return this.createBooleanCombo();
			else if (type.isDecimal())
				return this.createInputField();
			else if (type.isString())
				return this.createInputField();
			else if (type.isDatetime())
				return this.createInputField();
			else if (type.isError())
				throw Err.err();
			else
				throw Err.errM(type);
		}

		/// <summary>
		/// The combo's selection comes from the stored input string through BooleanParseFilter, and
		/// a pick goes back out as the text "true" or "false", so the state only ever holds text.
		/// </summary>
		private CompHandle createBooleanCombo()
		{
			ArgProc selectionHandler = new BooleanSelectionHandler(this);
			Model selection = new FilterModel(inputValueSM, new BooleanParseFilter(this));
			Model values = new ConstModel(new java.lang.Boolean[] { java.lang.Boolean.TRUE, java.lang.Boolean.FALSE });
			ListFilter filter = new BooleanListFilter(this);
			ListAction action = new ListAction(selectionHandler, enabledSM, selection, values, filter);
			return cFactory.createComboBox(action, CompsHelper.EMPTY_PROC, CharGraphicUnit.create(WIDTH));
		}

		public class BooleanSelectionHandler : ArgProc
		{
			private SettingsDefaultValueInput owner;

			public virtual void run(object param)
			{
				java.lang.Boolean selection = (java.lang.Boolean)param;
				// Sends the lowercase text form, which BooleanParseFilter reads back; for example
				// picking FALSE posts "false".
				owner.intf.post(PromptSetDefaultValCmd.createInputChange(selection.booleanValue() ? "true" : "false"));
			}

			public BooleanSelectionHandler(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		public class BooleanListFilter : ListFilter
		{
			private SettingsDefaultValueInput owner;

			/// <summary>
			/// Labels come from the dictionary, so the visible text can differ from the
			/// "true"/"false" stored in the state.
			/// </summary>
			public virtual ListItem convert(object o)
			{
				java.lang.Boolean b = (java.lang.Boolean)o;
				if (b.booleanValue())
					return ListItem.create(((string)owner.dict.get(OtherlabelDictLabelKeys.getTrueC()).get()), null, null, null);
				else
					return ListItem.create(((string)owner.dict.get(OtherlabelDictLabelKeys.getFalseC()).get()), null, null, null);
			}

			public BooleanListFilter(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		public class BooleanParseFilter : Filter
		{
			private SettingsDefaultValueInput owner;

			/// <summary>
			/// Case and surrounding spaces are ignored: " TRUE " becomes "true" and maps to TRUE.
			/// Any other text, including an empty string, throws, so a boolean input value must
			/// already be one of the two words.
			/// </summary>
			public virtual object filter(object o)
			{
				string v = ((string)o);
				v = v.ToLower().Trim();
				if (v.Equals("true"))
					return java.lang.Boolean.TRUE;
				else if (v.Equals("false"))
					return java.lang.Boolean.FALSE;
				else
					throw Err.err();
			}

			public BooleanParseFilter(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Shows inputValueSM and posts the accepted text as an input change; it is editable only
		/// while enabledSM is true.
		/// </summary>
		private CompHandle createInputField()
		{
			ArgProc onAccept = new InputAcceptHandler(this);
			return cFactory.createTextBox(RowGraphicUnit.create(1), CharGraphicUnit.create(WIDTH), inputValueSM, onAccept, enabledSM);
		}

		public class InputAcceptHandler : ArgProc
		{
			private SettingsDefaultValueInput owner;

			public virtual void run(object param)
			{
				owner.intf.post(PromptSetDefaultValCmd.createInputChange(((string)param)));
			}

			public InputAcceptHandler(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// The expression text box fills the row, with a toolbar button beside it that asks for the
		/// expression creator. The button follows the same enabled model, and its last model is a
		/// constant false option.
		/// </summary>
		private CompHandle createExpression()
		{
			ArgProc onAccept = new ExpressionAcceptHandler(this);
			CompHandle input = cFactory.createTextBox(RowGraphicUnit.create(1), CharGraphicUnit.create(WIDTH), exprValueSM, onAccept, enabledSM);
			this.expressionFocusOrNull = input.getFocusTransfer();
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			panel.add(input, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 1.0, 0.0));
			Model disabled = new ConstModel(BoolOption.createFalse());
			ImageOption expr = ImageHelper.getImage(IconsFunc.EXPRESSION_CREATOR);
			Action showExprCreatorAction = new Action(createShowExprCreatorProc(), expr, Shortcut.createNone(), dict.get(ButtonDictLabelKeys.getExpressionCreator()), enabledSM, disabled);
			panel.add(cFactory.createToolbarButton(showExprCreatorAction, CompsHelper.EMPTY_PROC), NewGridLayout.createConstrain(1, 2, 0, 1, 0.0, 0.0));
			return panel.getHandle();
		}

		public class ExpressionAcceptHandler : ArgProc
		{
			private SettingsDefaultValueInput owner;

			/// <summary>
			/// Posts the accepted text as an expression change, kept apart from the static input
			/// value.
			/// </summary>
			public virtual void run(object param)
			{
				owner.intf.post(PromptSetDefaultValCmd.createExpressionChange(((string)param)));
			}

			public ExpressionAcceptHandler(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		private Proc createShowExprCreatorProc()
		{
			return new ShowExprCreatorProc(this);
		}

		public class ShowExprCreatorProc : Proc
		{
			private SettingsDefaultValueInput owner;

			public virtual void run()
			{
				owner.intf.post(PromptSetDefaultValCmd.createExpressionCreatorPressed());
			}

			public ShowExprCreatorProc(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// The checkbox is always enabled (MODEL_TRUE); its checked state is derived from
		/// enabledSM, so it changes only after the handler updates the state.
		/// </summary>
		private Action createDefSetCheckboxAction()
		{
			Proc proc = new ToggleEnabledProc(this);
			return new Action(proc, ImageOption.createNone(), Shortcut.createNone(), labelM, CompsHelper.MODEL_TRUE, DialogHelper.getBoolOptionModel(enabledSM));
		}

		public class ToggleEnabledProc : Proc
		{
			private SettingsDefaultValueInput owner;

			public virtual void run()
			{
				owner.intf.post(PromptSetDefaultValCmd.createToggleEnabled());
			}

			public ToggleEnabledProc(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Used for menu items: the handler carries this exact kind, so picking an item asks for
		/// that kind directly.
		/// </summary>
		private Action createActionForKind(PromptSetDefaultInputKind kind)
		{
			Proc handler = new InputKindChangeToProc(this, kind);
			return createActionForKind(kind, handler);
		}

		public class InputKindChangeToProc : Proc
		{
			private SettingsDefaultValueInput owner;
			public readonly PromptSetDefaultInputKind kind;

			public virtual void run()
			{
				owner.intf.post(PromptSetDefaultValCmd.createInputKindChangeTo(kind));
			}

			public InputKindChangeToProc(SettingsDefaultValueInput owner, PromptSetDefaultInputKind kind)
			{
				this.owner = owner;
				this.kind = kind;
			}
		}

		private Proc createNextInputKindProc()
		{
			return new NextInputKindProc(this);
		}

		public class NextInputKindProc : Proc
		{
			private SettingsDefaultValueInput owner;

			public virtual void run()
			{
				owner.intf.post(PromptSetDefaultValCmd.createInputKindChange());
			}

			public NextInputKindProc(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Chooses the label and icon per kind; the action is enabled only while the default is
		/// enabled. Unknown kinds throw.
		/// </summary>
		private Action createActionForKind(PromptSetDefaultInputKind kind, Proc handler)
		{
			Model text;
			ImageOption image;
			if (kind.isNone())
			{
				text = dict.get(ControlconstDictLabelKeys.getPromptInputkindNone());
				image = ImageHelper.getImage(NONE_IMAGE);
			}
			else if (kind.isInput())
			{
				text = dict.get(ControlconstDictLabelKeys.getPromptInputkindManual());
				image = ImageHelper.getImage(INPUT_IMAGE);
			}
			else if (kind.isExpressionEditor())
			{
				text = dict.get(ControlconstDictLabelKeys.getPromptInputkindExpression());
				image = ImageHelper.getImage(EXPR_IMAGE);
			}
			else
				throw Err.errM(kind);
			return new Action(handler, image, Shortcut.createNone(), text, enabledSM, null);
		}

		/// <summary>
		/// The combo's argument handler does nothing; changes come only through the main action
		/// from actionSM and the actions of the menu items.
		/// </summary>
		private CompHandle createAdvancedOptionComp()
		{
			Menu.ItemArray itemsArray = getInputKindItems();
			Menu menu = new Menu(itemsArray);
			return cFactory.createToolbarCombo(actionSM, new NoOpArgProc(this), menu, CompsHelper.EMPTY_PROC, false);
		}

		public class NoOpArgProc : ArgProc
		{
			private SettingsDefaultValueInput owner;

			public virtual void run(object param)
			{
				// empty body
			}

			public NoOpArgProc(SettingsDefaultValueInput owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Builds one menu item per kind in defKindsM, in its order. The add result is reassigned
		/// each time, as the array is grown by returning a new value.
		/// </summary>
		private Menu.ItemArray getInputKindItems()
		{
			Menu.ItemArray itemArray = Menu.ItemArray.ZERO;
			PromptSetDefaultInputKind[] kinds = (PromptSetDefaultInputKind[])this.defKindsM.get();
			for (int ai = 0, an = kinds.Length; ai < an; ai++)
			{
				PromptSetDefaultInputKind kind = kinds[ai];
				Err.errN(kind);
				itemArray = itemArray.add(new Menu.Item(createActionForKind(kind)));
			}
			return itemArray;
		}

		/// <summary>
		/// Only focus-transfer commands are handled; any other command throws.
		/// </summary>
		public virtual void post(SettingsDefaultValueInputCmd cmd)
		{
			if (cmd.isTransferFocus())
				this.invoke(cmd.asTransferFocus());
			else
				throw Err.errM(cmd);
		}

		/// <summary>
		/// Input targets the typed value field and ExpressionInput targets the expression field;
		/// any other id throws.
		/// </summary>
		private void invoke(SettingsDefaultValueControlId id)
		{
			if (id.isInput())
				this.transferFocus(staticInputFocusOrNull);
			else if (id.isExpressionInput())
				this.transferFocus(expressionFocusOrNull);
			else
				throw Err.errM(id);
		}

		/// <summary>
		/// A null proc, meaning the controls have not been built yet, makes the request do nothing.
		/// </summary>
		private void transferFocus(Proc procOrNull)
		{
			if ((procOrNull != null))
			{
				procOrNull.run();
			}
		}

		/// <summary>
		/// Receives every command raised by these controls; the owner is expected to update the
		/// shared state model, which the filters then show.
		/// </summary>
		public interface SettingsDefaultValueInputHandler
		{
			void post(PromptSetDefaultValCmd cmd);
		}

	}
}
