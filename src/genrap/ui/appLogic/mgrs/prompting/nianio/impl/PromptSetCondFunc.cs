/*
 * Edits and checks one boolean condition of a prompt. The condition is given either as a static
 * combo choice or as a typed expression. Command methods return the state with one part replaced.
 * Switching the input kind also posts a focus-transfer command for the control that matches the
 * new kind. Pressing the expression creator posts a show request tagged with this instance's id.
 * The static tryGetErrorMsg validates only in expression mode, and getUI copies the kind, combo
 * value and expression text into a UI record.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondCmd+NianioMMFunc;")]
	public class PromptSetCondFunc : PromptSetCondCmd.NianioMMFunc
	{
		private readonly ExprCreatorId id;
		
		public PromptSetCondFunc(ExprCreatorId id)
			:base()
		{
			this.id = id;
		}
		
		
		public static PromptSetCondCmd.NianioFunc createFunc(ExprCreatorId id)
		{
			return PromptSetCondCmd.NianioConvFunc.asNianioFunc(new PromptSetCondFunc(id));
		}
		
		
		/// <summary>
		/// Toggles between Static and ExpresionEditor. It goes through inputKindChangeTo, so the
		/// focus command is posted too. Any other kind throws.
		/// </summary>
		public virtual PromptSetCondState inputKindChange(PromptSetCondState state, PromptSetCondExtCmds.AccIntfFunc deliverer)
		{
			PromptSetCondInputKind kind = state.getInputKind();
			PromptSetCondState result;
			if (kind.isStatic())
			{
				result = inputKindChangeTo(state, PromptSetCondInputKind.createExpresionEditor(), deliverer);
			}
			else if (kind.isExpresionEditor())
			{
				result = inputKindChangeTo(state, PromptSetCondInputKind.createStatic(), deliverer);
			}
			else
			{
				throw Err.errM(kind);
			}
			return result;
		}
		
		
		public virtual PromptSetCondState inputKindChangeTo(PromptSetCondState state, PromptSetCondInputKind value, PromptSetCondExtCmds.AccIntfFunc deliverer)
		{
			// Static moves focus to the combo and ExpresionEditor moves it to the input. The focus
			// command is posted before the new kind is stored in the returned state.
			ConditionalInputCtrlId focus;
			if (value.isStatic())
			{
				focus = ConditionalInputCtrlId.createCombo();
			}
			else if (value.isExpresionEditor())
			{
				focus = ConditionalInputCtrlId.createInput();
			}
			else
			{
				throw Err.errM(value);
			}
			deliverer.post(PromptSetCondExtCmd.createControl(ConditionalInputCmd.createTransferFocus(focus)));
			return state.setInputKind(value);
		}
		
		
		public virtual PromptSetCondState staticValueChange(PromptSetCondState state, PromptSetStaticCondKind value, PromptSetCondExtCmds.AccIntfFunc deliverer)
		{
			// The value is stored without checks. Only tryGetErrorMsg judges the expression text,
			// and only in expression mode.
			return state.setComboboxValue(value);
		}
		
		
		public virtual PromptSetCondState expresionChange(PromptSetCondState state, System.String value, PromptSetCondExtCmds.AccIntfFunc deliverer)
		{
			return state.setExpresionValue(value);
		}
		
		
		public virtual PromptSetCondState exprCreatorPressed(PromptSetCondState state, PromptSetCondExtCmds.AccIntfFunc deliverer)
		{
			// Asks the expression creator to show the current text with Boolean as the expected
			// type. The state is returned unchanged.
			ExprCreatorCmd input_2 = ExprCreatorCmd.mkShow(state.getExpresionValue(), ExprType.createBoolean(), state.getEnv());
			PromptSetCondExtCmd input = PromptSetCondExtCmd.mkExprCreator(id, input_2);
			deliverer.post(input);
			return state;
		}
		
		
		public static PromptSetCondUI getUI(PromptSetCondState state)
		{
			return PromptSetCondUI.create(state.getInputKind(), state.getComboboxValue(), state.getExpresionValue());
		}
		
		
		/// <summary>
		/// Static mode never fails. In expression mode the text must first parse, otherwise the
		/// result is InvalidExpression before any type check; then it must match Boolean, otherwise
		/// NotBooleanType. Any other kind throws.
		/// </summary>
		public static PromptSetCondError tryGetErrorMsg(PromptSetCondState state, UFNames ufn, ERSchema er)
		{
			PromptSetCondInputKind kind = state.getInputKind();
			PromptSetCondError result;
			if (kind.isStatic())
			{
				result = null;
			}
			else if (kind.isExpresionEditor())
			{
				genrap.odl.intf.types.expr.ValueExpr val = ExprFunc.tryParseValueExpr(state.getExpresionValue(), state.getEnv(), ufn, er);
				if (val == null)
				{
					result = PromptSetCondError.createInvalidExpression();
				}
				else if (!(ExprFunc.isMatchingType(val, genrap.odl.intf.types.datatypes.DataType.createBoolean(), state.getEnv(), er)))
				{
					result = PromptSetCondError.createNotBooleanType();
				}
				else
				{
					result = null;
				}
			}
			else
			{
				throw Err.errM(kind);
			}
			return result;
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
