/*
 * Shows the parameter list of a user query as one wizard step, and lets the user reorder the
 * parameters, change the datatype of the selected one and toggle a retrieve-on-next flag. The
 * parameters live in the shared parametersSM as an SPResultColArray; every edit builds a new array
 * and writes it back, so the other steps that hold the same model see the change. Selection is
 * kept in three local models: selectedSM holds the column, selectedIdxSM its position (-1 for
 * none) and selectedDatatypeSM its type. Clicking a list row goes through setSelected, which sets
 * all three; the combo box and the up and down buttons read the index to decide whether they are
 * enabled. getNext and getPrev build the neighbouring steps around the same shared models.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using ocean.models;
using schema.runtime.datatypes;
using genrap.odl.intf;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.lang.helpers;

namespace genrap.ui.appLogic.metadataEditor
{
    /// <summary>
    /// Wizard step whose panel is built once in the constructor and wrapped in a DialogEngine,
    /// which supplies the header, content and OK validity.
    /// </summary>
    [JavaInterfaces("1;genrap/ui/appLogic/dialog/WizardStep;")]
    public class UserQueryParamsStep : WizardStep
    {
        /// <summary>
        /// Not used by this step itself; it is passed on to the next and previous steps.
        /// </summary>
        private readonly ParentComp parentComp;

        private readonly CompsFactory cFactory;

        private readonly Dictionary dictionary;

        private readonly DialogContent content;

        /// <summary>
        /// Currently selected parameter as an ObjectOption, none when no row is selected;
        /// selectedIdxSM is recomputed from it after every change.
        /// </summary>
        private readonly SimpleModel selectedSM;

        /// <summary>
        /// Holds an SPResultColArray shared with the other steps; moves and type changes replace
        /// the whole array rather than editing it in place.
        /// </summary>
        private readonly SimpleModel parametersSM;

        private readonly SimpleModel resultSM;

        private readonly SimpleModel queryNameSM;

        private readonly ODDLDataSource dataSource;

        private readonly bool editMode;

        private readonly Model stateM;

        private readonly SimpleModel querySM;

        private readonly SimpleModel driverInfoSM;

        private readonly DialogEngine engine;

        /// <summary>
        /// Starts as the empty proc and is replaced by the parameter list's focus transfer when the
        /// panel is built.
        /// </summary>
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

        private readonly UserQueryUniqueChecker checker;

        /// <summary>
        /// Height of the parameter list in rows.
        /// </summary>
        private const int LIST_HEIGHT = 12;

        /// <summary>
        /// Width of the parameter list in characters.
        /// </summary>
        private const int LIST_WIDTH = 44;

        private readonly ExprTextIntf exprTextFunc;

        private readonly FunctionArgsDialog fArgsDialog;

        private readonly ErrorDialog errorDialog;

        /// <summary>
        /// Holds a java.lang.Boolean, flipped by the checkbox and shown through
        /// RetrieveOnNextFilter.
        /// </summary>
        private readonly SimpleModel retrieveOnNextSM;

        /// <summary>
        /// Datatype shown in the combo box; it starts as String and follows the selected column's
        /// type.
        /// </summary>
        private readonly SimpleModel selectedDatatypeSM;

        /// <summary>
        /// Holds a java.lang.Integer: the position of selectedSM's column in parametersSM, or -1
        /// when nothing is selected or the name is not found.
        /// </summary>
        private readonly SimpleModel selectedIdxSM;

        /// <summary>
        /// Collects the listener registrations made in getDownEnabled.
        /// </summary>
        private readonly MultiDisposer disposer = new MultiDisposer();
        public UserQueryParamsStep(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary, ODDLDataSource dataSource, UserQueryUniqueChecker checker, Model stateM, SimpleModel parametersSM, SimpleModel resultSM, SimpleModel retrieveOnNextSM, SimpleModel driverInfoSM, SimpleModel querySM, SimpleModel queryNameSM, bool editMode, ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, ErrorDialog errorDialog)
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
            // The three selection models are created before fillMainPanel runs, because building
            // the panel wires FilterModels and listeners to them; they start with no selection,
            // index -1 and the String type.
            selectedIdxSM = new SimpleModel(new java.lang.Integer(-1));
            selectedDatatypeSM = new SimpleModel(DataType.createString());
            selectedSM = new SimpleModel(ObjectOption.createNone());
            Panel contentPanel = FrameworkCreator.createPanel(new StackLayout());
            // The title model comes from the dictionary, so the header text comes from the label
            // key and not from a fixed string.
            content = new DialogContent(this.getTitle(), contentPanel.getHandle());
            this.fillMainPanel(contentPanel);
            // The engine is created last, after content already holds the filled panel.
            engine = new DialogEngine(cFactory, content);
        }

        /// <summary>
        /// Looks up the step title in the dictionary.
        /// </summary>
        private Model getTitle()
        {
            return dictionary.get(TitleDictLabelKeys.getUserQueryParams());
        }

        /// <summary>
        /// Puts the parameters panel in the centre of the stacked content panel.
        /// </summary>
        private void fillMainPanel(Panel contentPanel)
        {
            UserQueryParamsStep This = this;
            Panel paramsPanel = This.getParamsPanel();
            contentPanel.add(paramsPanel.getHandle(), ImmOption.createValue(GridLocation.createCenter()));
        }

        /// <summary>
        /// Builds the panel from top to bottom: a label, a row with the parameter list and the up
        /// and down buttons, a row with the datatype label and combo box, and the retrieve-on-next
        /// checkbox.
        /// </summary>
        private Panel getParamsPanel()
        {
            UserQueryParamsStep This = this;
            Panel paramsPanel = FrameworkCreator.createPanel(new UniLayout(1, 4, 5, 5));
            Panel middlePanel = FrameworkCreator.createPanel(new UniLayout(2, 1, 10, 5));
            paramsPanel.add(This.cFactory.createTextLabel(This.dictionary.get(LabelDictLabelKeys.getUserQueryParams())), ImmOption.createNone());
            CompHandle outsList = This.cFactory.createNewList(RowGraphicUnit.create(LIST_HEIGHT), CharGraphicUnit.create(LIST_WIDTH), This.getListAction(), (Menu)null);
            // The list's focus transfer is kept both as the step's initial focus and for the two
            // buttons, which receive it through createButton.
            initialFocusTransfer = outsList.getFocusTransfer();
            Proc listFocus = outsList.getFocusTransfer();
            middlePanel.add(outsList, ImmOption.createNone());
            Panel buttonsPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 5), new UniLayout(1, 2, 0, 5));
            buttonsPanel.add(This.createUpButton(listFocus), ImmOption.createNone());
            buttonsPanel.add(This.createDownButton(listFocus), ImmOption.createNone());
            middlePanel.add(buttonsPanel.getHandle(), ImmOption.createNone());
            paramsPanel.add(middlePanel.getHandle(), ImmOption.createNone());
            Panel lowerPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 5), new UniLayout(1, 2, 5, 0));
            Panel datatypePanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 5), new UniLayout(2, 1, 5, 0));
            datatypePanel.add(This.cFactory.createTextLabel(This.dictionary.get(LabelDictLabelKeys.getUserQueryDatatype())), ImmOption.createNone());
            // The combo box is eight characters wide; its items, selection and enabled state all
            // come from getDatatypeListAction.
            CompHandle typesList = This.cFactory.createComboBox(This.getDatatypeListAction(), CompsHelper.EMPTY_PROC, CharGraphicUnit.create(8));
            datatypePanel.add(typesList, ImmOption.createNone());
            lowerPanel.add(datatypePanel.getHandle(), ImmOption.createNone());
            paramsPanel.add(lowerPanel.getHandle(), ImmOption.createNone());
            paramsPanel.add(This.cFactory.createCheckBox(This.getRetrieveOnNextAction(), CompsHelper.EMPTY_PROC), ImmOption.createNone());
            return paramsPanel;
        }

        /// <summary>
        /// Checkbox action: clicking runs RetrieveOnNextToggle, and the sixth argument, null for
        /// plain buttons, carries the current flag mapped to a BoolOption by RetrieveOnNextFilter;
        /// the checkbox is always enabled.
        /// </summary>
        private Action getRetrieveOnNextAction()
        {
            Proc run = new RetrieveOnNextToggle(this);
            Filter filter = new RetrieveOnNextFilter(this);
            return new Action(run, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUserQueryRetrieveOnNext()), CompsHelper.MODEL_TRUE, new FilterModel(retrieveOnNextSM.getModel(), filter));
        }

        /// <summary>
        /// Proc that inverts the Boolean held in retrieveOnNextSM.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class RetrieveOnNextToggle : Proc
        {
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryParamsStep outer;
            public virtual void run()
            {
                // The model must hold a java.lang.Boolean; any other value fails at the cast.
                java.lang.Boolean retOn = (java.lang.Boolean)outer.retrieveOnNextSM.get();
                if (retOn.booleanValue())
                {
                    outer.retrieveOnNextSM.set(java.lang.Boolean.FALSE);
                }
                else
                {
                    outer.retrieveOnNextSM.set(java.lang.Boolean.TRUE);
                }
            }
            public RetrieveOnNextToggle(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class RetrieveOnNextFilter : Filter
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
            private UserQueryParamsStep outer;
            /// <summary>
            /// Maps the Boolean flag to the BoolOption form the checkbox action takes: true to
            /// createTrue, false to createFalse.
            /// </summary>
            public virtual System.Object filter(System.Object o)
            {
                java.lang.Boolean check = (java.lang.Boolean)o;
                System.Object optVal;
                if (check.booleanValue())
                {
                    optVal = BoolOption.createTrue();
                }
                else
                {
                    optVal = BoolOption.createFalse();
                }
                return optVal;
            }
            public RetrieveOnNextFilter(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        /// <summary>
        /// Writes the combo box's datatype into the selected column: it reads the index, replaces
        /// that column's type with a FieldAttrType built from the chosen type with false as the
        /// second argument, puts the new column back and stores the new array. For example, index 1
        /// with Decimal chosen gives an array whose entry 1 has the Decimal type. selectedSM is
        /// then set to the new column object so the list keeps pointing at it. The index must be
        /// valid; the combo box is disabled while it is -1.
        /// </summary>
        private SPResultCol updateCol()
        {
            SPResultColArray arr = (SPResultColArray)parametersSM.get();
            int idx = ((java.lang.Integer)selectedIdxSM.get()).intValue();
            SPResultCol col = arr.get(idx);
            DataType type = (DataType)selectedDatatypeSM.get();
            col = col.setType(FieldAttrType.create(type, false));
            arr = arr.put(idx, col);
            this.parametersSM.set(arr);
            this.selectedSM.set(ObjectOption.createValue(col));
            return col;
        }

        /// <summary>
        /// Recomputes the index from selectedSM against the current parametersSM, which is why
        /// moves and array swaps call this after writing the array.
        /// </summary>
        private void updateSelectedIdx()
        {
            UserQueryParamsStep This = this;
            This.selectedIdxSM.set(new java.lang.Integer(This.getIdx((ObjectOption)This.selectedSM.get())));
        }
        /// <summary>
        /// Combo box selection handler.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        [InnerAttribute]
        public class DatatypeSelectedProc : ArgProc
        {
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryParamsStep outer;
            public virtual void run(System.Object param)
            {
                // The datatype is stored before updateCol runs, because updateCol reads it from
                // selectedDatatypeSM.
                outer.selectedDatatypeSM.set(param);
                outer.updateCol();
            }
            public DatatypeSelectedProc(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Turns each DataType in the combo box into an item showing its localized name.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class DatatypeListFilter : ListFilter
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryParamsStep outer;
            public virtual ListItem convert(System.Object o)
            {
                return ListItem.create(TypeHelper.getDataTypeName((DataType)o, outer.dictionary), null, null, null);
            }
            public DatatypeListFilter(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        /// <summary>
        /// Enables the combo box only while a parameter is selected: index -1 gives false and any
        /// other index gives true.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class SelectedEnabledFilter : Filter
        {
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryParamsStep outer;
            public virtual System.Object filter(System.Object o)
            {
                int isSelected;
                if (((java.lang.Integer)o).intValue() == -1)
                {
                    isSelected = 0;
                }
                else
                {
                    isSelected = 1;
                }
                return new java.lang.Boolean(isSelected != 0);
            }
            public SelectedEnabledFilter(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        /// <summary>
        /// Combo box action: the items are the three constant datatypes, the shown value is
        /// selectedDatatypeSM and selecting an item runs DatatypeSelectedProc.
        /// </summary>
        private ListAction getDatatypeListAction()
        {
            UserQueryParamsStep This = this;
            ArgProc run = new DatatypeSelectedProc(This);
            ListFilter filter = new DatatypeListFilter(This);
            return new ListAction(run, This.getSelectedEnabled(), This.selectedDatatypeSM.getModel(), This.getDatatypesModel(), filter);
        }

        /// <summary>
        /// Derives the combo box's enabled state from selectedIdxSM through SelectedEnabledFilter.
        /// </summary>
        private Model getSelectedEnabled()
        {
            Filter procedure = new SelectedEnabledFilter(this);
            return new FilterModel(selectedIdxSM.getModel(), procedure);
        }

        /// <summary>
        /// Gives the position of the option's column in parametersSM, -1 for none; an option that
        /// is neither a value nor none is passed to Err.errM and the result is thrown.
        /// </summary>
        private int getIdx(ObjectOption option)
        {
            UserQueryParamsStep This = this;
            int idx;
            if (option.isValue())
            {
                SPResultCol selCol = (SPResultCol)option.asValue();
                SPResultColArray arr = (SPResultColArray)This.parametersSM.get();
                idx = This.getIdx(selCol, arr);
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
        /// Linear search by name, not by object identity, so a column that updateCol replaced with
        /// a new object is still found. With duplicate names the first match wins; with no match,
        /// or an empty array, the result is -1.
        /// </summary>
        private int getIdx(SPResultCol selCol, SPResultColArray colArr)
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

        /// <summary>
        /// A new ConstModel over the fixed list String, Decimal, Datetime, in that order, which is
        /// the order shown in the combo box.
        /// </summary>
        private Model getDatatypesModel()
        {
            DataType[] datatypes = new DataType[3] {DataType.createString(), DataType.createDecimal(), DataType.createDatetime()};
            return new ConstModel(datatypes);
        }

        /// <summary>
        /// Up button: label from the dictionary, enabled through UpEnabledFilter, clicks run
        /// MoveUpProc.
        /// </summary>
        private CompHandle createUpButton(Proc listFocus)
        {
            UserQueryParamsStep This = this;
            Proc run = new MoveUpProc(This);
            return This.createButton(run, This.dictionary.get(ButtonDictLabelKeys.getSelectedFieldUp()), This.getUpEnabled(), ImageHelper.getImage(IconsFunc.DOWN), listFocus);
        }

        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class MoveUpProc : Proc
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryParamsStep outer;
            /// <summary>
            /// Moves the selected parameter one place toward the top. The guard allows indexes 1 to
            /// size-1, so the first row, no selection and a stale index do nothing. For example,
            /// with index 2 the column is removed from position 2 and inserted at 1. The new array
            /// is stored, and updateSelectedIdx then finds the same column, by name, at index 1.
            /// </summary>
            public virtual void run()
            {
                SPResultColArray arr = (SPResultColArray)outer.parametersSM.get();
                int idx = ((java.lang.Integer)outer.selectedIdxSM.get()).intValue();
                if (idx > 0 && idx < arr.size())
                {
                    SPResultCol col = arr.get(idx);
                    arr = arr.remove(idx);
                    arr = arr.insert(idx - 1, col);
                    outer.parametersSM.set(arr);
                    outer.updateSelectedIdx();
                }
            }
            public MoveUpProc(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Wraps the handler, label, enabled model and image into an Action with no shortcut and
        /// null as the sixth argument, then asks the factory for a button that gets the given focus
        /// transfer.
        /// </summary>
        private CompHandle createButton(Proc handler, Model label, Model enabled, ImageOption img, Proc focusTransfer)
        {
            UserQueryParamsStep This = this;
            Action action = new Action(handler, img, Shortcut.createNone(), label, enabled, null);
            return This.cFactory.createButton(action, focusTransfer);
        }

        /// <summary>
        /// Up is enabled from the index alone, since moving up needs nothing but a position above
        /// 0.
        /// </summary>
        private Model getUpEnabled()
        {
            Filter filter = new UpEnabledFilter(this);
            return new FilterModel(selectedIdxSM.getModel(), filter);
        }

        /// <summary>
        /// True only when the index is greater than 0, so -1 and the first row both disable the
        /// button.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class UpEnabledFilter : Filter
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryParamsStep outer;
            public virtual System.Object filter(System.Object o)
            {
                return new java.lang.Boolean(((java.lang.Integer)o).intValue() > 0);
            }
            public UpEnabledFilter(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Down button: built like the up button, but its enabled model depends on both the index
        /// and the array size.
        /// </summary>
        private CompHandle createDownButton(Proc listFocus)
        {
            UserQueryParamsStep This = this;
            Proc run = new MoveDownProc(This);
            return This.createButton(run, This.dictionary.get(ButtonDictLabelKeys.getSelectedFieldDown()), This.getDownEnabled(), ImageHelper.getImage(IconsFunc.UP), listFocus);
        }

        [JavaFlags(32)]
        [JavaInterfaces("1;ocean/common/Proc;")]
        [InnerAttribute]
        public class MoveDownProc : Proc
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryParamsStep outer;
            /// <summary>
            /// Moves the selected parameter one place toward the bottom. For example, in an array
            /// of 3 with index 0, the column is removed and inserted at 1, and updateSelectedIdx
            /// then reports 1. An index of size-1 or more does nothing.
            /// </summary>
            public virtual void run()
            {
                SPResultColArray arr = (SPResultColArray)outer.parametersSM.get();
                int idx = ((java.lang.Integer)outer.selectedIdxSM.get()).intValue();
                if (idx < arr.size() - 1)
                {
                    SPResultCol col = arr.get(idx);
                    arr = arr.remove(idx);
                    arr = arr.insert(idx + 1, col);
                    outer.parametersSM.set(arr);
                    outer.updateSelectedIdx();
                }
            }
            public MoveDownProc(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// The down state depends on both selectedIdxSM and parametersSM, so it cannot be a
        /// FilterModel over one model. A SimpleModel is seeded with the current value, and one
        /// updater proc is registered as a listener on both models; the registrations are kept in
        /// the disposer.
        /// </summary>
        private Model getDownEnabled()
        {
            UserQueryParamsStep This = this;
            SimpleModel downEnabledSM = new SimpleModel(This.isDownEnabled());
            Proc proc = This.updateDownEnabledProc(downEnabledSM);
            This.disposer.add(This.selectedIdxSM.getModel().addListener(proc));
            This.disposer.add(This.parametersSM.getModel().addListener(proc));
            return downEnabledSM.getModel();
        }

        /// <summary>
        /// Builds the listener that recomputes the down state into the given model.
        /// </summary>
        private Proc updateDownEnabledProc(SimpleModel downEnabledSM)
        {
            return new DownEnabledUpdater(this, downEnabledSM);
        }

        /// <summary>
        /// Listener proc that rewrites downEnabledSM whenever the index or the parameter array
        /// changes.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class DownEnabledUpdater : Proc
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryParamsStep outer;
			[JavaFlags(16)]
			public readonly SimpleModel downEnabledSM;
            public virtual void run()
            {
                downEnabledSM.set(outer.isDownEnabled());
            }
            public DownEnabledUpdater(UserQueryParamsStep outer, SimpleModel downEnabledSM)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
                this.downEnabledSM = downEnabledSM;
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// True only for a real selection that is not the last row. For example, with 3 parameters,
        /// indexes 0 and 1 give true, and 2 or -1 give false; an empty array always gives false.
        /// </summary>
        private java.lang.Boolean isDownEnabled()
        {
            int selIdx = ((java.lang.Integer)selectedIdxSM.get()).intValue();
            SPResultColArray parameters = (SPResultColArray)parametersSM.get();
            java.lang.Boolean result;
            if (selIdx != -1 && selIdx < parameters.size() - 1)
            {
                result = java.lang.Boolean.TRUE;
            }
            else
            {
                result = java.lang.Boolean.FALSE;
            }
            return result;
        }

        /// <summary>
        /// Parameter list action: rows come from parametersSM, turned into an SPResultCol[] by
        /// ParamsArrayFilter and each shown through ParamListFilter; the selection is bound to
        /// selectedSM, clicks run ParamSelectedProc, and the list is always enabled.
        /// </summary>
        private ListAction getListAction()
        {
            ListFilter filter = new ParamListFilter(this);
            Filter procedure = new ParamsArrayFilter(this);
            ArgProc run = new ParamSelectedProc(this);
            return new ListAction(run, CompsHelper.MODEL_TRUE, selectedSM.getModel(), new FilterModel(parametersSM.getModel(), procedure), filter);
        }
        [JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class ParamListFilter : ListFilter
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryParamsStep outer;
            /// <summary>
            /// Shows a parameter as its name, " : ", and its localized type name, with " [+]" added
            /// for key columns; a key column named ID of String type shows as "ID : " plus the
            /// String type's name plus " [+]".
            /// </summary>
            public virtual ListItem convert(System.Object o)
            {
                SPResultCol col = (SPResultCol)o;
                string name = col.getName();
                name = name + " : " + TypeHelper.getDataTypeName(col.getType().getType(), outer.dictionary) + (!col.getIsKeyCol() ? "" : " [+]");
                return ListItem.create(name, null, null, null);
            }
            public ParamListFilter(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        [JavaFlags(32)]
        [JavaInterfaces("1;ocean/models/Filter;")]
        [InnerAttribute]
        public class ParamsArrayFilter : Filter
        {
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UserQueryParamsStep outer;
            /// <summary>
            /// Turns the shared SPResultColArray into a plain array for the list through getAll.
            /// </summary>
            public virtual System.Object filter(System.Object o)
            {
                SPResultColArray cols = (SPResultColArray)o;
                return getAll(cols);
            }
            public ParamsArrayFilter(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class ParamSelectedProc : ArgProc
        {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserQueryParamsStep outer;
            /// <summary>
            /// Passes null as the array, so clicking a row changes only the selection and leaves
            /// parametersSM as it is.
            /// </summary>
            public virtual void run(System.Object param)
            {
                outer.setSelected((ObjectOption)param, null);
            }
            public ParamSelectedProc(UserQueryParamsStep outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Sets the selection in a fixed order. A selected column moves the combo box to that
        /// column's type; none leaves the datatype as it was; any other option is passed to
        /// Err.errM and the result is thrown before anything is changed. A non-null array replaces
        /// the parameters before selectedSM and the index are set, so the index is looked up in the
        /// new array.
        /// </summary>
        private void setSelected(ObjectOption selected, SPResultColArray colsOrNull)
        {
            UserQueryParamsStep This = this;
            if (selected.isValue())
            {
                SPResultCol selCol = (SPResultCol)selected.asValue();
                This.selectedDatatypeSM.set(selCol.getType().getType());
            }
            else if (!selected.isNone())
            {
                throw Err.errM(selected);
            }
            if (colsOrNull != null)
            {
                This.parametersSM.set(colsOrNull);
            }
            This.selectedSM.set(selected);
            This.updateSelectedIdx();
        }
        /// <summary>
        /// Copies the array's entries in order into a new SPResultCol[] of the same size; an empty
        /// array gives an empty result.
        /// </summary>
        private static System.Object getAll(SPResultColArray colArr)
        {
            int size = colArr.size();
            SPResultCol[] colls = new SPResultCol[size];
            for (int i = 0; i < size; i++)
            {
                colls[i] = colArr.get(i);
            }
            return colls;
        }
        /// <summary>
        /// The next step receives the same parametersSM, retrieveOnNextSM and other shared models,
        /// so edits made here carry over; its constructor takes the models in a different order
        /// from the previous step's.
        /// </summary>
        public virtual WizardStep getNext()
        {
            return new UserQueryColumnsStep(parentComp, cFactory, dictionary, dataSource, checker, stateM, parametersSM, resultSM, retrieveOnNextSM, driverInfoSM, querySM, queryNameSM, editMode, exprTextFunc, fArgsDialog, errorDialog);
        }

        /// <summary>
        /// Going back also passes the shared models, so the edit step sees the reordered and
        /// retyped parameters.
        /// </summary>
        public virtual WizardStep getPrev()
        {
            return new UserQueryEditStep(parentComp, cFactory, dictionary, dataSource, checker, stateM, driverInfoSM, querySM, queryNameSM, parametersSM, resultSM, retrieveOnNextSM, editMode, exprTextFunc, fArgsDialog, errorDialog);
        }

        /// <summary>
        /// Next is always enabled, since this step leaves the parameters in a usable state at every
        /// point.
        /// </summary>
        public virtual Model getNextEnabled()
        {
            return new ConstModel(java.lang.Boolean.TRUE);
        }

        public virtual Model getPrevEnabled()
        {
            return CompsHelper.MODEL_TRUE;
        }

        /// <summary>
        /// OK follows the validity the dialog engine reports for this step's content.
        /// </summary>
        public virtual Model getOkEnabled()
        {
            return engine.getValidGetter();
        }

        public virtual CompHandle getHeader()
        {
            return engine.getHeaderPanel();
        }

        public virtual CompHandle getContent()
        {
            return engine.getContentPanel();
        }

        /// <summary>
        /// Returns the parameter list's focus transfer, set while the panel was built in the
        /// constructor.
        /// </summary>
        public virtual Proc tryGetInitialFocusTransfer()
        {
            return initialFocusTransfer;
        }

        /// <summary>
        /// Returns null, so no further step is opened after OK from here.
        /// </summary>
        public virtual WizardStep tryGetAfterOk()
        {
            return null;
        }

        /// <summary>
        /// Releases the dialog engine built in the constructor.
        /// </summary>
        public virtual void dispose()
        {
            engine.dispose();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
