/*
 * Runs a modal dialog in which the user enters values for report query parameters, and returns the
 * chosen RSQueryArgs, or null when no result was set. All dialog state lives in a PromptingState
 * held by a NianioInvoker. Button presses, input changes, focus, window close, model listeners and
 * fetched data each become a PromptingDialogCmd posted through doPost. PromptingDialogFunc then
 * computes the next state plus a list of external commands. applyExternal carries those out: it
 * queues fetches on the dataUpdater dispatcher, cancels the data source, stores the result, closes
 * the dialog or forwards a command to one parameter input. Widgets read the state only through
 * cached filters, which derive a PromptingUI and then smaller models from it.
 */
using ocean.common;
using ocean.models;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.ui.appLogic.helpers;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.prompting.dialogs.inputs;
using genrap.ui.appLogic.mgrs.prompting.helper;
using genrap.ui.compLib.types;
using genrap.ui.appLogic.mgrs.prompting.nianio;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.ui.lang;
using genrap.config;
using java.lang;
using DataLimit = genrap.odl.intf.types.query.DataLimit;
namespace genrap.ui.appLogic.mgrs.prompting.dialogs
{
	//////////////////////////////////////////////////////////////////////////
	public class PromptingDialog
	{
		/// <summary>
		/// Size passed to createScrollPanel for the area around the parameter rows, 430 wide and
		/// 250 high. The dialog's own size comes from PromptingDialogConfig instead.
		/// </summary>
		private const int HEIGHT = 250;
		private const int WIDTH = 430;
		private readonly CompsFactory cFactory;
		private readonly ParentComp parentComp;
		private readonly Dictionary dictionary;
		private readonly PromptingDefaultsIntf promptingDefaultsIntf;
		private readonly PromptingDS dataSource;
		/// <summary>
		/// Set only by a SetResult external command. tryDoShow returns it once showModal returns,
		/// so it stays null unless the state machine produced a result.
		/// </summary>
		private RSQueryArgs resultOrNull = null;
		/// <summary>
		/// Collects every parameter input and every handle returned by the model addListener calls;
		/// all of them are disposed together in tryDoShow.
		/// </summary>
		private readonly MultiDisposer disposer = new MultiDisposer();
		private readonly DialogHandle dialog;
		/// <summary>
		/// Holds the current PromptingState and runs PromptingNianio on each posted command; its
		/// model is the root of every UI filter built below.
		/// </summary>
		private readonly NianioInvoker invoker;
		private readonly CompHandle dialogContent;
		/// <summary>
		/// Dispatcher that FetchDataProc is posted to; the fetch result comes back into the state
		/// machine through doPost.
		/// </summary>
		private readonly ProcDispatcher dataUpdater;
		/// <summary>
		/// Maps each parameter key to its GeneralParameterInput. It is filled in createParameters
		/// and read by applyExternal to route commands meant for one input.
		/// </summary>
		private readonly java.util.HashMap controlMap = new java.util.HashMap();
		//////////////////////////////////////////////////////////////////////////
		public static RSQueryArgs tryShow(ParameterPrompts promptsOrNull, RSEntityParams entityParams, RSQueryValueParams valueParams, RSQueryArgs initArgs, ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model oddlM, Model oddlStateM, Model privM, PromptingDS dataSource, Model limitM, Model configM, DialogConfigCmd.MMIntf configMM, bool allowCancel, bool createDefaultPrompt, ProcDispatcher uiThread, ProcDispatcher dataUpdater, Model ufn, PromptingDefaultsIntf promptingDefaultsIntf)
		{
			// The constructor is private, so this is the only entry point: the constructor builds
			// state, widgets and listeners, and tryDoShow shows the dialog, cleans up and returns
			// the result.
			PromptingDialog d = new PromptingDialog(pc, cFactory, dictionary, oddlM, oddlStateM, privM, dataSource, limitM, configM, configMM, promptsOrNull, entityParams, valueParams, initArgs, allowCancel, createDefaultPrompt, uiThread, dataUpdater, ufn, promptingDefaultsIntf);

			RSQueryArgs result = d.tryDoShow();

			return result;
		}

		//////////////////////////////////////////////////////////////////////////
		private PromptingDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model oddlM, Model oddlStateM, Model privM, PromptingDS dataSource, Model limitM, Model configM, DialogConfigCmd.MMIntf configMM, ParameterPrompts promptsOrNull, RSEntityParams entityParams, RSQueryValueParams valueParams, RSQueryArgs initArgs, bool allowCancel, bool createDefaultPrompt, ProcDispatcher uiThread, ProcDispatcher dataUpdater, Model ufn, PromptingDefaultsIntf promptingDefaultsIntf)
		{
			this.cFactory = cFactory;
			this.parentComp = pc;
			this.dictionary = dictionary;
			this.promptingDefaultsIntf = promptingDefaultsIntf;
			this.dataSource = dataSource;
			this.dataUpdater = dataUpdater;

			// These models are read once to build the initial state. Later changes reach the state
			// only through the listeners registered at the end of the constructor.
			ODDLSchema oddl = (ODDLSchema)oddlM.get();
			ODDLState oddlState = (ODDLState)oddlStateM.get();
			DataLimit limit = (DataLimit)limitM.get();
			SchemaPrivilegesOption priv = (SchemaPrivilegesOption)privM.get();
			// Default values come from the dictionary and the language constants from
			// getLangConsts, so the first state already uses the current language texts.
			PromptingState state = PromptingStateFactoryFunc.createInitialPromptingState(promptsOrNull, entityParams, valueParams, initArgs, oddl, oddlState, promptingDefaultsIntf.createDefaultVals(dictionary), limit, priv, this.getLangConsts(), createDefaultPrompt, (UFNames)ufn.get());
			// The invoker must exist before uiM, because every model filter below derives from its
			// model.
			this.invoker = new NianioInvoker(state, this.createNianio(), uiThread);

			// UIFilter turns each PromptingState into a PromptingUI. This cached filter is the
			// shared base for the header, status, card, OK and per-parameter models.
			Model uiM = DialogHelper.createCachedFilter(this.invoker.getModel(), new PromptingDialog.UIFilter(this));

			// The initial size comes from the stored PromptingDialogConfig; DialogResizeProc
			// writes new sizes back through configMM.
			PromptingDialogConfig ddConfig = (PromptingDialogConfig)configM.get();
			Dim dim = Dim.create(ddConfig.getWidth(), ddConfig.getHeight());

			// The OK button is built first because the content embeds it in the button row and the
			// dialog also needs it as its default button.
			CompHandle okButton = this.createOKButton(cFactory, uiM);
			this.dialog = cFactory.createResizableDialog(this.dictionary.get(TitleDictLabelKeys.getOddlParams()), new PromptingDialog.DialogResizeProc(this, configMM), dim);
			this.dialogContent = this.createDialogContent(okButton, allowCancel, uiM);
			this.dialog.setCompWithDefaultButton(this.dialogContent.getComp(), okButton.getComp(), (Comp)null);
			this.dialog.setFocusTransfer(new PromptingDialog.FocusTransferProc(this));
			// Window close requests go to the state machine instead of closing directly; see
			// DialogCloseHandler.
			this.dialog.setCloseHandler(this.createCloseHandler());

			// Listeners are registered last, after the invoker and widgets exist, so any change
			// notification posts into a fully built dialog. Each returned handle goes to the
			// disposer.
			this.disposer.add(oddlM.addListener(this.createOddlChangedProc(oddlM)));
			this.disposer.add(privM.addListener(this.createPrivChangedProc(privM)));
			this.disposer.add(oddlStateM.addListener(this.createOddlStateChangedProc(oddlStateM)));
			this.disposer.add(limitM.addListener(this.createLimitChangedProc(limitM)));

			// Only this one dictionary label is watched for language changes; when it fires,
			// LangChangeProc rebuilds the language constants and posts them.
			this.disposer.add(dictionary.get(OtherDictLabelKeys.getPromptListForIdent()).addListener(this.createLangChangeProc()));
		}

		private PromptingLangConst getLangConsts()
		{
			// Combines the current PromptDialogPkValue text with freshly created default values.
			// Used for the initial state and again on every language change.
			return PromptingLangConst.create(((System.String)dictionary.get(ControlconstDictLabelKeys.getPromptDialogPkValue()).get()), promptingDefaultsIntf.createDefaultVals(dictionary));
		}

		private NianioInvoker.Nianio createNianio()
		{
			// PromptingNianio is the transition function the invoker calls for each command, and
			// it receives the external commands each step produces.
			NianioInvoker.Nianio nianio = new PromptingDialog.PromptingNianio(this);

			return nianio;
		}

		private CompHandle createDialogContent(CompHandle okButton, bool allowCancel, Model uiM)
		{
			PromptingDialog z = this;
			CompHandle parameters = z.createParameters(uiM);

			Panel content = FrameworkCreator.createPanel(new NewGridLayout());
			// The content is three rows in one column. The header sits in row 0 with no weight.
			// The scrolled parameters sit in row 1 with weight 1 in both directions, so they take
			// up any extra size on resize. Status and buttons sit in row 2.
			content.add(z.createHeader(uiM), NewGridLayout.createConstrain(0, 1, 0, 1, 0d, 0d));
			content.add(z.wrapInScroll(parameters), NewGridLayout.createConstrain(0, 1, 1, 2, 1d, 1d));
			content.add(z.createBottomPanel(allowCancel, uiM, okButton), NewGridLayout.createConstrain(0, 1, 2, 3, 0d, 0d));

			return content.getHandle();
		}

		private CompHandle createOKButton(CompsFactory cFactory, Model uiM)
		{
			PromptingDialog z = this;
			// OK is enabled exactly when the current PromptingUI says so; OkEnabledFilter turns
			// that flag into a boxed Boolean for the Action.
			Model okEnabledM = DialogHelper.createCachedFilter(uiM, new PromptingDialog.OkEnabledFilter(this));

			Action okAct = new Action(z.createOkButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), this.dictionary.get(ButtonDictLabelKeys.getOk()), okEnabledM, (Model)null);
			CompHandle okButton = cFactory.createButton(okAct, CompsHelper.EMPTY_PROC);

			return okButton;
		}

		private CompHandle createParameters(Model uiM)
		{
			PromptingDialog z = this;
			Panel pane = FrameworkCreator.createPanelWithInsets(Insets.create(12, 0, 12, 12), new NewGridLayout());

			// The card panel shows card 0 (the input grid) or card 1 (the all-hidden label), as
			// chosen by CardFilter from PromptingUI.getAllHidden.
			CardPanel cardPanel = FrameworkCreator.createCardPanel(DialogHelper.createCachedFilter(uiM, new PromptingDialog.CardFilter(this)));

			Panel inputCPanel = FrameworkCreator.createPanel(new NewGridLayout());

			// The UI is read once here, so the set and order of parameter rows are fixed when the
			// dialog is built; later states only change what each row shows.
			PromptingUI ui = (PromptingUI)uiM.get();

			ParameterInputsUI values = ui.getParamValues();
			ParameterKeys order = ui.getParamOrder();
			// Each parameter gets one grid row i with three columns: label, input and an extra
			// component. With three parameters, for example, rows 0 and 1 use the normal vertical
			// insets and only row 2, the last, takes the vertical-zero insets.
			for (int i = 0; i < order.size(); i++)
			{
				ParameterInputUI param = values.tryGet(order.get(i));
				Err.errN(param);

				bool isLast = i == order.size() - 1;
				Insets borderLabel = !isLast ? LayoutConstsFunc.VERT_NORMAL_HORIZ_CONN_INSETS : LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS;
				Insets borderInput = !isLast ? LayoutConstsFunc.VERT_NORMAL_HORIZ_CONN_INSETS : LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS;
				Insets borderExt = !isLast ? LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS : LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS;

				// Each input gets its own handler bound to its key, so its value changes return as
				// ParamValueChanged commands for that parameter. It also gets a model filtered
				// down to that parameter's ParameterInputUI.
				GeneralParameterInput input = GeneralParameterInput.create(z.createParamInvoker(param.getKey()), cFactory, this.dictionary, z.getParamUIM(uiM, param.getKey()), z.getKind(param.getInput()));

				inputCPanel.add(input.getLabelComp(), NewGridLayout.createConstrain(0, 1, i, i + 1, borderLabel, 0d, 0d));

				// Only the input column grows horizontally. It grows vertically only when the
				// input reports itself resizable; otherwise its vertical weight is 0.
				double resizable = !input.isResizableInput() ? 0d : 1d;
				inputCPanel.add(input.getInputComp(), NewGridLayout.createConstrain(1, 2, i, i + 1, borderInput, 1d, resizable));

				inputCPanel.add(input.getExtComp(), NewGridLayout.createConstrain(2, 3, i, i + 1, borderExt, 0d, 0d));
				// Registering the input both for disposal and in controlMap under its key lets
				// applyExternal forward commands to it later.
				this.disposer.add(input);
				this.controlMap.put(param.getKey(), input);
			}

			// These card indexes must match the constraints CardFilter returns: 0 for the inputs,
			// 1 for the all-hidden message.
			cardPanel.addCard(inputCPanel.getHandle(), CardPanel.createConstrain(0));
			cardPanel.addCard(cFactory.createTextLabel(this.dictionary.get(OtherlabelDictLabelKeys.getPromptDialogAllHidden())), CardPanel.createConstrain(1));

			pane.add(cardPanel.getHandle(), NewGridLayout.createConstrain(0, 1, 0, 1));

			return pane.getHandle();
		}

		private CompHandle wrapInScroll(CompHandle content)
		{
			return this.cFactory.createScrollPanel(content, PromptingDialog.WIDTH, PromptingDialog.HEIGHT, true);
		}

		private CompHandle createBottomPanel(bool allowCancel, Model uiM, CompHandle okButton)
		{
			PromptingDialog z = this;
			Panel holder = FrameworkCreator.createPanel(new GridLayout());

			holder.add(z.createStatusPanel(uiM), GridLayout.createLocation(GridLocation.createBottomLeft()));
			holder.add(z.createButtonPanel(allowCancel, okButton), GridLayout.createLocation(GridLocation.createBottom()));

			return holder.getHandle();
		}

		private CompHandle createHeader(Model uiM)
		{
			Panel holder = FrameworkCreator.createHeader(new UniLayout(1, 1));
			// The header background is a constant transparent color; only the text color (textM)
			// and the message (headerM) follow the UI state.
			ConstModel colorM = new ConstModel(Color.createTransparent());
			Model textM = DialogHelper.createCachedFilter(uiM, new PromptingDialog.HeaderColorFilter(this));
			Model headerM = DialogHelper.createCachedFilter(uiM, new PromptingDialog.HeaderMsgFilter(this));
			CompHandle label = cFactory.createRichTextLabel(-1, textM, colorM, false, headerM, CharGraphicUnit.create(50), false);
			CompsHelper.addToPanel(holder, label);

			return holder.getHandle();
		}

		private CompHandle createStatusPanel(Model uiM)
		{
			Insets margins = LayoutConstsFunc.MAIN_PANEL_MARGINS;
			Panel holder = FrameworkCreator.createPanelWithInsets(margins, new GridLayout());

			// The status text is empty when the data source is ready, otherwise a not-connected or
			// retrieving message; see getStatusMsg.
			Model txtM = DialogHelper.createCachedFilter(uiM, new PromptingDialog.StatusMsgFilter(this));
			CompHandle txt = cFactory.createTextLabel(txtM);
			holder.add(txt, GridLayout.createLocation(GridLocation.createLeft()));

			return holder.getHandle();
		}

		private CompHandle createButtonPanel(bool allowCancel, CompHandle okButton)
		{
			PromptingDialog z = this;
			Insets margins = LayoutConstsFunc.MAIN_PANEL_MARGINS;
			Panel panel = FrameworkCreator.createPanelWithInsets(margins, new ButtonsLayout(false));
			panel.add(okButton, ImmOption.createNone());

			// Without allowCancel the only button is OK. A Cancel button, when present, is always
			// enabled through MODEL_TRUE and only posts CancelPressed.
			if (allowCancel)
			{
				Action cancelAct = new Action(z.createCancelButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), this.dictionary.get(ButtonDictLabelKeys.getCancel()), CompsHelper.MODEL_TRUE, (Model)null);
				CompHandle cancelButton = cFactory.createButton(cancelAct, CompsHelper.EMPTY_PROC);

				panel.add(cancelButton, ImmOption.createNone());
			}

			return panel.getHandle();
		}

		private Model getParamUIM(Model uiM, string key)
		{
			// Each parameter row gets its own cached model that picks its ParameterInputUI out of
			// each PromptingUI by key.
			Model paramM = DialogHelper.createCachedFilter(uiM, new PromptingDialog.ParamUIFilter(this, key));

			return paramM;
		}

		private ParameterInputKind getKind(ParameterInputValueUI input)
		{
			ParameterInputKind kind;

			// Maps the value variant to the input kind that GeneralParameterInput builds. A
			// variant not listed here raises an error instead of falling back to a default kind.
			if (input.isBooleanValue())
				kind = ParameterInputKind.createBooleanValue();
			else if (input.isSingleValue())
				kind = ParameterInputKind.createSingleValue();
			else if (input.isSingleValueFromList())
				kind = ParameterInputKind.createSingleFromList();
			else if (input.isEditableValueList())
				kind = ParameterInputKind.createEditableValueList();
			else if (input.isEntityValue())
				kind = ParameterInputKind.createEntity();
			else
				throw Err.errM(input);

			return kind;
		}

		private System.Object getStatusMsg(PromptingDialogDsStatus status)
		{
			System.Object result;

			// Ready gives an empty string, so the status label goes blank. The two not-ready cases
			// pick a dictionary message, and any other case raises an error.
			if (status.isReady())
				result = "";
			else if (status.isNotReady())
			{
				PromptingDialogDsNotReady notReady = status.asNotReady();
				if (notReady.isNotConnected())
					result = this.dictionary.get(MessageDictLabelKeys.getOddlNoDataSource()).get();
				else if (notReady.isRetrieving())
					result = this.dictionary.get(MessageDictLabelKeys.getRetrievingOddl()).get();
				else
					throw Err.errM(notReady);
			}
			else
				throw Err.errM(status);

			return result;
		}

		private System.Object getHeaderMsg(PromptingHeader header)
		{
			PromptingDialog z = this;
			System.Object result;

			// The initial message and the OK state show the same valid text, and HeaderColorFilter
			// paints both black; only errors get their own message.
			if (header.isDisplInitMsg())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogValid()).get();
			}
			else if (header.isDisplOk())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogValid()).get();
			}
			else if (header.isDisplError())
			{
				// getHeaderMsgM returns a dictionary model; only its current value is taken here.
				result = z.getHeaderMsgM(header.asDisplError()).get();
			}
			else
				throw Err.errM(header);

			return result;
		}

		//////////////////////////////////////////////////////////////////////////
		private Model getHeaderMsgM(PromptErrorMsg err)
		{
			PromptingDialog z = this;
			// The parameter's label is wrapped in a constant model and passed to each dictionary
			// entry, so the message can name the parameter that failed.
			System.String label = err.getLabel();
			Model labelM = new ConstModel(label);
			PromptingValidationProblem problem = err.getProblem();

			Model result;

			if (problem.isRequiredNotSet())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidRequiredNotSet(), labelM);
			}
			else if (problem.isNotOnList())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidNotOnList(), labelM);
			}
			else if (problem.isNotValidType())
			{
				// Integer and decimal share the number message, string uses the empty-string
				// message and datetime the date message. Boolean and error types raise an error,
				// because validation is not expected to report them.
				DataType notValid = problem.asNotValidType();

				if (notValid.isInteger())
					result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidNotOfValueTypeNumber(), labelM);
				else if (notValid.isBoolean())
					throw Err.err("Error: Boolean shouldn't get validated");
				else if (notValid.isDecimal())
					result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidNotOfValueTypeNumber(), labelM);
				else if (notValid.isString())
					result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidEmptyString(), labelM);
				else if (notValid.isDatetime())
					result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidNotOfValueTypeDate(), labelM);
				else if (notValid.isError())
					throw Err.err("Error: Error shouldn't get validated");
				else
					throw Err.errM(notValid);
			}
			else if (problem.isNotValidEntity())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidGeneral(), labelM);
			}
			else if (problem.isNotValidEntityType())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidNotOfEntityType(), labelM);
			}
			else if (problem.isNoEntrySelected())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogNoEntrySelected(), labelM);
			}
			else if (problem.isStaticListErr())
			{
				// Static-list problems are resolved by the overload below, which handles only the
				// wrong-type case and raises an error for anything else.
				result = z.getHeaderMsgM(labelM, problem.asStaticListErr());
			}
			else if (problem.isWrongPKCount())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogWrongPkCount(), labelM);
			}
			else
				throw Err.errM(problem);

			return result;
		}

		private Model getHeaderMsgM(Model labelM, InvalidStaticList list)
		{
			Model result;

			if (list.isWrongType())
			{
				result = this.dictionary.get(HeaderDictLabelKeys.getPromptDialogInvalidValueType(), labelM);
			}
			else
				throw Err.errM(list);

			return result;
		}

		private RSQueryArgs tryDoShow()
		{
			// The content is disposed first, then the disposer releases the inputs and model
			// listeners. The returned value is whatever the last SetResult command stored, or
			// null.
			this.dialog.showModal(parentComp, true);
			this.dialogContent.dispose();
			this.disposer.dispose();

			return this.resultOrNull;
		}

		//////////////////////////////////////////////////////////////////////////

		private Proc createOkButtonPressedProc()
		{
			Proc proc = new OkButtonPressedProc(this);

			return proc;
		}

		private Proc createCancelButtonPressedProc()
		{
			Proc proc = new CancelButtonPressedProc(this);

			return proc;
		}

		private Proc createLangChangeProc()
		{
			Proc proc = new LangChangeProc(this);

			return proc;
		}

		private Proc createLimitChangedProc(Model limitM)
		{
			Proc proc = new LimitChangedProc(this, limitM);

			return proc;
		}

		private Proc createPrivChangedProc(Model privM)
		{
			Proc proc = new PrivChangedProc(this, privM);

			return proc;
		}

		private Proc createOddlStateChangedProc(Model oddlStateM)
		{
			Proc proc = new OddlStateChangedProc(this, oddlStateM);

			return proc;
		}

		private Proc createOddlChangedProc(Model oddlM)
		{
			Proc proc = new OddlChangedProc(this, oddlM);

			return proc;
		}

		/// <summary>
		/// Binds one query to a FetchDataProc so that it can be queued on dataUpdater.
		/// </summary>
		private Proc createFetchDataProc(FetchDataQueryCmd cmd)
		{
			Proc proc = new FetchDataProc(this, cmd);

			return proc;
		}

		private CloseHandler createCloseHandler()
		{
			// This handler posts to the state machine and does not close the window itself.
			CloseHandler loser = new DialogCloseHandler(this);

			return loser;
		}

		private GeneralParameterInput.GeneralParameterInputHandler createParamInvoker(string key)
		{
			GeneralParameterInput.GeneralParameterInputHandler invoker = new ParamInputHandler(this, key);

			return invoker;
		}

		private void doPost(PromptingDialogCmd cmd)
		{
			// Every UI event, model change and fetch result enters the state machine through this
			// single method.
			this.invoker.post(cmd);
		}


		//////////////////////////////////////////////////////////////////////////
		private void applyExternal(PromptingDialogExtCmds extCmds)
		{
			PromptingDialog z = this;
			// Commands are carried out in list order. For example, a list of SetResult followed by
			// Close stores the arguments in resultOrNull before the dialog is closed, so tryDoShow
			// returns them.
			for (int i = 0; i < extCmds.size(); i++)
			{
				PromptingDialogExtCmd cmd = extCmds.get(i);

				if (cmd.isFetchData())
				{
					FetchDataCmd ex = cmd.asFetchData();

					if (ex.isCancel())
					{
						// Cancel goes straight to the data source on the current thread, while a
						// fetch is queued on dataUpdater and reports back later as a command.
						this.dataSource.cancel();
					}
					else if (ex.isFetch())
					{
						this.dataUpdater.postProc(z.createFetchDataProc(ex.asFetch()));
					}
					else
						throw Err.errM(ex);
				}
				else if (cmd.isSetResult())
				{
					this.resultOrNull = cmd.asSetResult();
				}
				else if (cmd.isClose())
				{
					z.doClose();
				}
				else if (cmd.isInputCmd())
				{
					// Input commands carry a key and are forwarded through controlMap to the
					// matching parameter input.
					z.applyExternal(cmd.asInputCmd());
				}
				else
					throw Err.errM(cmd);
			}
		}

		private void applyExternal(PromptingInputIdCmd cmd)
		{
			// The key must be one registered in createParameters, since controlMap holds only
			// those rows.
			GeneralParameterInput input = (GeneralParameterInput)this.controlMap.get(cmd.getInputKey());
			Err.errN(input);

			input.post(cmd.getCmd());
		}

		private void doClose()
		{
			// This is the only shown path that closes the dialog, and it is reached only from a
			// Close external command.
			this.dialog.close();
		}

		/// <summary>
		/// Turns the full PromptingState into the PromptingUI view that every widget model reads.
		/// </summary>
		public class UIFilter : Filter
		{
			private PromptingDialog owner;

			public virtual System.Object filter(System.Object o)
			{
				System.Object result = PromptingDialogFunc.getUI((PromptingState)o);

				return result;
			}

			public UIFilter(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Receives the new Dim from the resizable dialog and stores its width and height through
		/// configMM as a PromptingDialogConfig.
		/// </summary>
		public class DialogResizeProc : ArgProc
		{
			private PromptingDialog owner;

			public readonly DialogConfigCmd.MMIntf configMM;

			public virtual void run(System.Object param)
			{
				Dim size = (Dim)param;
				configMM.setPromptingDialogConfig(PromptingDialogConfig.create(size.getW(), size.getH()));
			}

			public DialogResizeProc(PromptingDialog owner, DialogConfigCmd.MMIntf configMM)
			{
				this.owner = owner;
				this.configMM = configMM;
			}
		}


		/// <summary>
		/// Posts an Open command each time the dialog's focus transfer runs.
		/// </summary>
		public class FocusTransferProc : Proc
		{
			private PromptingDialog owner;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createOpen());
			}

			public FocusTransferProc(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// invoke builds an InvokerST over the current state and a new PromptingDialogFunc, applies
		/// one command, and returns the resulting state together with its external commands. The
		/// invoker hands those commands back through applyExternal, which passes them to the
		/// dialog.
		/// </summary>
		public class PromptingNianio : NianioInvoker.Nianio
		{
			private PromptingDialog owner;

			public virtual NianioInvoker.NianioInvResult invoke(System.Object subject, System.Object cmd)
			{
				PromptingDialogCmd.InvokerST st;

				st = PromptingDialogCmd.InvokerST.create((PromptingState)subject, new PromptingDialogFunc());
				st.getIntf().invoke((PromptingDialogCmd)cmd);

				return new NianioInvoker.NianioInvResult(st.getResult(), st.getExternalCmds());
			}

			public virtual void applyExternal(System.Object extCmds)
			{
				this.owner.applyExternal((PromptingDialogExtCmds)extCmds);
			}

			public PromptingNianio(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		public class OkEnabledFilter : Filter
		{
			private PromptingDialog owner;

			public virtual System.Object filter(System.Object o)
			{
				PromptingUI ui = (PromptingUI)o;

				System.Object result = !ui.getOkEnabled() ? Boolean.FALSE : Boolean.TRUE;

				return result;
			}

			public OkEnabledFilter(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Returns a card constraint rather than a bare index: card 1 when getAllHidden is true,
		/// otherwise card 0.
		/// </summary>
		public class CardFilter : Filter
		{
			private PromptingDialog owner;

			public virtual System.Object filter(System.Object o)
			{
				PromptingUI ui = (PromptingUI)o;

				return !ui.getAllHidden() ? CardPanel.createConstrain(0) : CardPanel.createConstrain(1);
			}

			public CardFilter(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Black for the initial and OK headers, red for errors; any other header variant raises an
		/// error.
		/// </summary>
		public class HeaderColorFilter : Filter
		{
			private PromptingDialog owner;

			public virtual System.Object filter(System.Object o)
			{
				PromptingUI ui = (PromptingUI)o;

				PromptingHeader header = ui.getHeader();

				System.Object color;
				if (header.isDisplOk() || header.isDisplInitMsg())
					color = ColorHelper.BLACK;
				else if (header.isDisplError())
					color = ColorHelper.RED;
				else
					throw Err.errM(header);

				return color;
			}

			public HeaderColorFilter(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Delegates to getHeaderMsg, so the header text always matches the current header variant.
		/// </summary>
		public class HeaderMsgFilter : Filter
		{
			private PromptingDialog owner;

			public virtual System.Object filter(System.Object o)
			{
				PromptingUI ui = (PromptingUI)o;

				System.Object result = this.owner.getHeaderMsg(ui.getHeader());

				return result;
			}

			public HeaderMsgFilter(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		public class StatusMsgFilter : Filter
		{
			private PromptingDialog owner;

			public virtual System.Object filter(System.Object o)
			{
				System.Object result = this.owner.getStatusMsg(((PromptingUI)o).getDsStatus());

				return result;
			}

			public StatusMsgFilter(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Picks one parameter's ParameterInputUI from each PromptingUI by key. The key comes from
		/// the parameter order read when the dialog was built.
		/// </summary>
		public class ParamUIFilter : Filter
		{
			private PromptingDialog owner;

			public readonly System.String key;

			public virtual System.Object filter(System.Object o)
			{
				PromptingUI ui = (PromptingUI)o;

				ParameterInputUI param = ui.getParamValues().tryGet(this.key);
				Err.errN(param);

				return param;
			}

			public ParamUIFilter(PromptingDialog owner, System.String key)
			{
				this.owner = owner;
				this.key = key;
			}
		}


		/// <summary>
		/// OK only posts OkPressed; whether a result is stored and the dialog closes is decided by
		/// the state machine through external commands.
		/// </summary>
		public class OkButtonPressedProc : Proc
		{
			private PromptingDialog owner;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createOkPressed());
			}

			public OkButtonPressedProc(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		public class CancelButtonPressedProc : Proc
		{
			private PromptingDialog owner;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createCancelPressed());
			}

			public CancelButtonPressedProc(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Rebuilds the language constants from the dictionary and posts them, so that texts held
		/// in the state follow a language switch.
		/// </summary>
		public class LangChangeProc : Proc
		{
			private PromptingDialog owner;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createSetLangConsts(this.owner.getLangConsts()));
			}

			public LangChangeProc(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Reads the limit model's current value when notified and posts it, so the state gets the
		/// latest limit rather than the one read at construction.
		/// </summary>
		public class LimitChangedProc : Proc
		{
			private PromptingDialog owner;

			public readonly Model limitM;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createSetDataLimit((DataLimit)this.limitM.get()));
			}

			public LimitChangedProc(PromptingDialog owner, Model limitM)
			{
				this.owner = owner;
				this.limitM = limitM;
			}
		}


		/// <summary>
		/// Like LimitChangedProc, reads the privileges model when notified and posts its current
		/// value.
		/// </summary>
		public class PrivChangedProc : Proc
		{
			private PromptingDialog owner;

			public readonly Model privM;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createPrivChanged((SchemaPrivilegesOption)this.privM.get()));
			}

			public PrivChangedProc(PromptingDialog owner, Model privM)
			{
				this.owner = owner;
				this.privM = privM;
			}
		}


		/// <summary>
		/// Reads the current ODDLState when notified and posts it as an OddlStateChanged command.
		/// </summary>
		public class OddlStateChangedProc : Proc
		{
			private PromptingDialog owner;

			public readonly Model oddlStateM;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createOddlStateChanged((ODDLState)this.oddlStateM.get()));
			}

			public OddlStateChangedProc(PromptingDialog owner, Model oddlStateM)
			{
				this.owner = owner;
				this.oddlStateM = oddlStateM;
			}
		}


		/// <summary>
		/// Reads the current ODDLSchema when notified and posts it as an OddlSchemaChanged command.
		/// </summary>
		public class OddlChangedProc : Proc
		{
			private PromptingDialog owner;

			public readonly Model oddlM;

			public virtual void run()
			{
				this.owner.doPost(PromptingDialogCmd.createOddlSchemaChanged((ODDLSchema)this.oddlM.get()));
			}

			public OddlChangedProc(PromptingDialog owner, Model oddlM)
			{
				this.owner = owner;
				this.oddlM = oddlM;
			}
		}


		/// <summary>
		/// Runs on dataUpdater: it fetches data for one query from the data source and posts the
		/// LimitedTreeDataResult back as a DataFetched command.
		/// </summary>
		public class FetchDataProc : Proc
		{
			private PromptingDialog owner;

			public readonly FetchDataQueryCmd cmd;

			public virtual void run()
			{
				LimitedTreeDataResult result = this.owner.dataSource.fetchData(this.cmd);
				this.owner.doPost(PromptingDialogCmd.createDataFetched(result));
			}

			public FetchDataProc(PromptingDialog owner, FetchDataQueryCmd cmd)
			{
				this.owner = owner;
				this.cmd = cmd;
			}
		}


		/// <summary>
		/// Returns false after posting RequestClose, so the close decision is left to the state
		/// machine; the dialog then closes through a Close external command.
		/// </summary>
		public class DialogCloseHandler : CloseHandler
		{
			private PromptingDialog owner;

			public virtual bool close()
			{
				this.owner.doPost(PromptingDialogCmd.createRequestClose());
				bool result = false;

				return result;
			}

			public DialogCloseHandler(PromptingDialog owner)
			{
				this.owner = owner;
			}
		}


		/// <summary>
		/// Tags every value change from one input with that input's key before posting it, so the
		/// state machine knows which parameter changed.
		/// </summary>
		public class ParamInputHandler : GeneralParameterInput.GeneralParameterInputHandler
		{
			private PromptingDialog owner;

			public readonly System.String key;

			public virtual void post(PromptingDialogValueChange cmd)
			{
				{
					this.owner.doPost(PromptingDialogCmd.mkParamValueChanged(this.key, cmd));
				}
			}

			public ParamInputHandler(PromptingDialog owner, System.String key)
			{
				this.owner = owner;
				this.key = key;
			}
		}
	}
}
