/*
 * Shows a modal OK/Cancel dialog for creating or editing a filtered entity, which has a name, a
 * base entity, a boolean filter expression and two copy flags. All inputs live in one
 * FilterEntInputs value held in a SimpleModel. Each field's getter is a FilterModel projection of
 * that value, and each setter proc reads the value, replaces one field and stores the result back.
 * The environment for the expression is derived from the base entity through envM, which feeds
 * both the expression creator and the final check done through FilterEntExprHelper. In edit mode
 * the name and base are fixed labels and only the expression can change; in create mode all three
 * are inputs and the copy flags are shown too.
 */
namespace genrap.ui.appLogic.mgrs {

using System;
using ocean.models;
using genrap.lang.helpers;
using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.ui.lang;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.mgrs.types;

using SimpleModel = ocean.models.SimpleModel;
using CheckBoxGroup = genrap.ui.appLogic.comps.CheckBoxGroup;
using CheckBox = genrap.ui.appLogic.comps.CheckBoxGroup.CheckBox;
using ValidationResult = genrap.ui.appLogic.dialog.ValidationResult;
using FilterEntInputs = genrap.ui.appLogic.mgrs.types.FilterEntInputs;

/// <summary> Dialog do definiowania filtra na encji <code>FilterEnt</code>.</summary>
public class FilterEntDialog {
    
    /// <summary> Tworzy i wyœwietla dialog wpisania filtra na encji. Jeœli
    /// tworzony jest nowy filtr, jest wypelniany domyœlnymi danymi:
    /// nazwa - pusta, bazowa encja - encja <code>entOrNull</code>, jeœli
    /// nie jest <code>null</code>; w przeciwnym razie pierwsza z
    /// <code>entitiesM</code>, flagi kopiowanie properties i relacji
    /// s¹ <code>true</code>.
    /// Ustawione s¹ warunki, jakie musi spe³niaæ nazwa - musi byæ niepusta
    /// i unikalna (warunki unikalnoœci sprawdzane za chwilê wszystkie filtry
    /// dost¹pu zostan¹ przekazane do schematu - schemat sprawdzi warunki
    /// poprawnoœci filtra na sobie.
    /// Przy edycji filtra pola - baza i filtr - uzupe³niane danymi z
    /// definicji filtra. Jeœli wyra¿eniem nie mo¿na nadaæ typu
    /// <code>BOOLEAN</code>, informacja wyœwietlana jest w oknie komunikatów
    /// z proœb¹ o poprawê.
    /// @since 01/24/2001</summary>
    public static FilterEntResult show(ParentComp pc, CompsFactory cFactory, FilterEntExprHelper helper, ErrorDialog errDialog, ocean.models.Model entitiesM, Dictionary dictionary, genrap.odl.intf.types.expr.EntityRef entOrNull, genrap.ufn.intf.types.UFNames ufn, ocean.models.Model ufsConfM, genrap.odl.intf.types.erschema.EntWithFilter entFilterOrNull, bool isXml, ExpressionCreatorFactory ecFactory) {
            
        // The constructor does all the wiring. The title below depends only on whether an existing
        // filter was passed, which is the same test that turns on edit mode.
        FilterEntDialog fed = new FilterEntDialog(pc, cFactory, helper, errDialog, entitiesM, dictionary, entOrNull, ufn, ufsConfM, entFilterOrNull, isXml, ecFactory);
        Model titleM = entFilterOrNull != null ? dictionary.get(TitleDictLabelKeys.getFilterEntEdit()) : dictionary.get(TitleDictLabelKeys.getFilterEnt());
        return fed.doShow(titleM);
    }
    
    /// <summary>
    /// Field assignment order matters. helper, dictionary and entitiesM must be set before
    /// createFilterEntInputsSM, which pretty-prints, reads labels and may take the default entity.
    /// ecFactory and ufsConfM must be set before fillMainPanel builds the expression creator
    /// button.
    /// </summary>
    private FilterEntDialog(ParentComp pc, CompsFactory cFactory, FilterEntExprHelper helper, ErrorDialog errDialog, ocean.models.Model entitiesM, Dictionary dictionary, genrap.odl.intf.types.expr.EntityRef entOrNull, genrap.ufn.intf.types.UFNames ufn, ocean.models.Model ufsConfM, genrap.odl.intf.types.erschema.EntWithFilter entFilterOrNull, bool isXml, ExpressionCreatorFactory ecFactory) {
            
        this.pc = pc;
        this.cFactory = cFactory;
        this.helper = helper;
        this.errDialog = errDialog;
        this.dictionary = dictionary;
        this.ufsConfM = ufsConfM;
        // ufnIntf is created here rather than passed in; UfNameListFilter uses it with ufn to
        // label the entities in the base-entity drop-down.
        ufnIntf = genrap.ufn.UFNFactory.create();
        this.ufn = ufn;
    
        // dbq is true exactly when an existing filter is being edited; isEdit returns it and every
        // mode switch in the class goes through isEdit.
        dbq = entFilterOrNull != null;
        this.entitiesM = entitiesM;
        this.isXml = isXml;
    
        // This is the single source of truth for all inputs. Setter procs write to
        // entFilterInputsSM, while readers go through entFilterInputsM and the getters built on
        // it.
        entFilterInputsSM = createFilterEntInputsSM(entOrNull, entFilterOrNull);
        // InputsEqualsComparator compares snapshots with FilterEntInputs.eq, so two values with
        // the same fields count as equal for this model.
        entFilterInputsM = new CachedModelBeta(entFilterInputsSM.getModel(), new InputsEqualsComparator(this));
        this.ecFactory = ecFactory;

        // Each getter projects one field of the current FilterEntInputs: the name StringInput, the
        // base EntityRef, the expression StringInput and the two flags boxed as java.lang.Boolean.
        nameGetter = new CachedModelBeta(new ocean.models.FilterModel(entFilterInputsM, new NameFilter(this)), ocean.common.Comparators.getEqualsComparator());
        baseNameGetter = new CachedModelBeta(new ocean.models.FilterModel(entFilterInputsM, new BaseNameFilter(this)), ocean.common.Comparators.getEqualsComparator());
        filterExprGetter = new CachedModelBeta(new ocean.models.FilterModel(entFilterInputsM, new FilterExprFilter(this)), ocean.common.Comparators.getEqualsComparator());
        copyPropsGetter = new CachedModelBeta(new ocean.models.FilterModel(entFilterInputsM, new CopyPropsFilter(this)), ocean.common.Comparators.getEqualsComparator());
        copyRelsGetter = new CachedModelBeta(new ocean.models.FilterModel(entFilterInputsM, new CopyRelsFilter(this)), ocean.common.Comparators.getEqualsComparator());
        // envM is derived from baseNameGetter. Choosing another base entity therefore yields a new
        // environment from mkEnv, and the expression creator and tryGetFilterExpr both read it.
        envM = new ocean.models.CachedModel(new ocean.models.FilterModel(baseNameGetter, new EnvFilter(this)), ocean.common.Comparators.getEqualsComparator());
    
        Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
        // content must exist before fillMainPanel, because the input fields built there receive it
        // as an argument.
        content = createDialogContent(panel, dictionary, entFilterOrNull);
        fillMainPanel(panel);
        // This runs after fillMainPanel, because addInputs or addFilterExprField sets
        // initialFocusTransfer there. Without either, it stays CompsHelper.EMPTY_PROC.
        content.setInitialFocusTransfer(initialFocusTransfer);
    }

    /// <summary>
    /// Builds the dialog header. A new filter gets the plain header, and an edited filter gets the
    /// edit header with the filter's name passed in as a constant model argument.
    /// </summary>
    private static DialogContent createDialogContent(Panel panel, Dictionary dict, genrap.odl.intf.types.erschema.EntWithFilter entFilterOrNull) {
        DialogContent result;
        if (entFilterOrNull == null) {
            result = new DialogContent(dict.get(HeaderDictLabelKeys.getFilterEnt()), panel.getHandle());
        } else {
            Model nameM = new ocean.models.ConstModel(entFilterOrNull.getName());
            result = new DialogContent(dict.get(HeaderDictLabelKeys.getFilterEntEdit(), nameM), panel.getHandle());
        }
        return result;
    }

    /// <summary>
    /// The layout depends on the mode. In edit mode the name label goes on the outer panel above an
    /// inner panel that holds the base label and the expression field. In create mode the inner
    /// panel holds one edit group with all three inputs. The copy checkboxes are added below only
    /// when creating.
    /// </summary>
    private void fillMainPanel(Panel panel) {
        FilterEntDialog fd = this;
        Panel filterEntPanel = FrameworkCreator.createPanel(new UniLayout(1, 3, 0, 10));
        if (fd.isEdit()) {
            fd.addNameLabel(panel);
            fd.addBaseNameLabel(filterEntPanel);
            fd.addFilterExprField(filterEntPanel);
        } else {
            fd.addInputs(filterEntPanel);
        }
        CompsHelper.addToPanel(panel, filterEntPanel.getHandle());
        if (!fd.isEdit()) {
            fd.addCopyOptions(panel);
        }
    }

    /// <summary>
    /// Reads the name once through getAnything, so text is shown whatever its validation state.
    /// Prompt and name are joined by a space, for example a prompt "Name:" and the name Orders give
    /// "Name: Orders". The label is a ConstModel, so it does not follow later changes to the
    /// inputs.
    /// </summary>
    private void addNameLabel(Panel panel) {
        String namePrompt = (String)dictionary.get(LabelDictLabelKeys.getFilterEntName()).get();
        String name = getAnything((StringInput)nameGetter.get());
        String value = namePrompt + ' ' + name;
        Model valueM = new ocean.models.ConstModel(value);
        CompsHelper.addToPanel(panel, cFactory.createTextLabel(valueM));
    }
    
    /// <summary>
    /// Wraps UniqueNameValidator with the dictionary label naming the object. The result is passed
    /// to the name input in addInputs.
    /// </summary>
    private StringValidator createNameValidator() {
        return ValidatorHelper.getStringValidator(new UniqueNameValidator(this), dictionary.get(OtherlabelDictLabelKeys.getFilterEntNameObject()), dictionary);
    }
    
    /// <summary>
    /// Shows the base entity's name as a fixed label, read once from baseNameGetter when the panel
    /// is built.
    /// </summary>
    private void addBaseNameLabel(Panel panel) {
        String basePrompt = (String)dictionary.get(LabelDictLabelKeys.getFilterEntBaseName()).get();
        String baseName = ((genrap.odl.intf.types.expr.EntityRef)baseNameGetter.get()).getEntityName();
        String value = basePrompt + ' ' + baseName;
        Model valueM = new ocean.models.ConstModel(value);
        CompsHelper.addToPanel(panel, cFactory.createTextLabel(valueM));
    }
    
    /// <summary>
    /// Builds the create-mode group of name, base drop-down and expression inputs. The drop-down
    /// lists entitiesM, labelled by UfNameListFilter. Its current selection is baseNameGetter
    /// wrapped as an ObjectOption by BaseEntOptionFilter. A user's choice passes through
    /// SetBaseNameFromOptionProc into SetBaseNameProc, which updates the shared inputs and so also
    /// envM.
    /// </summary>
    private void addInputs(Panel panel)
    {
        FilterEntDialog fd = this;
        InputField.Array inputs = InputField.Array.EMPTY;
        ocean.common.ArgProc setNameAP = new SetNameProc(this);
        InputField nameInput = InputField.createStr(nameGetter, setNameAP, dictionary.get(LabelDictLabelKeys.getFilterEntName()), createNameValidator(), genrap.ui.framework.types.CharGraphicUnit.create(NAME_EDIT_BOX_SIZE), TRUE_MODEL, ToStringFilterHelper.getFromAny(), content);
        ocean.common.ArgProc setBaseNameAP = new SetBaseNameProc(this);
        ListFilter ufnNamesFilter = new UfNameListFilter(this);
        Model baseEntsListM = new ocean.models.FilterModel(baseNameGetter, new BaseEntOptionFilter(this));
        ocean.common.ArgProc baseEntsListHandler = new SetBaseNameFromOptionProc(this, setBaseNameAP);
        InputField baseNameInput = InputField.createDropDown(baseEntsListM, baseEntsListHandler, dictionary.get(LabelDictLabelKeys.getFilterEntBaseName()), genrap.ui.framework.types.CharGraphicUnit.create(ENTS_COMBO_SIZE), TRUE_MODEL, ufnNamesFilter, entitiesM);
        InputField filterExprInput = fd.createFilterExprInput();
        inputs = inputs.add(nameInput);
        inputs = inputs.add(baseNameInput);
        inputs = inputs.add(filterExprInput);
        CompHandle editBox = EditBox.createGroup(cFactory, inputs);
        // Initial focus goes to the whole edit group, so the first input of the group can receive
        // it when the dialog opens.
        if (!fd.isEdit()) {
            initialFocusTransfer = editBox.getFocusTransfer();
        }

        CompsHelper.addToPanel(panel, editBox);
    }

    /// <summary> Tworzy przycisk s³u¿¹cy do definiowania wyra¿enia filtra.
    /// @since 01/02/2002</summary>
    /// <param name="filterExprSetter">metoda ustawiaj¹ca bie¿¹cy tekst w polu do wpisania
    /// wyra¿enia filtra
    /// </param>
    /// <returns> przycisk s³u¿¹cy do definiowania filtra
    /// </returns>
    private CompHandle mkExprCreatorButton(ocean.common.ArgProc filterExprSetter) {
            
        // The creator is seeded with the current expression text, converted from the StringInput
        // by INPUT_TO_STRING_FILTER. It uses an environment built from envM and ufsConfM, and it
        // asks for a boolean-typed expression. When the user finishes, FilterExprCreatedCallback
        // writes the text back through filterExprSetter.
        ExpressionCreatorMM callback = new FilterExprCreatedCallback(this, filterExprSetter);
        Model filterExprM = new ocean.models.FilterModel(filterExprGetter, INPUT_TO_STRING_FILTER);
        ExpressionCreatorMgr exprCreatorMgr = new ExpressionCreatorMgr(filterExprM, callback, pc, cFactory, TRUE_MODEL, dictionary, ecFactory.create(envM, ufsConfM), ExpressionCreatorReturnType.createBoolean());

        genrap.ui.compLib.@base.Action creatorAction = exprCreatorMgr.creatorAction;
        // The toolbar button only triggers the creator's action; its second argument is the empty
        // proc.
        return cFactory.createToolbarButton(creatorAction, CompsHelper.EMPTY_PROC);
    }

    /// <summary>
    /// Shared by both modes. The same SetFilterExprProc instance goes to the text field and to the
    /// creator button, so typed text and generated text both end up in the expression field of
    /// FilterEntInputs.
    /// </summary>
    private InputField createFilterExprInput()
    {
        FilterEntDialog fd = this;
        ocean.common.ArgProc setFilterExprAP = new SetFilterExprProc(this);
        CompHandle exprCreatorButton = fd.mkExprCreatorButton(setFilterExprAP);
        // Unlike the name validator, this one has no custom validator, only the object label.
        // Whether the text is a valid expression is decided later by tryGetFilterExpr.
        StringValidator filterValidator = ValidatorHelper.getStringValidator(dictionary.get(OtherlabelDictLabelKeys.getFilterEntFilterObject()), dictionary);
        return InputField.createStrWithNeighbour(filterExprGetter, setFilterExprAP, dictionary.get(LabelDictLabelKeys.getFilterEntFilter()), filterValidator, genrap.ui.framework.types.CharGraphicUnit.create(FILTER_EDIT_BOX_SIZE), TRUE_MODEL, ToStringFilterHelper.getFromAny(), content, exprCreatorButton);
    }

    /// <summary>
    /// Used only in edit mode. The expression field is the one editable input there, so it takes
    /// the initial focus.
    /// </summary>
    private void addFilterExprField(Panel panel) {
        FilterEntDialog fd = this;
        InputField filterInput = fd.createFilterExprInput();
        CompHandle filterExprField = EditBox.create(cFactory, filterInput);
        if (fd.isEdit()) {
            initialFocusTransfer = filterExprField.getFocusTransfer();
        }
        CompsHelper.addToPanel(panel, filterExprField);
    }
    
    /// <summary>
    /// Adds two checkboxes under a common header. Each reads its flag as a java.lang.Boolean from
    /// its getter and writes through its set proc. When isXml is true, the relations label gets the
    /// dictionary warning text as an argument; otherwise it gets BLANK_TEXT_MODEL.
    /// </summary>
    private void addCopyOptions(Panel panel) {
        CheckBox copyPropsCB = new CheckBox(CheckBoxHelper.getCheckBoxAction(copyPropsGetter, new SetCopyPropsProc(this), dictionary.get(OtherlabelDictLabelKeys.getFilterEntCopyProperties()), TRUE_MODEL), null);
        CheckBox copyRelsCB = new CheckBox(CheckBoxHelper.getCheckBoxAction(copyRelsGetter, new SetCopyRelsProc(this), dictionary.get(OtherlabelDictLabelKeys.getFilterEntCopyRelations(), !isXml ? BLANK_TEXT_MODEL : dictionary.get(OtherlabelDictLabelKeys.getFilterEntCopyRelationsWarning())), TRUE_MODEL), null);
        CheckBoxGroup.CheckBox[] checkBoxes = {copyPropsCB, copyRelsCB};
        CompsHelper.addToPanel(panel, CheckBoxGroup.create(cFactory, dictionary.get(LabelDictLabelKeys.getFilterEntCopyHeader()), checkBoxes));
    }
    
    /// <summary>
    /// Returns the first entity of entitiesM, for example A from [A, B]. If the list is empty, it
    /// returns an EntityRef created from an empty name. entitiesM must hold an EntityRef array, or
    /// the cast fails.
    /// </summary>
    private genrap.odl.intf.types.expr.EntityRef getDefaultEnt()
    {
        genrap.odl.intf.types.expr.EntityRef[] ents = (genrap.odl.intf.types.expr.EntityRef[])entitiesM.get();
        genrap.odl.intf.types.expr.EntityRef firstEntOrNull = ents.Length == 0 ? null : ents[0];
        return firstEntOrNull == null ? genrap.odl.intf.types.expr.EntityRef.create("") : firstEntOrNull;
    }
    
    /// <summary>
    /// Builds the initial inputs. For an edited filter, the name and expression start valid, and
    /// the expression is pretty-printed against an environment of its base entity. For a new
    /// filter, both start syntactically invalid with an "empty" message, and the base is entOrNull
    /// or else getDefaultEnt. In both branches the two copy flags are set to true.
    /// </summary>
    private ocean.models.SimpleModel createFilterEntInputsSM(genrap.odl.intf.types.expr.EntityRef entOrNull, genrap.odl.intf.types.erschema.EntWithFilter entFilterOrNull)
    {
        FilterEntDialog fd = this;
        if (entFilterOrNull != null) {
            genrap.odl.intf.types.erschema.EntWithFilter entFilter = entFilterOrNull;
            StringInput nameSI = StringInput.createValid(entFilter.getName());
            genrap.odl.intf.types.expr.EntityRef baseErsName = genrap.odl.intf.types.expr.EntityRef.create(entFilter.getBaseEntFilter().getBaseName());
            String filterStr = helper.prettyPrintValueExpr(entFilter.getBaseEntFilter().getExpr(), mkEnv(baseErsName));
            StringInput filterSI = StringInput.createValid(filterStr);
            FilterEntInputs fldi = FilterEntInputs.create(nameSI, baseErsName, filterSI, true, true);
            return new ocean.models.SimpleModel(fldi);
        } else {
            StringInput nameSI = StringInput.createSynInvalid(createInitInvalid(dictionary.get(OtherlabelDictLabelKeys.getFilterEntNameObject())));
            StringInput filterSI = StringInput.createSynInvalid(createInitInvalid(dictionary.get(OtherlabelDictLabelKeys.getFilterEntFilterObject())));
            genrap.odl.intf.types.expr.EntityRef initEnt = entOrNull == null ? fd.getDefaultEnt() : entOrNull;
            FilterEntInputs fldi = FilterEntInputs.create(nameSI, initEnt, filterSI, true, true);
            return new ocean.models.SimpleModel(fldi);
        }
    }
    
    /// <summary>
    /// Builds the Invalid used for empty initial fields. Its message is the dictionary's "empty"
    /// text for the given subject label, and its value is an empty string.
    /// </summary>
    private genrap.ui.appLogic.dialog.types.Invalid createInitInvalid(ocean.models.Model subject)
    {
        Model emptyMessage = genrap.ui.appLogic.dialog.DialogHelper.getEmpty(subject, dictionary);
        return genrap.ui.appLogic.dialog.types.Invalid.create((String)emptyMessage.get(), "");
    }
    
    /// <summary>
    /// OkCancelDialog.show receives CheckExprCloseHandler, which can block closing while the
    /// expression fails to check. After the dialog returns, OK builds the result and CANCEL gives a
    /// cancel result. Any other DialogResult raises through Err.errM.
    /// </summary>
    private FilterEntResult doShow(Model titleM)
    {
        FilterEntDialog fd = this;
        CheckExprCloseHandler ch = new CheckExprCloseHandler(this);
        
        DialogResult dialogResult = OkCancelDialog.show(pc, cFactory, titleM, content, ch, dictionary);
        FilterEntResult result;
        if (dialogResult.isOK())
            result = fd.getResult();
        else if (dialogResult.isCANCEL())
            result = FilterEntResult.createCancel();
        else
            throw ocean.common.Err.errM(dialogResult);
        return result;
    }
    
    /// <summary>
    /// Takes the raw expression text in any validation state and checks it against the current base
    /// entity's environment from envM. The check goes through helper.tryCheckExpr; callers treat a
    /// null return as failure.
    /// </summary>
    private genrap.odl.intf.types.expr.ValueExpr tryGetFilterExpr()
    {
        String filterStr = getAnything((StringInput)filterExprGetter.get());
        genrap.odl.intf.types.query.ExtendedEnv filterExprEnv = (genrap.odl.intf.types.query.ExtendedEnv)envM.get();
        return helper.tryCheckExpr(filterStr, filterExprEnv);
    }
     
    /// <summary>
    /// Checks the expression again when building the result. CheckExprCloseHandler performs the
    /// same check when the dialog closes, and if it returns null here the result is a cancel rather
    /// than an error. The name goes through InputHelper.getString, and the base is stored by entity
    /// name only.
    /// </summary>
    private FilterEntResult getResult()
    {
        FilterEntDialog fd = this;
        FilterEntInputs fldi = (FilterEntInputs)entFilterInputsM.get();
        genrap.odl.intf.types.expr.ValueExpr filterExpr = fd.tryGetFilterExpr();
        if (filterExpr == null) 
            return FilterEntResult.createCancel();
        String name = InputHelper.getString(fldi.getName());
        String baseName = fldi.getBaseName().getEntityName();
        bool copyProperties = fldi.getCopyProperties();
        bool copyRelations = fldi.getCopyRelations();
        return FilterEntResult.createOk(genrap.ui.appLogic.mgrs.types.FilterEnt.create(name, baseName, filterExpr, copyProperties, copyRelations));
    }
    
    /// <summary>
    /// Builds an expression environment holding exactly one stack item. That item is the entity
    /// itself, identified by the entity's own name, with no items, no previous element and no
    /// attached last argument. Query params, value params and the expression dictionary are all
    /// empty. An entity Orders, for example, is referred to by the identifier Orders.
    /// </summary>
    private static genrap.odl.intf.types.query.ExtendedEnv mkEnv(genrap.odl.intf.types.expr.EntityRef ent)
    {
        genrap.odl.intf.types.query.QueryEnv queryEnv = genrap.odl.intf.types.query.QueryEnv.create(genrap.odl.intf.types.query.EnvStack.EMPTY.add(genrap.odl.intf.types.query.EnvStackItem.create(genrap.odl.intf.types.query.EnvItem.createEntity(genrap.odl.intf.types.query.EntityRefOption.createEntity(ent)), genrap.odl.intf.types.query.EnvItems.EMPTY, genrap.odl.intf.types.query.EnvIdent.createIdent(ent.getEntityName()), genrap.odl.intf.types.query.PrevElem.createNone(), null)), genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY);
        return genrap.odl.intf.types.query.ExtendedEnv.create(queryEnv, genrap.odl.intf.types.query.ExprDict.EMPTY);
    }
    
    /// <summary>
    /// dbq is fixed in the constructor, so the mode never changes while the dialog is open.
    /// </summary>
    private bool isEdit()
    {
        return dbq;
    }
    
    /// <summary>
    /// Extracts the text from a StringInput in each of the three states it checks: valid,
    /// semantically invalid or syntactically invalid. Any other state raises through Err.errM. This
    /// lets labels, the expression creator and tryGetFilterExpr read what the user typed even when
    /// it failed validation.
    /// </summary>
    private static String getAnything(StringInput si)
    {
        if (si.isValid())
            return si.asValid();
        if (si.isSemInvalid())
            return si.asSemInvalid().getValue();
        if (si.isSynInvalid())
            return si.asSynInvalid().getValue();
        throw ocean.common.Err.errM(si);
    }
    
    /// <summary>
    /// Filter form of getAnything, used as INPUT_TO_STRING_FILTER to feed the expression creator
    /// plain text.
    /// </summary>
    public class InputToStringFilterHelper : ocean.models.Filter
    {
        public InputToStringFilterHelper()
        {
        }
        public Object filter(Object o)
        {
            return getAnything((StringInput)o);
        }
    }
    /// <summary>
    /// Equality used by entFilterInputsM. Both arguments are cast to FilterEntInputs and compared
    /// with eq, so any other type throws. Like the other nested classes, it keeps the dialog in
    /// enclosingInstance through InitBlock.
    /// </summary>
    public class InputsEqualsComparator : ocean.common.EqualsComparator
    {
        private void InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public InputsEqualsComparator(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public bool compare(Object o1, Object o2)
        {
            return ((genrap.ui.appLogic.mgrs.types.FilterEntInputs)o1).eq((genrap.ui.appLogic.mgrs.types.FilterEntInputs)o2);
        }
    }
    /// <summary>
    /// Projects the name StringInput out of the shared inputs; nameGetter is built on it.
    /// </summary>
    public class NameFilter : ocean.models.Filter
    {
        private void InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public NameFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public Object filter(Object o)
        {
            return ((genrap.ui.appLogic.mgrs.types.FilterEntInputs)o).getName();
        }
    }
    /// <summary>
    /// Projects the base EntityRef; baseNameGetter is built on it, and envM derives from that
    /// getter.
    /// </summary>
    public class BaseNameFilter : ocean.models.Filter
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public BaseNameFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public Object filter(Object o)
        {
            return ((genrap.ui.appLogic.mgrs.types.FilterEntInputs)o).getBaseName();
        }
    }
    /// <summary>
    /// Projects the expression StringInput; filterExprGetter is built on it.
    /// </summary>
    public class FilterExprFilter : ocean.models.Filter
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public FilterExprFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public Object filter(Object o)
        {
            return ((genrap.ui.appLogic.mgrs.types.FilterEntInputs)o).getFilterExpr();
        }
    }
    /// <summary>
    /// Boxes the properties flag as java.lang.Boolean, the form the checkbox model reads and
    /// SetCopyPropsProc unboxes.
    /// </summary>
    public class CopyPropsFilter : ocean.models.Filter
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public CopyPropsFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public Object filter(Object o)
        {
            return new java.lang.Boolean(((genrap.ui.appLogic.mgrs.types.FilterEntInputs)o).getCopyProperties());
        }
    }
    /// <summary>
    /// Boxes the relations flag as java.lang.Boolean for the relations checkbox.
    /// </summary>
    public class CopyRelsFilter : ocean.models.Filter
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public CopyRelsFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public Object filter(Object o)
        {
            return new java.lang.Boolean(((genrap.ui.appLogic.mgrs.types.FilterEntInputs)o).getCopyRelations());
        }
    }
    /// <summary>
    /// Turns the current base EntityRef into an ExtendedEnv via mkEnv; envM is built on this
    /// filter.
    /// </summary>
    public class EnvFilter : ocean.models.Filter
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public EnvFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public Object filter(Object o)
        {
            genrap.odl.intf.types.expr.EntityRef ent = (genrap.odl.intf.types.expr.EntityRef)o;
            return mkEnv(ent);
        }
    }
    /// <summary>
    /// In edit mode every name passes, since the name is not editable there. Otherwise
    /// helper.checkUniqueEntName decides. A taken name becomes semantically invalid with the
    /// wrong-name message while keeping the typed value.
    /// </summary>
    public class UniqueNameValidator : genrap.ui.appLogic.dialog.Validator
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public UniqueNameValidator(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public ValidationResult validate(Object o)
        {
            String value = (String)o;
            return (Enclosing_Instance.isEdit() || Enclosing_Instance.helper.checkUniqueEntName(value)) ? ValidationResult.createValid(value) : ValidationResult.createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidString.create((String)Enclosing_Instance.dictionary.get(MessageDictLabelKeys.getFilterEntWrongName()).get(), value));
        }
    }
    /// <summary>
    /// Reads the current inputs from entFilterInputsSM, replaces only the name and stores the new
    /// value, so the other fields keep their values.
    /// </summary>
    public class SetNameProc : ocean.common.ArgProc
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public SetNameProc(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public void  run(Object o)
        {
            genrap.ui.appLogic.dialog.types.StringInput si = (genrap.ui.appLogic.dialog.types.StringInput)o;
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiOld = (genrap.ui.appLogic.mgrs.types.FilterEntInputs)Enclosing_Instance.entFilterInputsSM.get();
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiNew = fldiOld.setName(si);
            Enclosing_Instance.entFilterInputsSM.set(fldiNew);
        }
    }
    /// <summary>
    /// Replaces only the base entity. Through baseNameGetter this also changes envM, so later
    /// expression checks use the new entity while the expression text stays as it was.
    /// </summary>
    public class SetBaseNameProc : ocean.common.ArgProc
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public SetBaseNameProc(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public void  run(Object o)
        {
            genrap.odl.intf.types.expr.EntityRef str = (genrap.odl.intf.types.expr.EntityRef)o;
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiOld = (genrap.ui.appLogic.mgrs.types.FilterEntInputs)Enclosing_Instance.entFilterInputsSM.get();
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiNew = fldiOld.setBaseName(str);
            Enclosing_Instance.entFilterInputsSM.set(fldiNew);
        }
    }
    /// <summary>
    /// Labels each entity in the drop-down with the name ufnIntf.getEntityUFName gives for ufn. The
    /// other ListItem arguments are null.
    /// </summary>
    public class UfNameListFilter : ListFilter
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public UfNameListFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public virtual genrap.ui.compLib.types.ListItem convert(Object o)
        {
            genrap.odl.intf.types.expr.EntityRef ent = (genrap.odl.intf.types.expr.EntityRef)o;
            return genrap.ui.compLib.types.ListItem.create(Enclosing_Instance.ufnIntf.getEntityUFName(Enclosing_Instance.ufn, ent), null, null, null);
        }
    }
    /// <summary>
    /// Wraps the current base entity as a value option, so the drop-down shows it as selected.
    /// </summary>
    public class BaseEntOptionFilter : ocean.models.Filter
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public BaseEntOptionFilter(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public Object filter(Object o)
        {
            genrap.odl.intf.types.expr.EntityRef ent = (genrap.odl.intf.types.expr.EntityRef)o;
            return genrap.ui.compLib.@base.ObjectOption.createValue(ent);
        }
    }
    /// <summary>
    /// A value option is forwarded as an EntityRef to setBaseNameAP, and a none option leaves the
    /// base unchanged. Any other option raises through Err.errM.
    /// </summary>
    public class SetBaseNameFromOptionProc : ocean.common.ArgProc
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }

        internal ocean.common.ArgProc setBaseNameAP;
        public SetBaseNameFromOptionProc(FilterEntDialog enclosingInstance, ocean.common.ArgProc setBaseNameAP)
        {
            InitBlock(enclosingInstance);
            this.setBaseNameAP = setBaseNameAP;
        }
        public void  run(Object o)
        {
            genrap.ui.compLib.@base.ObjectOption oo = (genrap.ui.compLib.@base.ObjectOption)o;
            if (oo.isValue())
                setBaseNameAP.run((genrap.odl.intf.types.expr.EntityRef)oo.asValue());
            else if (oo.isNone()) { }
            else
                throw ocean.common.Err.errM(oo);
        }
    }
    /// <summary>
    /// Called by the expression creator. The created text is stored as a valid StringInput,
    /// replacing whatever was typed, and is still checked again on close.
    /// </summary>
    public class FilterExprCreatedCallback : genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        internal ocean.common.ArgProc filterExprSetter;
        public FilterExprCreatedCallback(FilterEntDialog enclosingInstance, ocean.common.ArgProc filterExprSetter)
        {
            InitBlock(enclosingInstance);
            this.filterExprSetter = filterExprSetter;
        }
        public void  created(String expression)
        {
            filterExprSetter.run(genrap.ui.appLogic.dialog.types.StringInput.createValid(expression));
        }
    }
    /// <summary>
    /// Replaces only the expression StringInput in the shared inputs. It is used both by the text
    /// field and, through FilterExprCreatedCallback, by the creator.
    /// </summary>
    public class SetFilterExprProc : ocean.common.ArgProc
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public SetFilterExprProc(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public void  run(Object o)
        {
            genrap.ui.appLogic.dialog.types.StringInput si = (genrap.ui.appLogic.dialog.types.StringInput)o;
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiOld = (genrap.ui.appLogic.mgrs.types.FilterEntInputs)Enclosing_Instance.entFilterInputsSM.get();
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiNew = fldiOld.setFilterExpr(si);
            Enclosing_Instance.entFilterInputsSM.set(fldiNew);
        }
    }
    /// <summary>
    /// Unboxes the checkbox's java.lang.Boolean and replaces only the properties flag.
    /// </summary>
    public class SetCopyPropsProc : ocean.common.ArgProc
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public SetCopyPropsProc(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public void  run(Object o)
        {
            java.lang.Boolean copyProps = (java.lang.Boolean)o;
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiOld = (genrap.ui.appLogic.mgrs.types.FilterEntInputs)Enclosing_Instance.entFilterInputsSM.get();
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiNew = fldiOld.setCopyProperties(copyProps.booleanValue());
            Enclosing_Instance.entFilterInputsSM.set(fldiNew);
        }
    }
    /// <summary>
    /// Unboxes the checkbox's java.lang.Boolean and replaces only the relations flag.
    /// </summary>
    public class SetCopyRelsProc : ocean.common.ArgProc
    {
        private void  InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public SetCopyRelsProc(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public void  run(Object o)
        {
            java.lang.Boolean copyRels = (java.lang.Boolean)o;
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiOld = (genrap.ui.appLogic.mgrs.types.FilterEntInputs)Enclosing_Instance.entFilterInputsSM.get();
            genrap.ui.appLogic.mgrs.types.FilterEntInputs fldiNew = fldiOld.setCopyRelations(copyRels.booleanValue());
            Enclosing_Instance.entFilterInputsSM.set(fldiNew);
        }
    }
    /// <summary>
    /// Returning false shows the wrong-expression error and keeps the dialog open. Returning true
    /// lets it close. The check is the same tryGetFilterExpr used by getResult.
    /// </summary>
    public class CheckExprCloseHandler : genrap.ui.compLib.@base.CloseHandler
    {
        private void InitBlock(FilterEntDialog enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
        }
        private FilterEntDialog enclosingInstance;
        public FilterEntDialog Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
            
        }
        public CheckExprCloseHandler(FilterEntDialog enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        public bool close()
        {
            genrap.odl.intf.types.expr.ValueExpr filterExpr = Enclosing_Instance.tryGetFilterExpr();
            if (filterExpr == null) 
            {
                Enclosing_Instance.errDialog.show(Enclosing_Instance.dictionary.get(OtherlabelDictLabelKeys.getMessageError()), Enclosing_Instance.dictionary.get(MessageDictLabelKeys.getFilterEntWrongExpr()));
                return false;
            }
            else
                return true;
        }
    }
    /// <summary>
    /// Callback interface the caller supplies. tryCheckExpr returns null when the text does not
    /// check in the given environment. checkUniqueEntName backs UniqueNameValidator.
    /// prettyPrintValueExpr turns an existing expression back into editable text for edit mode.
    /// </summary>
    public interface FilterEntExprHelper
    {   
        genrap.odl.intf.types.expr.ValueExpr tryCheckExpr(String text, genrap.odl.intf.types.query.ExtendedEnv env);
    
        bool checkUniqueEntName(String entName);

        String prettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env);
    }
    
    private const bool DEFAULT_PROPERTIES_FLAG = true;

    private const bool DEFAULT_RELATIONS_FLAG = true;

    /// <summary>stala dla textfield do wpisania nazwy filtru. </summary>
    private const int NAME_EDIT_BOX_SIZE = 30;

    /// <summary>
    /// Width of the base-entity drop-down, passed to CharGraphicUnit.create.
    /// </summary>
    private const int ENTS_COMBO_SIZE = 20;
    /// <summary>
    /// Width of the expression field, passed to CharGraphicUnit.create.
    /// </summary>
    private const int FILTER_EDIT_BOX_SIZE = 30;

    /// <summary>
    /// Shared constant boolean model passed to every input and checkbox in the same argument
    /// position.
    /// </summary>
    private static readonly ocean.models.Model TRUE_MODEL = new ocean.models.ConstModel(java.lang.Boolean.TRUE);

    /// <summary>
    /// Single shared instance; it has no state of its own.
    /// </summary>
    private static readonly ocean.models.Filter INPUT_TO_STRING_FILTER = new InputToStringFilterHelper();

    /// <summary>
    /// Empty text passed to the relations label when isXml is false.
    /// </summary>
    private static readonly ocean.models.Model BLANK_TEXT_MODEL = new ocean.models.ConstModel("");

    private readonly genrap.ui.compLib.@base.CompsFactory cFactory;

    private readonly genrap.ui.lang.Dictionary dictionary;

    private readonly genrap.ui.framework.ParentComp pc;

    private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory;

    private readonly FilterEntExprHelper helper;

    private readonly ErrorDialog errDialog;

    /// <summary>
    /// Derived from the base entity; it always reflects the base currently held in the shared
    /// inputs.
    /// </summary>
    private readonly ocean.models.Model envM;
    private readonly ocean.models.Model entitiesM;

    private readonly ocean.models.Model ufsConfM;

    private readonly genrap.ufn.intf.UFNIntf ufnIntf;

    private readonly genrap.ufn.intf.types.UFNames ufn;
    private readonly genrap.ui.appLogic.dialog.DialogContent content;

    /// <summary>
    /// Set once in the constructor and read through isEdit.
    /// </summary>
    private readonly bool dbq;
    /// <summary>
    /// Writable holder that the set procs update; entFilterInputsM wraps it for readers.
    /// </summary>
    private readonly ocean.models.SimpleModel entFilterInputsSM;
    private readonly ocean.models.Model entFilterInputsM;

    /// <summary>
    /// Read-only projections of entFilterInputsM, given to input fields and labels as their current
    /// values.
    /// </summary>
    private readonly ocean.models.Model nameGetter;
    private readonly ocean.models.Model baseNameGetter;

    private readonly ocean.models.Model filterExprGetter;

    private readonly ocean.models.Model copyPropsGetter;

    private readonly ocean.models.Model copyRelsGetter;

    private readonly bool isXml;

    /// <summary>
    /// Not readonly, because fillMainPanel assigns it after construction of the fields. The
    /// constructor then hands it to content.
    /// </summary>
    private ocean.common.Proc initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
}
}
