/*
 * Builds the two UI pieces of an expression input: a checkbox for whether the expression is
 * enabled, and a panel with a text box and a toolbar button that asks for the expression creator.
 * Both pieces show state drawn from one shared expression model through two cached filters, one
 * reading the enabled flag and one reading the expression text. No user action changes the model
 * here; each is turned into an ExpressionInputCmd and posted to the handler.
 */
using genrap.ui.appLogic.layouts;
using ocean.models;
using com.ms.vjsharp.lang;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework.types;
using genrap.lang.helpers;
using genrap.ui.appLogic.mgrs.prompting.helper;
using genrap.ui.appLogic.helpers;
using genrap.ui.lang;
using genrap.ui.framework;
namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps
{
	public class ExpressionInput
	{
		public interface ExpressionInputHandler
		{
			void post(ExpressionInputCmd cmd);
		}
		private readonly ExpressionInputHandler intf;
		private readonly Dictionary dict;
		private readonly CompsFactory cFactory;
		private readonly Model labelM;
		private readonly Model enabledM;
		private readonly Model exprValueM;
		public ExpressionInput(CompsFactory cFactory, Dictionary dictionary, ExpressionInputHandler intf, Model expr, Model labelM)
		{
			this.intf = intf;
			this.dict = dictionary;
			this.cFactory = cFactory;
			this.labelM = labelM;
			// Both derived models read the same expr model, whose value must be an
			// ExpressionInputUI or the filter casts fail.
			enabledM = DialogHelper.createCachedFilter(expr, new EnabledFilter(this) );
			exprValueM = DialogHelper.createCachedFilter(expr, new ExpressionFilter(this) );
		}
		public virtual CompHandle createFirstHandle()
		{
			ExpressionInput _this = this;
			// The checkbox posts a toggle command when clicked, and its shown state comes from
			// enabledM.
			return cFactory.createCheckBox(_this.createDefSetCheckboxAction(), CompsHelper.EMPTY_PROC);
		}
		public virtual CompHandle createSecondHandle()
		{
			ExpressionInput _this = this;
			// The text box is one row high and five characters wide, and it edits only while
			// enabledM yields true.
			CompHandle tb = cFactory.createTextBox(RowGraphicUnit.create(1), CharGraphicUnit.create(5), exprValueM, _this.createExpressionChangeProc(), enabledM);
			Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new NewGridLayout());
			panel.add(tb, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 1, 0));
			// The constant false model is handed to the button's Action next to enabledM.
			Model locked = new ConstModel( BoolOption.createFalse() );
			ImageOption ico = ImageHelper.getImage( IconsFunc.EXPRESSION_CREATOR );
			// The button shares enabledM with the text box, so both follow the same enabled flag.
			Action act = new Action( _this.createShowExprCreatorProc(), ico, Shortcut.createNone(), dict.get(ButtonDictLabelKeys.getExpressionCreator()), enabledM, locked);
			panel.add(cFactory.createToolbarButton(act, CompsHelper.EMPTY_PROC), NewGridLayout.createConstrain(1, 2, 0, 1, 0, 0));
			return panel.getHandle();
		}
		private ocean.common.Proc createShowExprCreatorProc()
		{
			return new ShowExprCreatorProc(this);
		}
		private ocean.common.ArgProc createExpressionChangeProc()
		{
			return new ExpressionChangeProc(this);
		}
		private Action createDefSetCheckboxAction()
		{
			ExpressionInput _this = this;
			// The checkbox's own enabled model is constantly true, so it can always be clicked,
			// while enabledM is wrapped as a BoolOption model for its checked state.
			return new Action(_this.createToggleEnabledProc(), ImageOption.createNone(), Shortcut.createNone(), labelM, CompsHelper.MODEL_TRUE, DialogHelper.getBoolOptionModel(enabledM) );
		}
		private ocean.common.Proc createToggleEnabledProc()
		{
			return new ToggleEnabledProc(this);
		}
		public class EnabledFilter
			:   Filter
		{
			readonly ExpressionInput owner;
			public virtual object filter(object o)
			{
				// Returns boxed Boolean objects because filter must return object.
				return !((ExpressionInputUI)o).getEnabled() ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE;
			}
			public EnabledFilter(ExpressionInput a)
			{
				this.owner = a;
			}
		}
		public class ExpressionFilter
			:   Filter
		{
			readonly ExpressionInput owner;
			public virtual object filter(object o)
			{
				return ((ExpressionInputUI)o).getExpression();
			}
			public ExpressionFilter(ExpressionInput a)
			{
				this.owner = a;
			}
		}
		public class ShowExprCreatorProc
			:   ocean.common.Proc
		{
			readonly ExpressionInput owner;
			public virtual void run()
			{
				owner.intf.post( ExpressionInputCmd.createCreatorPressed() );
			}
			public ShowExprCreatorProc(ExpressionInput a)
			{
				this.owner = a;
			}
		}
		public class ExpressionChangeProc
			:   ocean.common.ArgProc
		{
			readonly ExpressionInput owner;
			public virtual void run(object param)
			{
				// The new text box value is cast to a string before it is posted.
				owner.intf.post( ExpressionInputCmd.createExpressionChange(VerifierFix.genCastToString(param)) );
			}
			public ExpressionChangeProc(ExpressionInput a)
			{
				this.owner = a;
			}
		}
		public class ToggleEnabledProc
			:   ocean.common.Proc
		{
			readonly ExpressionInput owner;
			public virtual void run()
			{
				// The current flag is not read here, so the handler must work out the new value.
				owner.intf.post( ExpressionInputCmd.createToggleEnabled() );
			}
			public ToggleEnabledProc(ExpressionInput a)
			{
				this.owner = a;
			}
		}
	}
}
