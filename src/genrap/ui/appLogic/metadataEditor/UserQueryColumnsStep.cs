/*
 * Shows the wizard's last page, where the query's result columns are listed, read again from the
 * server, tested against the query, and edited one column at a time. The state lives in
 * SimpleModels: resultSM holds the column array, and selectedSM, selectedIdxSM and
 * selectedDatatypeSM hold the selection and the combo value. Each control is bound to a
 * FilterModel over one of these models, so enabling and display follow the models. Every edit goes
 * through updateSelectedCol and then setSelected, which stores the new array and finds the index
 * again by name. getPrev builds the previous step over the same shared models.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using ocean.models;
using genrap.logic.intf.appliers;
using genrap.odl.intf;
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
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.lang.helpers;
using QueryUtil = genrap.ui.appLogic.mgrs.dialogs.userquery.UserQueryUtil;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.metadataEditor
{
    /// <summary>
    /// Last step of the user query wizard: the result columns. With retrieve-on-next set, the
    /// columns are read from the server as the step opens; they can be read again or tested, and
    /// the type and key flag of the selected column can be changed. Finish is off while a column
    /// has an unsupported type.
    /// </summary>
    [JavaInterfaces("1;genrap/ui/appLogic/dialog/WizardStep;")]
    public class UserQueryColumnsStep : WizardStep
    {
        /// <summary>
        /// Owner for the message boxes opened after a retrieval or a test fails.
        /// </summary>
        private readonly ParentComp parentComp;

        private readonly CompsFactory cFactory;

        private readonly Dictionary dictionary;

        private readonly DialogContent content;

        /// <summary>
        /// Option of the selected SPResultCol, or none when nothing is selected; the list's
        /// selection and the key checkbox are bound to it.
        /// </summary>
        private readonly SimpleModel selectedSM;

        private readonly SimpleModel parametersSM;

        /// <summary>
        /// Column array of the query, shared with the other wizard steps; the list, the Finish
        /// state and every edit read or replace it.
        /// </summary>
        private readonly SimpleModel resultSM;

        private readonly SimpleModel queryNameSM;

        private readonly ODDLDataSource dataSource;

        private readonly bool editMode;

        /// <summary>
        /// Holds a ServerState; the retrieve and test buttons are enabled from it through
        /// CanRetrieveFilter.
        /// </summary>
        private readonly Model stateM;

        private readonly SimpleModel querySM;

        private readonly SimpleModel driverInfoSM;

        private readonly DialogEngine engine;

        /// <summary>
        /// Does nothing until fillMainPanel replaces it with the column list's focus transfer.
        /// </summary>
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

        private readonly UserQueryUniqueChecker checker;

        /// <summary>
        /// Height of the column list in rows.
        /// </summary>
        private const int LIST_HEIGHT = 12;

        /// <summary>
        /// Width of the column list in characters.
        /// </summary>
        private const int LIST_WIDTH = 44;

        private readonly ExprTextIntf exprTextFunc;

        private readonly FunctionArgsDialog fArgsDialog;

        private readonly ErrorDialog errorDialog;

        /// <summary>
        /// Holds a java.lang.Boolean and is read only in the constructor, where it decides whether
        /// columns are fetched as the step opens.
        /// </summary>
        private readonly SimpleModel retrieveOnNextSM;

        /// <summary>
        /// Value shown in the datatype combo; setSelected writes the selected column's type into
        /// it.
        /// </summary>
        private readonly SimpleModel selectedDatatypeSM;

        /// <summary>
        /// Index in resultSM of the selected column, or -1; setSelected derives it by name.
        /// </summary>
        private readonly SimpleModel selectedIdxSM;

        public UserQueryColumnsStep(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary, ODDLDataSource dataSource, UserQueryUniqueChecker checker, Model stateM, SimpleModel parametersSM, SimpleModel resultSM, SimpleModel retrieveOnNextSM, SimpleModel driverInfoSM, SimpleModel querySM, SimpleModel queryNameSM, bool editMode, ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, ErrorDialog errorDialog)
        {
            this.parentComp = parentComp;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.dataSource = dataSource;
            this.checker = checker;
            this.stateM = stateM;
            this.driverInfoSM = driverInfoSM;
            this.querySM = querySM;
            this.parametersSM = parametersSM;
            this.resultSM = resultSM;
            this.editMode = editMode;
            this.queryNameSM = queryNameSM;
            this.exprTextFunc = exprTextFunc;
            this.fArgsDialog = fArgsDialog;
            this.errorDialog = errorDialog;
            this.retrieveOnNextSM = retrieveOnNextSM;
            // -1 means no column is selected, as in the parameters step.
            selectedIdxSM = new SimpleModel(new java.lang.Integer(-1));
            // These models are created before the retrieval below because retrieveColumns calls
            // setSelected, which writes to all three. The combo shows the string type until a
            // selection sets the column's own type.
            selectedDatatypeSM = new SimpleModel(DataType.createString());
            selectedSM = new SimpleModel(ObjectOption.createNone());
            // The columns are read before the panel is built, so the list opens on them and any
            // message about the retrieval shows before the step does.
            if (((java.lang.Boolean)retrieveOnNextSM.get()).booleanValue())
            {
                this.retrieveColumns();
            }
            Panel contentPanel = FrameworkCreator.createPanel(new StackLayout());
            // The step's title comes from the dictionary; the filled panel's handle is the dialog
            // content.
            content = new DialogContent(dictionary.get(TitleDictLabelKeys.getUserQueryColumns()), contentPanel.getHandle());
            this.fillMainPanel(contentPanel);
            // The engine wraps the content; getHeader, getContent and dispose all delegate to it.
            engine = new DialogEngine(cFactory, content);
        }

        private void fillMainPanel(Panel contentPanel)
        {
            // The three rows are: label, list with the retrieve and test buttons, datatype
            // selector with the key column checkbox.
            Panel colsPanel = FrameworkCreator.createPanel(new UniLayout(1, 3, 5, 5));
            Panel middlePanel = FrameworkCreator.createPanel(new UniLayout(2, 1, 10, 5));
            colsPanel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getUserQueryColumns())), ImmOption.createNone());
            // Rows come from resultSM through ColsArrayFilter and are labelled by ColListFilter;
            // selecting a row runs ColSelectedProc. No context menu is given.
            CompHandle colsList = cFactory.createNewList(RowGraphicUnit.create(LIST_HEIGHT), CharGraphicUnit.create(LIST_WIDTH), this.getListAction(), (Menu)null);
            // Initial focus goes to the column list.
            initialFocusTransfer = colsList.getFocusTransfer();
            middlePanel.add(colsList, ImmOption.createNone());
            Panel buttonsPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 5), new UniLayout(1, 2, 0, 5));
            // Retrieve and test share the same enabled model, so both are off while the server
            // state does not allow retrieval.
            buttonsPanel.add(cFactory.createButton(new Action(new RetrieveProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getMetadataAutoRetrieve()), this.getCanRetrieve(), null), CompsHelper.EMPTY_PROC), ImmOption.createNone());
            buttonsPanel.add(cFactory.createButton(new Action(new TestProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getUserQueryTest()), this.getCanRetrieve(), null), CompsHelper.EMPTY_PROC), ImmOption.createNone());
            middlePanel.add(buttonsPanel.getHandle(), ImmOption.createNone());
            colsPanel.add(middlePanel.getHandle(), ImmOption.createNone());
            Panel lowerPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 5), new UniLayout(3, 1, 5, 0));
            lowerPanel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getUserQueryDatatype())), ImmOption.createNone());
            // The combo is enabled only while a column is selected. A choice goes to
            // DatatypeSelectedProc, which writes the type into the selected column.
            lowerPanel.add(cFactory.createComboBox(new ListAction(new DatatypeSelectedProc(this), this.getSelectedEnabled(), selectedDatatypeSM.getModel(), this.getDatatypesModel(), new DatatypeListFilter(this)), CompsHelper.EMPTY_PROC, CharGraphicUnit.create(8)), ImmOption.createNone());
            // The check state is derived from selectedSM through KeyColFilter, so it follows the
            // selection; a click runs KeyColToggle.
            lowerPanel.add(cFactory.createCheckBox(new Action(new KeyColToggle(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUserQueryPk()), this.getSelectedEnabled(), new FilterModel(selectedSM.getModel(), new KeyColFilter(this))), CompsHelper.EMPTY_PROC), ImmOption.createNone());
            colsPanel.add(lowerPanel.getHandle(), ImmOption.createNone());
            contentPanel.add(colsPanel.getHandle(), ImmOption.createValue(GridLocation.createCenter()));
        }

        private ListAction getListAction()
        {
            // The list itself is always enabled, even when it is empty.
            return new ListAction(new ColSelectedProc(this), CompsHelper.MODEL_TRUE, selectedSM.getModel(), new FilterModel(resultSM.getModel(), new ColsArrayFilter(this)), new ColListFilter(this));
        }

        /// <summary>
        /// Retrieval and test both need a server that can answer, see UserQueryUtil.canRetrieve.
        /// </summary>
        private Model getCanRetrieve()
        {
            return new FilterModel(stateM, new CanRetrieveFilter(this));
        }

        private Model getSelectedEnabled()
        {
            return new FilterModel(selectedIdxSM.getModel(), new SelectedEnabledFilter(this));
        }

        private Model getDatatypesModel()
        {
            // The combo offers only these four types. A retrieved column can carry another type,
            // and the list still shows that type through TypeHelper.
            DataType[] datatypes = new DataType[4] {DataType.createString(), DataType.createDecimal(), DataType.createDatetime(), DataType.createBoolean()};
            return new ConstModel(datatypes);
        }

        private string getQuery()
        {
            // The query text is kept in querySM as an object and cast to a string here.
            return VerifierFix.genCastToString(querySM.get());
        }

        /// <summary>
        /// Reads the query's columns from the server and stores them as the result. A column
        /// that was a key column keeps that flag when a column of the same name comes back.
        /// Unsupported columns are kept, so the columns stay in the query's order, and named in
        /// a message; they keep Finish disabled.
        /// </summary>
        private void retrieveColumns()
        {
            // The last argument is false here and true in testColumns. The current result is
            // passed along, and the parameters are turned into query arguments by
            // QueryUtil.getParams.
            SPResOrError res = QueryUtil.tryGetMetadata(dataSource, (ServerState)stateM.get(), (SQLTableDriver)driverInfoSM.get(), exprTextFunc, dictionary, this.getQuery(), QueryUtil.getParams((SPResultColArray)parametersSM.get()), fArgsDialog, false, (SPResultColArray)resultSM.get(), false);
            // Null means the parameter values were not given; the columns stay as they were.
            if (res == null)
            {
            }
            else if (res.isRes())
            {
                // Key flags are carried over by name before the new columns are stored.
                SPResultColArray cols = keepKeyCols(res.asRes(), (SPResultColArray)resultSM.get());
                // Any old selection is cleared, because the selected column may be gone. Passing
                // cols makes setSelected replace resultSM, and the index becomes -1.
                this.setSelected(ObjectOption.createNone(), cols);
                SPResultColArray unsupported = QueryUtil.getUnsupportedColumns(cols);
                // The unsupported columns are only reported here; they stay in the result, and
                // OkEnabledFilter keeps Finish disabled while they remain.
                if (unsupported.size() > 0)
                {
                    errorDialog.showDetailedError(dictionary.get(ErrorDictLabelKeys.getUserQueryMetadataRetrieveTitle()), dictionary.get(ErrorDictLabelKeys.getUserQueryUnsupportedColumns()), new ConstModel(QueryUtil.getUnsupportedColumnsList(unsupported)));
                }
            }
            else if (res.isError())
            {
                string msg = res.asError();
                // The same text fills both the short message and the detail of the box.
                DetailedMsgBox.show(parentComp, cFactory, dictionary.get(ErrorDictLabelKeys.getUserQueryMetadataRetrieveTitle()), new ConstModel(msg), new ConstModel(msg), dictionary);
            }
            else
            {
                // An outcome that is neither a result nor an error cannot be handled, so it is
                // thrown.
                throw Err.errM(res);
            }
        }

        /// <summary>
        /// Runs the query again and compares what comes back with the current columns, by
        /// position, name and type (test mode of UserQueryUtil.tryGetMetadata).
        /// </summary>
        private void testColumns()
        {
            SPResOrError res = QueryUtil.tryGetMetadata(dataSource, (ServerState)stateM.get(), (SQLTableDriver)driverInfoSM.get(), exprTextFunc, dictionary, this.getQuery(), QueryUtil.getParams((SPResultColArray)parametersSM.get()), fArgsDialog, false, (SPResultColArray)resultSM.get(), true);
            if (res == null)
            {
            }
            else if (res.isRes())
            {
                // A passing test is reported through the error dialog's plain message with the
                // test caption; the columns are left unchanged.
                errorDialog.show(dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestOk()));
            }
            else if (res.isError())
            {
                string msg = res.asError();
                DetailedMsgBox.show(parentComp, cFactory, dictionary.get(OtherlabelDictLabelKeys.getUserQueryTestResultCaption()), new ConstModel(msg), new ConstModel(msg), dictionary);
            }
            else
            {
                throw Err.errM(res);
            }
        }

        /// <summary>
        /// Keeps the order and data of the retrieved columns and only sets the flag, never clears
        /// it. For example, with current [ID key, NAME] and retrieved [NAME, ID, AGE], the result
        /// is [NAME, ID key, AGE]. With duplicate names, the first match in current decides.
        /// </summary>
        private static SPResultColArray keepKeyCols(SPResultColArray retrieved, SPResultColArray current)
        {
            // The array is built up by add into a new array, one column at a time.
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
        /// Finish is allowed while no column has an unsupported type. No columns at all is allowed,
        /// as it is when finishing from the edit step.
        /// </summary>
        private static bool isResultValid(SPResultColArray cols)
        {
            return QueryUtil.getUnsupportedColumns(cols).size() == 0;
        }

        /// <summary>
        /// A value selection sets the combo to the column's type first; a non-null colsOrNull
        /// replaces the columns before the selection is stored, and the index is taken last.
        /// </summary>
        private void setSelected(ObjectOption selected, SPResultColArray colsOrNull)
        {
            if (selected.isValue())
            {
                SPResultCol selCol = (SPResultCol)selected.asValue();
                // The combo holds a DataType, so the DataType is taken out of the column's type.
                selectedDatatypeSM.set(selCol.getType().getType());
            }
            else if (!selected.isNone())
            {
                // An option that is neither a value nor none is thrown.
                throw Err.errM(selected);
            }
            // A null means a selection from the list only; resultSM is left alone.
            if (colsOrNull != null)
            {
                resultSM.set(colsOrNull);
            }
            selectedSM.set(selected);
            // The index is computed after resultSM is stored, so it is looked up in the new array.
            selectedIdxSM.set(new java.lang.Integer(this.getIdx(selected)));
        }

        /// <summary>
        /// Stores the changed column at the selected index and keeps it selected.
        /// </summary>
        private void updateSelectedCol(SPResultCol col)
        {
            SPResultColArray arr = (SPResultColArray)resultSM.get();
            int idx = ((java.lang.Integer)selectedIdxSM.get()).intValue();
            // put gives the array with the column replaced at idx. The edit changes only the type
            // or the key flag, never the name, so setSelected finds the same index again and the
            // column stays selected.
            this.setSelected(ObjectOption.createValue(col), arr.put(idx, col));
        }

        private int getIdx(ObjectOption option)
        {
            int idx;
            if (option.isValue())
            {
                idx = getIdx((SPResultCol)option.asValue(), (SPResultColArray)resultSM.get());
            }
            else if (option.isNone())
            {
                idx = -1;
            }
            else
            {
                throw Err.errM(option);
            }
            return idx;
        }

        /// <summary>
        /// Matches by name only, case-sensitively, and returns the first match. It returns -1 when
        /// nothing matches, as for an empty array.
        /// </summary>
        private static int getIdx(SPResultCol selCol, SPResultColArray colArr)
        {
            int size = colArr.size();
            for (int i = 0; i < size; i++)
            {
                if (colArr.get(i).getName().Equals(selCol.getName()))
                {
                    return i;
                }
            }
            return -1;
        }

        public virtual WizardStep getNext()
        {
            // This is the last step; getNextEnabled is always false.
            throw Err.err();
        }

        /// <summary>
        /// Back goes to the parameters step when the edit step would have shown it, otherwise to
        /// the edit step; both get the same shared models.
        /// </summary>
        public virtual WizardStep getPrev()
        {
            WizardStep prev;
            // doEditParameters decides from the parameters and the driver whether the parameters
            // step is shown.
            if (UserQueryUtil.doEditParameters((SPResultColArray)parametersSM.get(), (SQLTableDriver)driverInfoSM.get()))
            {
                prev = new UserQueryParamsStep(parentComp, cFactory, dictionary, dataSource, checker, stateM, parametersSM, resultSM, retrieveOnNextSM, driverInfoSM, querySM, queryNameSM, editMode, exprTextFunc, fArgsDialog, errorDialog);
            }
            else
            {
                // Both steps get the same shared models, but their constructors take them in
                // different orders.
                prev = new UserQueryEditStep(parentComp, cFactory, dictionary, dataSource, checker, stateM, driverInfoSM, querySM, queryNameSM, parametersSM, resultSM, retrieveOnNextSM, editMode, exprTextFunc, fArgsDialog, errorDialog);
            }
            return prev;
        }

        public virtual Model getNextEnabled()
        {
            // Next is always disabled, so getNext is never reached through the wizard.
            return new ConstModel(java.lang.Boolean.FALSE);
        }

        public virtual Model getPrevEnabled()
        {
            return CompsHelper.MODEL_TRUE;
        }

        public virtual Model getOkEnabled()
        {
            // Finish is recomputed whenever resultSM changes, through isResultValid.
            return new FilterModel(resultSM.getModel(), new OkEnabledFilter(this));
        }

        public virtual CompHandle getHeader()
        {
            return engine.getHeaderPanel();
        }

        public virtual CompHandle getContent()
        {
            return engine.getContentPanel();
        }

        public virtual Proc tryGetInitialFocusTransfer()
        {
            return initialFocusTransfer;
        }

        public virtual WizardStep tryGetAfterOk()
        {
            // Null means no further step follows after OK.
            return null;
        }

        public virtual void dispose()
        {
            // Releases the engine that the constructor created.
            engine.dispose();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        public class RetrieveProc : Proc
        {
            private UserQueryColumnsStep outer;

            public virtual void run()
            {
                outer.retrieveColumns();
            }

            public RetrieveProc(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class TestProc : Proc
        {
            private UserQueryColumnsStep outer;

            public virtual void run()
            {
                outer.testColumns();
            }

            public TestProc(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class CanRetrieveFilter : Filter
        {
            private UserQueryColumnsStep outer;

            /// <summary>
            /// o is the ServerState from stateM.
            /// </summary>
            public virtual object filter(object o)
            {
                return new java.lang.Boolean(QueryUtil.canRetrieve((ServerState)o));
            }

            public CanRetrieveFilter(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class OkEnabledFilter : Filter
        {
            private UserQueryColumnsStep outer;

            public virtual object filter(object o)
            {
                // o is the current column array from resultSM.
                return new java.lang.Boolean(isResultValid((SPResultColArray)o));
            }

            public OkEnabledFilter(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class SelectedEnabledFilter : Filter
        {
            private UserQueryColumnsStep outer;

            public virtual object filter(object o)
            {
                // The type and key controls act on the selected column only.
                return new java.lang.Boolean(((java.lang.Integer)o).intValue() != -1);
            }

            public SelectedEnabledFilter(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class ColListFilter : ListFilter
        {
            private UserQueryColumnsStep outer;

            public virtual ListItem convert(object o)
            {
                SPResultCol col = (SPResultCol)o;
                // The same label as in the parameters step: "name : type", and " [+]" for a key
                // column.
                string name = col.getName() + " : " + TypeHelper.getDataTypeName(col.getType().getType(), outer.dictionary) + (!col.getIsKeyCol() ? "" : " [+]");
                // Only the text is set; the other parts of the ListItem are null.
                return ListItem.create(name, null, null, null);
            }

            public ColListFilter(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class ColsArrayFilter : Filter
        {
            private UserQueryColumnsStep outer;

            /// <summary>
            /// Copies the columns into a plain array in the same order, so row i of the list is
            /// index i in resultSM.
            /// </summary>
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

            public ColsArrayFilter(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class ColSelectedProc : ArgProc
        {
            private UserQueryColumnsStep outer;

            public virtual void run(object param)
            {
                // A null array makes the selection change without replacing the columns.
                outer.setSelected((ObjectOption)param, null);
            }

            public ColSelectedProc(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class DatatypeListFilter : ListFilter
        {
            private UserQueryColumnsStep outer;

            public virtual ListItem convert(object o)
            {
                return ListItem.create(TypeHelper.getDataTypeName((DataType)o, outer.dictionary), null, null, null);
            }

            public DatatypeListFilter(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class DatatypeSelectedProc : ArgProc
        {
            private UserQueryColumnsStep outer;

            /// <summary>
            /// The combo is enabled only with a selection, so the selected option is a value.
            /// </summary>
            public virtual void run(object param)
            {
                SPResultCol col = (SPResultCol)((ObjectOption)outer.selectedSM.get()).asValue();
                // A new column is built with the chosen DataType inside its existing type, then
                // stored in place of the selected one.
                outer.updateSelectedCol(col.setType(col.getType().setType((DataType)param)));
            }

            public DatatypeSelectedProc(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class KeyColToggle : Proc
        {
            private UserQueryColumnsStep outer;

            public virtual void run()
            {
                SPResultCol col = (SPResultCol)((ObjectOption)outer.selectedSM.get()).asValue();
                // Flips the selected column's key flag and stores the column; ColListFilter then
                // adds or drops the " [+]" mark.
                outer.updateSelectedCol(col.setIsKeyCol(!col.getIsKeyCol()));
            }

            public KeyColToggle(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }

        public class KeyColFilter : Filter
        {
            private UserQueryColumnsStep outer;

            /// <summary>
            /// The checkbox shows the selected column's key flag, and unchecked with no selection.
            /// </summary>
            public virtual object filter(object o)
            {
                ObjectOption selected = (ObjectOption)o;
                object optVal;
                if (selected.isValue() && ((SPResultCol)selected.asValue()).getIsKeyCol())
                {
                    optVal = BoolOption.createTrue();
                }
                else
                {
                    optVal = BoolOption.createFalse();
                }
                return optVal;
            }

            public KeyColFilter(UserQueryColumnsStep outer)
            {
                this.outer = outer;
            }
        }
    }
}
