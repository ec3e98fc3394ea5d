/*
 * Checks the arguments a user typed for one filter condition and turns them into a filter
 * expression, or reports why it cannot. tryGetBasicExpWithError feeds each argument through
 * tryGetValueExprWithError, and every failure in either method ends in filterValidationError,
 * which builds a localized message and shows it through showError. A failure yields null to the
 * caller after the message box is shown.
 */
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.filter.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
namespace genrap.ui.appLogic.filter
{
	public class FilterValidator
	{
		private readonly ParentComp pc;

		private readonly CompsFactory cFactory;

		/// <summary>
		/// Provides the error description, parsing and type checks applied to each argument text.
		/// </summary>
		private readonly FilterMgr.EntityIntf entityFunc;

		/// <summary>
		/// Supplies the filter's display name that is put into every error message.
		/// </summary>
		private readonly FilterMgr.EntityLabelIntf labelFunc;

		private readonly Dictionary dictionary;

		public FilterValidator(FilterMgr.EntityIntf entityFunc, FilterMgr.EntityLabelIntf labelFunc
			, ParentComp pc, CompsFactory cf, Dictionary dictionary)
		{
			this.pc = pc;
			this.cFactory = cf;
			this.entityFunc = entityFunc;
			this.labelFunc = labelFunc;
			this.dictionary = dictionary;
		}

		public virtual BasicFilterExpr tryGetBasicExpWithError(BasicFilterField arg, FilterExprOpKind
			 op, FilterExprOpArgs args)
		{
			FilterValidator _Entity = this;
			// The operator decides how many arguments are read, so entries of args past numArgs
			// are never looked at.
			int numArgs = FilterOperationHelper.getNumArgs(op);
			ValueExprs valueArgs = ValueExprs.EMPTY;
			for (int i = 0; i < numArgs; i++)
			{
				string fName = _Entity.labelFunc.getFilterName(arg);
				FilterExprOpArg value = args.get(i);
				string op1 = FilterArgHelper.tryConvertToStringExpr(value);
				// A null means the argument could not be expressed as text; the message then
				// appends the raw value so the user sees what was rejected.
				if (op1 == null)
				{
					_Entity.filterValidationError(fName, ((string)_Entity.dictionary.get(ErrorDictLabelKeys
						.getFilterNotValidValue()).get()) + " " + value.getValue());
					return null;
				}
				ValueExpr op2 = _Entity.tryGetValueExprWithError(op1, fName, value.getArgType());
				// The message for this case was already shown inside tryGetValueExprWithError, so
				// only null is passed on.
				if (op2 == null)
				{
					return null;
				}
				valueArgs = valueArgs.add(op2);
			}
			return FilterOperationHelper.convert(arg, op, valueArgs);
		}

		public virtual ValueExpr tryGetValueExprWithError(string txt, string filterName
			, ArgType type)
		{
			FilterValidator _Entity = this;
			// The checks run from cheapest to most specific (empty text, entity error description,
			// parse, type), and the first failure stops the rest.
			if (txt.Length == 0)
			{
				_Entity.filterValidationError(filterName, (string)_Entity.dictionary.get(ErrorDictLabelKeys
					.getFilterEmptyArg()).get());
				return null;
			}
			string error = _Entity.entityFunc.tryGetErrorDescr(txt);
			if (error != null)
			{
				_Entity.filterValidationError(filterName, error);
				return null;
			}
			ValueExpr parseExpr = _Entity.entityFunc.tryParse(txt);
			if (parseExpr == null)
			{
				_Entity.filterValidationError(filterName, (string)_Entity.dictionary.get(ErrorDictLabelKeys
					.getFilterNotValidExpr()).get());
				return null;
			}
			// A text that parses can still be rejected here if its type does not match the
			// argument type the operator expects.
			if (!_Entity.entityFunc.isCorrectType(parseExpr, type))
			{
				_Entity.filterValidationError(filterName, (string)_Entity.dictionary.get(MessageDictLabelKeys
					.getTypeMismatch()).get());
				return null;
			}
			return parseExpr;
		}

		private void filterValidationError(string filterName, string error)
		{
			FilterValidator _Entity = this;
			// The filter name and the error text fill the two model slots of the localized "filter
			// contains" message.
			_Entity.showError((string)_Entity.dictionary.get(ErrorDictLabelKeys.getFilterContains
				(), new ocean.models.Model[] { new ocean.models.ConstModel(filterName), new ocean.models.ConstModel
				(error) }).get());
		}

		private void showError(string message)
		{
			// Shown with the error icon and a single OK button, titled with the localized
			// information label.
			MsgBox.show(this.pc, this.cFactory, MsgBoxIcon.createERROR(), this.dictionary.get(
				OtherlabelDictLabelKeys.getInformation()), new ocean.models.ConstModel(message), 
				ButtonsConsts.OK, MsgBoxButton.createOK(), this.dictionary);
		}
	}
}
