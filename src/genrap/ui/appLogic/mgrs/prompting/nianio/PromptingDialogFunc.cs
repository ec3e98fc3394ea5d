// The state machine of the parameter prompting dialog.
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.prompting.nianio.impl;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;
using DataLimit = genrap.odl.intf.types.query.DataLimit;
using ListItem = genrap.ui.appLogic.mgrs.types.ListItem;
using ListItems = genrap.ui.appLogic.mgrs.types.ListItems;

namespace genrap.ui.appLogic.mgrs.prompting.nianio
{
	/// <summary>
	/// Commands of the prompting dialog. Each parameter's own input is changed by ParamInputFunc;
	/// after every change the valid arguments are worked out again and handed to the data updater,
	/// which fetches what the dependent prompts (conditions, expression defaults, dynamic lists,
	/// entity lists) need. The header and the OK state are derived in getUI, never stored.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogCmd+NianioMMFunc;")]
	public class PromptingDialogFunc : PromptingDialogCmd.NianioMMFunc
	{
		/// <summary>
		/// Id of the "(...)" item a list shows when the server has more rows than were sent, as in
		/// EntityInputFunc; picking it changes nothing.
		/// </summary>
		private const int MORE_DATA_VALUE = -2;
		private const string MORE_DATA_LABEL = "(...)";
		/// <summary>
		/// Id of the item that stands for "nothing selected"; it is never one of the list's items.
		/// </summary>
		private const int NO_SELECTION = -1;

		/// <summary>
		/// Only an online data source answers fetches; offline, retrieving the metadata or having no
		/// data source all count as not connected.
		/// </summary>
		public static bool getConnected(ODDLState oddlState)
		{
			bool result;
			if (oddlState.isOnline())
				result = true;
			else if (oddlState.isRetrieving() || oddlState.isOffline() || oddlState.isNoDataSource())
				result = false;
			else
				throw Err.errM(oddlState);
			return result;
		}

		/// <summary>
		/// The view of the state. Until the user first changes a value (or presses OK) problems are
		/// not shown: the header keeps the initial message and every label stays valid.
		/// </summary>
		public static PromptingUI getUI(PromptingState state)
		{
			char decimalPoint = PromptingArgFunc.getDecimalPoint(state.getLangConsts());
			bool justInitialized = state.getJustInitialized();
			ParameterKeys order = state.getParameterOrder();
			ParameterInputsUI values = ParameterInputsUI.EMPTY;
			PromptingHeader headerOrNull = null;
			bool allHidden = true;
			for (int i = 0, n = order.size(); i < n; i++)
			{
				ParameterInput input = state.getParameterInputs().tryGet(order.get(i));
				Err.errN(input);
				PromptingValidationProblem problemOrNull = PromptingDialogFunc.tryGetProblem(input, state.getOddlSchema(), decimalPoint);
				if (input.getVisible())
				{
					allHidden = false;
					// The first invalid visible parameter, in dialog order, names the header.
					if (problemOrNull != null && headerOrNull == null && !justInitialized)
						headerOrNull = PromptingHeader.mkDisplError(PromptingDialogFunc.getLabel(input), problemOrNull);
				}
				values = values.put(PromptingDialogFunc.getParamUI(input, problemOrNull == null || justInitialized, state.getLangConsts()));
			}
			PromptingHeader header = headerOrNull != null ? headerOrNull : justInitialized ? PromptingHeader.createDisplInitMsg() : PromptingHeader.createDisplOk();
			PromptDataUpdater updater = state.getDataUpdater();
			return PromptingUI.create(!PromptingDialogFunc.isRetrieving(updater), header, order, allHidden, values, PromptingDialogFunc.getDescription(state), PromptingDialogFunc.getDsStatus(updater));
		}

		//////////////////////////////////////////////////////////////////////////
		// Commands

		/// <summary>
		/// Posted when the dialog first gets the focus: the first fetches go out and the focus goes
		/// to the parameter last asked for, else to the first one that can be edited.
		/// </summary>
		public virtual PromptingState open(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			state = self.refresh(state, deliverer);
			string keyOrNull = self.tryGetFocusKey(state);
			if (keyOrNull != null)
				state = self.requestFocus(state, keyOrNull, deliverer);
			return state;
		}

		public virtual PromptingState oddlStateChanged(PromptingState state, ODDLState value, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			state = state.setOddlState(value);
			// Losing the connection puts every request in flight back to waiting; getting it back
			// sends the next waiting one.
			PromptDataUpdater updater = PromptDataUpdaterFunc.create().invoke(state.getDataUpdater(), ParameterFetchCmd.createSetConnection(PromptingDialogFunc.getConnected(value)), self.asFetchDeliverer(deliverer));
			state = state.setDataUpdater(updater);
			return self.refresh(state, deliverer);
		}

		public virtual PromptingState oddlSchemaChanged(PromptingState state, ODDLSchema value, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			return self.refresh(state.setOddlSchema(value), deliverer);
		}

		public virtual PromptingState privChanged(PromptingState state, SchemaPrivilegesOption value, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			return self.refresh(state.setPrivileges(value), deliverer);
		}

		/// <summary>
		/// The reply to the request in flight. Its data reaches the parameter only when the request
		/// was not cancelled meanwhile; the dependents are then refetched with the new values before
		/// the updater sends the next request.
		/// </summary>
		public virtual PromptingState dataFetched(PromptingState state, LimitedTreeDataResult value, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			PromptDataUpdater updater = state.getDataUpdater();
			string keyOrNull = updater.tryGetCurrentRequest();
			// No request in flight: a disconnect (or closing) dropped it, and nothing waits for it.
			if (keyOrNull == null)
				return state;
			ParameterFetchState fetchState = updater.getFetchStats().tryGet(keyOrNull);
			Err.errN(fetchState);
			if (value.isData() && fetchState.getState().isRequestSend())
			{
				PromptingDataFetchResult data = PromptingQueryFunc.parseResult(value.asData());
				state = self.invokeParam(state, keyOrNull, PromptingDialogValueChange.createDataFetched(data), deliverer);
				state = self.refresh(state, deliverer);
			}
			else if (value.isData() || value.isCancel() || value.isError())
			{
				// A stale reply, a cancel or a failed fetch leaves the parameter as it is.
			}
			else
			{
				throw Err.errM(value);
			}
			updater = PromptDataUpdaterFunc.create().invoke(state.getDataUpdater(), ParameterFetchCmd.createRequestFinished(value.isCancel()), self.asFetchDeliverer(deliverer));
			return state.setDataUpdater(updater);
		}

		public virtual PromptingState setDataLimit(PromptingState state, DataLimit value, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			return self.refresh(state.setLimit(value), deliverer);
		}

		/// <summary>
		/// With an invalid visible parameter the dialog stays open, shows the problem and moves the
		/// focus there. Otherwise the arguments of every parameter that has a value become the
		/// result; passed arguments no prompt took stay with the caller (the parameter wizard's
		/// value dialog takes back exactly its one argument).
		/// </summary>
		public virtual PromptingState okPressed(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			// The button is disabled while data is retrieved; a late press changes nothing.
			if (PromptingDialogFunc.isRetrieving(state.getDataUpdater()))
				return state;
			char decimalPoint = PromptingArgFunc.getDecimalPoint(state.getLangConsts());
			string invalidOrNull = PromptingDialogFunc.tryGetInvalidKey(state, decimalPoint);
			if (invalidOrNull != null)
			{
				state = state.setJustInitialized(false);
				return self.requestFocus(state, invalidOrNull, deliverer);
			}
			RSQueryArgs args = RSQueryArgs.EMPTY;
			ParameterKeys order = state.getParameterOrder();
			for (int i = 0, n = order.size(); i < n; i++)
			{
				ParameterInput input = state.getParameterInputs().tryGet(order.get(i));
				Err.errN(input);
				RSQueryArg argOrNull = PromptingArgFunc.tryGetArg(input, state.getOddlSchema(), decimalPoint);
				// Only a hidden parameter can be without a value here.
				if (argOrNull != null)
					args = args.add(argOrNull);
			}
			deliverer.post(PromptingDialogExtCmd.createSetResult(args));
			return self.close(state, deliverer);
		}

		public virtual PromptingState cancelPressed(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			return self.close(state, deliverer);
		}

		/// <summary>
		/// The window's own close button: the dialog closes without a result, as on Cancel.
		/// </summary>
		public virtual PromptingState requestClose(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			return self.close(state, deliverer);
		}

		/// <summary>
		/// A new decimal point changes how the shown numbers are read, so the arguments are worked
		/// out again.
		/// </summary>
		public virtual PromptingState setLangConsts(PromptingState state, string inputFieldValue, PromptingDefValConst defaults, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			return self.refresh(state.setLangConsts(PromptingLangConst.create(inputFieldValue, defaults)), deliverer);
		}

		/// <summary>
		/// A change that leaves the parameter as it was (a control echoing its own value) is not a
		/// user edit; a real one ends the initial state, so problems show from then on.
		/// </summary>
		public virtual PromptingState paramValueChanged(PromptingState state, string key, PromptingDialogValueChange change, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			ParameterInput before = state.getParameterInputs().tryGet(key);
			Err.errN(before);
			state = self.invokeParam(state, key, change, deliverer);
			ParameterInput after = state.getParameterInputs().tryGet(key);
			if (after.eq(before))
				return state;
			if (change.isValueChange() || change.isToggleSet())
			{
				state = state.setJustInitialized(false);
				state = state.setLastFocusRequest(key);
			}
			return self.refresh(state, deliverer);
		}

		//////////////////////////////////////////////////////////////////////////
		// Helpers of the commands

		/// <summary>
		/// Works out the valid arguments again and lets the data updater rebuild the queries of the
		/// prompts that depend on them; only changed queries are sent again.
		/// </summary>
		private PromptingState refresh(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			ParamValues args = PromptingDialogFunc.getArgs(state);
			state = state.setValidArgs(args);
			ParameterFetchCmd update = ParameterFetchCmd.mkUpdate(args, state.getOddlSchema(), state.getLimit(), state.getPromptingSettings(), state.getPrivileges());
			PromptDataUpdater updater = PromptDataUpdaterFunc.create().invoke(state.getDataUpdater(), update, self.asFetchDeliverer(deliverer));
			return state.setDataUpdater(updater);
		}

		/// <summary>
		/// A fetch still running is cancelled and forgotten, so its reply finds nothing to update.
		/// </summary>
		private PromptingState close(PromptingState state, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			PromptDataUpdater updater = state.getDataUpdater();
			if (updater.tryGetCurrentRequest() != null)
				deliverer.post(PromptingDialogExtCmd.createFetchData(FetchDataCmd.createCancel()));
			updater = PromptDataUpdaterFunc.create().invoke(updater, ParameterFetchCmd.createSetConnection(false), self.asFetchDeliverer(deliverer));
			deliverer.post(PromptingDialogExtCmd.createClose());
			return state.setDataUpdater(updater);
		}

		private PromptingState requestFocus(PromptingState state, string key, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			PromptingDialogFunc self = this;
			state = self.invokeParam(state, key, PromptingDialogValueChange.createRequestFocus(), deliverer);
			return state.setLastFocusRequest(key);
		}

		/// <summary>
		/// Applies one change to one parameter; the commands it gives for its controls go out
		/// tagged with its key.
		/// </summary>
		private PromptingState invokeParam(PromptingState state, string key, PromptingDialogValueChange change, PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			ParameterInput input = state.getParameterInputs().tryGet(key);
			Err.errN(input);
			PromptingDialogValueChange.NianioFunc func = PromptingDialogValueChange.NianioConvFunc.asNianioFunc(new PromptingDialogFunc.ParamInputFunc(PromptingArgFunc.getDecimalPoint(state.getLangConsts())));
			ParameterInput result = func.invoke(input, change, new PromptingDialogFunc.InputDeliverer(key, deliverer));
			return state.setParameterInputs(state.getParameterInputs().put(result));
		}

		private string tryGetFocusKey(PromptingState state)
		{
			ParameterInput lastOrNull = state.getParameterInputs().tryGet(state.getLastFocusRequest());
			if (lastOrNull != null && lastOrNull.getVisible() && PromptingDialogFunc.isDetailEnabled(lastOrNull))
				return lastOrNull.getKey();
			ParameterKeys order = state.getParameterOrder();
			for (int i = 0, n = order.size(); i < n; i++)
			{
				ParameterInput input = state.getParameterInputs().tryGet(order.get(i));
				Err.errN(input);
				if (input.getVisible() && PromptingDialogFunc.isDetailEnabled(input))
					return input.getKey();
			}
			return null;
		}

		private FetchDataCmds.AccIntfFunc asFetchDeliverer(PromptingDialogExtCmds.AccIntfFunc deliverer)
		{
			return new PromptingDialogFunc.FetchDeliverer(deliverer);
		}

		/// <summary>
		/// Every parameter that has a value, hidden ones included: the queries of the dependent
		/// prompts may use any of them.
		/// </summary>
		private static ParamValues getArgs(PromptingState state)
		{
			char decimalPoint = PromptingArgFunc.getDecimalPoint(state.getLangConsts());
			ParamValues args = ParamValues.EMPTY;
			ParameterInput[] inputs = state.getParameterInputs().getAll();
			for (int i = 0; i < inputs.Length; i++)
			{
				ParameterInput input = inputs[i];
				Err.errN(input);
				RSQueryArg argOrNull = PromptingArgFunc.tryGetArg(input, state.getOddlSchema(), decimalPoint);
				if (argOrNull != null)
					args = args.put(ParamValue.create(input.getKey(), argOrNull));
			}
			return args;
		}

		private static string tryGetInvalidKey(PromptingState state, char decimalPoint)
		{
			ParameterKeys order = state.getParameterOrder();
			for (int i = 0, n = order.size(); i < n; i++)
			{
				ParameterInput input = state.getParameterInputs().tryGet(order.get(i));
				Err.errN(input);
				if (input.getVisible() && PromptingDialogFunc.tryGetProblem(input, state.getOddlSchema(), decimalPoint) != null)
					return input.getKey();
			}
			return null;
		}

		/// <summary>
		/// Requests of prompts that have not been answered yet; without a connection none will be.
		/// </summary>
		private static bool hasPending(PromptDataUpdater updater)
		{
			ParameterFetchState[] stats = updater.getFetchStats().getAll();
			for (int i = 0; i < stats.Length; i++)
			{
				Err.errN(stats[i]);
				if (!stats[i].getState().isReady())
					return true;
			}
			return false;
		}

		private static bool isRetrieving(PromptDataUpdater updater)
		{
			return updater.getConnected() && PromptingDialogFunc.hasPending(updater);
		}

		/// <summary>
		/// "Not connected" is shown only when some prompt needs data; a dialog of constant prompts
		/// is ready without a data source.
		/// </summary>
		private static PromptingDialogDsStatus getDsStatus(PromptDataUpdater updater)
		{
			PromptingDialogDsStatus result;
			if (!updater.getConnected())
				result = updater.getFetchOrder().size() == 0 ? PromptingDialogDsStatus.createReady() : PromptingDialogDsStatus.createNotReady(PromptingDialogDsNotReady.createNotConnected());
			else if (PromptingDialogFunc.hasPending(updater))
				result = PromptingDialogDsStatus.createNotReady(PromptingDialogDsNotReady.createRetrieving());
			else
				result = PromptingDialogDsStatus.createReady();
			return result;
		}

		/// <summary>
		/// The description of the parameter the user works on, if its prompt has one.
		/// </summary>
		private static string getDescription(PromptingState state)
		{
			ParameterInput inputOrNull = state.getParameterInputs().tryGet(state.getLastFocusRequest());
			string descriptionOrNull = inputOrNull != null ? inputOrNull.getSettings().tryGetDescription() : null;
			return descriptionOrNull != null ? descriptionOrNull : "";
		}

		private static string getLabel(ParameterInput input)
		{
			string labelOrNull = input.getSettings().tryGetLabel();
			return labelOrNull != null ? labelOrNull : input.getKey();
		}

		/// <summary>
		/// The value controls work only on an editable parameter that is set.
		/// </summary>
		private static bool isDetailEnabled(ParameterInput input)
		{
			return input.getEditable() && !input.getSetToNone();
		}

		private static DataType getValueType(ParamPromptType type)
		{
			return type.isSingleValue() ? type.asSingleValue().getType() : type.isValueList() ? type.asValueList().getType() : throw Err.errM(type);
		}

		//////////////////////////////////////////////////////////////////////////
		// Validation

		/// <summary>
		/// Null when the parameter gives an argument. A required parameter may not be "none"; a
		/// value must be of its type; an entity key is checked by EntityInputFunc.
		/// </summary>
		private static PromptingValidationProblem tryGetProblem(ParameterInput input, ODDLSchema oddl, char decimalPoint)
		{
			ParamPrompt prompt = input.getSettings();
			if (input.getSetToNone())
				return prompt.getRequired() ? PromptingValidationProblem.createRequiredNotSet() : null;
			ParamPromptType type = prompt.getParamType();
			ParameterInputValue value = input.getInput();
			PromptingValidationProblem problemOrNull;
			if (type.isEntity())
				problemOrNull = EntityInputFunc.tryGetErrorMsg(TypeSyncFunc.asEntityValue(value), type.asEntity().getType(), oddl, decimalPoint);
			else if (type.isSingleValue())
				problemOrNull = PromptingDialogFunc.tryGetSingleProblem(value, type.asSingleValue().getType(), prompt.getRequired(), decimalPoint);
			else if (type.isValueList())
				problemOrNull = PromptingDialogFunc.tryGetListProblem(TypeSyncFunc.asEditableValueList(value), type.asValueList().getType(), decimalPoint);
			else
				throw Err.errM(type);
			// What passes the checks above must also make an argument.
			if (problemOrNull == null && PromptingArgFunc.tryGetArg(input, oddl, decimalPoint) == null)
				problemOrNull = type.isEntity() ? PromptingValidationProblem.createNotValidEntity() : PromptingValidationProblem.createNotValidType(PromptingDialogFunc.getValueType(type));
			return problemOrNull;
		}

		private static PromptingValidationProblem tryGetSingleProblem(ParameterInputValue value, DataType type, bool required, char decimalPoint)
		{
			string textOrNull;
			if (value.isBooleanValue())
				return null;
			else if (value.isSingleValue())
				textOrNull = value.asSingleValue().getValue();
			else if (value.isSingleValueFromList())
			{
				textOrNull = PromptParamInputFunc.tryGetResult(value.asSingleValueFromList());
				if (textOrNull == null)
					return PromptingValidationProblem.createNotOnList();
			}
			else
				throw Err.errM(value);
			// Any text is a string; an empty one is refused only where a value is required.
			if (type.isString())
				return required && textOrNull.Length == 0 ? PromptingValidationProblem.createNotValidType(type) : null;
			return ExprFunc.isTypeCorrect(textOrNull, type, decimalPoint) ? null : PromptingValidationProblem.createNotValidType(type);
		}

		private static PromptingValidationProblem tryGetListProblem(PromptSetFromStaticList list, DataType type, char decimalPoint)
		{
			StaticValueList entries = list.getEntries();
			// A list argument needs at least one value.
			if (entries.size() == 0)
				return PromptingValidationProblem.createRequiredNotSet();
			return PromptingDialogFunc.isTypeCorrect(entries, type, decimalPoint) ? null : PromptingValidationProblem.createStaticListErr(InvalidStaticList.createWrongType());
		}

		private static bool isTypeCorrect(StaticValueList entries, DataType type, char decimalPoint)
		{
			for (int i = 0, n = entries.size(); i < n; i++)
			{
				if (!ExprFunc.isTypeCorrect(entries.get(i), type, decimalPoint))
					return false;
			}
			return true;
		}

		//////////////////////////////////////////////////////////////////////////
		// View

		private static ParameterInputUI getParamUI(ParameterInput input, bool valid, PromptingLangConst langConsts)
		{
			bool detailEnabled = PromptingDialogFunc.isDetailEnabled(input);
			// Only an optional parameter may be switched to "none" and back.
			bool checkBoxEnabled = input.getEditable() && !input.getSettings().getRequired();
			ParameterInputValueUI inputUI = PromptingDialogFunc.getInputUI(input.getInput(), detailEnabled, langConsts);
			return ParameterInputUI.create(input.getKey(), PromptingDialogFunc.getLabel(input), input.getVisible(), !input.getSetToNone(), checkBoxEnabled, valid, detailEnabled, inputUI);
		}

		private static ParameterInputValueUI getInputUI(ParameterInputValue input, bool enabled, PromptingLangConst langConsts)
		{
			ParameterInputValueUI result;
			if (input.isBooleanValue())
				result = ParameterInputValueUI.createBooleanValue(input.asBooleanValue().getValue());
			else if (input.isSingleValue())
				result = ParameterInputValueUI.createSingleValue(input.asSingleValue().getValue());
			else if (input.isSingleValueFromList())
				result = ParameterInputValueUI.createSingleValueFromList(PromptingDialogFunc.getListUI(input.asSingleValueFromList()));
			else if (input.isEditableValueList())
				result = ParameterInputValueUI.createEditableValueList(PromptingDialogFunc.getListUI(input.asEditableValueList(), enabled));
			else if (input.isEntityValue())
				result = ParameterInputValueUI.createEntityValue(EntityInputFunc.getUI(input.asEntityValue(), langConsts.getInputFieldValue(), !enabled));
			else
				throw Err.errM(input);
			return result;
		}

		/// <summary>
		/// Items are numbered by position; a list cut short by the data limit ends with "(...)".
		/// </summary>
		private static SingleValueFromListUI getListUI(SingleValueFromListInput input)
		{
			StaticValueList values = input.getValues();
			ListItems items = ListItems.EMPTY;
			for (int i = 0, n = values.size(); i < n; i++)
				items = items.add(ListItem.create(i, values.get(i)));
			if (input.getHasMoreData())
				items = items.add(ListItem.create(MORE_DATA_VALUE, MORE_DATA_LABEL));
			int selected = input.getSelected();
			ListItem selectedItem = selected >= 0 && selected < values.size() ? items.get(selected) : ListItem.create(NO_SELECTION, "");
			return SingleValueFromListUI.create(selectedItem, items);
		}

		/// <summary>
		/// The text box edits the selected entry, so it and the remove button work only while an
		/// entry is selected.
		/// </summary>
		private static StaticListUI getListUI(PromptSetFromStaticList list, bool enabled)
		{
			StaticValueList entries = list.getEntries();
			int selected = list.getSelected();
			bool hasSelection = selected >= 0 && selected < entries.size();
			ListItem selectedItem = hasSelection ? ListItem.create(selected, entries.get(selected)) : ListItem.create(NO_SELECTION, "");
			string inputValue = hasSelection ? entries.get(selected) : "";
			return StaticListUI.create(enabled, enabled && hasSelection, enabled && hasSelection, inputValue, enabled, selectedItem, entries);
		}

		//////////////////////////////////////////////////////////////////////////
		// One parameter

		/// <summary>
		/// Changes of one parameter's input. A value fetched as default replaces the shown value
		/// only while the user has not changed it (canSetDefaultVal, canSetEntries).
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogValueChange+NianioMMFunc;")]
		private class ParamInputFunc : PromptingDialogValueChange.NianioMMFunc
		{
			private readonly char decimalPoint;

			public ParamInputFunc(char decimalPoint)
			{
				this.decimalPoint = decimalPoint;
			}

			public virtual ParameterInput toggleSet(ParameterInput state, PromptingInputCmds.AccIntfFunc deliverer)
			{
				if (state.getSettings().getRequired() || !state.getEditable())
					return state;
				return state.setSetToNone(!state.getSetToNone());
			}

			/// <summary>
			/// Only an enabled control can change the value; a change arriving after the parameter
			/// became read-only or "none" is dropped.
			/// </summary>
			public virtual ParameterInput valueChange(ParameterInput state, ParameterValueChange value, PromptingInputCmds.AccIntfFunc deliverer)
			{
				ParamInputFunc self = this;
				if (!PromptingDialogFunc.isDetailEnabled(state))
					return state;
				ParameterInputValue input = state.getInput();
				ParameterInputValue result;
				if (value.isBooleanValueChanged())
				{
					BooleanValueInput b = TypeSyncFunc.asBooleanValue(input);
					result = b.getValue().eq(value.asBooleanValueChanged()) ? input : ParameterInputValue.createBooleanValue(b.setValue(value.asBooleanValueChanged()).setCanSetDefaultVal(false));
				}
				else if (value.isSingleValueChanged())
				{
					SingleValueInput s = TypeSyncFunc.asSingleValue(input);
					string text = value.asSingleValueChanged();
					result = s.getValue().Equals(text) ? input : ParameterInputValue.createSingleValue(self.setText(s, text, PromptingDialogFunc.getValueType(state.getSettings().getParamType())).setCanSetDefaultVal(false));
				}
				else if (value.isSingleValueFromListChanged())
				{
					SingleValueFromListInput l = TypeSyncFunc.asSingleValueFromList(input);
					int selected = value.asSingleValueFromListChanged();
					// "(...)" and positions outside the list select nothing.
					bool valid = selected >= 0 && selected < l.getValues().size() && selected != l.getSelected();
					result = !valid ? input : ParameterInputValue.createSingleValueFromList(l.setSelected(selected).setCanSetDefaultVal(false));
				}
				else if (value.isEditableValueListChanged())
				{
					PromptSetFromStaticList l = TypeSyncFunc.asEditableValueList(input);
					result = ParameterInputValue.createEditableValueList(self.invoke(l, value.asEditableValueListChanged(), TypeSyncFunc.asValueList(state.getSettings().getParamType()).getType(), deliverer));
				}
				else if (value.isEntityValueChanged())
				{
					EntityInput e = EntityInputFunc.create(true).invoke(TypeSyncFunc.asEntityValue(input), value.asEntityValueChanged(), new PromptingDialogFunc.EntityDeliverer(deliverer));
					result = ParameterInputValue.createEntityValue(e);
				}
				else
					throw Err.errM(value);
				return state.setInput(result);
			}

			/// <summary>
			/// Display and read-only come from the conditions; the type part carries the fetched
			/// defaults and lists.
			/// </summary>
			public virtual ParameterInput dataFetched(ParameterInput state, java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull, PromptingInputCmds.AccIntfFunc deliverer)
			{
				ParamInputFunc self = this;
				if (displayOrNull != null)
					state = state.setVisible(displayOrNull.booleanValue());
				if (readonlyOrNull != null)
					state = self.setEditable(state, !readonlyOrNull.booleanValue());
				if (parameterTypeOrNull != null)
					state = state.setInput(self.setData(state.getInput(), parameterTypeOrNull, state.getSettings().getParamType(), deliverer));
				return state;
			}

			/// <summary>
			/// Asks the control of the parameter's kind for the focus; a hidden or disabled one has
			/// no control to focus.
			/// </summary>
			public virtual ParameterInput requestFocus(ParameterInput state, PromptingInputCmds.AccIntfFunc deliverer)
			{
				if (!state.getVisible() || !PromptingDialogFunc.isDetailEnabled(state))
					return state;
				ParameterInputValue input = state.getInput();
				if (input.isBooleanValue())
					deliverer.post(PromptingInputCmd.createRequestFocus(PromptingInputCtrlId.createBoolean()));
				else if (input.isSingleValue())
					deliverer.post(PromptingInputCmd.createRequestFocus(PromptingInputCtrlId.createSingle()));
				else if (input.isSingleValueFromList())
					deliverer.post(PromptingInputCmd.createRequestFocus(PromptingInputCtrlId.createSingleFromList()));
				else if (input.isEditableValueList())
					ParamInputFunc.postListFocus(input.asEditableValueList(), deliverer);
				else if (input.isEntityValue())
					EntityInputFunc.create(true).invoke(input.asEntityValue(), EntityValueChanged.createRequestFocus(), new PromptingDialogFunc.EntityDeliverer(deliverer));
				else
					throw Err.errM(input);
				return state;
			}

			private ParameterInput setEditable(ParameterInput state, bool editable)
			{
				ParameterInputValue input = state.getInput();
				if (input.isBooleanValue())
					input = ParameterInputValue.createBooleanValue(input.asBooleanValue().setEnabled(editable));
				else if (input.isSingleValue())
					input = ParameterInputValue.createSingleValue(input.asSingleValue().setEnabled(editable));
				return state.setEditable(editable).setInput(input);
			}

			/// <summary>
			/// The last valid text is kept for the value's type.
			/// </summary>
			private SingleValueInput setText(SingleValueInput s, string text, DataType type)
			{
				s = s.setValue(text);
				if (ExprFunc.isTypeCorrect(text, type, decimalPoint))
					s = s.setLastValid(text);
				return s;
			}

			private ParameterInputValue setData(ParameterInputValue input, PromptingTypeDataFetchResult data, ParamPromptType type, PromptingInputCmds.AccIntfFunc deliverer)
			{
				ParamInputFunc self = this;
				ParameterInputValue result;
				if (data.isSingle())
					result = self.setData(input, data.asSingle(), TypeSyncFunc.asSingleValue(type).getType());
				else if (data.isList())
				{
					StaticListData list = data.asList();
					result = ParameterInputValue.createEditableValueList(self.setData(TypeSyncFunc.asEditableValueList(input), list.tryGetDefaultNew(), list.tryGetDefaultSelected(), TypeSyncFunc.asValueList(type).getType()));
				}
				else if (data.isEntity())
				{
					EVDataFetchResult valuesOrNull = data.asEntity().tryGetComboValues();
					EntityInput e = TypeSyncFunc.asEntityValue(input);
					if (valuesOrNull != null)
						e = EntityInputFunc.create(true).invoke(e, EntityValueChanged.createSetData(valuesOrNull), new PromptingDialogFunc.EntityDeliverer(deliverer));
					result = ParameterInputValue.createEntityValue(e);
				}
				else
					throw Err.errM(data);
				return result;
			}

			/// <summary>
			/// A fetched list keeps the entry chosen before if it is still there. A fetched default
			/// is selected while the user has not chosen; like a passed value, a default missing
			/// from the list is put at its front.
			/// </summary>
			private ParameterInputValue setData(ParameterInputValue input, PromptingSVTypeDataFetchResult data, DataType type)
			{
				string defaultOrNull = data.tryGetDefaultValue();
				if (defaultOrNull != null)
					defaultOrNull = PromptingArgFunc.printValue(defaultOrNull, type, decimalPoint);
				ParameterInputValue result;
				if (input.isBooleanValue())
				{
					BooleanValueInput b = input.asBooleanValue();
					if (defaultOrNull != null && b.getCanSetDefaultVal())
						b = b.setValue(defaultOrNull.ToLower().Equals("true") ? BooleanValue.createTrue() : BooleanValue.createFalse());
					result = ParameterInputValue.createBooleanValue(b);
				}
				else if (input.isSingleValue())
				{
					SingleValueInput s = input.asSingleValue();
					if (defaultOrNull != null)
					{
						s = s.setDefaultValue(defaultOrNull);
						if (s.getCanSetDefaultVal())
							s = this.setText(s, defaultOrNull, type);
					}
					result = ParameterInputValue.createSingleValue(s);
				}
				else if (input.isSingleValueFromList())
				{
					SingleValueFromListInput l = input.asSingleValueFromList();
					ListFetchResult fetchedOrNull = data.tryGetFromList();
					StaticValueList values = fetchedOrNull != null ? PromptingArgFunc.printValue(fetchedOrNull.getData(), type, decimalPoint) : l.getValues();
					bool hasMore = fetchedOrNull != null ? fetchedOrNull.getHasMore() : l.getHasMoreData();
					bool useDefault = defaultOrNull != null && l.getCanSetDefaultVal();
					string wantedOrNull = useDefault ? defaultOrNull : PromptParamInputFunc.tryGetResult(l);
					int selected = wantedOrNull != null ? values.find(wantedOrNull) : NO_SELECTION;
					if (selected == NO_SELECTION && useDefault)
					{
						values = values.insert(0, defaultOrNull);
						selected = 0;
					}
					else if (selected == NO_SELECTION && l.getCanSetDefaultVal() && values.size() > 0)
					{
						selected = 0;
					}
					result = ParameterInputValue.createSingleValueFromList(l.setValues(values).setHasMoreData(hasMore).setSelected(selected));
				}
				else
					throw Err.errM(input);
				return result;
			}

			/// <summary>
			/// The default for new entries is always taken; fetched entries replace the list only
			/// while the user has not edited it. Without fetched entries, a list still holding just
			/// the old default for new entries gets the new one.
			/// </summary>
			private PromptSetFromStaticList setData(PromptSetFromStaticList list, string defaultNewOrNull, StaticValueList defaultSelectedOrNull, DataType type)
			{
				if (defaultNewOrNull != null)
				{
					string oldDefault = list.getDefaultValue();
					string newDefault = PromptingArgFunc.printValue(defaultNewOrNull, type, decimalPoint);
					list = list.setDefaultValue(newDefault);
					StaticValueList entries = list.getEntries();
					if (defaultSelectedOrNull == null && list.getCanSetEntries() && entries.size() == 1 && entries.get(0).Equals(oldDefault))
						list = this.setEntries(list, StaticValueList.EMPTY.add(newDefault), type);
				}
				if (defaultSelectedOrNull != null && list.getCanSetEntries())
					list = this.setEntries(list, PromptingArgFunc.printValue(defaultSelectedOrNull, type, decimalPoint), type);
				return list;
			}

			private PromptSetFromStaticList setEntries(PromptSetFromStaticList list, StaticValueList entries, DataType type)
			{
				list = list.setEntries(entries);
				list = list.setSelected(entries.size() > 0 ? 0 : NO_SELECTION);
				if (PromptingDialogFunc.isTypeCorrect(entries, type, decimalPoint))
					list = list.setLastValid(entries);
				return list;
			}

			/// <summary>
			/// Edits of a value list: the text box changes the selected entry, "add" appends the
			/// default for new entries and selects it, "remove" drops the selected entry.
			/// </summary>
			private PromptSetFromStaticList invoke(PromptSetFromStaticList list, PromptSetFromStaticListCmd cmd, DataType type, PromptingInputCmds.AccIntfFunc deliverer)
			{
				ParamInputFunc self = this;
				StaticValueList entries = list.getEntries();
				int selected = list.getSelected();
				bool hasSelection = selected >= 0 && selected < entries.size();
				PromptSetFromStaticList result;
				if (cmd.isSelectionChange())
				{
					int index = cmd.asSelectionChange();
					result = index >= 0 && index < entries.size() ? list.setSelected(index) : list;
				}
				else if (cmd.isValueChanged())
				{
					string text = cmd.asValueChanged();
					result = !hasSelection || entries.get(selected).Equals(text) ? list : self.edit(list, entries.put(selected, text), selected, type);
				}
				else if (cmd.isValueAdded())
				{
					entries = entries.add(list.getDefaultValue());
					result = self.edit(list, entries, entries.size() - 1, type);
					deliverer.post(PromptingInputCmd.createEditableList(ValueFromStaticListInputCmd.createTransferFocus(PromptSetFromStaticListCtrlId.createInput())));
				}
				else if (cmd.isValueRemoved())
				{
					if (hasSelection)
					{
						entries = entries.remove(selected);
						result = self.edit(list, entries, selected < entries.size() ? selected : entries.size() - 1, type);
					}
					else
						result = list;
				}
				else if (cmd.isSetData())
				{
					StaticListData data = cmd.asSetData();
					result = self.setData(list, data.tryGetDefaultNew(), data.tryGetDefaultSelected(), type);
				}
				else if (cmd.isRevalidate())
				{
					StaticValueList lastValid = list.getLastValid();
					result = list.setEntries(lastValid).setSelected(selected < lastValid.size() ? selected : lastValid.size() - 1);
				}
				else if (cmd.isRequestFocus())
				{
					ParamInputFunc.postListFocus(list, deliverer);
					result = list;
				}
				else
					throw Err.errM(cmd);
				return result;
			}

			private PromptSetFromStaticList edit(PromptSetFromStaticList list, StaticValueList entries, int selected, DataType type)
			{
				list = list.setEntries(entries).setSelected(selected).setCanSetEntries(false);
				if (PromptingDialogFunc.isTypeCorrect(entries, type, decimalPoint))
					list = list.setLastValid(entries);
				return list;
			}

			/// <summary>
			/// The text box takes the focus when it has an entry to edit, else the list does.
			/// </summary>
			private static void postListFocus(PromptSetFromStaticList list, PromptingInputCmds.AccIntfFunc deliverer)
			{
				bool hasSelection = list.getSelected() >= 0 && list.getSelected() < list.getEntries().size();
				PromptSetFromStaticListCtrlId id = hasSelection ? PromptSetFromStaticListCtrlId.createInput() : PromptSetFromStaticListCtrlId.createList();
				deliverer.post(PromptingInputCmd.createEditableList(ValueFromStaticListInputCmd.createTransferFocus(id)));
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// Deliverers

		/// <summary>
		/// The data updater's fetch and cancel commands go out as the dialog's.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/FetchDataCmds+AccIntfFunc;")]
		private class FetchDeliverer : FetchDataCmds.AccIntfFunc
		{
			private readonly PromptingDialogExtCmds.AccIntfFunc deliverer;

			public FetchDeliverer(PromptingDialogExtCmds.AccIntfFunc deliverer)
			{
				this.deliverer = deliverer;
			}

			public virtual void post(FetchDataCmd cmd)
			{
				deliverer.post(PromptingDialogExtCmd.createFetchData(cmd));
			}
		}

		/// <summary>
		/// A parameter's control commands go out tagged with its key.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingInputCmds+AccIntfFunc;")]
		private class InputDeliverer : PromptingInputCmds.AccIntfFunc
		{
			private readonly string key;
			private readonly PromptingDialogExtCmds.AccIntfFunc deliverer;

			public InputDeliverer(string key, PromptingDialogExtCmds.AccIntfFunc deliverer)
			{
				this.key = key;
				this.deliverer = deliverer;
			}

			public virtual void post(PromptingInputCmd cmd)
			{
				deliverer.post(PromptingDialogExtCmd.mkInputCmd(key, cmd));
			}
		}

		/// <summary>
		/// The entity input's focus commands go out as the parameter's.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/EntityInputExtCmds+AccIntfFunc;")]
		private class EntityDeliverer : EntityInputExtCmds.AccIntfFunc
		{
			private readonly PromptingInputCmds.AccIntfFunc deliverer;

			public EntityDeliverer(PromptingInputCmds.AccIntfFunc deliverer)
			{
				this.deliverer = deliverer;
			}

			public virtual void post(EntityInputExtCmd cmd)
			{
				deliverer.post(PromptingInputCmd.createEntity(cmd));
			}
		}
	}
}
