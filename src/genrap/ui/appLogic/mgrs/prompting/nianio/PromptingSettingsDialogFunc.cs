// The state machine of the prompt settings dialog.
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.prompting.nianio.impl;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio
{
	/// <summary>
	/// State machine of the prompt settings dialog. The settings themselves (basic and advanced)
	/// are edited through PromptSetCmd; the dialog level adds the schema, names and server state,
	/// OK, Cancel and close. Expression creators are keyed by id paths the dialog decodes: 1 is
	/// basic (5 display, 6 read-only condition), 0 is advanced with 2 entity (3 display, 4 filter),
	/// 7 list and 8 single (9 default value, 10 value list with 11 column and 12 for expression).
	/// </summary>
	public class PromptingSettingsDialogFunc : PromptingSettingsDialogCmd.NianioMMFunc
	{
		/// <summary>
		/// Root of the ids for the expression creators of the basic settings. PromptSetFunc.basic
		/// passes it unchanged to PromptSetBasicFunc.createFunc, so every basic creator is keyed
		/// under it.
		/// </summary>
		private static readonly ExprCreatorId BASIC_ID = ExprCreatorId.EMPTY.add(1);

		/// <summary>
		/// Root of the advanced ids. PromptSetFunc.advanced appends the kind's number before
		/// passing it on (8 single, 7 list, 2 entity), so advanced ids never begin like BASIC_ID
		/// and the three kinds differ in their second element.
		/// </summary>
		private static readonly ExprCreatorId ADVANCED_ID = ExprCreatorId.EMPTY.add(0);

		/// <summary>
		/// The prompt is read into the editor state with the expressions printed against the
		/// report's entity and value parameters. The other prompts of the report are not needed to
		/// edit this one.
		/// </summary>
		public static PromptingSettingsDialogState createInitialState(ParamPrompt prompt, UFNames ufn, ODDLState oddlState, PromptSetLangConst langConsts, ERSchema er, RSEntityParams eparams, RSQueryValueParams vparams, ParameterPrompts promptingSettings)
		{
			// The editor state takes all parameters as query parameters, so the entity parameters
			// are first reduced by asQueryParams to their entity references. Value parameters are
			// passed as they are.
			PromptSetState logic = PromptSetStateFunc.createInitialSettingsState(prompt, ufn, langConsts, er, asQueryParams(eparams), vparams);
			// The ODDL state is held beside the settings state, not inside it. setOddlState
			// replaces it without going through the settings commands.
			return PromptingSettingsDialogState.create(oddlState, logic);
		}

		/// <summary>
		/// OK is enabled only when the settings are valid; the header shows the first error found,
		/// basic settings before advanced ones.
		/// </summary>
		public static PromptSetDialogUI getUI(PromptingSettingsDialogState state)
		{
			PromptSetState logic = state.getDialogLogicState();
			// Validation runs again on every call and nothing is cached, so the header and the OK
			// button follow the latest edit.
			PromptSetValidatorMsg msgOrNull = tryGetErrorMsg(logic);
			PromptingSettingsHeader header;
			if (msgOrNull == null)
				header = PromptingSettingsHeader.createDisplOk();
			else
				header = PromptingSettingsHeader.createDisplError(msgOrNull);
			// Both halves of the view are built from the same logic state. The advanced half takes
			// whichever of the single, list or entity forms the state holds.
			PromptSetUI content = PromptSetUI.create(PromptSetBasicFunc.getUI(logic.getBasic()), getAdvancedUI(logic));
			// OK is enabled exactly when no error was found. okPressed repeats the same test, so a
			// press that reaches it while the view is stale still returns no invalid settings.
			return PromptSetDialogUI.create(content, msgOrNull == null, header);
		}

		public virtual PromptingSettingsDialogState setUFNames(PromptingSettingsDialogState state, UFNames value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			// New names go through the settings state machine as a SetUfn command, so later
			// parsing and validation use them.
			return settingChanged(state, PromptSetCmd.createSetUfn(value), deliverer);
		}

		public virtual PromptingSettingsDialogState setOddlState(PromptingSettingsDialogState state, ODDLState value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			// Only the dialog-level state changes here; the settings state machine gets no
			// command.
			return state.setOddlState(value);
		}

		public virtual PromptingSettingsDialogState setOddlSchema(PromptingSettingsDialogState state, ODDLSchema value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			// Only the ER part of the schema reaches the settings, as a SetEr command. The rest of
			// the schema is not kept.
			return settingChanged(state, PromptSetCmd.createSetEr(value.getEr()), deliverer);
		}

		/// <summary>
		/// Invalid settings keep the dialog open (the button is disabled then anyway); valid ones
		/// are handed back as the result before the dialog is closed.
		/// </summary>
		public virtual PromptingSettingsDialogState okPressed(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptSetState logic = state.getDialogLogicState();
			// Same test as getUI. An invalid state is returned unchanged and nothing is posted.
			if (tryGetErrorMsg(logic) != null)
				return state;
			// The result is built from the current settings and posted first; the close command
			// follows it.
			deliverer.post(PromptingSettingsDialogExtCmd.createSetResult(getResult(logic)));
			deliverer.post(PromptingSettingsDialogExtCmd.createDialogCmd(PromptingSettingsToDialogCmd.createDoCloseDialog()));
			// The state itself is unchanged; all effects of OK are the two posted commands.
			return state;
		}

		public virtual PromptingSettingsDialogState cancelPressed(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			// No result is posted, only the close command.
			deliverer.post(PromptingSettingsDialogExtCmd.createDialogCmd(PromptingSettingsToDialogCmd.createDoCloseDialog()));
			return state;
		}

		/// <summary>
		/// Closing the window is a cancel: the dialog closes without a result.
		/// </summary>
		public virtual PromptingSettingsDialogState requestClose(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			// Closing the window takes the cancel path, so it posts only the close command.
			return cancelPressed(state, deliverer);
		}

		public virtual PromptingSettingsDialogState settingChanged(PromptingSettingsDialogState state, PromptSetCmd value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			// Each call wraps a new PromptSetFunc, which holds no state, into a Nianio function
			// that dispatches the command to the matching method. DialogDeliverer lifts the
			// commands the settings post into dialog commands.
			PromptSetState logic = PromptSetCmd.NianioConvFunc.asNianioFunc(new PromptSetFunc()).invoke(state.getDialogLogicState(), value, new DialogDeliverer(deliverer));
			// The updated settings replace the old ones; the ODDL state is kept.
			return state.setDialogLogicState(logic);
		}

		public virtual PromptingSettingsDialogState open(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
		{
			// Opening is forwarded to the settings as an Open command, and PromptSetFunc.open
			// responds by moving the focus.
			return settingChanged(state, PromptSetCmd.createOpen(), deliverer);
		}

		//--- validation -----

		private static PromptSetValidatorMsg tryGetErrorMsg(PromptSetState state)
		{
			// Basic settings are checked first and return early. Advanced errors therefore surface
			// only once the basic settings are valid.
			PromptSetBasicError basic = PromptSetBasicFunc.tryGetErrorMsg(state.getBasic(), state.getUfn(), state.getEr());
			if (basic != null)
				return PromptSetValidatorMsg.createBasic(basic);
			// The decimal point comes from the language constants. Typed values in the defaults
			// and static lists are checked with it.
			PromptSetAdvancedError advanced = tryGetErrorMsg(state.getAdvanced(), state.getUfn(), state.getEr(), getDecimalPoint(state));
			if (advanced != null)
				return PromptSetValidatorMsg.createAdvanced(advanced);
			// Null means the settings are valid; getUI, okPressed and getResult all rely on this.
			return null;
		}

		private static PromptSetAdvancedError tryGetErrorMsg(PromptSetAdvanced advanced, UFNames ufn, ERSchema er, char decimalPoint)
		{
			// The advanced state is expected to be one of single, list or entity; anything else
			// makes Err.errM throw.
			if (advanced.isSingle())
			{
				PromptSetSingleState single = advanced.asSingle();
				// For a single value the default is checked before the value list, so an invalid
				// default hides any error in the list.
				InvalidNewDefault def = PromptSetDefaultValFunc.tryGetErrorMsg(single.getDefaultValue(), single.getType(), er, ufn, decimalPoint);
				if (def != null)
					return PromptSetAdvancedError.createSingle(PromptSetSingleError.createInvalidDefault(def));
				// The from-list check also accepts a list that is switched off or set to none.
				InvalidFromList list = tryGetErrorMsg(single.getFromList(), single.getType(), ufn, er, decimalPoint);
				if (list != null)
					return PromptSetAdvancedError.createSingle(PromptSetSingleError.createInvalidFromList(list));
				return null;
			}
			else if (advanced.isList())
			{
				PromptSetList list = advanced.asList();
				// For a list parameter its default is a value list, checked first, then the
				// default of a new entry.
				InvalidFromList def = tryGetErrorMsg(list.getDefaultValue(), list.getType(), ufn, er, decimalPoint);
				if (def != null)
					return PromptSetAdvancedError.createList(PromptSetListError.createInvalidDefault(def));
				InvalidNewDefault newDef = PromptSetDefaultValFunc.tryGetErrorMsg(list.getNewValDefault(), list.getType(), er, ufn, decimalPoint);
				if (newDef != null)
					return PromptSetAdvancedError.createList(PromptSetListError.createInvalidNewDefault(newDef));
				return null;
			}
			else if (advanced.isEntity())
			{
				PrompSetEntity entity = advanced.asEntity();
				// The display expression is checked before the filter. Each input's own check
				// decides whether an input that is switched off counts as an error.
				ExpressionInputError display = ExpressionInputFunc.tryGetErrorMsg(entity.getDisplayExpr(), ufn, er);
				if (display != null)
					return PromptSetAdvancedError.createEntity(PromptSetEntityError.createInvalidDisplayExpr(display));
				ExpressionInputError filter = ExpressionInputFunc.tryGetErrorMsg(entity.getFilterExpr(), ufn, er);
				if (filter != null)
					return PromptSetAdvancedError.createEntity(PromptSetEntityError.createInvalidFilterExpr(filter));
				return null;
			}
			else throw Err.errM(advanced);
		}

		/// <summary>
		/// A list that is switched off, or set to none, is never an error. Every static entry must
		/// have the parameter's type; a dynamic list needs a valid for expression and a column of
		/// that type over its rows.
		/// </summary>
		private static InvalidFromList tryGetErrorMsg(PromptSetFromList list, DataType type, UFNames ufn, ERSchema er, char decimalPoint)
		{
			PromptSetFromListKind kind = list.getKind();
			// A switched-off list is not checked, so entries left in it do not block OK.
			if (!list.getEnabled() || kind.isNone())
				return null;
			else if (kind.isStatic())
			{
				// All entries are checked against the type with the dialog's decimal point. A
				// single failing entry marks the whole list with the wrong type.
				if (!isTypeCorrect(list.getStaticValue().getEntries(), type, decimalPoint))
					return InvalidFromList.createInvalidStatic(InvalidStaticList.createWrongType());
				return null;
			}
			else if (kind.isDynamic())
			{
				PromptSetFromDynamicList dynamic = list.getDynamicValue();
				// The for expression is parsed in the list's own environment. If it fails, the
				// column is not checked.
				ForExpr forExpr = ExprFunc.tryParseForExpr(dynamic.getForExpr(), dynamic.getEnv(), ufn, er);
				if (forExpr == null)
					return InvalidFromList.createInvalidDynamic(InvalidFromDynamicList.createInvalidForExpr());
				// The column is parsed in the environment extended by the for expression under its
				// identifier, so it can refer to each row. Hence the order: first for, then
				// column, then type.
				ExtendedEnv env = ExprFunc.extendEnv(dynamic.getEnv(), forExpr, dynamic.getForExprIdent(), er);
				ValueExpr column = ExprFunc.tryParseValueExpr(dynamic.getColumnExpr(), env, ufn, er);
				if (column == null)
					return InvalidFromList.createInvalidDynamic(InvalidFromDynamicList.createInvalidColumnExpr());
				// The column must also yield the parameter's type. A column that parses but has
				// another type gets its own error.
				if (!ExprFunc.isMatchingType(column, type, env, er))
					return InvalidFromList.createInvalidDynamic(InvalidFromDynamicList.createWrongType());
				return null;
			}
			else throw Err.errM(kind);
		}

		private static bool isTypeCorrect(StaticValueList entries, DataType type, char decimalPoint)
		{
			// An empty list passes, since the loop finds no entry to reject.
			for (int i = 0; i < entries.size(); i++)
			{
				if (!ExprFunc.isTypeCorrect(entries.get(i), type, decimalPoint))
					return false;
			}
			return true;
		}

		//--- view -----

		private static PromptSetAdvancedUI getAdvancedUI(PromptSetState state)
		{
			PromptSetAdvanced advanced = state.getAdvanced();
			PromptSetAdvancedUI ui;
			// A single value shows its default and its value list. A list parameter shows its
			// new-entry default and its list default, passed to mkList in that order.
			if (advanced.isSingle())
				ui = PromptSetAdvancedUI.mkSingle(advanced.asSingle().getDefaultValue(), getFromListUI(advanced.asSingle().getFromList()));
			else if (advanced.isList())
				ui = PromptSetAdvancedUI.mkList(advanced.asList().getNewValDefault(), getFromListUI(advanced.asList().getDefaultValue()));
			else if (advanced.isEntity())
				ui = PromptSetAdvancedUI.mkEntity(ExpressionInputFunc.getUI(advanced.asEntity().getFilterExpr()), ExpressionInputFunc.getUI(advanced.asEntity().getDisplayExpr()));
			else throw Err.errM(advanced);
			return ui;
		}

		/// <summary>
		/// Only the controls of the chosen kind are enabled, and only while the list is switched
		/// on. The input and Remove need a selected entry.
		/// </summary>
		private static PromptSetFromListUI getFromListUI(PromptSetFromList list)
		{
			PromptSetFromListKind kind = list.getKind();
			PromptSetFromStaticList stat = list.getStaticValue();
			// The static controls are on only while the list is switched on and the static kind is
			// chosen.
			bool staticOn = list.getEnabled() && kind.isStatic();
			int selected = stat.getSelected();
			// This guards both against no selection (-1) and against an index past the end. For
			// example, selected 2 with two entries gives false.
			bool hasSelected = selected >= 0 && selected < stat.getEntries().size();
			// Without a selection the input shows an empty string, and the list item carries index
			// -1.
			string input = hasSelected ? stat.getEntries().get(selected) : "";
			genrap.ui.appLogic.mgrs.types.ListItem item = genrap.ui.appLogic.mgrs.types.ListItem.create(hasSelected ? selected : -1, input);
			// The entries are passed whether the static controls are on or not.
			StaticListUI staticUI = StaticListUI.create(staticOn, staticOn && hasSelected, staticOn && hasSelected, input, staticOn, item, stat.getEntries());
			PromptSetFromDynamicList dynamic = list.getDynamicValue();
			// The dynamic controls also need AllDisabled to be false. toggleEnabled sets it to the
			// opposite of the switch.
			bool dynamicOn = list.getEnabled() && kind.isDynamic() && !dynamic.getAllDisabled();
			DynamicListUI dynamicUI = DynamicListUI.create(dynamicOn, dynamicOn, dynamic.getForExpr(), dynamic.getColumnExpr());
			// The switch and the kind are passed as they are, whatever the state of the controls
			// below them.
			return PromptSetFromListUI.create(list.getEnabled(), kind, staticUI, dynamicUI);
		}

		//--- result -----

		/// <summary>
		/// The inverse of PromptSetStateFunc.createInitialSettingsState: switched-off parts become
		/// "not set", expressions are parsed back and typed values travel with '.' as decimal
		/// point. Called only for valid settings, so every parse succeeds.
		/// </summary>
		private static ParamPrompt getResult(PromptSetState state)
		{
			PromptSetBasicState basic = state.getBasic();
			UFNames ufn = state.getUfn();
			ERSchema er = state.getEr();
			// A label that is switched off becomes null, which makes the prompt unlabelled. The
			// description is handled the same way.
			string labelOrNull = basic.getLabel().getEnabled() ? basic.getLabel().getValue() : null;
			string descriptionOrNull = basic.getDescription().getEnabled() ? basic.getDescription().getValue() : null;
			// Both conditions are converted the same way. Their expressions are parsed with the
			// names and schema currently in the state.
			ParamPromptCondition display = getCondition(basic.getDisplay(), ufn, er);
			ParamPromptCondition readOnly = getCondition(basic.getReadOnly(), ufn, er);
			// The arguments follow the order ParamPrompt.create takes: name, required,
			// description, label, display, read-only, then the type.
			return ParamPrompt.create(basic.getName(), basic.getRequired(), descriptionOrNull, labelOrNull, display, readOnly, getParamType(state.getAdvanced(), ufn, er, getDecimalPoint(state)));
		}

		private static ParamPromptCondition getCondition(PromptSetCondState cond, UFNames ufn, ERSchema er)
		{
			PromptSetCondInputKind kind = cond.getInputKind();
			// An expression condition becomes WhenTrue with the parsed expression. A static one
			// maps to Never or Always; any other value throws.
			if (kind.isExpresionEditor())
				return ParamPromptCondition.createWhenTrue(parse(cond.getExpresionValue(), cond.getEnv(), ufn, er));
			else if (kind.isStatic())
			{
				PromptSetStaticCondKind value = cond.getComboboxValue();
				if (value.isNever())
					return ParamPromptCondition.createNever();
				else if (value.isAlways())
					return ParamPromptCondition.createAllways();
				else throw Err.errM(value);
			}
			else throw Err.errM(kind);
		}

		private static ParamPromptType getParamType(PromptSetAdvanced advanced, UFNames ufn, ERSchema er, char decimalPoint)
		{
			if (advanced.isSingle())
			{
				PromptSetSingleState single = advanced.asSingle();
				DataType type = single.getType();
				PromptSetDefaultValState def = single.getDefaultValue();
				SingleValueParamDefault defaultValue;
				// A switched-off default becomes NotSet and None stays None. Typed input is
				// unified to the '.' decimal point, and an expression is parsed in the default's
				// own environment.
				if (!def.getEnabled())
					defaultValue = SingleValueParamDefault.createNotSet();
				else if (def.getInputKind().isNone())
					defaultValue = SingleValueParamDefault.createNone();
				else if (def.getInputKind().isInput())
					defaultValue = SingleValueParamDefault.createVal(PromptingArgFunc.unifyValue(def.getInputValue(), type, decimalPoint));
				else if (def.getInputKind().isExpressionEditor())
					defaultValue = SingleValueParamDefault.createExpr(parse(def.getExpressionValue(), def.getEnv(), ufn, er));
				else throw Err.errM(def.getInputKind());
				// The value list is null when it is switched off or set to none.
				return ParamPromptType.mkSingleValue(type, tryGetValueFromList(single.getFromList(), type, ufn, er, decimalPoint), defaultValue);
			}
			else if (advanced.isList())
			{
				PromptSetList list = advanced.asList();
				DataType type = list.getType();
				PromptSetFromList fromList = list.getDefaultValue();
				ListValueParamDefault defaultValue;
				// The list default follows the same switch-off and none rules, but its value is a
				// whole value list, static or dynamic.
				if (!fromList.getEnabled())
					defaultValue = ListValueParamDefault.createNotSet();
				else if (fromList.getKind().isNone())
					defaultValue = ListValueParamDefault.createNone();
				else
					defaultValue = ListValueParamDefault.createVal(tryGetValueFromList(fromList, type, ufn, er, decimalPoint));
				// The new-entry default has no None case. Only input and expression are accepted
				// once it is switched on; any other kind throws.
				PromptSetDefaultValState def = list.getNewValDefault();
				NewListValueDefault newDefault;
				if (!def.getEnabled())
					newDefault = NewListValueDefault.createNotSet();
				else if (def.getInputKind().isInput())
					newDefault = NewListValueDefault.createVal(PromptingArgFunc.unifyValue(def.getInputValue(), type, decimalPoint));
				else if (def.getInputKind().isExpressionEditor())
					newDefault = NewListValueDefault.createExpr(parse(def.getExpressionValue(), def.getEnv(), ufn, er));
				else throw Err.errM(def.getInputKind());
				// The result's list is always editable, as in the default prompts.
				return ParamPromptType.mkValueList(type, ListValueParamInKind.createEditable(), defaultValue, newDefault);
			}
			else if (advanced.isEntity())
			{
				PrompSetEntity entity = advanced.asEntity();
				// A filter or display input that is switched off yields null.
				return ParamPromptType.mkEntity(entity.getType(), tryParse(entity.getFilterExpr(), ufn, er), tryParse(entity.getDisplayExpr(), ufn, er));
			}
			else throw Err.errM(advanced);
		}

		/// <summary>
		/// Null when the list is switched off or set to none.
		/// </summary>
		private static ValueFromList tryGetValueFromList(PromptSetFromList list, DataType type, UFNames ufn, ERSchema er, char decimalPoint)
		{
			PromptSetFromListKind kind = list.getKind();
			if (!list.getEnabled() || kind.isNone())
				return null;
			else if (kind.isStatic())
				return ValueFromList.createStatic(PromptingArgFunc.unifyValue(list.getStaticValue().getEntries(), type, decimalPoint));
			else if (kind.isDynamic())
			{
				PromptSetFromDynamicList dynamic = list.getDynamicValue();
				ForExpr forExpr = ExprFunc.tryParseForExpr(dynamic.getForExpr(), dynamic.getEnv(), ufn, er);
				// Err.errN asserts that the parse succeeded. It holds because getResult runs only
				// after the same check passed in validation.
				Err.errN(forExpr);
				ExtendedEnv env = ExprFunc.extendEnv(dynamic.getEnv(), forExpr, dynamic.getForExprIdent(), er);
				// The column is parsed in the extended environment, matching the validation step.
				return ValueFromList.mkDynamic(forExpr, parse(dynamic.getColumnExpr(), env, ufn, er));
			}
			else throw Err.errM(kind);
		}

		private static ValueExpr tryParse(ExpressionInputState input, UFNames ufn, ERSchema er)
		{
			// A switched-off input gives null without parsing.
			if (!input.getEnabled())
				return null;
			return parse(input.getExpression(), input.getEnv(), ufn, er);
		}

		private static ValueExpr parse(string expr, ExtendedEnv env, UFNames ufn, ERSchema er)
		{
			// The parse uses the environment stored with the input, so names resolve as they did
			// in the editor.
			ValueExpr result = ExprFunc.tryParseValueExpr(expr, env, ufn, er);
			// A failed parse is not expected here, since callers run only after validation, and
			// Err.errN asserts it.
			Err.errN(result);
			return result;
		}

		private static char getDecimalPoint(PromptSetState state)
		{
			// Derived from the language defaults, so validation and conversion use the same
			// separator.
			return PromptingArgFunc.getDecimalPoint(state.getLangConsts().getDefVal());
		}

		/// <summary>
		/// Converts the entity parameters to query parameters keyed the same way, keeping only each
		/// entity's reference.
		/// </summary>
		private static RSQueryParams asQueryParams(RSEntityParams eparams)
		{
			RSEntityParams.Entry[] entries = eparams.getAll();
			// Starts empty, so a report with no entity parameters gives an empty map.
			RSQueryParams res = RSQueryParams.EMPTY;
			for (int i = 0; i < entries.Length; i++)
				res = res.put(entries[i].key, entries[i].value.getRef());
			return res;
		}

		//--- settings -----

		/// <summary>
		/// The settings themselves. The schema and the names replace those in the state; opening
		/// moves the focus to the basic settings.
		/// </summary>
		private class PromptSetFunc : PromptSetCmd.NianioMMFunc
		{
			public virtual PromptSetState basic(PromptSetState state, PromptSetBasicCmd value, PromptSetExtCmds.AccIntfFunc deliverer)
			{
				// Basic commands are delegated with BASIC_ID. BasicDeliverer wraps whatever they
				// post as basic commands of the settings.
				PromptSetBasicState basic = PromptSetBasicFunc.createFunc(BASIC_ID).invoke(state.getBasic(), value, new BasicDeliverer(deliverer));
				return state.setBasic(basic);
			}

			public virtual PromptSetState advanced(PromptSetState state, PromptSetAdvancedCmd value, PromptSetExtCmds.AccIntfFunc deliverer)
			{
				PromptSetAdvanced advanced = state.getAdvanced();
				UFNames ufn = state.getUfn();
				ERSchema er = state.getEr();
				// Read once per command from the current state, then passed to the list functions
				// built below.
				char decimalPoint = getDecimalPoint(state);
				if (value.isSingle())
				{
					// The current advanced state is taken in its single form through TypeSyncFunc.
					// After a single command the advanced state is always stored as a single one.
					PromptSetSingleState single = TypeSyncFunc.asSingle(advanced);
					PromptSetSingleCmd cmd = value.asSingle();
					ExprCreatorId id = ADVANCED_ID.add(8);
					// The default value uses id 9 under the single id. The true flag marks it as a
					// single value's own default, both for PromptSetDefaultValFunc and for the
					// deliverer.
					if (cmd.isDefaultVal())
						single = single.setDefaultValue(PromptSetDefaultValFunc.create(single.getType(), id.add(9), true).invoke(single.getDefaultValue(), cmd.asDefaultVal(), new DefaultValDeliverer(deliverer, true)));
					else if (cmd.isFromList())
						single = single.setFromList(PromptSetFromListCmd.NianioConvFunc.asNianioFunc(new FromListFunc(single.getType(), id.add(10), ufn, er, decimalPoint)).invoke(single.getFromList(), cmd.asFromList(), new FromListDeliverer(deliverer, true)));
					else throw Err.errM(cmd);
					advanced = PromptSetAdvanced.createSingle(single);
				}
				else if (value.isList())
				{
					// Same pattern for a list parameter, under id 7. Here false marks the default
					// as that of a new entry.
					PromptSetList list = TypeSyncFunc.asList(advanced);
					PromptSetListCmd cmd = value.asList();
					ExprCreatorId id = ADVANCED_ID.add(7);
					if (cmd.isNewValDefault())
						list = list.setNewValDefault(PromptSetDefaultValFunc.create(list.getType(), id.add(9), false).invoke(list.getNewValDefault(), cmd.asNewValDefault(), new DefaultValDeliverer(deliverer, false)));
					else if (cmd.isDefaultValue())
						list = list.setDefaultValue(PromptSetFromListCmd.NianioConvFunc.asNianioFunc(new FromListFunc(list.getType(), id.add(10), ufn, er, decimalPoint)).invoke(list.getDefaultValue(), cmd.asDefaultValue(), new FromListDeliverer(deliverer, false)));
					else throw Err.errM(cmd);
					advanced = PromptSetAdvanced.createList(list);
				}
				else if (value.isEntity())
				{
					PrompSetEntity entity = TypeSyncFunc.asEntity(advanced);
					PromptSetEntityCmd cmd = value.asEntity();
					// Entity expressions use id 2, with 3 for display and 4 for filter. One
					// deliverer serves both inputs.
					ExprCreatorId id = ADVANCED_ID.add(2);
					EntityDeliverer entityDeliverer = new EntityDeliverer(deliverer);
					if (cmd.isDisplayExpr())
						entity = entity.setDisplayExpr(ExpressionInputFunc.create(id.add(3)).invoke(entity.getDisplayExpr(), cmd.asDisplayExpr(), entityDeliverer));
					else if (cmd.isFilterExpr())
						entity = entity.setFilterExpr(ExpressionInputFunc.create(id.add(4)).invoke(entity.getFilterExpr(), cmd.asFilterExpr(), entityDeliverer));
					else throw Err.errM(cmd);
					advanced = PromptSetAdvanced.createEntity(entity);
				}
				else throw Err.errM(value);
				// Only the advanced part changes; the basic settings, names and schema stay.
				return state.setAdvanced(advanced);
			}

			public virtual PromptSetState setEr(PromptSetState state, ERSchema value, PromptSetExtCmds.AccIntfFunc deliverer)
			{
				// Replacing the schema does not reparse anything. Validation and the result read
				// it again on next use.
				return state.setEr(value);
			}

			public virtual PromptSetState setUfn(PromptSetState state, UFNames value, PromptSetExtCmds.AccIntfFunc deliverer)
			{
				// Same for the names: they are stored, and later parsing uses them.
				return state.setUfn(value);
			}

			public virtual PromptSetState open(PromptSetState state, PromptSetExtCmds.AccIntfFunc deliverer)
			{
				// Opening changes no state; it only asks the basic settings to take the focus.
				deliverer.post(PromptSetExtCmd.createControl(PromptSetControlCmd.createBasic(PromptSetBasicCompCmd.createTransferFocus())));
				return state;
			}
		}

		/// <summary>
		/// A value list: switched on or off, static or dynamic (or none, for list parameters).
		/// </summary>
		private class FromListFunc : PromptSetFromListCmd.NianioMMFunc
		{
			/// <summary>
			/// The fields are taken from the state when the command arrives. A new FromListFunc is
			/// built per command, so they match that state.
			/// </summary>
			private readonly DataType type;
			private readonly ExprCreatorId id;
			private readonly UFNames ufn;
			private readonly ERSchema er;
			private readonly char decimalPoint;

			public FromListFunc(DataType type, ExprCreatorId id, UFNames ufn, ERSchema er, char decimalPoint)
			{
				this.type = type;
				this.id = id;
				this.ufn = ufn;
				this.er = er;
				this.decimalPoint = decimalPoint;
			}

			/// <summary>
			/// The dynamic list's controls follow the switch.
			/// </summary>
			public virtual PromptSetFromList toggleEnabled(PromptSetFromList state, PromptSetFromListExtCmds.AccIntfFunc deliverer)
			{
				// XOR with true flips the switch.
				bool enabled = state.getEnabled() ^ true;
				state = state.setEnabled(enabled);
				// Turning the list off sets the dynamic list's AllDisabled, and turning it on
				// clears it. This goes through the same path as a user command.
				return dynamicChanged(state, PromptSetFromDynamicListCmd.createSetAllDisabled(!enabled), deliverer);
			}

			/// <summary>
			/// Choosing the static kind moves the focus to its list.
			/// </summary>
			public virtual PromptSetFromList inputKindChangeTo(PromptSetFromList state, PromptSetFromListKind value, PromptSetFromListExtCmds.AccIntfFunc deliverer)
			{
				// The kind is always stored. Only the static kind posts a focus command; dynamic
				// and none post nothing.
				state = state.setKind(value);
				if (value.isStatic())
					deliverer.post(PromptSetFromListExtCmd.createControl(ValueFromListInputCmd.createStaticList(ValueFromStaticListInputCmd.createTransferFocus(PromptSetFromStaticListCtrlId.createList()))));
				return state;
			}

			public virtual PromptSetFromList staticChanged(PromptSetFromList state, PromptSetFromStaticListCmd value, PromptSetFromListExtCmds.AccIntfFunc deliverer)
			{
				// A new StaticListFunc gets the type and decimal point for its checks.
				// StaticListDeliverer lifts its focus commands to the value-list level.
				PromptSetFromStaticList list = PromptSetFromStaticListCmd.NianioConvFunc.asNianioFunc(new StaticListFunc(type, decimalPoint)).invoke(state.getStaticValue(), value, new StaticListDeliverer(deliverer));
				return state.setStaticValue(list);
			}

			public virtual PromptSetFromList dynamicChanged(PromptSetFromList state, PromptSetFromDynamicListCmd value, PromptSetFromListExtCmds.AccIntfFunc deliverer)
			{
				// The dynamic list gets the list's id, so its creators are keyed 11 and 12 under
				// it.
				PromptSetFromDynamicList list = PromptSetFromDynamicListCmd.NianioConvFunc.asNianioFunc(new DynamicListFunc(type, id, ufn, er)).invoke(state.getDynamicValue(), value, new DynamicListDeliverer(deliverer));
				return state.setDynamicValue(list);
			}
		}

		/// <summary>
		/// The entries of a static list. New entries start with the type's default value; the last
		/// list whose entries all have the right type is kept, and revalidation falls back to it.
		/// </summary>
		private class StaticListFunc : PromptSetFromStaticListCmd.NianioMMFunc
		{
			private readonly DataType type;
			private readonly char decimalPoint;

			public StaticListFunc(DataType type, char decimalPoint)
			{
				this.type = type;
				this.decimalPoint = decimalPoint;
			}

			private PromptSetFromStaticList setEntries(PromptSetFromStaticList state, StaticValueList entries, int selected)
			{
				// Entries and selection are always replaced. lastValid advances only when all
				// entries have the right type, so it holds the latest fully valid list.
				state = state.setEntries(entries).setSelected(selected);
				if (isTypeCorrect(entries, type, decimalPoint))
					state = state.setLastValid(entries);
				return state;
			}

			private static void focus(PromptSetFromStaticListCtrlId id, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				// Focus requests go up through StaticListDeliverer as static-list control
				// commands.
				deliverer.post(ValueFromStaticListInputCmd.createTransferFocus(id));
			}

			public virtual PromptSetFromStaticList requestFocus(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				// A focus request always lands on the list control, not on the input.
				focus(PromptSetFromStaticListCtrlId.createList(), deliverer);
				return state;
			}

			public virtual PromptSetFromStaticList revalidate(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				// A valid list becomes the new lastValid unchanged.
				if (isTypeCorrect(state.getEntries(), type, decimalPoint))
					return state.setLastValid(state.getEntries());
				StaticValueList last = state.getLastValid();
				// Otherwise the last valid list comes back and the selection is clamped. For
				// example, selected 4 with three restored entries gives 2; an empty restored list
				// gives -1.
				return state.setEntries(last).setSelected(java.lang.Math.min(state.getSelected(), last.size() - 1));
			}

			public virtual PromptSetFromStaticList selectionChange(PromptSetFromStaticList state, int value, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				// The index is stored without a range check. getFromListUI, valueChanged and
				// valueRemoved check it before use.
				return state.setSelected(value);
			}

			/// <summary>
			/// The default for new entries is always taken; the entries only while they may be set.
			/// </summary>
			public virtual PromptSetFromStaticList setData(PromptSetFromStaticList state, string defaultNewOrNull, StaticValueList defaultSelectedOrNull, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				if (defaultNewOrNull != null)
					state = state.setDefaultValue(defaultNewOrNull);
				if (state.getCanSetEntries() && defaultSelectedOrNull != null)
					state = setEntries(state, defaultSelectedOrNull, defaultSelectedOrNull.size() > 0 ? 0 : -1);
				return state;
			}

			public virtual PromptSetFromStaticList valueAdded(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				// The new entry is the stored default value, which setData may have replaced.
				StaticValueList entries = state.getEntries().add(state.getDefaultValue());
				focus(PromptSetFromStaticListCtrlId.createInput(), deliverer);
				// The new entry becomes the selection. For example, with two entries the new one
				// sits at index 2.
				return setEntries(state, entries, entries.size() - 1);
			}

			public virtual PromptSetFromStaticList valueChanged(PromptSetFromStaticList state, string value, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				int selected = state.getSelected();
				// Without a valid selection the edit is ignored and the state is unchanged.
				if (selected < 0 || selected >= state.getEntries().size())
					return state;
				// The selected entry is replaced in place and the selection stays. The list is
				// checked again for lastValid.
				return setEntries(state, state.getEntries().put(selected, value), selected);
			}

			public virtual PromptSetFromStaticList valueRemoved(PromptSetFromStaticList state, ValueFromStaticListInputCmds.AccIntfFunc deliverer)
			{
				int selected = state.getSelected();
				if (selected < 0 || selected >= state.getEntries().size())
					return state;
				StaticValueList entries = state.getEntries().remove(selected);
				focus(PromptSetFromStaticListCtrlId.createList(), deliverer);
				// The selection stays at the same index, or moves to the new last entry. For
				// example, removing index 2 of three entries selects 1; removing the only entry
				// gives -1.
				return setEntries(state, entries, java.lang.Math.min(selected, entries.size() - 1));
			}
		}

		/// <summary>
		/// A dynamic list: a for expression over entities and a column expression read from each
		/// of its rows, which the column refers to under the for expression's identifier.
		/// </summary>
		private class DynamicListFunc : PromptSetFromDynamicListCmd.NianioMMFunc
		{
			private readonly DataType type;
			private readonly ExprCreatorId id;
			private readonly UFNames ufn;
			private readonly ERSchema er;

			public DynamicListFunc(DataType type, ExprCreatorId id, UFNames ufn, ERSchema er)
			{
				this.type = type;
				this.id = id;
				this.ufn = ufn;
				this.er = er;
			}

			public virtual PromptSetFromDynamicList columnChange(PromptSetFromDynamicList state, string value, ExprCreatorIdCmds.AccIntfFunc deliverer)
			{
				// Only the text is stored; it is parsed later, during validation and result
				// building.
				return state.setColumnExpr(value);
			}

			/// <summary>
			/// The column is edited in the environment of the for expression's rows when that
			/// expression is valid, else in the list's own environment.
			/// </summary>
			public virtual PromptSetFromDynamicList columnExprCreatorPressed(PromptSetFromDynamicList state, ExprCreatorIdCmds.AccIntfFunc deliverer)
			{
				ExtendedEnv env = state.getEnv();
				ForExpr forExpr = ExprFunc.tryParseForExpr(state.getForExpr(), env, ufn, er);
				// The column editor gets the extended environment only while the for expression
				// parses.
				if (forExpr != null)
					env = ExprFunc.extendEnv(env, forExpr, state.getForExprIdent(), er);
				// The column creator uses id 11 under the list's id, with the parameter type
				// converted to an expression type.
				deliverer.post(ExprCreatorIdCmd.create(id.add(11), ExprCreatorCmd.mkShow(state.getColumnExpr(), ExprFunc.convertType(type), env)));
				return state;
			}

			public virtual PromptSetFromDynamicList forChange(PromptSetFromDynamicList state, string value, ExprCreatorIdCmds.AccIntfFunc deliverer)
			{
				return state.setForExpr(value);
			}

			public virtual PromptSetFromDynamicList forExprCreatorPressed(PromptSetFromDynamicList state, ExprCreatorIdCmds.AccIntfFunc deliverer)
			{
				// The for creator uses id 12. It expects an entity-typed expression and works in
				// the list's own environment.
				deliverer.post(ExprCreatorIdCmd.create(id.add(12), ExprCreatorCmd.mkShow(state.getForExpr(), ExprType.createEntity(), state.getEnv())));
				return state;
			}

			public virtual PromptSetFromDynamicList setAllDisabled(PromptSetFromDynamicList state, bool value, ExprCreatorIdCmds.AccIntfFunc deliverer)
			{
				// Set only from toggleEnabled; it does not change the texts.
				return state.setAllDisabled(value);
			}

			public virtual PromptSetFromDynamicList setForExprIdent(PromptSetFromDynamicList state, string value, ExprCreatorIdCmds.AccIntfFunc deliverer)
			{
				// Renaming the identifier does not rewrite the column text. A column that uses the
				// old name can stop parsing.
				return state.setForExprIdent(value);
			}
		}

		//--- deliverers: each level wraps its commands into the next one up -----

		private class DialogDeliverer : PromptSetExtCmds.AccIntfFunc
		{
			private readonly PromptingSettingsDialogExtCmds.AccIntfFunc deliverer;

			public DialogDeliverer(PromptingSettingsDialogExtCmds.AccIntfFunc deliverer)
			{
				this.deliverer = deliverer;
			}

			public virtual void post(PromptSetExtCmd cmd)
			{
				PromptingSettingsToDialogCmd dialogCmd;
				// Expression creator and control commands become the matching dialog commands; any
				// other kind throws.
				if (cmd.isExprCreator())
					dialogCmd = PromptingSettingsToDialogCmd.createExprCreator(cmd.asExprCreator());
				else if (cmd.isControl())
					dialogCmd = PromptingSettingsToDialogCmd.createControl(cmd.asControl());
				else throw Err.errM(cmd);
				// Every settings command reaches the outside as a dialog command.
				deliverer.post(PromptingSettingsDialogExtCmd.createDialogCmd(dialogCmd));
			}
		}

		private class BasicDeliverer : PromptSetBasicExtCmds.AccIntfFunc
		{
			private readonly PromptSetExtCmds.AccIntfFunc deliverer;

			public BasicDeliverer(PromptSetExtCmds.AccIntfFunc deliverer)
			{
				this.deliverer = deliverer;
			}

			public virtual void post(PromptSetBasicExtCmd cmd)
			{
				// Expression creator commands pass through unchanged. Controls are wrapped as
				// commands for the basic settings.
				if (cmd.isExprCreator())
					deliverer.post(PromptSetExtCmd.createExprCreator(cmd.asExprCreator()));
				else if (cmd.isControl())
					deliverer.post(PromptSetExtCmd.createControl(PromptSetControlCmd.createBasic(cmd.asControl())));
				else throw Err.errM(cmd);
			}
		}

		private class EntityDeliverer : ExprCreatorIdCmds.AccIntfFunc
		{
			private readonly PromptSetExtCmds.AccIntfFunc deliverer;

			public EntityDeliverer(PromptSetExtCmds.AccIntfFunc deliverer)
			{
				this.deliverer = deliverer;
			}

			public virtual void post(ExprCreatorIdCmd cmd)
			{
				// The entity inputs post only expression creator commands, passed up as they are.
				deliverer.post(PromptSetExtCmd.createExprCreator(cmd));
			}
		}

		/// <summary>
		/// single tells whether the default value belongs to a single value (its default) or to a
		/// list (the default of a new entry).
		/// </summary>
		private class DefaultValDeliverer : PromptSetDefaultValExtCmds.AccIntfFunc
		{
			private readonly PromptSetExtCmds.AccIntfFunc deliverer;
			private readonly bool single;

			public DefaultValDeliverer(PromptSetExtCmds.AccIntfFunc deliverer, bool single)
			{
				this.deliverer = deliverer;
				this.single = single;
			}

			public virtual void post(PromptSetDefaultValExtCmd cmd)
			{
				if (cmd.isExprCreator())
					deliverer.post(PromptSetExtCmd.createExprCreator(cmd.asExprCreator()));
				else if (cmd.isSettingsDefault())
				{
					PromptSetControlCmd control;
					// The same settings-default command is routed to the single value's default or
					// to the list's new-entry default, depending on single.
					if (single)
						control = PromptSetControlCmd.createSingle(SingleValueControlCmd.createDefaultVal(cmd.asSettingsDefault()));
					else
						control = PromptSetControlCmd.createList(ListValueSettingsCmd.createNewValDefault(cmd.asSettingsDefault()));
					deliverer.post(PromptSetExtCmd.createControl(control));
				}
				else throw Err.errM(cmd);
			}
		}

		private class FromListDeliverer : PromptSetFromListExtCmds.AccIntfFunc
		{
			private readonly PromptSetExtCmds.AccIntfFunc deliverer;
			private readonly bool single;

			public FromListDeliverer(PromptSetExtCmds.AccIntfFunc deliverer, bool single)
			{
				this.deliverer = deliverer;
				this.single = single;
			}

			public virtual void post(PromptSetFromListExtCmd cmd)
			{
				if (cmd.isExprCreator())
					deliverer.post(PromptSetExtCmd.createExprCreator(cmd.asExprCreator()));
				else if (cmd.isControl())
				{
					PromptSetControlCmd control;
					// Controls of a value list go to the single value's list or to the list's
					// default, depending on single.
					if (single)
						control = PromptSetControlCmd.createSingle(SingleValueControlCmd.createFromList(cmd.asControl()));
					else
						control = PromptSetControlCmd.createList(ListValueSettingsCmd.createDefaultVal(cmd.asControl()));
					deliverer.post(PromptSetExtCmd.createControl(control));
				}
				else throw Err.errM(cmd);
			}
		}

		private class StaticListDeliverer : ValueFromStaticListInputCmds.AccIntfFunc
		{
			private readonly PromptSetFromListExtCmds.AccIntfFunc deliverer;

			public StaticListDeliverer(PromptSetFromListExtCmds.AccIntfFunc deliverer)
			{
				this.deliverer = deliverer;
			}

			public virtual void post(ValueFromStaticListInputCmd cmd)
			{
				// Static-list commands become value-list controls, which FromListDeliverer then
				// routes further up.
				deliverer.post(PromptSetFromListExtCmd.createControl(ValueFromListInputCmd.createStaticList(cmd)));
			}
		}

		private class DynamicListDeliverer : ExprCreatorIdCmds.AccIntfFunc
		{
			private readonly PromptSetFromListExtCmds.AccIntfFunc deliverer;

			public DynamicListDeliverer(PromptSetFromListExtCmds.AccIntfFunc deliverer)
			{
				this.deliverer = deliverer;
			}

			public virtual void post(ExprCreatorIdCmd cmd)
			{
				// The dynamic list posts only expression creator commands, which move up the same
				// way.
				deliverer.post(PromptSetFromListExtCmd.createExprCreator(cmd));
			}
		}
	}
}
