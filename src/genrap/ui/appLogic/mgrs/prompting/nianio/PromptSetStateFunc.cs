/*
 * Builds the editable settings state for a query parameter's prompt, and a default prompt for a
 * parameter that has none. createInitialSettingsState makes one global expression environment from
 * the query's entity and value parameters and shares it with every helper. It then builds a basic
 * part (name, required flag, label, description, display and read-only conditions) and an advanced
 * part picked by prompt type: entity, single value or value list. Stored expressions become text
 * through ExprFunc pretty printing, and absent settings become disabled or not-defined
 * placeholders that carry the type's default text. A last pass reprints single and list values
 * with the language's decimal point.
 */
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.prompting.nianio.impl;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.odl;
using genrap.odl.intf.types.erschema;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio
{
    public class PromptSetStateFunc
    {
        /// <summary>
        /// Value parameters get their default prompt from the dictionary, and entity parameters get
        /// one built from the entity's fields as returned by tryGetEntityUFFields. Any other
        /// parameter type throws through Err.errM.
        /// </summary>
        public static ParamPrompt createDefaultPrompt(RSQueryParamKey paramKey, PromptingDefValConst dictionary, UFNames ufn)
		{
			RSQueryParamType type = paramKey.getType();
			ParamPrompt prompt;
			if (type.isValue())
			{
				prompt = PromptingParameterFunc.getDefaultPrompt(paramKey.getName(), type.asValue(), dictionary);
			}
			else if (type.isEntity())
			{
				prompt = PromptingParameterFunc.getDefaultPrompt(paramKey.getName(), type.asEntity(), UFNFactory.create().tryGetEntityUFFields(ufn, type.asEntity()));
			}
			else throw Err.errM(type);
			return prompt;
		}

        /// <summary>
        /// The global environment is built once so that conditions, defaults and list expressions
        /// all print against the same parameter scope. The decimal reprint has to run after
        /// PromptSetState.create because it reads the language constants back from the finished
        /// state.
        /// </summary>
        public static PromptSetState createInitialSettingsState(ParamPrompt prompt, UFNames ufn, PromptSetLangConst dict, ERSchema er, RSQueryParams eparams, RSQueryValueParams vparams)
		{
			ExtendedEnv globalEnv = ExprFunc.createGlobalEnv(eparams, vparams);
			PromptSetState state =
				prettyPrintDecimal(
					PromptSetState.create(
						er,
						ufn,
						createBsicState(prompt, dict.getDefVal(), er, ufn, globalEnv),
						createAdvancedState(prompt.getName(), prompt.getParamType(), dict, ufn, globalEnv, er),
						dict));
			return state;
		}

		//--- statics private static -----

		private static PromptSetAdvanced createAdvancedState(string name, ParamPromptType paramType, PromptSetLangConst dict, UFNames ufn, ExtendedEnv globalEnv, ERSchema er)
		{
			PromptSetAdvanced advanced;
			// The prompt name is passed only on the entity path, where it becomes the identifier
			// the entity is bound to. The identifier for loop expressions is passed only on the
			// single and list paths.
			if (paramType.isEntity())
				advanced = PromptSetAdvanced.createEntity(
					createEntityAdvanced(name, paramType.asEntity(), er, ufn, globalEnv));
			else if (paramType.isSingleValue())
				advanced = PromptSetAdvanced.createSingle(
					createSingleAdvanced(paramType.asSingleValue(), ufn, globalEnv, dict.getDefVal(), er, dict.getForExprIdent()));
			else if (paramType.isValueList())
				advanced = PromptSetAdvanced.createList(
					createListAdvanced(paramType.asValueList(), dict, ufn, globalEnv, er));
			else throw Err.errM(paramType);
			return advanced;
		}

		private static PromptSetList createListAdvanced(ListValueParamPrompt prompt, PromptSetLangConst dict, UFNames ufn, ExtendedEnv env, ERSchema er)
		{
			genrap.odl.intf.types.datatypes.DataType type = prompt.getType();
			// This type-based default text is the fallback for both the new-field default and the
			// list default.
			string strDefVal = PromptingArgFunc.getDefaultValue(type, dict.getDefVal());

			PromptSetDefaultValState defNew = createDefaultValue(prompt.getDefaultValueForNewField(), er, strDefVal, ufn, env);
			PromptSetFromList defList = createPromptSetFromList(prompt.getDefaultValue(), strDefVal, ufn, env, er, dict.getForExprIdent());
			return PromptSetList.create(type, defNew, defList);
		}

		private static PromptSetFromList createPromptSetFromList(ListValueParamDefault defValPrompt, string strDefVal, UFNames ufn, ExtendedEnv globalEnv, ERSchema er, string forExprIdent)
		{
			PromptSetFromList defList;
			// Val uses the stored list. None gives an enabled state whose kind is None, with
			// placeholder static and dynamic parts. NotSet is handled like a prompt with no list.
			if (defValPrompt.isVal())
				defList = createPromptSetFromListV(defValPrompt.asVal(), strDefVal, ufn, globalEnv, er, forExprIdent);
			else if (defValPrompt.isNone())
				defList = PromptSetFromList.create(
					true,
					PromptSetFromListKind.createNone(),
					createDefaultStaticList(strDefVal),
					createDefaultDynamicList(false, globalEnv, forExprIdent));
			else if (defValPrompt.isNotSet())
				defList = createPromptSetFromListV(null, strDefVal, ufn, globalEnv, er, forExprIdent);
			else throw Err.errM(defValPrompt);
			return defList;
		}

		/// <summary>
		/// Every branch builds both a static and a dynamic part, so both exist whatever kind is
		/// chosen. A null list gives a false first flag, the static kind, the one-entry default
		/// static list and a dynamic part with allDisabled set. A static or dynamic list sets the
		/// flag to true and fills only the matching part from the stored list.
		/// </summary>
		private static PromptSetFromList createPromptSetFromListV(ValueFromList listOrNull, string strDefVal, UFNames ufn, ExtendedEnv globalEnv, ERSchema er, string forExprIdent)
		{
			PromptSetFromList r;
			if (listOrNull == null)
				r = PromptSetFromList.create(
					false,
					PromptSetFromListKind.createStatic(),
					createDefaultStaticList(strDefVal),
					createDefaultDynamicList(true, globalEnv, forExprIdent));
			else if (listOrNull.isStatic())
				r = PromptSetFromList.create(
					true,
					PromptSetFromListKind.createStatic(),
					createPromptSetFromStaticList(listOrNull.asStatic(), strDefVal),
					createDefaultDynamicList(false, globalEnv, forExprIdent));
			else if (listOrNull.isDynamic())
				r = PromptSetFromList.create(
					true,
					PromptSetFromListKind.createDynamic(),
					createDefaultStaticList(strDefVal),
					createPromptSetFromDynamicList(listOrNull.asDynamic(), ufn, globalEnv, er, forExprIdent));
			else throw Err.errM(listOrNull);
			return r;
		}

		private static PromptSetFromDynamicList createPromptSetFromDynamicList(DynamicValueList list, UFNames ufn, ExtendedEnv globalEnv, ERSchema er, string forExprIdent)
		{
			// The for expression is printed in the global environment. The column is printed in an
			// environment that binds the for expression under forExprIdent, so the column can
			// refer to each iterated item by that name.
			string forExpr = ExprFunc.prettyPrintExpr(list.getForExpr(), ufn, er, globalEnv);
			ExtendedEnv extendedEnv = ExprFunc.extendEnv(globalEnv, list.getForExpr(), forExprIdent, er);
			string column = ExprFunc.prettyPrintExpr(list.getColumn(), er, ufn, extendedEnv);

			// The first argument is allDisabled, so a stored dynamic list is never disabled.
			return PromptSetFromDynamicList.create(false, globalEnv, forExpr, column, forExprIdent);
		}

		private static PromptSetFromDynamicList createDefaultDynamicList(bool allDisabled, ExtendedEnv globalEnv, string forExprIdent)
		{
			// The placeholder has empty for and column text and only allDisabled varies between
			// callers.
			PromptSetFromDynamicList dynamic = PromptSetFromDynamicList.create(
			allDisabled,
			globalEnv,
			"",
			"",
				forExprIdent);
			return dynamic;
		}

		private static PromptSetFromStaticList createDefaultStaticList(string strDefVal)
		{
			// The placeholder static list holds exactly one entry, the default value itself.
			StaticValueList entries = StaticValueList.EMPTY.add(strDefVal);
			return createPromptSetFromStaticList(entries, strDefVal);
		}

		private static PromptSetFromStaticList createPromptSetFromStaticList(StaticValueList entries, string strDefVal)
		{
			// The third argument is 0 when there are entries and -1 for an empty list, and entries
			// is passed for both of the last two arguments.
			PromptSetFromStaticList list = PromptSetFromStaticList.create(
			false,
			strDefVal,
			(entries.size() > 0)
				? 0 : -1,
			entries,
			entries);
			return list;
		}

		/// <summary>
		/// The state starts as a defined plain input that holds the type default. Expr switches the
		/// kind to the expression editor and keeps the default text as the value. Val replaces the
		/// value, and NotSet clears only the defined flag. This overload has no None case.
		/// </summary>
		private static PromptSetDefaultValState createDefaultValue(NewListValueDefault defNew, ERSchema er, string strDefVal, UFNames ufn, ExtendedEnv env)
		{
			bool isDefined = true;
			string inputExpr = "";
			PromptSetDefaultInputKind defKind = PromptSetDefaultInputKind.createInput();
			if (defNew.isExpr())
			{
				inputExpr = ExprFunc.prettyPrintExpr(defNew.asExpr(), er, ufn, env);
				defKind = PromptSetDefaultInputKind.createExpressionEditor();
			}
			else if (defNew.isVal())
			{
				strDefVal = defNew.asVal();
			}
			else if (defNew.isNotSet())
			{
				isDefined = false;
			}
			else throw Err.errM(defNew);

			return PromptSetDefaultValState.create(isDefined, defKind, strDefVal, inputExpr, env);
		}

		/// <summary>
		/// Same scheme as the list overload above, plus a None case that keeps the value but marks
		/// the input kind as None.
		/// </summary>
		private static PromptSetDefaultValState createDefaultValue(SingleValueParamDefault defaultValue, string defVal, ERSchema er, UFNames ufn, ExtendedEnv globalEnv)
		{
			bool isDefined = true;

			string inputExpr = "";
			PromptSetDefaultInputKind defKind = PromptSetDefaultInputKind.createInput();
			if (defaultValue.isExpr())
			{
				inputExpr = ExprFunc.prettyPrintExpr(defaultValue.asExpr(), er, ufn, globalEnv);
				defKind = PromptSetDefaultInputKind.createExpressionEditor();
			}
			else if (defaultValue.isVal())
			{
				defVal = defaultValue.asVal();
			}
			else if (defaultValue.isNone())
			{
				defKind = PromptSetDefaultInputKind.createNone();
			}
			else if (defaultValue.isNotSet())
			{
				isDefined = false;
			}
			else throw Err.errM(defaultValue);

			return PromptSetDefaultValState.create(isDefined, defKind, defVal, inputExpr, globalEnv);
		}

		/// <summary>
		/// tryGetFromList returning null leads to the disabled, static-kind no-list state in
		/// createPromptSetFromListV.
		/// </summary>
		private static PromptSetSingleState createSingleAdvanced(SingleValueParamPrompt prompt, UFNames ufn, ExtendedEnv globalEnv, PromptingDefValConst dict, ERSchema er, string forExprIdent)
		{
			genrap.odl.intf.types.datatypes.DataType type = prompt.getType();
			string strDefVal = PromptingArgFunc.getDefaultValue(type, dict);

			PromptSetDefaultValState defVal = createDefaultValue(prompt.getDefaultValue(), strDefVal, er, ufn, globalEnv);
			PromptSetFromList list = createPromptSetFromListV(prompt.tryGetFromList(), strDefVal, ufn, globalEnv, er, forExprIdent);
			return PromptSetSingleState.create(type, defVal, list);
		}

		private static PrompSetEntity createEntityAdvanced(string name, EntityParamPrompt prompt, ERSchema er, UFNames ufn, ExtendedEnv globalEnv)
		{
			genrap.odl.intf.types.expr.EntityRef entityRef = prompt.getType();
			// The entity is pushed onto the environment under the prompt name, so the filter and
			// display expressions resolve the entity through that identifier.
			ExtendedEnv extEnv =
				globalEnv.setEnv(ODLFactory.createEnvHelpers().pushEntity(globalEnv.getEnv(), EntityRefOption.createEntity(entityRef), EnvIdent.createIdent(name)));
			// The filter is checked as a boolean expression and the display expression as a value
			// expression.
			ExpressionInputState filter = createExpressionInputState(prompt.tryGetDisplayValueFilter(), er, ufn, extEnv, ExprType.createBoolean());
			ExpressionInputState displayexpr = createExpressionInputState(prompt.tryGetDisplayExpr(), er, ufn, extEnv, ExprType.createValue());
			return PrompSetEntity.create(entityRef, filter, displayexpr);
		}

		private static ExpressionInputState createExpressionInputState(genrap.odl.intf.types.expr.ValueExpr exprOrNull, ERSchema er, UFNames ufn, ExtendedEnv env, ExprType type)
		{
			ExpressionInputState filterState;
			// A missing expression gives a disabled input with empty text that still holds the
			// environment and expected type.
			if (exprOrNull == null)
			{
				filterState = ExpressionInputState.create(false, "", env, type);
			}
			else
			{
				string filterStr = ExprFunc.prettyPrintExpr(exprOrNull, er, ufn, env);
				filterState = ExpressionInputState.create(true, filterStr, env, type);
			}
			return filterState;
		}

		private static PromptSetBasicState createBsicState(ParamPrompt prompt, PromptingDefValConst dict, ERSchema er, UFNames ufn, ExtendedEnv globalEnv)
		{
			// With no label, the prompt name is shown but the label stays disabled. A missing
			// description falls back to empty text.
			EnableableString label = createEnableableString(prompt.tryGetLabel(), prompt.getName());
			EnableableString descr = createEnableableString(prompt.tryGetDescription(), "");
			PromptSetCondState displayCond = getCondition(prompt.getDisplayCondition(), er, ufn, globalEnv);
			PromptSetCondState readOnlyCond = getCondition(prompt.getReadOnly(), er, ufn, globalEnv);
			return PromptSetBasicState.create(prompt.getName(), prompt.getRequired(), label, descr, displayCond, readOnlyCond);
		}

		private static EnableableString createEnableableString(string labelOrNull, string defVal)
		{
			EnableableString r;
			// The enabled flag is true only when a string was actually given.
			if (labelOrNull == null)
				r = EnableableString.create(defVal, false);
			else
				r = EnableableString.create(labelOrNull, true);
			return r;
		}

		private static PromptSetCondState getCondition(ParamPromptCondition cond, ERSchema er, UFNames ufn, ExtendedEnv env)
		{
			PromptSetCondState r;
			// Never and Always map to the static input kind with empty expression text.
			if (cond.isNever())
				r = PromptSetCondState.create(env, PromptSetCondInputKind.createStatic(), PromptSetStaticCondKind.createNever(), "");
			else if (cond.isAllways())
				r = PromptSetCondState.create(env, PromptSetCondInputKind.createStatic(), PromptSetStaticCondKind.createAlways(), "");
			else if (cond.isWhenTrue())
			{
				string exprStr = ExprFunc.prettyPrintExpr(cond.asWhenTrue(), er, ufn, env);
				// WhenTrue uses the expression editor with the printed condition. Its static kind
				// is preset to Never, which is what the static choice starts at if the user
				// switches back.
				r = PromptSetCondState.create(env, PromptSetCondInputKind.createExpresionEditor(), PromptSetStaticCondKind.createNever(), exprStr);
			}
			else throw Err.errM(cond);
			return r;
		}

		private static PromptSetState prettyPrintDecimal(PromptSetState state)
		{
			PromptSetLangConst dict = state.getLangConsts();
			// The decimal point comes from the language's default-value constants, so values are
			// shown in the user's number format.
			char decimalPoint = PromptingArgFunc.getDecimalPoint(dict.getDefVal());

			state = state.setAdvanced(prettyPrintDecimal(state.getAdvanced(), decimalPoint));
			return state;
		}

		private static PromptSetAdvanced prettyPrintDecimal(PromptSetAdvanced advanced, char decimalPoint)
		{
			PromptSetAdvanced r;
			if (advanced.isSingle())
				r = PromptSetAdvanced.createSingle(prettyPrintDecimal(advanced.asSingle(), decimalPoint));
			else if (advanced.isList())
				r = PromptSetAdvanced.createList(prettyPrintDecimal(advanced.asList(), decimalPoint));
			else if (advanced.isEntity())
				r = advanced;
			else throw Err.errM(advanced);
			return r;
		}

		private static PromptSetList prettyPrintDecimal(PromptSetList list, char decimalPoint)
		{
			// Both the list default and the default for a new field are reprinted using the list's
			// data type.
			list = list.setDefaultValue(prettyPrintDecimal(list.getDefaultValue(), list.getType(), decimalPoint));
			list = list.setNewValDefault(prettyPrintDecimal(list.getNewValDefault(), list.getType(), decimalPoint));
			return list;
		}

		private static PromptSetDefaultValState prettyPrintDecimal(PromptSetDefaultValState newValDefault, genrap.odl.intf.types.datatypes.DataType type, char decimalPoint)
		{
			// printValue rewrites the stored value text for the given data type and decimal point.
			// Expression text is left as it is.
			newValDefault = newValDefault.setInputValue(PromptingArgFunc.printValue(newValDefault.getInputValue(), type, decimalPoint));
			return newValDefault;
		}

		private static PromptSetFromList prettyPrintDecimal(PromptSetFromList defaultValue, genrap.odl.intf.types.datatypes.DataType type, char decimalPoint)
		{
			// Only the static part holds literal values. The dynamic part's for and column texts
			// are expressions and are not reprinted.
			return defaultValue.setStaticValue(prettyPrintDecimal(defaultValue.getStaticValue(), type, decimalPoint));
		}

		private static PromptSetFromStaticList prettyPrintDecimal(PromptSetFromStaticList staticValue, genrap.odl.intf.types.datatypes.DataType type, char decimalPoint)
		{
			// The default, all entries and the last valid entries are reprinted, so the three stay
			// in the same format.
			staticValue = staticValue.setDefaultValue(PromptingArgFunc.printValue(staticValue.getDefaultValue(), type, decimalPoint));
			staticValue = staticValue.setEntries(PromptingArgFunc.printValue(staticValue.getEntries(), type, decimalPoint));
			staticValue = staticValue.setLastValid(PromptingArgFunc.printValue(staticValue.getLastValid(), type, decimalPoint));
			return staticValue;
		}

		private static PromptSetSingleState prettyPrintDecimal(PromptSetSingleState state, char decimalPoint)
		{
			// The default value and the static list are both reprinted with the single value's
			// data type.
			state = state.setDefaultValue(prettyPrintDecimal(state.getDefaultValue(), state.getType(), decimalPoint));
			state = state.setFromList(prettyPrintDecimal(state.getFromList(), state.getType(), decimalPoint));
			return state;
		}
	}
}
