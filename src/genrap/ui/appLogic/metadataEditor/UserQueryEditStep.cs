/*
 * Builds the first page of a wizard that adds or edits a user query. The page has a query-name
 * field, a driver drop-down with a driver-name field, a rich text box for the query, buttons that
 * insert a parameter token or a WHERE token or test the SQL, and a retrieve-on-next check box. All
 * state lives in SimpleModel instances supplied by the caller and handed on to the next step; the
 * nested filter, setter and proc classes read and write those models through their back reference
 * to the step. Editing the query text goes through QuerySetter, which stores the text and then
 * reconciles parametersSM with the parameter names the data source finds in it. The driver is kept
 * twice, as the chosen SQLTableDriver in driverInfoSM and as the typed name in driverNameSM, and
 * the two setter classes keep them consistent; the combined validity of the registered inputs
 * drives Next and OK.
 */
using System;
namespace genrap.ui.appLogic.metadataEditor
{
	using genrap.ui.appLogic.dialog;
	using compLib = genrap.ui.compLib.@base;
	using framework = genrap.ui.framework;
	using fwtypes = genrap.ui.framework.types;
	using layouts = genrap.ui.appLogic.layouts;
	using common = genrap.lang.helpers;
	using data = genrap.odl.intf;
	using datatypes = genrap.odl.intf.types.erschema;
	using ocean;
    using genrap.ui.appLogic.intf;
	using genrap.ui.appLogic.dialogs;

	/// <summary>
	/// First step of the user query wizard. Every nested class below keeps a reference to this
	/// step, and through it reaches the private models and helpers it needs.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/dialog/WizardStep;")]
	public class UserQueryEditStep : WizardStep
	{
		/// <summary>
		/// Width, in character units, shared by the query-name and driver-name text inputs; the
		/// driver drop-down is given a width of zero instead.
		/// </summary>
		private static readonly fwtypes.CharGraphicUnit TEXT_INPUT_SIZE = fwtypes.CharGraphicUnit.create(20);

		private readonly compLib.CompsFactory cFactory;
		private readonly genrap.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Holds the query text as a string. getQuery reads it, and QuerySetter is the only place
		/// in this class that calls set on it.
		/// </summary>
		private readonly ocean.models.SimpleModel querySM;
		private readonly framework.ParentComp parentComp;
		/// <summary>
		/// Holds the query-name input; the name field is bound straight to this model's own getter
		/// and setter, with no filter in between.
		/// </summary>
		private readonly ocean.models.SimpleModel queryNameSM;
		private readonly DialogContent content;
		/// <summary>
		/// Holds the SPResultColArray of parameter columns. updateCurrentParameters rewrites it
		/// from the query text, while getNext and TestSqlProc read it.
		/// </summary>
		private readonly ocean.models.SimpleModel parametersSM;
		/// <summary>
		/// Result columns, passed to the SQL test and on to the next step; nothing in this class
		/// writes them.
		/// </summary>
		private readonly ocean.models.SimpleModel resultSM;
		/// <summary>
		/// Provides the QueryUtils used to find parameter names in the query text and to produce
		/// the tokens the two insert buttons add.
		/// </summary>
		private readonly data.ODDLDataSource dataSource;

		/// <summary>
		/// Holds the ServerState that TestSqlProc casts and passes to the SQL test; it is also
		/// handed on to the next step.
		/// </summary>
		private readonly ocean.models.Model stateM;
		/// <summary>
		/// Holds the SQLTableDriver currently chosen. It feeds the drop-down, the enabled state of
		/// the driver-name field, the enabled state of both insert buttons, the SQL test and the
		/// step choice in getNext.
		/// </summary>
		private readonly ocean.models.SimpleModel driverInfoSM;
		/// <summary>
		/// Holds the StringInput shown in the driver-name field. Unlike driverInfoSM it may hold an
		/// invalid input while the user is still typing.
		/// </summary>
		private readonly ocean.models.SimpleModel driverNameSM;

		/// <summary>
		/// Rich text box for the query, created once in the constructor; InsertParameterProc and
		/// InsertWhereProc write into it at the cursor and then move focus back to it.
		/// </summary>
		private readonly compLib.TextBoxHandle queryText;

		/// <summary>
		/// Assigned at the end of the constructor; getNextEnabled, getOkEnabled, getHeader,
		/// getContent and dispose all delegate to it.
		/// </summary>
		private readonly DialogEngine engine;
		/// <summary>
		/// Starts as the empty proc so the field is never null; fillMainPanel replaces it with the
		/// focus transfer of the field group.
		/// </summary>
		private ocean.common.Proc initialFocusTransfer = appLogic.helpers.CompsHelper.EMPTY_PROC;
		/// <summary>
		/// True when an existing query is edited. It picks the dialog title, fixes the query-name
		/// field as read-only and is passed on to the next step.
		/// </summary>
		private readonly bool editMode;
		/// <summary>
		/// Asked by QueryNameValidator whether a typed query name is unique.
		/// </summary>
		private readonly UserQueryUniqueChecker checker;

		/// <summary>
		/// This and the next field are not used by this step's own UI; they are handed to the SQL
		/// test in TestSqlProc and to the next step's constructor.
		/// </summary>
		private readonly ExprTextIntf exprTextFunc;
		private readonly dialogs.FunctionArgsDialog fArgsDialog;
		/// <summary>
		/// Shows the success message of the SQL test; a failed test uses DetailedMsgBox instead.
		/// </summary>
		private readonly dialogs.ErrorDialog errorDialog;

		/// <summary>
		/// Holds a java.lang.Boolean that the check box shows through BoolToOptionFilter and flips
		/// through RetrieveOnNextToggleProc; it is passed on to the next step as well.
		/// </summary>
		private readonly ocean.models.SimpleModel retrieveOnNextSM;

		/// <summary>
		/// Every model argument is stored as given, so changes made in this step are seen by the
		/// caller and by whichever step getNext builds from the same models.
		/// </summary>
		public UserQueryEditStep(framework.ParentComp parentComp, compLib.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, data.ODDLDataSource dataSource, UserQueryUniqueChecker checker, ocean.models.Model stateM, ocean.models.SimpleModel driverInfoSM, ocean.models.SimpleModel querySM, ocean.models.SimpleModel queryNameSM, ocean.models.SimpleModel parametersSM, ocean.models.SimpleModel resultSM, ocean.models.SimpleModel retrieveOnNextSM, bool editMode, ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, ErrorDialog errorDialog)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.dataSource = dataSource;
			this.checker = checker;
			this.stateM = stateM;
			this.driverInfoSM = driverInfoSM;
			// Derived from driverInfoSM once; afterwards the two models are kept in step by
			// NamedDriverNameSetter and EntityDriverSetter, not by this call.
			this.driverNameSM = createDriverNameSM(driverInfoSM);
			this.editMode = editMode;
			this.querySM = querySM;
			this.queryNameSM = queryNameSM;
			this.exprTextFunc = exprTextFunc;
			this.fArgsDialog = fArgsDialog;
			this.errorDialog = errorDialog;
			this.retrieveOnNextSM = retrieveOnNextSM;

			// Single-column panel that fillMainPanel fills with the whole layout; the
			// DialogContent wraps its handle under the chosen title.
			framework.Panel contentPanel = framework.FrameworkCreator.createPanel(new layouts.UniLayout(1, 0));
			// editMode selects the title: the edit label when an existing query is changed, the
			// add label otherwise.
			this.content = new DialogContent(editMode ? dictionary.get(common.TitleDictLabelKeys.getUserQueryEdit()) : dictionary.get(common.TitleDictLabelKeys.getUserQueryAdd()), contentPanel.getHandle());

			this.parametersSM = parametersSM;
			this.resultSM = resultSM;

			// The box shows querySM and writes back through QuerySetter, so each edit of the query
			// text also reconciles the parameter list.
			this.queryText = getQueryText();
			// The query text box must exist before updateCurrentParameters runs and before
			// fillMainPanel places it; parametersSM is already assigned, so the parameter list is
			// reconciled with the current query text before any field is shown.
			updateCurrentParameters();
			this.fillMainPanel(contentPanel);

			// The engine is built last, after fillMainPanel has registered the query input on
			// content, so it sees every input of this step.
			this.engine = new DialogEngine(cFactory, content);
		}

		/// <summary>
		/// Seeds the driver-name input from the driver: a default driver gives a valid empty
		/// string, a named driver gives its name. Any other driver kind throws.
		/// </summary>
		private ocean.models.SimpleModel createDriverNameSM(ocean.models.SimpleModel driver)
		{
			// The cast is unchecked, so driverInfoSM must already hold an SQLTableDriver when the
			// step is constructed.
			datatypes.SQLTableDriver driver_ = (datatypes.SQLTableDriver)driver.get();
			if (driver_.isDefault())
			{
				return new ocean.models.SimpleModel(dialog.types.StringInput.createValid(""));
			}
			else if (driver_.isNamed())
			{
				return new ocean.models.SimpleModel(dialog.types.StringInput.createValid(driver_.asNamed()));
			}
			else
			{
				throw ocean.common.Err.errM(driver_);
			}
		}

		private compLib.TextBoxHandle getQueryText()
		{
			// Seven rows by fifty characters. The box displays querySM and sends edits to
			// QuerySetter, which stores the text and then runs updateCurrentParameters.
			return this.cFactory.createRichTextBox(framework.types.RowGraphicUnit.create(7), fwtypes.CharGraphicUnit.create(50), querySM.getModel(), this.getQuerySetter(), appLogic.helpers.CompsHelper.MODEL_TRUE, null, true);
		}

		/// <summary>Создание основной панели</summary>
		/// 
		/// <param name="contentPanel">панель контента поместить основную</param>
		private void fillMainPanel(framework.Panel contentPanel)
		{
			// Nesting: the field group goes into textPanel; textPanel, the query label, the query
			// box and rightPanel are stacked in leftPanel; leftPanel is the only child of
			// mainPanel, which goes into contentPanel.
			framework.Panel mainPanel = framework.FrameworkCreator.createPanel(new layouts.TableLayout(2));
			framework.Panel textPanel = framework.FrameworkCreator.createPanel(new layouts.UniLayout(2, 1, 5, 5));
			framework.Panel leftPanel = framework.FrameworkCreator.createPanel(new layouts.UniLayout(1, 3, 5, 5));

			/// Панель для ввода 3 полей
			/// 1 имя запроса, 2 - драйвер, 3 - имя драйвера
			dialog.InputField.Array fields = dialog.InputField.Array.EMPTY;

			// Accepts any driver name; the label only names the object in the validation message.
			StringValidator nameValidator = ValidatorHelper.getStringValidator(new AcceptAllValidator(this)
			, dictionary.get(common.OtherlabelDictLabelKeys.getMetadataEntityNamedDriverNameObject()), dictionary);

			// Query-name field: validated by QueryNameValidator, enabled only when adding, and
			// given content just as the driver-name field below is.
			InputField queryNameField = dialog.InputField.createStr(queryNameSM.getModel(), queryNameSM.getSetter(), dictionary.get(common.LabelDictLabelKeys.getUserQueryName()), getEmptyQueryNameValidator(), TEXT_INPUT_SIZE, getEditModeEnabled(), ToStringFilterHelper.getFromAny(), content);
			fwtypes.CharGraphicUnit size = TEXT_INPUT_SIZE;
			// Driver-name field: it reads driverNameSM through DriverNameFilter, writes through
			// NamedDriverNameSetter, accepts any text through AcceptAllValidator and is enabled
			// only while CanEditDriverNameFilter reports a named driver.
			InputField driverNameField = dialog.InputField.createStr(getNamedDriverNameModel(), getNamedDriverNameSetter(), dictionary.get(common.LabelDictLabelKeys.getMetadataEntityNamedDriverName()), nameValidator, size, getCanEditDriverName(), ToStringFilterHelper.getFromAny(), content);

			// The three inputs are added in the order the comment above lists them: query name,
			// driver, driver name.
			fields = fields.add(queryNameField);
			fields = fields.add(createEntityDriverInput());
			fields = fields.add(driverNameField);
			// EditBox.createGroup turns the three fields into one component, whose focus transfer
			// becomes the step's initial focus below.
			framework.CompHandle fieldPanel = appLogic.comps.EditBox.createGroup(this.cFactory, fields);

			textPanel.add(fieldPanel, framework.types.ImmOption.createNone());
			leftPanel.add(textPanel.getHandle(), framework.types.ImmOption.createNone());
			// Focus starts in the field group holding the query name.
			this.initialFocusTransfer = fieldPanel.getFocusTransfer();

			leftPanel.add(this.cFactory.createTextLabel(this.dictionary.get(common.LabelDictLabelKeys.getUserQueryQuery())), framework.types.ImmOption.createNone());
			leftPanel.add(this.queryText.getHandle(), framework.types.ImmOption.createNone());
			// Registers the query text with the dialog so its validity, through QueryTextFilter,
			// counts toward the step's validity.
			this.content.addInput(this.getQueryTextModel(), appLogic.helpers.CompsHelper.MODEL_TRUE, dialog.types.InputFiledType.createString());

			// The three buttons and the retrieve-on-next check box share rightPanel, which sits
			// below the query box inside leftPanel.
			framework.Panel rightPanel = framework.FrameworkCreator.createPanel(new layouts.UniLayout(1, 2, 5, 5));
			framework.Panel buttonPanel = framework.FrameworkCreator.createPanelWithInsets(framework.types.Insets.create(5, 5, 5, 5), new layouts.ButtonsLayout());
			// The parameter and WHERE insert buttons take their enabled state from getODBCEnabled,
			// which follows the driver; the test button is built through a constructor without
			// such a model.
			buttonPanel.add(this.cFactory.createButton(this.getInsertParameterAction(), appLogic.helpers.CompsHelper.EMPTY_PROC), framework.types.ImmOption.createNone());
			buttonPanel.add(this.cFactory.createButton(this.getInsertWhereAction(), appLogic.helpers.CompsHelper.EMPTY_PROC), framework.types.ImmOption.createNone());
			buttonPanel.add(this.cFactory.createButton(this.getTestAction(), appLogic.helpers.CompsHelper.EMPTY_PROC), framework.types.ImmOption.createNone());
			rightPanel.add(buttonPanel.getHandle(), framework.types.ImmOption.createNone());

			// The check box gets its displayed state from retrieveOnNextSM through
			// BoolToOptionFilter, and a click runs RetrieveOnNextToggleProc.
			rightPanel.add(cFactory.createCheckBox(getRetrieveOnNextAction(), appLogic.helpers.CompsHelper.EMPTY_PROC), framework.types.ImmOption.createNone());

			leftPanel.add(rightPanel.getHandle(), framework.types.ImmOption.createNone());

			mainPanel.add(leftPanel.getHandle(), framework.types.ImmOption.createNone());

			contentPanel.add(mainPanel.getHandle(), framework.types.ImmOption.createNone());
		}

		/// <summary>
		/// The action is always enabled; its last argument is the check state as a BoolOption
		/// derived from retrieveOnNextSM, so when the flag changes the box follows it.
		/// </summary>
		private compLib.Action getRetrieveOnNextAction()
		{
			ocean.common.Proc proc = new RetrieveOnNextToggleProc(this);

			ocean.models.Filter sFilter = new BoolToOptionFilter(this);

			compLib.Action action = new compLib.Action(proc, framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.dictionary.get(common.OtherlabelDictLabelKeys.getUserQueryRetrieveOnNext()), appLogic.helpers.CompsHelper.MODEL_TRUE, new ocean.models.FilterModel(this.retrieveOnNextSM.getModel(), sFilter));

			return action;
		}

		/// <summary>
		/// Follows driverInfoSM, so switching the drop-down to the named driver enables the name
		/// field and switching to the default driver disables it.
		/// </summary>
		private ocean.models.Model getCanEditDriverName()
		{
			return new ocean.models.FilterModel(this.driverInfoSM.getModel(), new CanEditDriverNameFilter(this));
		}

		private ocean.common.ArgProc getNamedDriverNameSetter()
		{
			return new NamedDriverNameSetter(this);
		}

		/// <summary>
		/// The name field is bound to driverNameSM, not to driverInfoSM; only NamedDriverNameSetter
		/// carries a valid name across into driverInfoSM.
		/// </summary>
		private ocean.models.Model getNamedDriverNameModel()
		{
			return new ocean.models.FilterModel(driverNameSM.getModel(), new DriverNameFilter(this));
		}

		/// <summary>
		/// The drop-down shows the current driver wrapped as an option, lists the two choices from
		/// getEntityDriverModel with labels from EntityDriverListFilter, and writes the user's
		/// choice through EntityDriverSetter.
		/// </summary>
		private InputField createEntityDriverInput()
		{
			ocean.models.Model model = new ocean.models.FilterModel(this.driverInfoSM.getModel(), new DriverToOptionFilter(this));
			ocean.common.ArgProc setter = new EntityDriverSetter(this);
			ocean.models.Model nullOptionEnabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE);

			compLib.ListFilter filter = this.getEntityDriverConvertValueFilter();

			InputField field = InputField.createDropDown(model, setter, this.dictionary.get(common.LabelDictLabelKeys.getMetadataEntityDriver()), fwtypes.CharGraphicUnit.create(0), nullOptionEnabled, filter, this.getEntityDriverModel());

			return field;
		}

		/// <summary>Функция получения строки из ввода.</summary>
		///            
		/// <returns>строка из ввода.Если ввод неправильный - пусто, если пустое - пусто</returns>
		private string tryGetString(dialog.types.StringInput input)
		{
			// Either kind of invalid input yields null, and EntityDriverSetter tests for exactly
			// that null to decide whether the typed name can be reused; an input of any other kind
			// throws.
			string inputString;
			if (input.isValid())
			{
				inputString = input.asValid();
			}
			else if (input.isSemInvalid())
			{
				inputString = null;
			}
			else if (input.isSynInvalid())
			{
				inputString = null;
			}
			else
			{
				throw ocean.common.Err.errM(input);
			}
			return inputString;
		}

		/// <summary>
		/// The two drop-down choices. The empty name on the named entry only marks the kind:
		/// EntityDriverSetter builds the real driver from the name field.
		/// </summary>
		private ocean.models.Model getEntityDriverModel()
		{
			// Two entries, one default and one named, which are the only two kinds that
			// EntityDriverListFilter and EntityDriverSetter accept.
			datatypes.SQLTableDriver[] driverSet = new datatypes.SQLTableDriver[2];
			driverSet[0] = datatypes.SQLTableDriver.createDefault();
			driverSet[1] = datatypes.SQLTableDriver.createNamed("");

			return new ocean.models.ConstModel(driverSet);
		}

		private compLib.ListFilter getEntityDriverConvertValueFilter()
		{
			// Gives each driver in the drop-down list a label chosen by its kind.
			return new EntityDriverListFilter(this);
		}

		private ocean.models.Model getQueryTextModel()
		{
			// The registered input sees the query text as a StringInput, so empty text makes the
			// step invalid while any non-empty text counts as valid here.
			ocean.models.Filter f = new QueryTextFilter(this);
			return new ocean.models.FilterModel(querySM.getModel(), f);
		}

		private dialog.StringValidator getEmptyQueryNameValidator()
		{
			return new QueryNameValidator(this);
		}

		private compLib.Action getInsertParameterAction()
		{
			// The last argument is null, in the position where getRetrieveOnNextAction passes its
			// check state.
			compLib.Action action = new InsertParameterAction(this, new InsertParameterProc(this), framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.dictionary.get(common.OtherlabelDictLabelKeys.getUserQueryInsertParameter()), this.getODBCEnabled(), null);

			return action;
		}

		private compLib.Action getTestAction()
		{
			compLib.Action action = new TestAction(this, new TestSqlProc(this), this.dictionary.get(common.ButtonDictLabelKeys.getUserQueryTestSql()), framework.types.ImageOption.createNone());

			return action;
		}

		/// <summary>
		/// Enables the parameter and WHERE insert buttons according to
		/// UserQueryUtil.getODBCEditMode for the current driver, and follows driver changes.
		/// </summary>
		private ocean.models.Model getODBCEnabled()
		{
			return new ocean.models.FilterModel(driverInfoSM.getModel(), new ODBCEnabledFilter(this));
		}

		private string getQuery()
		{
			string query;
			// Reads the current text from querySM; updateCurrentParameters, InsertParameterProc
			// and TestSqlProc all take the query from here.
			query = com.ms.vjsharp.lang.VerifierFix.genCastToString((querySM.get()));
			return query;
		}

		/// <summary>
		/// Returns a parameter name not yet used in the query, built from the dictionary label for
		/// a new parameter.
		/// </summary>
		private string getNewParamName(data.types.query.QueryArgsDict args)
		{
			// The base name is the localized new-parameter label read from the dictionary model.
			var name = com.ms.vjsharp.lang.VerifierFix.genCastToString(dictionary.get(common.OtherlabelDictLabelKeys.getUserQueryNewParameterName()).get());
			var name2 = name;
			var i = 1;

			while (args.hasKey(name2))
			{
				// Suffixes start at 1, so with the base name and the base name plus 1 already used
				// the result is the base name plus 2. The unsuffixed base name is tried first.
				name2 = name + (i);
				i++;
			}

			return name2;
		}

		/// <summary>
		/// The query name is editable only when adding; in edit mode the field is fixed.
		/// </summary>
		private ocean.models.Model getEditModeEnabled()
		{
			ocean.models.Model m;
			if (this.editMode)
			{
				m = new ocean.models.ConstModel(java.lang.Boolean.FALSE);
			}
			else
			{
				m = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}
			return m;
		}

		private ocean.common.ArgProc getQuerySetter()
		{
			return new QuerySetter(this);
		}

		private compLib.Action getInsertWhereAction()
		{
			// Built the same way as the insert-parameter action and with the same enabled rule, so
			// both insert buttons switch on and off together as the driver changes.
			compLib.Action action = new InsertWhereAction(this, new InsertWhereProc(this), framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.dictionary.get(common.OtherlabelDictLabelKeys.getUserQueryInsertWhere()), this.getODBCEnabled(), null);

			return action;
		}

		/// <summary>
		/// Keeps parametersSM in sync with the arguments used in the query text: columns whose
		/// names no longer appear are dropped, and new names get fresh columns appended. Existing
		/// columns keep their settings and their relative order.
		/// </summary>
		private void updateCurrentParameters()
		{
			// Example: if parametersSM holds columns a and b and the query now uses b and c,
			// removal keeps b, addition appends a new column for c, and the model ends up with b
			// then c.
			data.QueryUtils util = this.dataSource.getQueryUtils();
			string query = this.getQuery();
			// args holds the parameter names the data source finds in the query text by its own
			// token rules.
			data.types.query.QueryArgsDict args = util.getUsedArgs(query);

			// The cast is unchecked, so parametersSM must hold an SPResultColArray.
			datatypes.SPResultColArray @params = (datatypes.SPResultColArray)this.parametersSM.get();

			// Removal runs before addition, so a freshly added column is never checked for
			// removal, and a name used several times in the query still yields a single column
			// because addNewParams checks hasName first.
			@params = this.removeUnusedParams(@params, args);
			@params = this.addNewParams(@params, args);
			this.parametersSM.set(@params);
		}

		/// <summary>Дабавление новых параметров в Params</summary>
		private datatypes.SPResultColArray addNewParams(datatypes.SPResultColArray @params, data.types.query.QueryArgsDict args)
		{
			// New columns are built by UserQueryUtil.getNewCol from the argument's name and are
			// appended after the kept columns in the order getAll returns them.
			foreach (data.types.query.QueryArg argument in args.getAll())
			{
				// A null argument from getAll is treated as an error rather than skipped.
				ocean.common.Err.errN(argument);
				if (!appLogic.mgrs.dialogs.userquery.UserQueryUtil.hasName(argument.getName(), @params))
				{
					@params = @params.add(appLogic.mgrs.dialogs.userquery.UserQueryUtil.getNewCol(argument.getName()));
				}
			}
			return @params;
		}

		/// <summary>Убраление не нужных параметров из Params</summary>
		private datatypes.SPResultColArray removeUnusedParams(datatypes.SPResultColArray @params, data.types.query.QueryArgsDict args)
		{
			// Starts from an empty array and adds each column whose name the query still uses, in
			// the original order; if the query uses no arguments the result is empty and every old
			// column is dropped.
			datatypes.SPResultColArray newparams = datatypes.SPResultColArray.EMPTY;

			int paramsSize = @params.size();

			for (int i = 0; i < paramsSize; ++i)
			{
				datatypes.SPResultCol col = @params.get(i);
				if (args.hasKey(col.getName()))
				{
					newparams = newparams.add(col);
				}
			}
			return newparams;
		}

		/// <summary>
		/// Goes to the parameters step when UserQueryUtil.doEditParameters says so for the current
		/// parameters and driver, otherwise straight to the columns step. Both receive the same
		/// shared models, so edits made there come back here.
		/// </summary>
		public virtual WizardStep getNext()
		{
			// Each call builds a new step object from the current contents of the models.
			WizardStep wStep;

			// Both casts are unchecked and assume the models still hold an SPResultColArray and an
			// SQLTableDriver.
			if (UserQueryUtil.doEditParameters((datatypes.SPResultColArray)this.parametersSM.get(), (datatypes.SQLTableDriver)this.driverInfoSM.get()))
			{
				wStep = new UserQueryParamsStep(this.parentComp, this.cFactory, this.dictionary, this.dataSource, this.checker, this.stateM, this.parametersSM, this.resultSM, retrieveOnNextSM, this.driverInfoSM, this.querySM, this.queryNameSM, this.editMode, this.exprTextFunc, this.fArgsDialog, this.errorDialog);
			}
			else
			{
				wStep = new UserQueryColumnsStep(this.parentComp, this.cFactory, this.dictionary, this.dataSource, this.checker, this.stateM, this.parametersSM, this.resultSM, retrieveOnNextSM, this.driverInfoSM, this.querySM, this.queryNameSM, this.editMode, this.exprTextFunc, this.fArgsDialog, this.errorDialog);
			}

			return wStep;
		}

		public virtual WizardStep getPrev()
		{
			// This is a first step; getPrevEnabled is always false, so this is never expected to
			// be reached.
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// Next and OK both follow the engine's combined validity of the registered inputs.
		/// </summary>
		public virtual ocean.models.Model getNextEnabled()
		{
			return this.engine.getValidGetter();
		}

		public virtual ocean.models.Model getPrevEnabled()
		{
			return new ocean.models.ConstModel(java.lang.Boolean.FALSE);
		}

		public virtual ocean.models.Model getOkEnabled()
		{
			return this.engine.getValidGetter();
		}

		/// <summary>
		/// The header and content panels both come from the engine, which wraps the DialogContent
		/// filled in the constructor.
		/// </summary>
		public virtual framework.CompHandle getHeader()
		{
			return this.engine.getHeaderPanel();
		}

		public virtual framework.CompHandle getContent()
		{
			return this.engine.getContentPanel();
		}

		/// <summary>
		/// Returns the focus transfer of the field group set by fillMainPanel during construction.
		/// </summary>
		public virtual ocean.common.Proc tryGetInitialFocusTransfer()
		{
			return this.initialFocusTransfer;
		}

		/// <summary>
		/// Nothing follows OK.
		/// </summary>
		public virtual WizardStep tryGetAfterOk()
		{
			return null;
		}

		/// <summary>
		/// Disposes only the engine; the shared models stay with the caller.
		/// </summary>
		public virtual void dispose()
		{
			this.engine.dispose();
		}

		/// <summary>
		/// The result of ObjectImpl.clone is discarded; the object returned is the shallow copy
		/// made by base.MemberwiseClone.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// The text comes from ObjectImpl.jloToString.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string o;
			o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return o;
		}

		/// <summary>
		/// Validator that accepts every value and returns it unchanged as the valid result; it is
		/// wrapped by ValidatorHelper for the driver-name field.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/dialog/Validator;")]
		public class AcceptAllValidator : dialog.Validator
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			public virtual ValidationResult validate(object o)
			{
				return ValidationResult.createValid(o);
			}

			public AcceptAllValidator(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Proc run by the retrieve-on-next check box; after the flip, BoolToOptionFilter gives the
		/// box its new state from the same model.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class RetrieveOnNextToggleProc : ocean.common.Proc
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Flips the retrieve-on-next flag; the value must be a non-null Boolean.
			/// </summary>
			public virtual void run()
			{
				// Example: TRUE becomes FALSE and FALSE becomes TRUE; the new value is always one
				// of the two shared Boolean constants.
				java.lang.Boolean b = (java.lang.Boolean) step.retrieveOnNextSM.get();
				if (b.booleanValue())
				{
					step.retrieveOnNextSM.set(java.lang.Boolean.FALSE);
				}
				else
				{
					step.retrieveOnNextSM.set(java.lang.Boolean.TRUE);
				}
			}

			public RetrieveOnNextToggleProc(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Filter that turns retrieveOnNextSM into the BoolOption the check box displays.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class BoolToOptionFilter : ocean.models.Filter
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Maps the Boolean flag to the option the check box shows; the value must not be null.
			/// </summary>
			public virtual object filter(object o)
			{
				java.lang.Boolean b = (java.lang.Boolean) o;

				object r;
				if (b.booleanValue())
				{
					r = fwtypes.BoolOption.createTrue();
				}
				else
				{
					r = fwtypes.BoolOption.createFalse();
				}

				return r;
			}

			public BoolToOptionFilter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Filter that turns the current driver into the enabled flag of the driver-name field.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class CanEditDriverNameFilter : ocean.models.Filter
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// The driver-name field is editable only for a named driver; any other driver kind
			/// throws.
			/// </summary>
			public virtual object filter(object o)
			{
				datatypes.SQLTableDriver driver = (datatypes.SQLTableDriver) o;

				object r;
				if (driver.isDefault())
				{
					r = java.lang.Boolean.FALSE;
				}
				else if (driver.isNamed())
				{
					r = java.lang.Boolean.TRUE;
				}
				else
				{
					throw ocean.common.Err.errM(driver);
				}

				return r;
			}

			public CanEditDriverNameFilter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Setter behind the driver-name field; it is the only place in this class that writes
		/// driverNameSM.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
		public class NamedDriverNameSetter : ocean.common.ArgProc
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Only a valid name updates driverInfoSM; an invalid one is stored in driverNameSM for
			/// display while the driver keeps its last valid name.
			/// </summary>
			public virtual void run(object o)
			{
				// The cast is unchecked, so the field must pass a StringInput.
				dialog.types.StringInput input = (dialog.types.StringInput) o;

				if (input.isValid())
				{
					// Example: a valid typed name db1 sets driverInfoSM to a named driver db1,
					// replacing whatever driver was there.
					step.driverInfoSM.set(datatypes.SQLTableDriver.createNamed(input.asValid()));
				}
				else if (input.isSemInvalid())
				{}
				else if (input.isSynInvalid())
				{}
				else
				{
					throw ocean.common.Err.errM(input);
				}

				// The input is always stored, valid or not, so the field shows exactly what the
				// user typed.
				step.driverNameSM.set(input);
			}

			public NamedDriverNameSetter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Identity filter: the cast only checks that driverNameSM holds a StringInput, and the
		/// value reaches the field unchanged.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class DriverNameFilter : ocean.models.Filter
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			public virtual object filter(object o)
			{
				return (dialog.types.StringInput) o;
			}

			public DriverNameFilter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Filter that adapts driverInfoSM to the option type the drop-down reads.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class DriverToOptionFilter : ocean.models.Filter
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Wraps the current driver as a value option for the drop-down.
			/// </summary>
			public virtual object filter(object o)
			{
				return compLib.ObjectOption.createValue((datatypes.SQLTableDriver)o);
			}

			public DriverToOptionFilter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Setter behind the driver drop-down; it writes driverInfoSM but never driverNameSM, so
		/// the name field keeps showing what was typed.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class EntityDriverSetter : ocean.common.ArgProc
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Applies the drop-down choice. Choosing the named driver reuses the text already in
			/// the name field if it is valid, otherwise an empty name; the name model itself is
			/// left unchanged.
			/// </summary>
			public virtual void run(object o)
			{
				compLib.ObjectOption option = (compLib.ObjectOption) o;

				if (option.isValue())
				{
					datatypes.SQLTableDriver driver = (datatypes.SQLTableDriver) option.asValue();

					// Read before branching so that the named case can reuse the name already
					// typed.
					dialog.types.StringInput prevValue = (dialog.types.StringInput) step.driverNameSM.get();

					string valid;
					valid = step.tryGetString(prevValue);

					if (driver.isDefault())
					{
						// The default driver from the list is stored as it is.
						step.driverInfoSM.set(driver);
					}
					else if (driver.isNamed())
					{
						// Example: with a valid db1 in the name field, choosing the named entry
						// sets driverInfoSM to named db1; with an invalid entry it becomes a named
						// driver with an empty name.
						if (valid != null)
						{
							step.driverInfoSM.set(datatypes.SQLTableDriver.createNamed(valid));
						}
						else
						{
							step.driverInfoSM.set(datatypes.SQLTableDriver.createNamed(""));
						}
					}
					else
					{
						throw ocean.common.Err.errM(driver);
					}
				}
				else if (option.isNone())
				{
					// The drop-down offers only the two drivers from getEntityDriverModel, so an
					// empty choice is treated as an error.
					throw ocean.common.Err.err();
				}
				else
				{
					throw ocean.common.Err.errM(option);
				}
			}

			public EntityDriverSetter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Turns each driver in the drop-down list into a ListItem carrying its kind's label.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class EntityDriverListFilter : compLib.ListFilter
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Shows the dictionary label for the driver kind, not the driver name; any other kind
			/// throws.
			/// </summary>
			public virtual genrap.ui.compLib.types.ListItem convert(object o)
			{
				datatypes.SQLTableDriver obj = (datatypes.SQLTableDriver) o;
				genrap.ui.compLib.types.ListItem ldto;

				if (obj.isDefault())
				{
					// Only the label is set; the other three ListItem arguments are passed as
					// null.
					ldto = genrap.ui.compLib.types.ListItem.create(((string) step.dictionary.get(common.OtherlabelDictLabelKeys.getMetadataEntityDriverNormal()).get()), null, null, null);
				}
				else if (obj.isNamed())
				{
					ldto = genrap.ui.compLib.types.ListItem.create(((string) step.dictionary.get(common.OtherlabelDictLabelKeys.getMetadataEntityDriverNamed()).get()), null, null, null);
				}
				else
				{
					throw ocean.common.Err.errM(obj);
				}

				return ldto;
			}

			public EntityDriverListFilter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Filter that turns the raw query text into the StringInput registered with the dialog.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
		public class QueryTextFilter : ocean.models.Filter
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Empty query text becomes a syntactically invalid input with the no-query message,
			/// which keeps the dialog invalid and so disables Next and OK.
			/// </summary>
			public virtual object filter(object o)
			{
				string s_ref;
				s_ref = com.ms.vjsharp.lang.VerifierFix.genCastToString(o);
				object o1;
				// Only the length is checked, so text made of spaces alone counts as a query.
				// Example: non-empty text gives a valid input holding that text; empty text gives
				// the invalid input, which keeps the empty text alongside the message.
				if (com.ms.vjsharp.lang.StringImpl.length(s_ref) > 0)
				{
					o1 = dialog.types.StringInput.createValid(s_ref);
				}
				else
				{
					o1 = dialog.types.StringInput.createSynInvalid(dialog.types.Invalid.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(step.dictionary.get(common.ErrorDictLabelKeys.getUserQueryNoQuery()).get()), s_ref));
				}
				return o1;
			}

			public QueryTextFilter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Validator for the query-name field.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/dialog/StringValidator;")]
		public class QueryNameValidator : dialog.StringValidator
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// An empty name is rejected first, then a name that the checker reports as not unique;
			/// only then is it valid.
			/// </summary>
			public virtual ValidationResult validateStr(string s)
			{
				ValidationResult r;
				// Both failures are reported as syntactically invalid, and the not-unique message
				// is built with the rejected name as its argument.
				if (com.ms.vjsharp.lang.StringImpl.length(s) == 0)
				{
					r = ValidationResult.createSynInvalid(dialog.types.Invalid.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(step.dictionary.get(common.ErrorDictLabelKeys.getUserQueryName()).get()), s));
				}
				else if (!step.checker.isNameUnique(s))
				{
					r = ValidationResult.createSynInvalid(dialog.types.Invalid.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(step.dictionary.get(common.MessageDictLabelKeys.getUserQueryNameNotUnique(), new ocean.models.ConstModel(s)).get()), s));
				}
				else
				{
					r = ValidationResult.createValid(s);
				}
				return r;
			}

			/// <summary>
			/// The generic entry point converts the value to a string and defers to validateStr.
			/// </summary>
			public virtual ValidationResult validate(object o)
			{
				return this.validateStr(com.ms.vjsharp.lang.VerifierFix.genCastToString(o));
			}

			public QueryNameValidator(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Action subclass that only adds the back reference; its six other arguments go in order
		/// to the base Action constructor.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class InsertParameterAction : compLib.Action
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			public InsertParameterAction(UserQueryEditStep step, ocean.common.Proc dummy0, framework.types.ImageOption dummy1, genrap.ui.compLib.types.Shortcut dummy2, ocean.models.Model dummy3, ocean.models.Model dummy4, ocean.models.Model dummy5) : base(dummy0, dummy1, dummy2, dummy3, dummy4, dummy5)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public new object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Proc behind the insert-parameter button.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class InsertParameterProc : ocean.common.Proc
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Inserts a new parameter token (begin marker, unique name, end marker) at the cursor
			/// and returns focus to the query box.
			/// </summary>
			public virtual void run()
			{
				data.QueryUtils util = this.step.dataSource.getQueryUtils();
				// The begin and end markers come from the data source, so the token format follows
				// its QueryUtils.
				string begin = util.getQueryToken(data.types.query.QueryTokenKind.createParamBegin());
				string end = util.getQueryToken(data.types.query.QueryTokenKind.createParamEnd());

				// Сделать новое имя параметра
				data.types.query.QueryArgsDict args = util.getUsedArgs(this.step.getQuery());
				string name = this.step.getNewParamName(args);

				// Вставить новый параметр в запрос
				this.step.queryText.insertTextAtCursor(begin + (name) + end);
				this.step.queryText.getFocusTransfer().run();
			}

			public InsertParameterProc(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Action subclass used for the test button; it passes its proc, label and image to a
		/// three-argument base constructor.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class TestAction : compLib.Action
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			public TestAction(UserQueryEditStep step, ocean.common.Proc dummy0, ocean.models.Model dummy1, framework.types.ImageOption dummy2) : base(dummy0, dummy1, dummy2)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public new object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Proc behind the test button.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
		public class TestSqlProc : ocean.common.Proc
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Tests the current query, driver, parameters and result columns against the server
			/// state. A null result shows nothing; success shows the ok message; an error shows its
			/// text as both message and details.
			/// </summary>
			public virtual void run()
			{
				appLogic.mgrs.types.CheckRes res;

				// The parameters come from parametersSM after conversion by
				// UserQueryUtil.getParams; every cast here is unchecked and assumes the models
				// hold their usual types.
				res = appLogic.mgrs.dialogs.userquery.UserQueryUtil.tryTestSql(
					step.dataSource
					, (logic.intf.appliers.ServerState) step.stateM.get()
					, (datatypes.SQLTableDriver) step.driverInfoSM.get()
					, step.exprTextFunc
					, step.dictionary
					, step.getQuery()
					, appLogic.mgrs.dialogs.userquery.UserQueryUtil.getParams((datatypes.SPResultColArray) step.parametersSM.get())
					, step.fArgsDialog
					, (datatypes.SPResultColArray) step.resultSM.get()
				);

				// show test results
				if (res != null)
				{
					if (res.isOk())
					{
						// Success is shown through errorDialog with the caption and ok text taken
						// from the dictionary.
						step.errorDialog.show(step.dictionary.get(common.OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), step.dictionary.get(common.OtherlabelDictLabelKeys.getUserQueryTestOk()));
					}
					else if (res.isError())
					{
						string msg = res.asError();

						dialogs.DetailedMsgBox.show(step.parentComp, step.cFactory, step.dictionary.get(common.OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), new ocean.models.ConstModel(msg), new ocean.models.ConstModel(msg), step.dictionary);
					}
					else
					{
						// A CheckRes that is neither ok nor error is treated as an error.
						throw ocean.common.Err.errM(res);
					}
				}
			}

			public TestSqlProc(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Filter that turns the driver into the enabled flag shared by both insert buttons;
		/// getODBCEnabled builds a new model around it on each call.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
		public class ODBCEnabledFilter : ocean.models.Filter
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			public virtual object filter(object o)
			{
				// Wraps the bool from getODBCEditMode in a new java.lang.Boolean.
				return new java.lang.Boolean(UserQueryUtil.getODBCEditMode((datatypes.SQLTableDriver) o));
			}

			public ODBCEnabledFilter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Setter behind the query text box.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
		public class QuerySetter : ocean.common.ArgProc
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// The model is set before updateCurrentParameters, because that method reads the query
			/// back through getQuery; reversing the order would sync the parameters to the old
			/// text.
			/// </summary>
			public virtual void run(object param)
			{
				this.step.querySM.set(param);
				this.step.updateCurrentParameters();
			}

			public QuerySetter(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Same shape as InsertParameterAction, used for the WHERE button.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class InsertWhereAction : compLib.Action
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UserQueryEditStep step = null;

			public InsertWhereAction(UserQueryEditStep step, ocean.common.Proc dummy0, framework.types.ImageOption dummy1, genrap.ui.compLib.types.Shortcut dummy2, ocean.models.Model dummy3, ocean.models.Model dummy4, ocean.models.Model dummy5) : base(dummy0, dummy1, dummy2, dummy3, dummy4, dummy5)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public new object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}

		/// <summary>
		/// Proc behind the WHERE button.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class InsertWhereProc : ocean.common.Proc
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private UserQueryEditStep step = null;

			/// <summary>
			/// Inserts the data source's WHERE token at the cursor and puts focus back in the query
			/// box.
			/// </summary>
			public virtual void run()
			{
				// Unlike the parameter insert, no name is computed; the WHERE token from
				// QueryUtils is inserted as it is.
				this.step.queryText.insertTextAtCursor(this.step.dataSource.getQueryUtils().getQueryToken(data.types.query.QueryTokenKind.createWhere()));
				this.step.queryText.getFocusTransfer().run();
			}

			public InsertWhereProc(UserQueryEditStep step)
			{
				this.step = step;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string o;
				o = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return o;
			}
		}
	}
}
