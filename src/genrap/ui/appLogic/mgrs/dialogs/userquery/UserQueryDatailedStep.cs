using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.dialog;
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
using ocean.common;
using ocean.models;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.mgrs.dialogs.userquery
{
	/// <summary>
	/// The wizard step after the query: by its MetadataType it shows either the query's parameters
	/// (order and data type, and the retrieve-on-next flag) or its result columns (data type and
	/// key flag, retrieval from the server and a test). The parameters step is followed by the
	/// columns step, which is the last one.
	/// </summary>
	[JavaInterfaces("1;genrap/ui/appLogic/dialog/WizardStep;")]
	public class UserQueryDatailedStep : WizardStep
	{
		private readonly ParentComp parentComp;

		private readonly CompsFactory cFactory;

		private readonly ErrorDialog dialog;

		private readonly ExprTextIntf exprTextFunc;

		private readonly FunctionArgsDialog fArgsDialog;

		private readonly Dictionary dictionary;

		private readonly ODDLDataSource dataSource;

		private readonly UserQueryUniqueChecker checker;

		private readonly Model stateM;

		private readonly MetadataType type;

		private readonly SimpleModel parametersSM;

		private readonly SimpleModel resultSM;

		private readonly SimpleModel driverInfoSM;

		private readonly SimpleModel querySM;

		private readonly SimpleModel queryNameSM;

		private readonly SimpleModel retrieveOnNextSM;

		private readonly bool editMode;

		// parametersSM or resultSM, by type: the array the list edits.
		private readonly SimpleModel colsSM;

		private readonly SimpleModel selectedSM;

		private readonly SimpleModel selectedIdxSM;

		private readonly SimpleModel selectedDatatypeSM;

		private readonly DialogContent content;

		private readonly DialogEngine engine;

		private readonly MultiDisposer disposer = new MultiDisposer();

		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		private const int LIST_HEIGHT = 10;

		private const int LIST_WIDTH = 44;

		public UserQueryDatailedStep(ParentComp parentComp, CompsFactory cFactory, ErrorDialog dialog, ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, Dictionary dictionary, ODDLDataSource dataSource, UserQueryUniqueChecker checker, Model stateM, MetadataType type, SimpleModel parametersSM, SimpleModel resultSM, SimpleModel driverInfoSM, SimpleModel querySM, SimpleModel queryNameSM, SimpleModel retrieveOnNextSM, bool editMode)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.dialog = dialog;
			this.exprTextFunc = exprTextFunc;
			this.fArgsDialog = fArgsDialog;
			this.dictionary = dictionary;
			this.dataSource = dataSource;
			this.checker = checker;
			this.stateM = stateM;
			this.type = type;
			this.parametersSM = parametersSM;
			this.resultSM = resultSM;
			this.driverInfoSM = driverInfoSM;
			this.querySM = querySM;
			this.queryNameSM = queryNameSM;
			this.retrieveOnNextSM = retrieveOnNextSM;
			this.editMode = editMode;
			Model titleModel;
			Model labelModel;
			if (type.isParameters())
			{
				this.colsSM = parametersSM;
				titleModel = dictionary.get(TitleDictLabelKeys.getUserQueryParams());
				labelModel = dictionary.get(LabelDictLabelKeys.getUserQueryParams());
			}
			else if (type.isColumns())
			{
				this.colsSM = resultSM;
				titleModel = dictionary.get(TitleDictLabelKeys.getUserQueryColumns());
				labelModel = dictionary.get(LabelDictLabelKeys.getUserQueryColumns());
			}
			else
			{
				throw Err.errM((object)type);
			}
			// -1 means nothing is selected.
			this.selectedIdxSM = new SimpleModel(new java.lang.Integer(-1));
			this.selectedDatatypeSM = new SimpleModel(DataType.createString());
			this.selectedSM = new SimpleModel(ObjectOption.createNone());
			// With retrieve-on-next set, the columns step reads the columns from the server as it
			// opens, before its panel is built.
			if (type.isColumns() && ((java.lang.Boolean)retrieveOnNextSM.get()).booleanValue())
			{
				this.retrieveColumns();
			}
			Panel panel = FrameworkCreator.createPanel(new StackLayout());
			this.content = new DialogContent(titleModel, (CompHandle)panel.getHandle());
			this.fillMainPanel(panel, labelModel);
			this.engine = new DialogEngine(cFactory, content);
		}

		private void fillMainPanel(Panel contentPanel, Model labelModel)
		{
			Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 4, 5, 5));
			mainPanel.add(this.cFactory.createTextLabel(labelModel), ImmOption.createNone());
			Panel middlePanel = FrameworkCreator.createPanel(new UniLayout(2, 1, 10, 5));
			CompHandle list = this.cFactory.createNewList(RowGraphicUnit.create(LIST_HEIGHT), CharGraphicUnit.create(LIST_WIDTH), this.getListAction(), (Menu)null);
			// Focus starts on the list; the up and down buttons give it back after they act.
			this.initialFocusTransfer = list.getFocusTransfer();
			Proc listFocus = list.getFocusTransfer();
			middlePanel.add(list, ImmOption.createNone());
			Panel buttonsPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 5), new UniLayout(1, 2, 0, 5));
			if (this.type.isParameters())
			{
				// The parameters' order is the order of the procedure's arguments, so it can be
				// changed; the columns keep the order the query gives them.
				buttonsPanel.add(this.createButton(new MoveProc(this, -1), this.dictionary.get(ButtonDictLabelKeys.getSelectedFieldUp()), new FilterModel(this.selectedIdxSM.getModel(), new UpEnabledFilter(this)), listFocus), ImmOption.createNone());
				buttonsPanel.add(this.createButton(new MoveProc(this, 1), this.dictionary.get(ButtonDictLabelKeys.getSelectedFieldDown()), this.getDownEnabled(), listFocus), ImmOption.createNone());
			}
			else
			{
				Model canRetrieve = new FilterModel(this.stateM, new CanRetrieveFilter(this));
				buttonsPanel.add(this.createButton(new RetrieveProc(this), this.dictionary.get(ButtonDictLabelKeys.getMetadataAutoRetrieve()), canRetrieve, CompsHelper.EMPTY_PROC), ImmOption.createNone());
				buttonsPanel.add(this.createButton(new TestProc(this), this.dictionary.get(ButtonDictLabelKeys.getUserQueryTest()), canRetrieve, CompsHelper.EMPTY_PROC), ImmOption.createNone());
			}
			middlePanel.add(buttonsPanel.getHandle(), ImmOption.createNone());
			mainPanel.add(middlePanel.getHandle(), ImmOption.createNone());

			Panel lowerPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 5), new UniLayout(3, 1, 5, 0));
			Model selectedEnabled = new FilterModel(this.selectedIdxSM.getModel(), new SelectedEnabledFilter(this));
			lowerPanel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getUserQueryDatatype())), ImmOption.createNone());
			lowerPanel.add(this.cFactory.createComboBox(new ListAction(new DatatypeSelectedProc(this), selectedEnabled, this.selectedDatatypeSM.getModel(), this.getDatatypesModel(), new DatatypeListFilter(this)), CompsHelper.EMPTY_PROC, CharGraphicUnit.create(8)), ImmOption.createNone());
			if (this.type.isColumns())
			{
				lowerPanel.add(this.cFactory.createCheckBox(new Action(new KeyColToggle(this), ImageOption.createNone(), Shortcut.createNone(), this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryPk()), selectedEnabled, new FilterModel(this.selectedSM.getModel(), new KeyColFilter(this))), CompsHelper.EMPTY_PROC), ImmOption.createNone());
			}
			mainPanel.add(lowerPanel.getHandle(), ImmOption.createNone());
			if (this.type.isParameters())
			{
				mainPanel.add(this.cFactory.createCheckBox(new Action(new RetrieveOnNextProc(this), ImageOption.createNone(), Shortcut.createNone(), this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryRetrieveOnNext()), CompsHelper.MODEL_TRUE, new FilterModel(this.retrieveOnNextSM.getModel(), new RetrieveOnNextFilter(this))), CompsHelper.EMPTY_PROC), ImmOption.createNone());
			}
			contentPanel.add(mainPanel.getHandle(), ImmOption.createValue(GridLocation.createCenter()));
		}

		private CompHandle createButton(Proc handler, Model label, Model enabled, Proc focusTransfer)
		{
			Action action = new Action(handler, ImageOption.createNone(), Shortcut.createNone(), label, enabled, null);
			return this.cFactory.createButton(action, focusTransfer);
		}

		private ListAction getListAction()
		{
			return new ListAction(new ColSelectedProc(this), CompsHelper.MODEL_TRUE, this.selectedSM.getModel(), new FilterModel(this.colsSM.getModel(), new ColsArrayFilter(this)), new ColListFilter(this));
		}

		/// <summary>
		/// Down depends on both the selected index and the array size, so it is a plain model kept
		/// up to date by listeners on both; the listeners go with the step.
		/// </summary>
		private Model getDownEnabled()
		{
			SimpleModel downEnabledSM = new SimpleModel(this.isDownEnabled());
			Proc proc = new DownEnabledUpdater(this, downEnabledSM);
			this.disposer.add(this.selectedIdxSM.getModel().addListener(proc));
			this.disposer.add(this.colsSM.getModel().addListener(proc));
			return downEnabledSM.getModel();
		}

		private java.lang.Boolean isDownEnabled()
		{
			int selIdx = ((java.lang.Integer)this.selectedIdxSM.get()).intValue();
			SPResultColArray cols = (SPResultColArray)this.colsSM.get();
			return new java.lang.Boolean(selIdx != -1 && selIdx < cols.size() - 1);
		}

		/// <summary>
		/// Parameters take text, number or date; a column may also be a logical value.
		/// </summary>
		private Model getDatatypesModel()
		{
			DataType[] datatypes;
			if (this.type.isParameters())
			{
				datatypes = new DataType[] {DataType.createString(), DataType.createDecimal(), DataType.createDatetime()};
			}
			else
			{
				datatypes = new DataType[] {DataType.createString(), DataType.createDecimal(), DataType.createDatetime(), DataType.createBoolean()};
			}
			return new ConstModel(datatypes);
		}

		private string getQuery()
		{
			// As in the editor dialog, a null query reads as empty text.
			return "" + this.querySM.get();
		}

		private SPResOrError tryGetMetadata(bool test)
		{
			return UserQueryUtil.tryGetMetadata(this.dataSource, (ServerState)this.stateM.get(), (SQLTableDriver)this.driverInfoSM.get(), this.exprTextFunc, this.dictionary, this.getQuery(), UserQueryUtil.getParams((SPResultColArray)this.parametersSM.get()), this.fArgsDialog, false, (SPResultColArray)this.resultSM.get(), test);
		}

		/// <summary>
		/// Reads the query's columns from the server into resultSM. A column that was a key column
		/// stays one when a column of that name comes back. Unsupported columns stay in place, so
		/// the columns keep the query's order, are named in a message, and keep OK disabled.
		/// </summary>
		private void retrieveColumns()
		{
			SPResOrError res = this.tryGetMetadata(false);
			// Null means the parameter values were not given; the columns stay as they were.
			if (res == null)
			{
			}
			else if (res.isRes())
			{
				SPResultColArray cols = keepKeyCols(res.asRes(), (SPResultColArray)this.resultSM.get());
				this.setSelected(ObjectOption.createNone(), cols);
				SPResultColArray unsupported = UserQueryUtil.getUnsupportedColumns(cols);
				if (unsupported.size() > 0)
				{
					this.dialog.showDetailedError(this.dictionary.get(ErrorDictLabelKeys.getUserQueryMetadataRetrieveTitle()), this.dictionary.get(ErrorDictLabelKeys.getUserQueryUnsupportedColumns()), new ConstModel(UserQueryUtil.getUnsupportedColumnsList(unsupported)));
				}
			}
			else if (res.isError())
			{
				string msg = res.asError();
				DetailedMsgBox.show(this.parentComp, this.cFactory, this.dictionary.get(ErrorDictLabelKeys.getUserQueryMetadataRetrieveTitle()), new ConstModel(msg), new ConstModel(msg), this.dictionary);
			}
			else
			{
				throw Err.errM((object)res);
			}
		}

		/// <summary>
		/// Runs the query again and compares the columns it gives with the current ones by
		/// position, name and type.
		/// </summary>
		private void testColumns()
		{
			SPResOrError res = this.tryGetMetadata(true);
			if (res == null)
			{
			}
			else if (res.isRes())
			{
				this.dialog.show(this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestOk()));
			}
			else if (res.isError())
			{
				string msg = res.asError();
				DetailedMsgBox.show(this.parentComp, this.cFactory, this.dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), new ConstModel(msg), new ConstModel(msg), this.dictionary);
			}
			else
			{
				throw Err.errM((object)res);
			}
		}

		private static SPResultColArray keepKeyCols(SPResultColArray retrieved, SPResultColArray current)
		{
			SPResultColArray result = SPResultColArray.EMPTY;
			int size = retrieved.size();
			for (int i = 0; i < size; i++)
			{
				SPResultCol col = retrieved.get(i);
				int idx = getIdx(col, current);
				if (idx != -1 && current.get(idx).getIsKeyCol())
				{
					col = col.setIsKeyCol(true);
				}
				result = result.add(col);
			}
			return result;
		}

		/// <summary>
		/// OK on the columns step is off while a column has an unsupported type; no columns at all
		/// is allowed, as it is when finishing from the edit step.
		/// </summary>
		private static bool isResultValid(SPResultColArray cols)
		{
			return UserQueryUtil.getUnsupportedColumns(cols).size() == 0;
		}

		/// <summary>
		/// A value selection sets the combo to that column's type first; a non-null colsOrNull
		/// replaces the array before the selection is stored, and the index is taken last, by
		/// name, from the array then current.
		/// </summary>
		private void setSelected(ObjectOption selected, SPResultColArray colsOrNull)
		{
			if (selected.isValue())
			{
				this.selectedDatatypeSM.set(((SPResultCol)selected.asValue()).getType().getType());
			}
			else if (!selected.isNone())
			{
				throw Err.errM((object)selected);
			}
			if (colsOrNull != null)
			{
				this.colsSM.set(colsOrNull);
			}
			this.selectedSM.set(selected);
			this.selectedIdxSM.set(new java.lang.Integer(this.getIdx(selected)));
		}

		private void updateSelectedCol(SPResultCol col)
		{
			SPResultColArray cols = (SPResultColArray)this.colsSM.get();
			int idx = ((java.lang.Integer)this.selectedIdxSM.get()).intValue();
			this.setSelected(ObjectOption.createValue(col), cols.put(idx, col));
		}

		private int getIdx(ObjectOption option)
		{
			int idx;
			if (option.isValue())
			{
				idx = getIdx((SPResultCol)option.asValue(), (SPResultColArray)this.colsSM.get());
			}
			else if (option.isNone())
			{
				idx = -1;
			}
			else
			{
				throw Err.errM((object)option);
			}
			return idx;
		}

		private static int getIdx(SPResultCol selCol, SPResultColArray cols)
		{
			int size = cols.size();
			for (int i = 0; i < size; i++)
			{
				if (cols.get(i).getName().Equals(selCol.getName()))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The parameters step is followed by the columns step; the columns step is the last.
		/// </summary>
		public virtual WizardStep getNext()
		{
			if (this.type.isParameters())
			{
				return new UserQueryDatailedStep(this.parentComp, this.cFactory, this.dialog, this.exprTextFunc, this.fArgsDialog, this.dictionary, this.dataSource, this.checker, this.stateM, MetadataType.createColumns(), this.parametersSM, this.resultSM, this.driverInfoSM, this.querySM, this.queryNameSM, this.retrieveOnNextSM, this.editMode);
			}
			throw Err.err();
		}

		/// <summary>
		/// The columns step goes back to the parameters step when the edit step would show it
		/// (some parameters and a named driver), otherwise to the edit step.
		/// </summary>
		public virtual WizardStep getPrev()
		{
			WizardStep prevStep;
			if (this.type.isColumns() && ((SPResultColArray)this.parametersSM.get()).size() > 0 && ((SQLTableDriver)this.driverInfoSM.get()).isNamed())
			{
				prevStep = new UserQueryDatailedStep(this.parentComp, this.cFactory, this.dialog, this.exprTextFunc, this.fArgsDialog, this.dictionary, this.dataSource, this.checker, this.stateM, MetadataType.createParameters(), this.parametersSM, this.resultSM, this.driverInfoSM, this.querySM, this.queryNameSM, this.retrieveOnNextSM, this.editMode);
			}
			else
			{
				prevStep = new UserQueryEditStep(this.parentComp, this.cFactory, this.dialog, this.exprTextFunc, this.fArgsDialog, this.dictionary, this.dataSource, this.checker, this.stateM, this.driverInfoSM, this.querySM, this.queryNameSM, this.parametersSM, this.resultSM, this.retrieveOnNextSM, this.editMode);
			}
			return prevStep;
		}

		public virtual Model getNextEnabled()
		{
			return new ConstModel(new java.lang.Boolean(this.type.isParameters()));
		}

		public virtual Model getPrevEnabled()
		{
			return CompsHelper.MODEL_TRUE;
		}

		/// <summary>
		/// From the parameters step OK is open as in the edit step; on the columns step it needs
		/// valid columns.
		/// </summary>
		public virtual Model getOkEnabled()
		{
			if (this.type.isParameters())
			{
				return this.engine.getValidGetter();
			}
			return new FilterModel(this.resultSM.getModel(), new OkEnabledFilter(this));
		}

		public virtual CompHandle getHeader()
		{
			return this.engine.getHeaderPanel();
		}

		public virtual CompHandle getContent()
		{
			return this.engine.getContentPanel();
		}

		public virtual Proc tryGetInitialFocusTransfer()
		{
			return this.initialFocusTransfer;
		}

		/// <summary>
		/// OK ends the wizard; no step follows it.
		/// </summary>
		public virtual WizardStep tryGetAfterOk()
		{
			return null;
		}

		/// <summary>
		/// Disposes the engine and the down button's listeners; the shared models stay with the
		/// dialog.
		/// </summary>
		public virtual void dispose()
		{
			this.disposer.dispose();
			this.engine.dispose();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		public class ColListFilter : ListFilter
		{
			private UserQueryDatailedStep outer;

			/// <summary>
			/// "name : type", with " [+]" after a key column.
			/// </summary>
			public virtual ListItem convert(object o)
			{
				SPResultCol col = (SPResultCol)o;
				string name = col.getName() + " : " + TypeHelper.getDataTypeName(col.getType().getType(), this.outer.dictionary) + (!col.getIsKeyCol() ? "" : " [+]");
				return ListItem.create(name, null, null, null);
			}

			public ColListFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class ColsArrayFilter : Filter
		{
			private UserQueryDatailedStep outer;

			public virtual object filter(object o)
			{
				SPResultColArray cols = (SPResultColArray)o;
				SPResultCol[] result = new SPResultCol[cols.size()];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = cols.get(i);
				}
				return result;
			}

			public ColsArrayFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class ColSelectedProc : ArgProc
		{
			private UserQueryDatailedStep outer;

			public virtual void run(object param)
			{
				this.outer.setSelected((ObjectOption)param, null);
			}

			public ColSelectedProc(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class SelectedEnabledFilter : Filter
		{
			private UserQueryDatailedStep outer;

			public virtual object filter(object o)
			{
				return new java.lang.Boolean(((java.lang.Integer)o).intValue() != -1);
			}

			public SelectedEnabledFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class UpEnabledFilter : Filter
		{
			private UserQueryDatailedStep outer;

			/// <summary>
			/// Up needs a selected row below the first.
			/// </summary>
			public virtual object filter(object o)
			{
				return new java.lang.Boolean(((java.lang.Integer)o).intValue() > 0);
			}

			public UpEnabledFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class DownEnabledUpdater : Proc
		{
			private UserQueryDatailedStep outer;

			private readonly SimpleModel downEnabledSM;

			public virtual void run()
			{
				this.downEnabledSM.set(this.outer.isDownEnabled());
			}

			public DownEnabledUpdater(UserQueryDatailedStep outer, SimpleModel downEnabledSM)
			{
				this.outer = outer;
				this.downEnabledSM = downEnabledSM;
			}
		}

		public class MoveProc : Proc
		{
			private UserQueryDatailedStep outer;

			private readonly int shift;

			/// <summary>
			/// Moves the selected row one place up (-1) or down (1); the selection follows it.
			/// </summary>
			public virtual void run()
			{
				SPResultColArray cols = (SPResultColArray)this.outer.colsSM.get();
				int idx = ((java.lang.Integer)this.outer.selectedIdxSM.get()).intValue();
				int newIdx = idx + this.shift;
				if (idx != -1 && newIdx >= 0 && newIdx < cols.size())
				{
					SPResultCol col = cols.get(idx);
					cols = cols.remove(idx);
					cols = cols.insert(newIdx, col);
					this.outer.setSelected((ObjectOption)this.outer.selectedSM.get(), cols);
				}
			}

			public MoveProc(UserQueryDatailedStep outer, int shift)
			{
				this.outer = outer;
				this.shift = shift;
			}
		}

		public class DatatypeListFilter : ListFilter
		{
			private UserQueryDatailedStep outer;

			public virtual ListItem convert(object o)
			{
				return ListItem.create(TypeHelper.getDataTypeName((DataType)o, this.outer.dictionary), null, null, null);
			}

			public DatatypeListFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class DatatypeSelectedProc : ArgProc
		{
			private UserQueryDatailedStep outer;

			/// <summary>
			/// The combo is enabled only with a selection, so the selected option holds a value.
			/// </summary>
			public virtual void run(object param)
			{
				SPResultCol col = (SPResultCol)((ObjectOption)this.outer.selectedSM.get()).asValue();
				this.outer.updateSelectedCol(col.setType(col.getType().setType((DataType)param)));
			}

			public DatatypeSelectedProc(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class KeyColToggle : Proc
		{
			private UserQueryDatailedStep outer;

			public virtual void run()
			{
				SPResultCol col = (SPResultCol)((ObjectOption)this.outer.selectedSM.get()).asValue();
				this.outer.updateSelectedCol(col.setIsKeyCol(!col.getIsKeyCol()));
			}

			public KeyColToggle(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class KeyColFilter : Filter
		{
			private UserQueryDatailedStep outer;

			/// <summary>
			/// Checked for a selected key column; unchecked with no selection.
			/// </summary>
			public virtual object filter(object o)
			{
				ObjectOption selected = (ObjectOption)o;
				object result;
				if (selected.isValue() && ((SPResultCol)selected.asValue()).getIsKeyCol())
				{
					result = BoolOption.createTrue();
				}
				else
				{
					result = BoolOption.createFalse();
				}
				return result;
			}

			public KeyColFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class RetrieveOnNextProc : Proc
		{
			private UserQueryDatailedStep outer;

			public virtual void run()
			{
				java.lang.Boolean retrieve = (java.lang.Boolean)this.outer.retrieveOnNextSM.get();
				this.outer.retrieveOnNextSM.set(retrieve.booleanValue() ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE);
			}

			public RetrieveOnNextProc(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class RetrieveOnNextFilter : Filter
		{
			private UserQueryDatailedStep outer;

			public virtual object filter(object o)
			{
				object result;
				if (((java.lang.Boolean)o).booleanValue())
				{
					result = BoolOption.createTrue();
				}
				else
				{
					result = BoolOption.createFalse();
				}
				return result;
			}

			public RetrieveOnNextFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class CanRetrieveFilter : Filter
		{
			private UserQueryDatailedStep outer;

			/// <summary>
			/// Retrieval and test need a server that can answer (UserQueryUtil.canRetrieve).
			/// </summary>
			public virtual object filter(object o)
			{
				return new java.lang.Boolean(UserQueryUtil.canRetrieve((ServerState)o));
			}

			public CanRetrieveFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class OkEnabledFilter : Filter
		{
			private UserQueryDatailedStep outer;

			public virtual object filter(object o)
			{
				return new java.lang.Boolean(isResultValid((SPResultColArray)o));
			}

			public OkEnabledFilter(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class RetrieveProc : Proc
		{
			private UserQueryDatailedStep outer;

			public virtual void run()
			{
				this.outer.retrieveColumns();
			}

			public RetrieveProc(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}

		public class TestProc : Proc
		{
			private UserQueryDatailedStep outer;

			public virtual void run()
			{
				this.outer.testColumns();
			}

			public TestProc(UserQueryDatailedStep outer)
			{
				this.outer = outer;
			}
		}
	}
}
