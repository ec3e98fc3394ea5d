/*
 * Builds the first page of a wizard that adds or edits a user query: a name field, an optional
 * data-source drop-down, a rich text box for the query text, helper buttons and a retrieve-on-next
 * check box. All data lives in shared SimpleModels passed in by the caller: the query name, query
 * text, parameter columns, result columns, driver info and the retrieve flag. The same models are
 * handed to the UserQueryDatailedStep built by getNext. Every edit of the query text goes through
 * QuerySetter, which stores the text and then re-derives the parameter column list from the
 * arguments the query uses. The constructor's order matters: driver mode, the dialog content and
 * the query text box must exist before the panel is filled, and the DialogEngine is created last
 * from the filled content.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using java.lang;
using ocean.common;
using ocean.models;
using System.ComponentModel;
using ListItem = genrap.ui.compLib.types.ListItem;
using QueryArg = genrap.odl.intf.types.query.QueryArg;
using QueryArgsDict = genrap.odl.intf.types.query.QueryArgsDict;


namespace genrap.ui.appLogic.mgrs.dialogs.userquery
{
	/// <summary>
	/// Wizard page whose controls are all built once, in the constructor. Next and OK share the
	/// engine's validity model, and Back is never enabled.
	/// </summary>
	[JavaInterfaces("1;genrap/ui/appLogic/dialog/WizardStep;")]
	public class UserQueryEditStep : WizardStep
	{
		private readonly CompsFactory cFactory;

		private readonly Dictionary dictionary;

		/// <summary>
		/// Holds the query text as a string; the text box writes to it through QuerySetter so the
		/// parameter list is kept in step.
		/// </summary>
		private readonly SimpleModel querySM;

		private readonly ParentComp parentComp;

		private readonly SimpleModel queryNameSM;

		private readonly DialogContent content;

		/// <summary>
		/// Holds the SPResultColArray of parameter columns; in named-driver mode it is rebuilt from
		/// the query text on every edit.
		/// </summary>
		private readonly SimpleModel parametersSM;

		/// <summary>
		/// Holds the result columns; read by the SQL test and passed on to the next step.
		/// </summary>
		private readonly SimpleModel resultSM;

		private readonly ODDLDataSource dataSource;

		/// <summary>
		/// Holds a ServerState; it feeds the data-source drop-down and the SQL test.
		/// </summary>
		private readonly Model stateM;

		private readonly ErrorDialog dialog;

		/// <summary>
		/// Holds an SQLTableDriver that is either the default driver or a named one.
		/// </summary>
		private readonly SimpleModel driverInfoSM;

		/// <summary>
		/// True only if the driver was named when the step was built; fixed for the step's
		/// lifetime. It decides whether the drop-down and insert buttons appear and whether
		/// parameters are synced.
		/// </summary>
		private readonly bool odbcEdit;

		private readonly FunctionArgsDialog fArgsDialog;

		private readonly ExprTextIntf exprTextFunc;

		private readonly TextBoxHandle queryText;

		/// <summary>
		/// Supplies the header panel, the content panel and the validity model used for Next and
		/// OK.
		/// </summary>
		private readonly DialogEngine engine;

		/// <summary>
		/// Empty until fillMainPanel replaces it with the name field's focus transfer.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		/// <summary>
		/// Holds a java.lang.Boolean, toggled by the check box.
		/// </summary>
		private readonly SimpleModel retrieveOnNextSM;

		/// <summary>
		/// True when an existing query is edited. It picks the title and locks the name field.
		/// </summary>
		private readonly bool editMode;

		private readonly UserQueryUniqueChecker checker;

		public UserQueryEditStep(ParentComp parentComp, CompsFactory cFactory, ErrorDialog dialog, ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, Dictionary dictionary, ODDLDataSource dataSource, UserQueryUniqueChecker checker, Model stateM, SimpleModel driverInfoSM, SimpleModel querySM, SimpleModel queryNameSM, SimpleModel parametersSM, SimpleModel resultSM, SimpleModel retrieveOnNextSM, bool editMode)
		{
			UserQueryEditStep step;
			step = this;
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.dialog = dialog;
			this.exprTextFunc = exprTextFunc;
			this.fArgsDialog = fArgsDialog;
			this.dictionary = dictionary;
			this.dataSource = dataSource;
			this.checker = checker;
			this.stateM = stateM;
			this.driverInfoSM = driverInfoSM;
			this.retrieveOnNextSM = retrieveOnNextSM;
			this.editMode = editMode;
			// driverInfoSM must already be assigned because getODBCEditMode reads it. odbcEdit in
			// turn must be set before updateCurrentParameters and fillMainPanel run.
			this.odbcEdit = step.getODBCEditMode();
			this.querySM = querySM;
			this.queryNameSM = queryNameSM;
			Panel panel;
			// The grid panel starts empty and is filled by fillMainPanel below.
			panel = FrameworkCreator.createPanel(new NewGridLayout());
			Model titleModel;
			// Only the title differs between adding and editing here; the name field's lock is set
			// separately in getEditModeEnabled.
			if (editMode)
			{
				titleModel = dictionary.get(TitleDictLabelKeys.getUserQueryEdit());
			}
			else
			{
				titleModel = dictionary.get(TitleDictLabelKeys.getUserQueryAdd());
			}
			// content has to exist before fillMainPanel, which registers the name field and the
			// query text input with it.
			this.content = new DialogContent(titleModel, (CompHandle)panel.getHandle());
			this.parametersSM = parametersSM;
			this.resultSM = resultSM;
			// The text box binds to querySM's model, so querySM must be assigned first.
			// fillMainPanel places this box and insert procs write into it, so it is created
			// before them.
			this.queryText = step.getQueryText();
			// Syncs parameters with the initial query before any widget is shown, so a query
			// opened for editing starts with a matching parameter list. Needs parametersSM
			// (assigned above) and odbcEdit.
			step.updateCurrentParameters();
			step.fillMainPanel(panel);
			// Created only after fillMainPanel has added all inputs to content.
			this.engine = new DialogEngine(cFactory, content);
		}

		/// <summary>
		/// Creates a rich text box 9 rows by 50 characters, always enabled (MODEL_TRUE). It reads
		/// from querySM's model and writes back through QuerySetter.
		/// </summary>
		private TextBoxHandle getQueryText()
		{
			UserQueryEditStep step = this;
			TextBoxHandle queryText;
			queryText = this.cFactory.createRichTextBox(RowGraphicUnit.create(9), CharGraphicUnit.create(50), this.querySM.getModel(), step.getQuerySetter(), CompsHelper.MODEL_TRUE, (Proc)null, true);
			return (TextBoxHandle)queryText;
		}

		/// <summary>
		/// Maps the current driver to a mode: a default driver gives false and a named driver gives
		/// true. Any other kind fails through Err.errM, so construction stops.
		/// </summary>
		private bool getODBCEditMode()
		{
			bool edit;
			SQLTableDriver info;
			info = (SQLTableDriver)this.driverInfoSM.get();
			if (info.isDefault())
			{
				edit = false;
			}
			else if (info.isNamed())
			{
				edit = true;
			}
			else
			{
				throw Err.errM((object)info);
			}
			return (bool)edit;
		}

		/// <summary>
		/// Stacks the widgets in rows: the third and fourth constraint arguments go 0–1 (name and
		/// drop-down), 1–2 (label), 2–3 (text box), 3–4 (buttons) and 4–5 (check box).
		/// </summary>
		private void fillMainPanel(Panel contentPanel)
		{
			UserQueryEditStep step = this;
			ListFilter driverNameFilter = new UserQueryEditStep.DriverListItemFilter(this);
			// The name field is 20 characters wide and is checked by QueryNameValidator. It is
			// editable only when adding. Passing content registers it as a dialog input, so an
			// invalid name blocks Next and OK.
			InputField tableInput = InputField.createStr(this.queryNameSM.getModel(), this.queryNameSM.getSetter(), this.dictionary.get(LabelDictLabelKeys.getUserQueryName()), step.getEmptyQueryNameValidator(), CharGraphicUnit.create(20), step.getEditModeEnabled(), ToStringFilterHelper.getFromAny(), this.content);
			CompHandle tableField = EditBox.create(this.cFactory, tableInput);
			contentPanel.add(tableField, NewGridLayout.createConstrain(0, 2, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_NORMAL_INSETS, (double)1, 0.0));

			// The drop-down exists only for a named driver. Its enabled model comes from
			// getODBCEnabled, which is therefore always true here.
			if (odbcEdit)
			{
				InputField driverNameInput = InputField.createDropDown(step.getDriverNameModel(), step.getDriverNameSetter(), this.dictionary.get(LabelDictLabelKeys.getUserQueryDatasource()), CharGraphicUnit.create(20), step.getODBCEnabled(), driverNameFilter, step.getDriversModel());
				CompHandle driverNameField = EditBox.create(this.cFactory, driverNameInput);
				contentPanel.add(driverNameField, NewGridLayout.createConstrain(2, 4, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS, (double)1, 0.0));
			}

			// The name field takes the first focus; tryGetInitialFocusTransfer returns this.
			initialFocusTransfer = tableField.getFocusTransfer();

			contentPanel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getUserQueryQuery())), NewGridLayout.createConstrain(0, 4, 1, 2, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, (double)1, 0.0));
			contentPanel.add(this.queryText.getHandle(), NewGridLayout.createConstrain(0, 4, 2, 3, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));
			// The query text is registered through a filtered model, so an empty query makes the
			// dialog invalid even though the text box itself is always enabled.
			content.addInput(step.getQueryTextModel(), CompsHelper.MODEL_TRUE, InputFiledType.createString());

			Panel buttonsPanel;
			buttonsPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 5), new ButtonsLayout());
			// The insert buttons are added only for a named driver. The Test button is added in
			// both modes.
			if (odbcEdit)
			{
				buttonsPanel.add(this.cFactory.createButton(step.getInsertParameterAction(), CompsHelper.EMPTY_PROC), ImmOption.createNone());
				buttonsPanel.add(this.cFactory.createButton(step.getInsertWhereAction(), CompsHelper.EMPTY_PROC), ImmOption.createNone());
			}
			buttonsPanel.add(this.cFactory.createButton(step.getTestAction(), CompsHelper.EMPTY_PROC), ImmOption.createNone());
			contentPanel.add(buttonsPanel.getHandle(), NewGridLayout.createConstrain(0, 4, 3, 4, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS, (double)1, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH));

			// The check box's state and click come from getRetrieveOnNextAction.
			contentPanel.add(this.cFactory.createCheckBox(step.getRetrieveOnNextAction(), CompsHelper.EMPTY_PROC), NewGridLayout.createConstrain(0, 4, 4, 5, (double)1, 0.0));
		}

		/// <summary>
		/// Wraps querySM's model so each text value is turned into a valid or syntactically invalid
		/// StringInput by QueryTextFilter.
		/// </summary>
		private Model getQueryTextModel()
		{
			Filter stringFilter = new UserQueryEditStep.QueryTextFilter(this);
			return new FilterModel(this.querySM.getModel(), stringFilter);
		}

		private StringValidator getEmptyQueryNameValidator()
		{
			return new UserQueryEditStep.QueryNameValidator(this);
		}

		/// <summary>
		/// Returns a constant false in edit mode, locking the name of an existing query, and a
		/// constant true when adding.
		/// </summary>
		private Model getEditModeEnabled()
		{
			Model editModeEnabled;
			if (this.editMode)
			{
				editModeEnabled = new ConstModel((object)java.lang.Boolean.FALSE);
			}
			else
			{
				editModeEnabled = new ConstModel((object)java.lang.Boolean.TRUE);
			}
			return (Model)editModeEnabled;
		}

		private Action getInsertWhereAction()
		{
			// The Insert Where button runs InsertWhereProc, labelled from the dictionary, with no
			// image.
			return new UserQueryEditStep.InsertWhereAction(this, new UserQueryEditStep.InsertWhereProc(this), this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryInsertWhere()), ImageOption.createNone());
		}

		private Action getInsertParameterAction()
		{
			// The Insert Parameter button runs InsertParameterProc, labelled from the dictionary,
			// with no image.
			return new UserQueryEditStep.InsertParameterAction(this, new UserQueryEditStep.InsertParameterProc(this), this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryInsertParameter()), ImageOption.createNone());
		}

		private ArgProc getQuerySetter()
		{
			return new UserQueryEditStep.QuerySetter(this);
		}

		/// <summary>
		/// Maps the ServerState model to a string array of data-source names via DriversFilter; it
		/// is empty unless the server is a multi server.
		/// </summary>
		private Model getDriversModel()
		{
			Filter driversFilter = new UserQueryEditStep.DriversFilter(this);
			return new FilterModel(this.stateM, driversFilter);
		}

		/// <summary>
		/// Returns one name per data source, in the order getAll gives. Each entry passes Err.errN
		/// before its name is read. An empty source set gives an empty array.
		/// </summary>
		private string[] getAllNames(DataSources datasources)
		{
			DataSource[] all = datasources.getAll();
			string[] result = new string[all.Length];
			for (int i = 0; i < all.Length; i++)
			{
				DataSource source = all[i];
				Err.errN((object)source);
				result[i] = source.getName();
			}
			return (string[])result;
		}

		private ArgProc getDriverNameSetter()
		{
			return new UserQueryEditStep.DriverNameSetter(this);
		}

		/// <summary>
		/// Shows the driver as an ObjectOption: none for the default driver, the name for a named
		/// one.
		/// </summary>
		private Model getDriverNameModel()
		{
			Filter driverNameFilter = new UserQueryEditStep.DriverNameFilter(this);
			return new FilterModel(this.driverInfoSM.getModel(), driverNameFilter);
		}

		/// <summary>
		/// Constant model built from odbcEdit; the value is fixed when the panel is built.
		/// </summary>
		private Model getODBCEnabled()
		{
			java.lang.Boolean isEnabled;
			Model enabledModel;
			if (this.odbcEdit)
			{
				isEnabled = java.lang.Boolean.TRUE;
			}
			else
			{
				isEnabled = java.lang.Boolean.FALSE;
			}
			enabledModel = new ConstModel((object)isEnabled);
			return (Model)enabledModel;
		}

		private Action getTestAction()
		{
			// The Test button runs TestProc, labelled from the dictionary, with no image.
			return new UserQueryEditStep.TestAction(this, new UserQueryEditStep.TestProc(this), this.dictionary.get(ButtonDictLabelKeys.getUserQueryTestSql()), ImageOption.createNone());
		}

		private Action getRetrieveOnNextAction()
		{
			Proc clickProc = new UserQueryEditStep.RetrieveOnNextProc(this);
			Filter filter = new UserQueryEditStep.RetrieveOnNextFilter(this);
			Action retrieveOnNextAction;
			// Always enabled (MODEL_TRUE). The check state is retrieveOnNextSM mapped to a
			// BoolOption, and a click runs RetrieveOnNextProc.
			retrieveOnNextAction = new Action(clickProc, ImageOption.createNone(), Shortcut.createNone(), this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryRetrieveOnNext()), CompsHelper.MODEL_TRUE, (Model)new FilterModel(this.retrieveOnNextSM.getModel(), filter));
			return retrieveOnNextAction;
		}

		/// <summary>
		/// Only in named-driver mode: parses the query's used arguments, drops parameter columns
		/// whose names are no longer used, then appends columns for new names. Example: with
		/// columns [a, b] and a query using b and c, removal leaves [b] and adding gives [b, new
		/// c]. Column b keeps its existing settings.
		/// </summary>
		private void updateCurrentParameters()
		{
			UserQueryEditStep step = this;
			if (this.odbcEdit)
			{
				QueryUtils queryUtils = this.dataSource.getQueryUtils();
				string query = step.getQuery();
				QueryArgsDict usedArgs = queryUtils.getUsedArgs(query);
				SPResultColArray currentParams = (SPResultColArray)this.parametersSM.get();
				currentParams = step.removeUnusedParams(currentParams, usedArgs);
				currentParams = step.addNewParams(currentParams, usedArgs);
				this.parametersSM.set((object)currentParams);
			}
		}

		/// <summary>
		/// Appends a fresh column from UserQueryUtil.getNewCol for each used argument not already
		/// present by name. New columns follow the order of args.getAll(). The result of add is
		/// reassigned each time, so the returned array is what callers must keep.
		/// </summary>
		private SPResultColArray addNewParams(SPResultColArray @params, QueryArgsDict args)
		{
			SPResultColArray inspected;
			foreach (QueryArg arg in args.getAll())
			{
				Err.errN((object)arg);
				if (!UserQueryUtil.hasName(arg.getName(), @params))
				{
					@params = @params.add(UserQueryUtil.getNewCol(arg.getName()));
				}
			}
			inspected = @params;
			return (SPResultColArray)inspected;
		}

		/// <summary>
		/// Builds a new array from EMPTY, keeping, in their original order, only the columns whose
		/// name is a key in args. If the query uses no arguments, the result is empty.
		/// </summary>
		private SPResultColArray removeUnusedParams(SPResultColArray @params, QueryArgsDict args)
		{
			SPResultColArray inspected;
			SPResultColArray newArray = SPResultColArray.EMPTY;
			int size = @params.size();
			for (int i = 0; i < size; i++)
			{
				SPResultCol col = @params.get(i);
				if (args.hasKey(col.getName()))
				{
					newArray = newArray.add(col);
				}
			}
			inspected = newArray;
			return (SPResultColArray)inspected;
		}

		/// <summary>
		/// The model's value is cast to string; callers pass it to getUsedArgs and to the SQL test.
		/// </summary>
		private string getQuery()
		{
			string query;
			query = (string)this.querySM.get();
			return (string)query;
		}

		/// <summary>
		/// Starts from the dictionary's default parameter name and appends 1, 2, … until the name
		/// is unused. Example: if the default is X and both X and X1 are used, the loop gives X1 (i
		/// becomes 2), then X2 (i becomes 3), and returns X2.
		/// </summary>
		private string getNewParamName(QueryArgsDict args)
		{
			string defParamName;
			string paramName;
			int i;
			defParamName = (string)this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryNewParameterName()).get();
			paramName = defParamName;
			i = 1;
			while (args.hasKey(paramName))
			{
				paramName = new StringBuffer().append(defParamName).append(i).ToString();
				i = ((int)i) + 1;
			}
			return (string)paramName;
		}

		/// <summary>
		/// Builds a new detail step on every call, sharing all models. It asks for parameter
		/// metadata only in named-driver mode with at least one parameter; otherwise, including in
		/// default-driver mode, it goes straight to columns.
		/// </summary>
		public virtual WizardStep getNext()
		{
			WizardStep nextStep;
			if (((SPResultColArray)this.parametersSM.get()).size() > 0 && this.odbcEdit)
			{
				nextStep = new UserQueryDatailedStep(this.parentComp, this.cFactory, this.dialog, this.exprTextFunc, this.fArgsDialog, this.dictionary, this.dataSource, this.checker, this.stateM, MetadataType.createParameters(), this.parametersSM, this.resultSM, this.driverInfoSM, this.querySM, this.queryNameSM, this.retrieveOnNextSM, this.editMode);
			}
			else
			{
				nextStep = new UserQueryDatailedStep(this.parentComp, this.cFactory, this.dialog, this.exprTextFunc, this.fArgsDialog, this.dictionary, this.dataSource, this.checker, this.stateM, MetadataType.createColumns(), this.parametersSM, this.resultSM, this.driverInfoSM, this.querySM, this.queryNameSM, this.retrieveOnNextSM, this.editMode);
			}
			return (WizardStep)nextStep;
		}

		/// <summary>
		/// Always throws; this is the first page and getPrevEnabled keeps Back disabled.
		/// </summary>
		public virtual WizardStep getPrev()
		{
			throw Err.err();
		}

		/// <summary>
		/// Same engine validity model as getOkEnabled, so Next and OK become enabled together.
		/// </summary>
		public virtual Model getNextEnabled()
		{
			Model validGetter;
			validGetter = this.engine.getValidGetter();
			return (Model)validGetter;
		}

		public virtual Model getPrevEnabled()
		{
			Model constValue;
			constValue = new ConstModel((object)java.lang.Boolean.FALSE);
			return (Model)constValue;
		}

		public virtual Model getOkEnabled()
		{
			Model validGetter;
			validGetter = this.engine.getValidGetter();
			return (Model)validGetter;
		}

		public virtual CompHandle getHeader()
		{
			CompHandle headerPanel;
			headerPanel = this.engine.getHeaderPanel();
			return (CompHandle)headerPanel;
		}

		public virtual CompHandle getContent()
		{
			CompHandle contentPanel;
			contentPanel = this.engine.getContentPanel();
			return (CompHandle)contentPanel;
		}

		/// <summary>
		/// Returns the name field's focus transfer set in fillMainPanel.
		/// </summary>
		public virtual Proc tryGetInitialFocusTransfer()
		{
			Proc result;
			result = this.initialFocusTransfer;
			return (Proc)result;
		}

		/// <summary>
		/// null: no further step follows OK.
		/// </summary>
		public virtual WizardStep tryGetAfterOk()
		{
			WizardStep result;
			result = null;
			return (WizardStep)result;
		}

		/// <summary>
		/// Releases only the engine; the shared models belong to the caller.
		/// </summary>
		public virtual void dispose()
		{
			this.engine.dispose();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			object clone1;
			ObjectImpl.clone(this);
			clone1 = base.MemberwiseClone();
			return(object)clone1;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string s;
			s = ObjectImpl.jloToString(this);
			return (string)s;
		}

		/// <summary>
		/// Turns each name string from the drivers array into a list item, passing null for the
		/// other three item fields.
		/// </summary>
		[JavaFlags(32)]
		[JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
		[InnerAttribute]
		public class DriverListItemFilter : ListFilter
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			public virtual ListItem convert(object o)
			{
				ListItem listItem;
				listItem = ListItem.create((string)o, (string)null, (string)null, (java.lang.Integer)null);
				return (ListItem)listItem;
			}

			public DriverListItemFilter(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;ocean/models/Filter;")]
		[JavaFlags(32)]
		public class QueryTextFilter : Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Any text of length one or more, even only spaces, is valid. Empty text becomes
			/// syntactically invalid, carrying the dictionary's no-query message and the original
			/// text.
			/// </summary>
			public virtual object filter(object o)
			{
				string str;
				str = (string)o;
				object obj;
				if (StringImpl.length(str) > 0)
				{
					obj = StringInput.createValid(str);
				}
				else
				{
					obj = StringInput.createSynInvalid(Invalid.create((string)this.outer.dictionary.get(ErrorDictLabelKeys.getUserQueryNoQuery()).get(), str));
				}
				return obj;
			}

			public QueryTextFilter(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;genrap/ui/appLogic/dialog/StringValidator;")]
		[JavaFlags(32)]
		public class QueryNameValidator : StringValidator
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Emptiness is checked first, so the checker never sees an empty name. A name the
			/// checker reports as not unique is invalid, with a message built from the name itself.
			/// Otherwise the name is valid.
			/// </summary>
			public virtual ValidationResult validateStr(string s)
			{
				ValidationResult result;
				if (StringImpl.length(s) == 0)
				{
					result = ValidationResult.createSynInvalid(Invalid.create((string)this.outer.dictionary.get(ErrorDictLabelKeys.getUserQueryName()).get(), s));
				}
				else
				{
					if (!this.outer.checker.isNameUnique(s))
					{
						result = ValidationResult.createSynInvalid(Invalid.create((string)this.outer.dictionary.get(MessageDictLabelKeys.getUserQueryNameNotUnique(), (Model)new ConstModel(s)).get(), s));
					}
					else
					{
						result = ValidationResult.createValid(s);
					}
				}
				return result;
			}

			public virtual ValidationResult validate(object o)
			{
				ValidationResult r;
				// Casts the value to string and uses validateStr.
				r = this.validateStr((string)o);
				return r;
			}

			public QueryNameValidator(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		public class InsertWhereAction : Action
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			public InsertWhereAction(UserQueryEditStep outer, Proc dummy0, Model dummy1, ImageOption dummy2) : base(dummy0, dummy1, dummy2)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[JavaInterfaces("1;ocean/common/Proc;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class InsertWhereProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Inserts the data source's where token at the cursor, then returns focus to the text
			/// box so the user can keep typing.
			/// </summary>
			public virtual void run()
			{
				this.outer.queryText.insertTextAtCursor(this.outer.dataSource.getQueryUtils().getQueryToken(QueryTokenKind.createWhere()));
				this.outer.queryText.getFocusTransfer().run();
			}

			public InsertWhereProc(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		public class InsertParameterAction : Action
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			public InsertParameterAction(UserQueryEditStep outer, Proc dummy0, Model dummy1, ImageOption dummy2) : base(dummy0, dummy1, dummy2)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;ocean/common/Proc;")]
		[JavaFlags(32)]
		public class InsertParameterProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Wraps a new unused parameter name in the data source's begin and end tokens and
			/// inserts it at the cursor. Used names are read from the current query text, so
			/// repeated clicks yield successive names. Focus then returns to the text box.
			/// </summary>
			public virtual void run()
			{
				QueryUtils qutils;
				qutils = this.outer.dataSource.getQueryUtils();
				string tokenBegin;
				tokenBegin = qutils.getQueryToken(QueryTokenKind.createParamBegin());
				string tokenEnd;
				tokenEnd = qutils.getQueryToken(QueryTokenKind.createParamEnd());
				QueryArgsDict usedParams;
				usedParams = qutils.getUsedArgs(this.outer.getQuery());
				string paramName;
				paramName = this.outer.getNewParamName(usedParams);
				this.outer.queryText.insertTextAtCursor(new StringBuffer().append(tokenBegin).append(paramName).append(tokenEnd).ToString());
				this.outer.queryText.getFocusTransfer().run();
			}

			public InsertParameterProc(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/ArgProc;")]
		public class QuerySetter : ArgProc
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			/// <summary>
			/// The text must be stored before updateCurrentParameters runs, because that method
			/// reads it back from querySM.
			/// </summary>
			public virtual void run(object param)
			{
				this.outer.querySM.set((object)param);
				this.outer.updateCurrentParameters();
			}

			public QuerySetter(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;ocean/models/Filter;")]
		[JavaFlags(32)]
		public class DriversFilter : Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Only a multi server yields data-source names. The ten listed single-server kinds
			/// yield an empty array, and any other kind fails through Err.errM.
			/// </summary>
			public virtual object filter(object o)
			{
				ServerState state;
				state = (ServerState)o;
				Server server;
				server = state.getServer();
				object result;
				if (server.isServer() || server.isOracle() || server.isDb2() || server.isXml() || server.isExternalOracle() || server.isExternalXml() || server.isExternalResultSets() || server.isNone() || server.isNamed() || server.isLotus())
				{
					result = new string[0];
				}
				else if (server.isMulti())
				{
					result = this.outer.getAllNames(server.asMulti());
				}
				else
				{
					throw Err.errM((object)server);
				}
				return result;
			}

			public DriversFilter(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/ArgProc;")]
		public class DriverNameSetter : ArgProc
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			/// <summary>
			/// A chosen value becomes a named driver. A none option leaves driverInfoSM unchanged
			/// rather than switching back to the default, and any other option fails through
			/// Err.errM.
			/// </summary>
			public virtual void run(object o)
			{
				ObjectOption inspected;
				inspected = (ObjectOption)o;
				if (inspected.isValue())
				{
					this.outer.driverInfoSM.set((object)SQLTableDriver.createNamed((string)inspected.asValue()));
				}
				else if (!inspected.isNone())
				{
					throw Err.errM((object)inspected);
				}
			}

			public DriverNameSetter(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;ocean/models/Filter;")]
		[JavaFlags(32)]
		public class DriverNameFilter : Filter
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Converts the driver for the drop-down: default gives none, named gives the name from
			/// asNamed(), and any other kind fails through Err.errM.
			/// </summary>
			public virtual object filter(object o)
			{
				SQLTableDriver driver;
				object result;
				driver = (SQLTableDriver)o;
				if (driver.isDefault())
				{
					result = ObjectOption.createNone();
				}
				else if (driver.isNamed())
				{
					result = ObjectOption.createValue((object)driver.asNamed());
				}
				else
				{
					throw Err.errM((object)driver);
				}
				return result;
			}

			public DriverNameFilter(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		public class TestAction : Action
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			public TestAction(UserQueryEditStep outer, Proc dummy0, Model dummy1, ImageOption dummy2) : base(dummy0, dummy1, dummy2)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/Proc;")]
		[InnerAttribute]
		public class TestProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryEditStep outer;

			public virtual void run()
			{
				CheckRes testRes;
				// Runs the query with the current state, driver, parameters and result columns.
				testRes = UserQueryUtil.tryTestSql(this.outer.dataSource, (ServerState)this.outer.stateM.get(), (SQLTableDriver)this.outer.driverInfoSM.get(), this.outer.exprTextFunc, this.outer.dictionary, this.outer.getQuery(), UserQueryUtil.getParams((SPResultColArray)this.outer.parametersSM.get()), this.outer.fArgsDialog, (SPResultColArray)this.outer.resultSM.get());
				// A null result shows nothing.
				if (testRes != null)
				{
					// On success, shows a simple dialog with the test OK message.
					if (testRes.isOk())
					{
						this.outer.dialog.show(this.outer.dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), this.outer.dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestOk()));
					}
					else if (testRes.isError())
					{
						string errMsg;
						errMsg = testRes.asError();
						DetailedMsgBox.show(this.outer.parentComp, this.outer.cFactory, this.outer.dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), (Model)new ConstModel((object)errMsg), (Model)new ConstModel((object)errMsg), this.outer.dictionary);
					}
					else
					{
						throw Err.errM((object)testRes);
					}
				}
			}

			public TestProc(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[JavaInterfaces("1;ocean/common/Proc;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class RetrieveOnNextProc : Proc
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Flips the stored Boolean on each click; the check box reads it back through
			/// RetrieveOnNextFilter.
			/// </summary>
			public virtual void run()
			{
				java.lang.Boolean retrieve;
				retrieve = (java.lang.Boolean)this.outer.retrieveOnNextSM.get();
				if (retrieve.booleanValue())
				{
					this.outer.retrieveOnNextSM.set((object)java.lang.Boolean.FALSE);
				}
				else
				{
					this.outer.retrieveOnNextSM.set((object)java.lang.Boolean.TRUE);
				}
			}

			public RetrieveOnNextProc(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}

		[JavaInterfaces("1;ocean/models/Filter;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class RetrieveOnNextFilter : Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryEditStep outer;

			/// <summary>
			/// Converts the stored Boolean into the BoolOption the check box expects.
			/// </summary>
			public virtual object filter(object o)
			{
				java.lang.Boolean mode;
				object obj;
				mode = (java.lang.Boolean)o;
				if (mode.booleanValue())
				{
					obj = BoolOption.createTrue();
				}
				else
				{
					obj = BoolOption.createFalse();
				}
				return obj;
			}

			public RetrieveOnNextFilter(UserQueryEditStep outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object clone1;
				ObjectImpl.clone(this);
				clone1 = base.MemberwiseClone();
				return(object)clone1;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s;
				s = ObjectImpl.jloToString(this);
				return (string)s;
			}
		}
	}
}
