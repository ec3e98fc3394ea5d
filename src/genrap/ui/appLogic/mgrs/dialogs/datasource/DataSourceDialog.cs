/*
 * Builds and runs a modal wizard dialog for choosing and setting up a data source, and returns the
 * result as a ServerResultOption. The static show method builds the dialog from the outer
 * document, config, changes-enabled flag and supported sources. It then assembles a header, a card
 * panel with one card per wizard page, and the Previous, Next, Finish and Cancel buttons. Each
 * input, checked state and enabled flag sits in a SimpleModel that a component is bound to, so the
 * UI follows whatever is written to those models, and layoutConstrainSM picks the visible page.
 * Listeners on the outer models stay registered until doShow disposes them after the modal dialog
 * returns.
 */
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using genrap.lang.helpers;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.dialogs.datasource.nianio;
using genrap.ui.appLogic.mgrs.types;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.datatypes;
using StringArray = genrap.ui.appLogic.mgrs.types.StringArray;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource
{
	public partial class DataSourceDialog
	{
		/// <summary>
		/// Fixed width of the history combo, 120 in CharGraphicUnit terms.
		/// </summary>
		private static readonly CharGraphicUnit HISTORY_COMBO_WIDTH = CharGraphicUnit.create(120);
		private const int SQL_COMMAND_SIZE = 50;
		// Guards the wizard state while one command runs (see invokeNianioCmd).
		private readonly object @lock = new object();
		/// <summary>
		/// Focus-transfer hooks for the radio buttons and pages start as EMPTY_PROC rather than
		/// null, so invoking one before it is replaced never fails on a null reference.
		/// </summary>
		private Proc sqlJavaRBInitialFocusTransfer = EMPTY_PROC;
		private Proc sqlDotnetRBInitialFocusTransfer = EMPTY_PROC;
		private Proc oracleRBInitialFocusTransfer = EMPTY_PROC;
		private Proc xmlRBInitialFocusTransfer = EMPTY_PROC;
		private Proc db2RBInitialFocusTransfer = EMPTY_PROC;
		private Proc multiRBInitialFocusTransfer = EMPTY_PROC;
		private Proc noneRBInitialFocusTransfer = EMPTY_PROC;
		private Proc histRBInitialFocusTransfer = EMPTY_PROC;
		private Proc mssqlInitialFocusTransfer = EMPTY_PROC;
		private Proc oracleInitialFocusTransfer = EMPTY_PROC;
		private Proc db2InitialFocusTransfer = EMPTY_PROC;
		private Proc xmlInitialFocusTransfer = EMPTY_PROC;
		private Proc multiInitialFocusTransfer = EMPTY_PROC;
		private Proc lotusRBInitialFocusTransfer = EMPTY_PROC;
		private Proc lotusInitialFocusTransfer = EMPTY_PROC;
		private Proc sqlCommandsInitialFocusTransfer = EMPTY_PROC;
		/// <summary>
		/// Index of the first wizard step; card 0 in createContentPanel is the first-step page, and
		/// layoutConstrainSM also starts on constraint 0.
		/// </summary>
		private const int initialStepIndex = 0;
		/// <summary>
		/// Static, yet read by the instance field initializers above; statics are set before any
		/// instance exists, so declaring them after those fields is fine.
		/// </summary>
		private static readonly Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
		private static readonly BoolOption FALSE_OPT = BoolOption.createFalse();
		private static readonly BoolOption TRUE_OPT = BoolOption.createTrue();
		/// <summary>
		/// Three card constraints, 0, 1 and 2, named simple, drop-down and with-button for the ODBC
		/// name input; odbcNameConstrain starts on the simple one.
		/// </summary>
		private static readonly CardPanelConstrain CONSTAIN_SIMPLE_NAME = CardPanel.createConstrain(0);
		private static readonly CardPanelConstrain CONSTAIN_DROP_DOWN_NAME = CardPanel.createConstrain(1);
		private static readonly CardPanelConstrain CONSTAIN_NAME_WITH_BUTTON = CardPanel.createConstrain(2);
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly DialogHandle dialog;
		private readonly Panel mainPanel;
		private readonly CardPanel contentPanel;
		private readonly ParentComp pc;
		private readonly Monitor _lock = new Monitor();
		/// <summary>
		/// Holds the whole wizard state, built in the constructor from the document, config and
		/// supported sources; the init command is sent once it is set.
		/// </summary>
		private readonly SimpleModel wizardNianioStateSM;
		/// <summary>
		/// Local copy of the outer changes-enabled flag, seeded in the constructor from
		/// changesEnabledM's current value.
		/// </summary>
		private readonly SimpleModel changesEnabledSM;
		private readonly SimpleModel colorSM = new SimpleModel(ColorHelper.BLACK);
		private readonly SimpleModel headerSM = new SimpleModel("");
		/// <summary>
		/// Initial button states: Finish enabled, Next and Previous disabled.
		/// </summary>
		private readonly SimpleModel okEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
		private readonly SimpleModel nextEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
		private readonly SimpleModel prevEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
		/// <summary>
		/// History of database servers: the chosen entry starts as None, and the list and array
		/// start empty.
		/// </summary>
		private readonly SimpleModel historyChosenSM = new SimpleModel(genrap.config.DatabaseServerOption.createNone());
		private readonly SimpleModel histEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
		private readonly SimpleModel historySM = new SimpleModel(DatabaseServerOptionList.EMPTY);
		private readonly Model configM;
		private readonly SimpleModel histArrSM = new SimpleModel(new genrap.config.DatabaseServerOption[0]);
		/// <summary>
		/// All data-source radio buttons start unchecked through the shared FALSE_OPT instance, so
		/// no source type is selected at first.
		/// </summary>
		private readonly SimpleModel mssqlRadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		private readonly SimpleModel oracleRadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		private readonly SimpleModel db2RadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		private readonly SimpleModel xmlRadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		private readonly SimpleModel noneRadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		private readonly SimpleModel historyRadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		private readonly SimpleModel multiRadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		private readonly SimpleModel lotusFileChooserEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
		private readonly SimpleModel mssqlServerInputSM = new SimpleModel("");
		private readonly SimpleModel mssqlDbInputSM = new SimpleModel("");
		private readonly SimpleModel mssqlTrustedInputSM = new SimpleModel(BoolOption.createFalse());
		private readonly SimpleModel mssqlUserInputSM = new SimpleModel("");
		private readonly SimpleModel mssqlPasswordInputSM = new SimpleModel("");
		private readonly SimpleModel mssqlUserPwdEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
		private readonly SimpleModel oracleDriverInputSM = new SimpleModel(OracleDBDriver.createNative());
		/// <summary>
		/// Oracle starts with the detailed descriptor chosen and the TNS name descriptor off,
		/// matching the enabled flags below: TNS name input disabled, detail inputs enabled.
		/// </summary>
		private readonly SimpleModel oracleTnsnameDescriptorInputSM = new SimpleModel(BoolOption.createFalse());
		private readonly SimpleModel oracleDetailedDescriptorInputSM = new SimpleModel(BoolOption.createTrue());
		private readonly SimpleModel oracleTnsnameInputSM = new SimpleModel("");
		private readonly SimpleModel oracleServerInputSM = new SimpleModel("");
		private readonly SimpleModel oracleDbInputSM = new SimpleModel("");
		private readonly SimpleModel oracleUserInputSM = new SimpleModel("");
		private readonly SimpleModel oraclePasswordInputSM = new SimpleModel("");
		private readonly SimpleModel oracleTnsnameEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
		private readonly SimpleModel oracleDetailsEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
		private readonly SimpleModel oracleTnsRadioButtonEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
		private readonly SimpleModel db2ServerInputSM = new SimpleModel("");
		private readonly SimpleModel db2DbInputSM = new SimpleModel("");
		private readonly SimpleModel db2UserInputSM = new SimpleModel("");
		private readonly SimpleModel db2PasswordInputSM = new SimpleModel("");
		private readonly SimpleModel xmlFileInputSM = new SimpleModel("");
		private readonly SimpleModel xsdFileInputSM = new SimpleModel("");
		private readonly SimpleModel lotusFileInputSM = new SimpleModel("");
		private readonly SimpleModel lotusServerInputSM = new SimpleModel("");
		/// <summary>
		/// ODBC parameters start empty with none selected, and their enabled flag further down
		/// starts false.
		/// </summary>
		private readonly SimpleModel parametersSM = new SimpleModel(new ODBCParameter[0]);
		private readonly SimpleModel selectedParamSM = new SimpleModel(ObjectOption.createNone());
		/// <summary>
		/// Filled once in the constructor by getAll and never reassigned, so they stay fixed for
		/// the dialog's lifetime.
		/// </summary>
		private readonly string[] odbcDriverList;
		private readonly string[] odbcDsnList;
		private readonly SimpleModel odbcNameSM = new SimpleModel("");
		private readonly SimpleModel odbcNameConstrain = new SimpleModel(CONSTAIN_SIMPLE_NAME);
		private readonly SimpleModel namesSM = new SimpleModel(new string[0]);
		private readonly SimpleModel selectedTypeSM = new SimpleModel(ODBCDriverKind.createDsn());
		private readonly SimpleModel datasourcesSM = new SimpleModel(new DataSource[0]);
		private readonly SimpleModel selectedDSSM = new SimpleModel(ObjectOption.createNone());
		private readonly SimpleModel selectedDSEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
		private readonly SimpleModel selectedParamEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
		private readonly SimpleModel dsNameSM = new SimpleModel("");
		/// <summary>
		/// Assigned TRUE_OPT in the constructor, so metadata retrieval starts switched on.
		/// </summary>
		private readonly SimpleModel retrieveMetaDataSM;
		private readonly SimpleModel sqlCommands = new SimpleModel(new string[0]);
		private readonly SimpleModel selectedSqlCommnadSM = new SimpleModel(ObjectOption.createNone());
		private readonly SimpleModel sqlCommandText = new SimpleModel("");
		private readonly SimpleModel upSqlCommandEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
		private readonly SimpleModel downSqlCommandEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
		private readonly SimpleModel removeSqlCommandEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
		/// <summary>
		/// Drives contentPanel: holding CardPanel.createConstrain(n) shows card n as added in
		/// createContentPanel; the constructor starts it at 0.
		/// </summary>
		private readonly SimpleModel layoutConstrainSM;
		private readonly SimpleModel lotusRadioButtonCheckedSM = new SimpleModel(FALSE_OPT);
		/// <summary>
		/// Kept as fields because the constructor passes them to the buttons panel, and Ok also to
		/// setCompWithDefaultButton.
		/// </summary>
		private readonly genrap.ui.framework.CompHandle okButton;
		private readonly genrap.ui.framework.CompHandle nextButton;
		/// <summary>
		/// Collects the listener registrations on changesEnabledM and configM so doShow can remove
		/// them together.
		/// </summary>
		private readonly MultiDisposer disposer;
		/// <summary>
		/// Value handed back by doShow; it stays None unless it is set while the dialog is open.
		/// </summary>
		private ServerResultOption serverResultOption = ServerResultOption.createNone();
		/// <summary>
		/// The constructor is private, so every dialog is built here and shown at once; the caller
		/// gets whatever serverResultOption holds when the modal dialog returns.
		/// </summary>
		public static ServerResultOption show(ParentComp parentComp, Model documentM, CompsFactory cFactory, Dictionary dictionary, Model changesEnabledM, Model configM, genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs, StringArray odbcDriverList, StringArray odbcDsnList)
		{
			DataSourceDialog diag = new DataSourceDialog(parentComp, documentM, cFactory, dictionary, changesEnabledM, configM, dataSrcs, odbcDriverList, odbcDsnList);
			return diag.doShow();
		}

		/// <summary>
		/// Called once per instance, from show. It shows the dialog modally, then releases the main
		/// panel and the outer-model listeners so the closed dialog stops reacting to document or
		/// config changes.
		/// </summary>
		private ServerResultOption doShow()
		{
			dialog.showModal(pc, true);
			// Disposal comes after showModal returns, because the components must stay alive while
			// the dialog is open.
			mainPanel.getHandle().dispose();
			disposer.dispose();
			return serverResultOption;
		}

		/// <summary>
		/// Adds eight cards under constraints 0 to 7: first step, MS SQL, Oracle, DB2, XML, Lotus,
		/// multiple sources and SQL commands. Each card is wrapped in a GridLayout panel at its
		/// centre. These indices are the values layoutConstrainSM must hold to show a page, so
		/// reordering here changes which page each index shows. contentPanel must already exist.
		/// </summary>
		private void createContentPanel()
		{
			DataSourceDialog self = this;
			Panel localExternalStatementPanel = FrameworkCreator.createPanel(new GridLayout());
			localExternalStatementPanel.add(self.createFirstStepContent(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(localExternalStatementPanel.getHandle(), CardPanel.createConstrain(0));
			Panel mssqlPanel = FrameworkCreator.createPanel(new GridLayout());
			mssqlPanel.add(self.createMssqlContent(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(mssqlPanel.getHandle(), CardPanel.createConstrain(1));
			Panel oraclePanel = FrameworkCreator.createPanel(new GridLayout());
			oraclePanel.add(self.createOraContent(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(oraclePanel.getHandle(), CardPanel.createConstrain(2));
			Panel db2Panel = FrameworkCreator.createPanel(new GridLayout());
			db2Panel.add(self.createDB2Content(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(db2Panel.getHandle(), CardPanel.createConstrain(3));
			Panel xmlPanel = FrameworkCreator.createPanel(new GridLayout());
			xmlPanel.add(self.createXmlContent(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(xmlPanel.getHandle(), CardPanel.createConstrain(4));
			Panel lotusPanel = FrameworkCreator.createPanel(new GridLayout());
			lotusPanel.add(self.createLotusContent(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(lotusPanel.getHandle(), CardPanel.createConstrain(5));
			Panel multiPanel = FrameworkCreator.createPanel(new GridLayout());
			multiPanel.add(self.createMulitDSContent(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(multiPanel.getHandle(), CardPanel.createConstrain(6));
			Panel sqlCommandsPanel = FrameworkCreator.createPanel(new GridLayout());
			sqlCommandsPanel.add(self.createSqlCommandsPanel(), GridLayout.createLocation(GridLocation.createCenter()));
			contentPanel.addCard(sqlCommandsPanel.getHandle(), CardPanel.createConstrain(7));
		}

		/// <summary>
		/// The header's text and colour come from headerSM and colorSM on a transparent background,
		/// so writing those models changes the header without rebuilding it.
		/// </summary>
		private CompHandle getHeader()
		{
			Panel headerPanel = FrameworkCreator.createHeader(new UniLayout(0, 0));
			CompsHelper.addToPanel(headerPanel, cFactory.createRichTextLabel(-1, colorSM.getModel(), new ConstModel(Color.createTransparent()), false, headerSM.getModel(), null, false));
			return headerPanel.getHandle();
		}

		/// <summary>
		/// Buttons go into the wizard layout in the order Previous, Next, Finish, Cancel. Ok and
		/// Next come in as arguments because the constructor also keeps them. The insets are 12 on
		/// three sides and zero on the first.
		/// </summary>
		private CompHandle createButtonsPanel(CompHandle okButton, CompHandle nextButton)
		{
			DataSourceDialog self = this;
			int _margin = 12;
			Panel bottomPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, _margin, _margin, _margin), ButtonsLayout.createWizardLayout());
			CompsHelper.addToPanel(bottomPanel, self.createPrevButton());
			CompsHelper.addToPanel(bottomPanel, nextButton);
			CompsHelper.addToPanel(bottomPanel, okButton);
			CompsHelper.addToPanel(bottomPanel, self.createCancelButton());
			return bottomPanel.getHandle();
		}

		/// <summary>
		/// The Finish button fires OkProc and is enabled by okEnabledSM.
		/// </summary>
		private CompHandle createOkButton()
		{
			DataSourceDialog self = this;
			Proc localInvokeNianioCmdProc = new OkProc(this);
			return self.createButton(localInvokeNianioCmdProc, okEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getWizardFinish()));
		}

		/// <summary>
		/// Cancel is bound to a constant true model, so it is always enabled; it fires CancelProc.
		/// </summary>
		private CompHandle createCancelButton()
		{
			DataSourceDialog self = this;
			Proc localDoCloseProc = new CancelProc(this);
			return self.createButton(localDoCloseProc, new ConstModel(java.lang.Boolean.TRUE), dictionary.get(ButtonDictLabelKeys.getCancel()));
		}

		private CompHandle createPrevButton()
		{
			DataSourceDialog self = this;
			Proc localPrevStepContentProc = new PrevProc(this);
			return self.createButton(localPrevStepContentProc, prevEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getWizardPrev()));
		}

		private CompHandle createNextButton()
		{
			DataSourceDialog self = this;
			Proc localNextStepContentProc = new NextProc(this);
			return self.createButton(localNextStepContentProc, nextEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getWizardNext()));
		}

		/// <summary>
		/// All four wizard buttons are made here. The selected model passed on is null, so they act
		/// as plain buttons rather than toggles.
		/// </summary>
		private CompHandle createButton(Proc fire, Model enabled, Model label)
		{
			DataSourceDialog self = this;
			Action act = self.createAction(fire, enabled, label, null);
			return CompsHelper.createButton(cFactory, act);
		}

		private void doClose()
		{
			dialog.close();
		}

		/// <summary>
		/// Plain action with no image and no shortcut; selectedOrNull is passed through as given.
		/// </summary>
		private Action createAction(Proc fire, Model enabled, Model label, Model selectedOrNull)
		{
			return new Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, selectedOrNull);
		}

		/// <summary>
		/// Toolbar variant: carries an image, still with no shortcut and no selected model.
		/// </summary>
		private Action createToolbarAction(Proc fire, Model enabled, Model label, ImageOption image)
		{
			return new Action(fire, image, Shortcut.createNone(), label, enabled, null);
		}

		private DataSourceDialog(ParentComp pc, Model documentM, CompsFactory cFactory, Dictionary dictionary, Model changesEnabledM, Model configM, genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs, StringArray odbcDriverList, StringArray odbcDsnList)
		{
			DataSourceDialog self = this;
			// Both name lists are copied into plain arrays before any other setup.
			this.odbcDriverList = getAll(odbcDriverList);
			this.odbcDsnList = getAll(odbcDsnList);
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			// Snapshot of the current value; the listener registered below is handed
			// changesEnabledM for later changes.
			this.changesEnabledSM = new SimpleModel(((java.lang.Boolean)changesEnabledM.get()));
			this.configM = configM;
			this.disposer = new MultiDisposer();
			genrap.logic.intf.appliers.DocumentOption doc = ((genrap.logic.intf.appliers.DocumentOption)documentM.get());
			// The wizard state is seeded from the same changes-enabled snapshot, the current
			// config and the current document, before any UI is built.
			this.wizardNianioStateSM = new SimpleModel(DataSourceNianioHelperFunc.createDataSourceDialogState(((java.lang.Boolean)changesEnabledM.get()).booleanValue(), ((genrap.config.FullConfig)configM.get()), doc, true, dataSrcs));
			this.retrieveMetaDataSM = new SimpleModel(TRUE_OPT);
			// Starts on card 0, the first-step page.
			this.layoutConstrainSM = new SimpleModel(CardPanel.createConstrain(0));
			mainPanel = FrameworkCreator.createPanel(new GridLayout());
			mainPanel.add(self.getHeader(), GridLayout.createLocation(GridLocation.createTop()));
			// Ok and Next are created before the buttons panel because they are also stored in
			// fields; Ok then becomes the default button.
			okButton = self.createOkButton();
			nextButton = self.createNextButton();
			mainPanel.add(self.createButtonsPanel(okButton, nextButton), GridLayout.createLocation(GridLocation.createBottom()));
			// contentPanel must be assigned before createContentPanel, which adds its cards to it.
			contentPanel = FrameworkCreator.createCardPanel(layoutConstrainSM.getModel());
			self.createContentPanel();
			Panel localPanel1 = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
			localPanel1.add(contentPanel.getHandle(), ImmOption.createNone());
			mainPanel.add(localPanel1.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getDataSource()));
			// The close handler gets this instance twice, as both arguments.
			dialog.setCloseHandler(new MyCloseHandler(this, self));
			// Makes Finish the default button for the main panel.
			dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), okButton.getComp(), null);
			// Both registrations go into disposer, which doShow disposes once the dialog closes.
			disposer.add(changesEnabledM.addListener(self.getChangesEnabledProc(changesEnabledM)));
			disposer.add(configM.addListener(self.getConfigChangedProc()));
			// Sent last, after every model, component and listener exists, so anything the init
			// command writes to the models reaches components that are already bound.
			self.invokeNianioCmd(DataSourceCmd.createInitCmd());
		}

		/// <summary>
		/// Copies a StringArray into a string[] by index, with the size cast to int. For example, a
		/// list of three names gives an array filled from indices 0, 1 and 2, and an empty list
		/// gives an empty array.
		/// </summary>
		private static string[] getAll(StringArray names)
		{
			int size = ((int)names.size());
			string[] allTabs = new string[size];
			for (int i = 0; i < allTabs.Length; i++)
			{
				allTabs[i] = names.get((int)i);
			}
			return allTabs;
		}

		/// <summary>
		/// Wraps changesModelM in a SetChangesEnabledProc; the constructor registers it as a
		/// listener on that same model.
		/// </summary>
		private Proc getChangesEnabledProc(Model changesModelM)
		{
			return new SetChangesEnabledProc(this, changesModelM);
		}

		/// <summary>
		/// Returns the Proc the constructor registers as a listener on configM.
		/// </summary>
		private Proc getConfigChangedProc()
		{
			return new SetConfigProc(this);
		}

		/// <summary>
		/// Packs this dialog and cmd into an InvokeCmdProc, so a component can send that command
		/// when the Proc fires.
		/// </summary>
		private Proc createInvokeNianioCmdProc(DataSourceCmd cmd)
		{
			return new InvokeCmdProc(this, cmd);
		}

		/// <summary>
		/// Wraps createContent's component in a GridLayout panel at its centre; createContentPanel
		/// places the result on card 0.
		/// </summary>
		private CompHandle createFirstStepContent()
		{
			DataSourceDialog self = this;
			Panel formatsPanel = FrameworkCreator.createPanel(new GridLayout());
			formatsPanel.add(self.createContent(), GridLayout.createLocation(GridLocation.createCenter()));
			return formatsPanel.getHandle();
		}
	}
}
