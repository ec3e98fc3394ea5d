/*
 * Shows a modal OK/Cancel dialog that creates a filtered entity, or edits an existing one, from a
 * name, a base entity, a filter expression and two copy flags. All user input lives in one
 * FilterEntInputs value held by entFilterInputsSM. Each setter reads that value and writes back
 * what its set* method returns, while cached FilterModel getters project single fields out of it
 * for the widgets. When an existing EntWithFilter is passed, the name and base are shown as fixed
 * labels and only the filter text is editable. Otherwise three input fields and two copy
 * checkboxes are shown. On close, the filter text is checked against an environment built from the
 * current base entity, and a failing expression shows an error instead of closing.
 */
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.metadataEditor {

/// <summary>
/// Instances are built only through show, since the constructor is private; apart from
/// initialFocusTransfer, every field is assigned once during construction.
/// </summary>
public class MetadataFilterEntDialog {
    // properties are set by default
    private const bool DEFAULT_PROPERTIES_FLAG = true;
    // relations are set by default
    private const bool DEFAULT_RELATIONS_FLAG = true;
    /// <summary>
    /// Widths, in character units via CharGraphicUnit.create, of the name box, the base-entity
    /// combo and the filter box.
    /// </summary>
    private const int NAME_EDIT_BOX_SIZE = 30;
    private const int ENTS_COMBO_SIZE = 20;
    private const int FILTER_EDIT_BOX_SIZE = 30;
    /// <summary>
    /// One shared constant-true model passed to every input field and checkbox action built here.
    /// </summary>
    private static readonly Model TRUE_MODEL = new ConstModel(java.lang.Boolean.TRUE);
    /// <summary>
    /// Used as the relations-warning argument when isXml is false, so the relations checkbox label
    /// gets empty text there.
    /// </summary>
    private static readonly Model BLANK_TEXT_MODEL = new ConstModel("");
    
    private readonly CompsFactory cFactory;
    private readonly Dictionary dictionary;
    private readonly ParentComp pc;
    /// <summary>
    /// Supplied by the caller; it checks expressions, checks name uniqueness and pretty-prints an
    /// existing expression.
    /// </summary>
    private readonly FilterEntExprHelper helper;
    private readonly ErrorDialog errDialog;
    private readonly Model envM;
    private readonly Model entitiesM;
    /// <summary>
    /// Created in the constructor; used together with ufn by EntityListFilter to label each entity
    /// in the base-entity combo.
    /// </summary>
    private readonly UFNIntf ufnIntf;
    private readonly UFNames ufn;
    private readonly DialogContent content;
    /// <summary>
    /// True when an existing EntWithFilter was passed; read only through isEdit and fixed for the
    /// dialog's lifetime.
    /// </summary>
    private readonly bool dbh;
    /// <summary>
    /// The single writable source of all inputs; the setters write here, and everything else reads
    /// through entFilterInputsM.
    /// </summary>
    private readonly SimpleModel entFilterInputsSM;
    private readonly Model entFilterInputsM;
    /// <summary>
    /// Each getter is a cached projection of one FilterEntInputs field, compared by equals, so a
    /// widget only sees a change when its own field changes.
    /// </summary>
    private readonly Model nameGetter;
    private readonly Model baseNameGetter;
    private readonly Model filterExprGetter;
    private readonly Model copyPropsGetter;
    private readonly Model copyRelsGetter;
    private readonly bool isXml;
    /// <summary>
    /// Starts as a no-op and is replaced while fillMainPanel builds the widgets; the constructor
    /// hands the final value to content afterwards.
    /// </summary>
    private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
        

    /// <summary>
    /// Builds the dialog, picks the title by mode and blocks in doShow until the user closes it.
    /// </summary>
    public static FilterEntResult show(ParentComp pc,
                                       CompsFactory cFactory,
                                       FilterEntExprHelper helper,
                                       ErrorDialog errDialog,
                                       Model entitiesM,
                                       Dictionary dictionary,
                                       EntityRef entOrNull,
                                       UFNames ufn,
                                       Dictionary dict,
                                       EntWithFilter entFilterOrNull,
                                       bool isXml) {
        MetadataFilterEntDialog dialog =
            new MetadataFilterEntDialog(pc, cFactory, helper, errDialog,
                                        entitiesM, dictionary, entOrNull, ufn, dict, entFilterOrNull, isXml);
        // A non-null entFilterOrNull selects the edit title; otherwise the create title is used.
        Model titleM = (entFilterOrNull != null) ? dictionary.get
                (TitleDictLabelKeys.getFilterEntEdit()) : dictionary.get
                (TitleDictLabelKeys.getFilterEnt());
        return dialog.doShow(titleM);
    }
    
    private MetadataFilterEntDialog(ParentComp pc,
                                    CompsFactory cFactory,
                                    FilterEntExprHelper helper,
                                    ErrorDialog errDialog,
                                    Model entitiesM,
                                    Dictionary dictionary,
                                    EntityRef entOrNull,
                                    UFNames ufn,
                                    Dictionary dict,
                                    EntWithFilter entFilterOrNull,
                                    bool isXml) {
        this.pc = pc;
        this.cFactory = cFactory;
        this.helper = helper;
        this.errDialog = errDialog;
        this.dictionary = dictionary;
        this.ufnIntf = UFNFactory.create();
        this.ufn = ufn;
        // Edit mode is decided here, once, by whether an existing filtered entity was supplied.
        this.dbh = (entFilterOrNull != null) ? true : false;
        this.entitiesM = entitiesM;
        this.isXml = isXml;
        // Must run before the getters below, because they all wrap entFilterInputsM, which wraps
        // this model.
        this.entFilterInputsSM = createFilterEntInputsSM(entOrNull, entFilterOrNull);
        // Cached with FilterEntInputsComparator, so a set of an inputs value that is eq to the
        // current one does not count as a change.
        this.entFilterInputsM = new CachedModelBeta(
            entFilterInputsSM.getModel(),
            new FilterEntInputsComparator()
        );
        this.nameGetter = new CachedModelBeta(new FilterModel(entFilterInputsM, new NameFilter()),
            Comparators.getEqualsComparator());
        this.baseNameGetter =
            new CachedModelBeta(new FilterModel(entFilterInputsM, new BaseNameFilter()),
                                Comparators.getEqualsComparator());
        this.filterExprGetter = new CachedModelBeta(new FilterModel(entFilterInputsM, new FilterExprFilter()),
            Comparators.getEqualsComparator());
        this.copyPropsGetter = new CachedModelBeta(new FilterModel(entFilterInputsM, new CopyPropsFilter()),
            Comparators.getEqualsComparator());
        this.copyRelsGetter = new CachedModelBeta(new FilterModel(entFilterInputsM, new CopyRelsFilter()),
            Comparators.getEqualsComparator());
        // Rebuilt through EnvFilter whenever the base entity changes; tryGetFilterExpr checks the
        // filter text against this environment, so it always follows the current base selection.
        this.envM = new ocean.models.CachedModel(new FilterModel(baseNameGetter, new EnvFilter()),
            Comparators.getEqualsComparator());
        // content is created with this panel's handle before fillMainPanel fills it, because
        // createStr in the field builders needs content to exist.
        Panel superPanel =
            FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
        this.content = createDialogContent(superPanel, dictionary, entFilterOrNull);
        fillMainPanel(superPanel);
        // Runs after fillMainPanel, because that is where addInputs or addFilterExprField assigns
        // initialFocusTransfer.
        content.setInitialFocusTransfer(initialFocusTransfer);
    }
    
    /// <summary>
    /// The edit header takes the existing entity's name as its argument. The create header takes no
    /// argument.
    /// </summary>
    private static DialogContent createDialogContent(Panel panel,
                                                     Dictionary dict,
                                                     EntWithFilter entFilterOrNull) {
        DialogContent res;
        if (entFilterOrNull != null) {
            Model edSubjectM = new ConstModel(entFilterOrNull.getName());
            res =
                new DialogContent(dict.get(HeaderDictLabelKeys.getFilterEntEdit(), edSubjectM),
                                  panel.getHandle());
        }
        else {
            res =
                new DialogContent(dict.get(HeaderDictLabelKeys.getFilterEnt()), panel.getHandle());
        }
        return res;
    }
    
    /// <summary>
    /// In edit mode, the name label goes on the outer panel above the sub-panel that holds the base
    /// label and the filter box. In create mode, the sub-panel holds the grouped inputs, and the
    /// copy checkboxes follow it on the outer panel.
    /// </summary>
    private void fillMainPanel(Panel panel) {
        MetadataFilterEntDialog u = this;
        Panel subPanel =
            FrameworkCreator.createPanel(new UniLayout(1, 3, 0, 10));
        if (u.isEdit()) {
            u.addNameLabel(panel);
            u.addBaseNameLabel(subPanel);
            u.addFilterExprField(subPanel);
        }
        else {
            u.addInputs(subPanel);
        }
        CompsHelper.addToPanel(panel, subPanel.getHandle());
        if (!u.isEdit()) {
            u.addCopyOptions(panel);
        }
    }
    
    /// <summary>
    /// The text is built once as label, a space, then the current name; getAnything returns the
    /// text even for an invalid input. It is a ConstModel, so it does not follow later changes.
    /// </summary>
    private void addNameLabel(Panel panel) {
        string nameLabel = ((string)dictionary.get(LabelDictLabelKeys.getFilterEntName()).get());
        string name = getAnything((StringInput)nameGetter.get());
        string msgLbl = (nameLabel + " " + name);
        Model msgLabelM = new ConstModel(msgLbl);
        CompsHelper.addToPanel(panel, cFactory.createTextLabel(msgLabelM));
    }
    
    /// <summary>
    /// Wraps NameValidator with the generic string validation from ValidatorHelper, using the name
    /// subject label for its messages.
    /// </summary>
    private StringValidator createNameValidator() {
        StringValidator nameValidator =
            ValidatorHelper.getStringValidator(new NameValidator(this),
                dictionary.get(OtherlabelDictLabelKeys.getFilterEntNameObject()), dictionary);
        return nameValidator;
    }
    
    /// <summary>
    /// The base entity is read once and shown as fixed text, because in edit mode the base cannot
    /// be changed.
    /// </summary>
    private void addBaseNameLabel(Panel panel) {
        string baseNameLabel =
            ((string)dictionary.get(LabelDictLabelKeys.getFilterEntBaseName()).get());
        string baseName = ((EntityRef)baseNameGetter.get()).getEntityName();
        string msgLbl = (baseNameLabel + " " + baseName);
        Model msgLabelM = new ConstModel(msgLbl);
        CompsHelper.addToPanel(panel, cFactory.createTextLabel(msgLabelM));
    }
    
    /// <summary>
    /// Reached only in create mode. It builds the name box, the base-entity dropdown and the filter
    /// box as one EditBox group; fieldsArray.add returns the extended array, so each result is
    /// reassigned.
    /// </summary>
    private void addInputs(Panel panel) {
        MetadataFilterEntDialog u = this;
        InputField.Array fieldsArray = InputField.Array.EMPTY;
        ArgProc nameSetter = new NameSetter(this);
        InputField nameInput =
            InputField.createStr(nameGetter, nameSetter,
                                 dictionary.get(LabelDictLabelKeys.getFilterEntName()),
                                 u.createNameValidator(), CharGraphicUnit.create(NAME_EDIT_BOX_SIZE),
                                 TRUE_MODEL, ToStringFilterHelper.getFromAny(), content);
        ArgProc setBaseName = new BaseNameSetter(this);
        // Turns each EntityRef from entitiesM into a combo item labelled with its name from
        // ufnIntf.
        ListFilter baseFilter = new EntityListFilter(this);
        // The dropdown works with ObjectOption values: the current base is wrapped as a value
        // option on read and unwrapped by BaseNameOptionSetter on write.
        Model baseNameM = new FilterModel(baseNameGetter, new BaseNameOptionFilter());
        ArgProc setBaseNameOpt = new BaseNameOptionSetter(setBaseName);
        InputField baseNameInput =
            InputField.createDropDown(baseNameM, setBaseNameOpt,
                                      dictionary.get(LabelDictLabelKeys.getFilterEntBaseName()),
                                      CharGraphicUnit.create(ENTS_COMBO_SIZE), TRUE_MODEL,
                                      baseFilter, entitiesM);
        InputField filterInput = u.createFilterExprInput();
        fieldsArray = fieldsArray.add(nameInput);
        fieldsArray = fieldsArray.add(baseNameInput);
        fieldsArray = fieldsArray.add(filterInput);
        CompHandle hndl = EditBox.createGroup(cFactory, fieldsArray);
        // Always true here, since only fillMainPanel's create branch calls addInputs; the group's
        // focus transfer becomes the dialog's initial focus.
        if (!u.isEdit()) {
            initialFocusTransfer = hndl.getFocusTransfer();
        }
        CompsHelper.addToPanel(panel, hndl);
    }
    
    /// <summary>
    /// Shared by both modes. Only generic string validation is attached here; whether the text is a
    /// valid expression is checked later, in ExprCheckCloseHandler and getResult.
    /// </summary>
    private InputField createFilterExprInput() {
        ArgProc setFilterExpr = new FilterExprSetter(this);
        StringValidator filterValidator =
            ValidatorHelper.getStringValidator(
                dictionary.get(OtherlabelDictLabelKeys.getFilterEntFilterObject()), dictionary);
        InputField fieldFilterExpr =
            InputField.createStr(filterExprGetter, setFilterExpr,
                                 dictionary.get(LabelDictLabelKeys.getFilterEntFilter()),
                                 filterValidator, CharGraphicUnit.create(FILTER_EDIT_BOX_SIZE),
                                 TRUE_MODEL, ToStringFilterHelper.getFromAny(), content);
        return fieldFilterExpr;
    }
    
    /// <summary>
    /// Called only in edit mode, where the filter box is the single editable widget and so receives
    /// the initial focus.
    /// </summary>
    private void addFilterExprField(Panel panel) {
        MetadataFilterEntDialog u = this;
        InputField fieldFilterExpr = u.createFilterExprInput();
        CompHandle hndl = EditBox.create(cFactory, fieldFilterExpr);
        if (u.isEdit()) {
            initialFocusTransfer = hndl.getFocusTransfer();
        }
        CompsHelper.addToPanel(panel, hndl);
    }
    
    /// <summary>
    /// Builds two checkboxes bound to copyPropsGetter and copyRelsGetter under one group header.
    /// The relations label gets the warning text as an argument when isXml is true, and empty text
    /// otherwise.
    /// </summary>
    private void addCopyOptions(Panel panel) {
        ArgProc setProps = new CopyPropsSetter(this);
        Model textOptProps =
            dictionary.get
                    (OtherlabelDictLabelKeys.getFilterEntCopyProperties());
        CheckBoxGroup.CheckBox boxProps =
            new CheckBoxGroup.CheckBox(
                CheckBoxHelper.getCheckBoxAction(copyPropsGetter, setProps, textOptProps,
                                                 TRUE_MODEL), null);
        ArgProc setRels = new CopyRelsSetter(this);
        Model relWarningM = (!isXml) ? BLANK_TEXT_MODEL : dictionary.get
            (OtherlabelDictLabelKeys.getFilterEntCopyRelationsWarning());
        Model textOptRels =
            dictionary.get(OtherlabelDictLabelKeys.getFilterEntCopyRelations(), relWarningM);
        CheckBoxGroup.CheckBox boxRels =
            new CheckBoxGroup.CheckBox(
                CheckBoxHelper.getCheckBoxAction(copyRelsGetter, setRels, textOptRels, TRUE_MODEL),
                null);
        CheckBoxGroup.CheckBox[] boxes =
            new CheckBoxGroup.CheckBox[]{boxProps, boxRels};
        CompsHelper.addToPanel(panel,
                               CheckBoxGroup.create(cFactory,
                                                    dictionary.get
                                                        (LabelDictLabelKeys.getFilterEntCopyHeader()),
                                                    boxes));
    }

    /// <summary>
    /// Falls back to the first entity in entitiesM. An empty array, or a null first element, yields
    /// EntityRef.create with an empty name.
    /// </summary>
    private EntityRef getDefaultEnt() {
        EntityRef[] entsAry = (EntityRef[])entitiesM.get();
        EntityRef res;
        if (entsAry.Length == 0) {
            res = EntityRef.create("");
        }
        else {
            EntityRef defaultEnt = entsAry[0];
            res = (defaultEnt != null) ? defaultEnt : EntityRef.create("");
        }
        return res;
    }
    
    /// <summary>
    /// Edit mode seeds a valid name, takes the base entity from the existing base filter, and
    /// pretty-prints its expression against that entity's environment. Create mode starts name and
    /// filter as syntactically invalid with an empty-field message, so they must be filled in, and
    /// uses the given entity or the default. Both modes start with both copy flags true.
    /// </summary>
    private SimpleModel createFilterEntInputsSM(EntityRef entOrNull,
                                                EntWithFilter entFilterOrNull) {
        MetadataFilterEntDialog u = this;
        SimpleModel res;
        if (entFilterOrNull != null) {
            EntWithFilter entF = entFilterOrNull;
            StringInput nameStr = StringInput.createValid(entF.getName());
            EntityRef ent = EntityRef.create(entF.getBaseEntFilter().getBaseName());
            string filterExprStr =
                helper.prettyPrintValueExpr(entF.getBaseEntFilter().getExpr(), mkEnv(ent));
            StringInput filterStr = StringInput.createValid(filterExprStr);
            FilterEntInputs inputs =
                FilterEntInputs.create(nameStr, ent, filterStr, true, true);
            res = new SimpleModel(inputs);
        }
        else {
            StringInput nameStr =
                StringInput.createSynInvalid(
                    u.createInitInvalid(
                        dictionary.get(OtherlabelDictLabelKeys.getFilterEntNameObject())));
            StringInput filterStr =
                StringInput.createSynInvalid(
                    u.createInitInvalid(
                        dictionary.get(OtherlabelDictLabelKeys.getFilterEntFilterObject())));
            EntityRef ent = (entOrNull != null) ? entOrNull : u.getDefaultEnt();
            FilterEntInputs inputs =
                FilterEntInputs.create(nameStr, ent, filterStr, true, true);
            res = new SimpleModel(inputs);
        }
        return res;
    }

    /// <summary>
    /// The message comes from DialogHelper.getEmpty for the given subject label. The invalid value
    /// starts as empty text, matching an empty field.
    /// </summary>
    private Invalid createInitInvalid(Model subject) {
        Model emptyM = DialogHelper.getEmpty(subject, dictionary);
        return Invalid.create(((string)emptyM.get()), "");
    }
    
    /// <summary>
    /// OK builds the result from the current inputs and Cancel yields a cancel result; any other
    /// dialog result is treated as an error and thrown via Err.errM.
    /// </summary>
    private FilterEntResult doShow(Model titleM) {
        MetadataFilterEntDialog u = this;
        DialogResult res =
            OkCancelDialog.show(pc, cFactory, titleM, content, new ExprCheckCloseHandler(this), dictionary);
        FilterEntResult result;
        if (res.isOK()) {
            result = u.getResult();
        }
        else if (res.isCANCEL()) {
            result = FilterEntResult.createCancel();
        }
        else {
            throw Err.errM(res);
        }
        return result;
            
    }

    /// <summary>
    /// Uses the raw filter text whatever its validity state, and the environment for the currently
    /// selected base entity. Both callers treat a null return as a rejected expression.
    /// </summary>
    private ValueExpr tryGetFilterExpr() {
        string exprStr = MetadataFilterEntDialog.getAnything(
            (StringInput)filterExprGetter.get());
        ExtendedEnv env = (ExtendedEnv)envM.get();
        return helper.tryCheckExpr(exprStr, env);
    }
    
    /// <summary>
    /// The expression is checked again here; if it is null, a cancel result is returned instead of
    /// an OK result. Otherwise name, base entity name, expression and both flags are packed into a
    /// FilterEnt.
    /// </summary>
    private FilterEntResult getResult() {
        MetadataFilterEntDialog u = this;
        FilterEntInputs inputs = (FilterEntInputs)entFilterInputsM.get();
        ValueExpr expr = u.tryGetFilterExpr();
        if (expr == null) {
            return FilterEntResult.createCancel();
        }
        else {
            string name =
                InputHelper.getString(inputs.getName());
            string baseName = inputs.getBaseName().getEntityName();
            bool props = inputs.getCopyProperties();
            bool rels = inputs.getCopyRelations();
            FilterEnt r = FilterEnt.create(name, baseName, expr, props, rels);
            return FilterEntResult.createOk(r);
        }
    }
    
    /// <summary>
    /// Builds a one-item environment stack holding only the given entity, identified by its entity
    /// name, with no query parameters and an empty expression dictionary; filter expressions are
    /// checked against just that entity.
    /// </summary>
    private static ExtendedEnv mkEnv(EntityRef ent) {
        ExtendedEnv env = ExtendedEnv.create(
            QueryEnv.create(EnvStack.EMPTY.add(EnvStackItem.create(
                EnvItem.createEntity(EntityRefOption.createEntity(ent)),
                EnvItems.EMPTY, EnvIdent.createIdent(ent.getEntityName()),
                PrevElem.createNone(), (GroupEnv)null)),
                            RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
        return env;
    }
    
    private bool isEdit() {
        return dbh;
    }
    
    /// <summary>
    /// Returns the stored text for valid, semantically invalid and syntactically invalid inputs
    /// alike; any other state throws via Err.errM.
    /// </summary>
    private static string getAnything(StringInput si) {
        string res;
        if (si.isValid()) {
            res = si.asValid();
        }
        else if (si.isSemInvalid()) {
            res = si.asSemInvalid().getValue();
        }
        else if (si.isSynInvalid()) {
            res = si.asSynInvalid().getValue();
        }
        else {
            throw Err.errM(si);
        }
        return res;
    }

    /// <summary>
    /// Lets the inputs cache detect changes through FilterEntInputs.eq.
    /// </summary>
    private class FilterEntInputsComparator : EqualsComparator {
        public bool compare(object o1, object o2) {
            return ((FilterEntInputs)o1).eq((FilterEntInputs)o2);
        }
    }

    /// <summary>
    /// This filter and the four below each project one FilterEntInputs field for the cached
    /// getters.
    /// </summary>
    private class NameFilter : Filter {
        public object filter(object o) {
            return ((FilterEntInputs)o).getName();
        }
    }

    private class BaseNameFilter : Filter {
        public object filter(object o) {
            return ((FilterEntInputs)o).getBaseName();
        }
    }

    private class FilterExprFilter : Filter {
        public object filter(object o) {
            return ((FilterEntInputs)o).getFilterExpr();
        }
    }

    /// <summary>
    /// The flag is boxed as java.lang.Boolean for the checkbox model, and CopyPropsSetter unboxes
    /// it with booleanValue.
    /// </summary>
    private class CopyPropsFilter : Filter {
        public object filter(object o) {
            return new java.lang.Boolean(((FilterEntInputs)o).getCopyProperties());
        }
    }

    private class CopyRelsFilter : Filter {
        public object filter(object o) {
            return new java.lang.Boolean(((FilterEntInputs)o).getCopyRelations());
        }
    }

    /// <summary>
    /// Maps the selected base EntityRef to its checking environment for envM.
    /// </summary>
    private class EnvFilter : Filter {
        public object filter(object o) {
            EntityRef ent = (EntityRef)o;
            return mkEnv(ent);
        }
    }

    /// <summary>
    /// In edit mode, any name is accepted. In create mode, the name must pass
    /// helper.checkUniqueEntName; otherwise the result is semantically invalid and carries the
    /// wrong-name message and the entered text.
    /// </summary>
    private class NameValidator : Validator {
        private readonly MetadataFilterEntDialog dialog;

        public NameValidator(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public ValidationResult validate(object o) {
            string x = ((string)o);
            if (dialog.isEdit() || dialog.helper.checkUniqueEntName(x)) {
                return ValidationResult.createValid(x);
            }
            else {
                return ValidationResult.createSemInvalid(
                    InvalidString.create(
                        ((string)dialog.dictionary.get(MessageDictLabelKeys.getFilterEntWrongName()).
                            get()), x));
            }
        }
    }

    /// <summary>
    /// This setter and the ones below all follow the same pattern: read the current inputs from the
    /// writable model, take the updated value from the set* call, and store it back. Each changes
    /// exactly one field.
    /// </summary>
    private class NameSetter : ArgProc {
        private readonly MetadataFilterEntDialog dialog;

        public NameSetter(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public void run(object o) {
            FilterEntInputs cur = (FilterEntInputs)dialog.entFilterInputsSM.get();
            cur = cur.setName((StringInput)o);
            dialog.entFilterInputsSM.set(cur);
        }
    }

    private class BaseNameSetter : ArgProc {
        private readonly MetadataFilterEntDialog dialog;

        public BaseNameSetter(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public void run(object o) {
            FilterEntInputs cur = (FilterEntInputs)dialog.entFilterInputsSM.get();
            cur = cur.setBaseName((EntityRef)o);
            dialog.entFilterInputsSM.set(cur);
        }
    }

    /// <summary>
    /// Holds a back-reference to the dialog so each combo item can be named through ufnIntf and
    /// ufn.
    /// </summary>
    private class EntityListFilter : ListFilter {
        private readonly MetadataFilterEntDialog dialog;

        public EntityListFilter(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public ListItem convert(object o) {
            EntityRef e = (EntityRef)o;
            return ListItem.create(dialog.ufnIntf.getEntityUFName(dialog.ufn, e), null, null, null);
        }
    }

    /// <summary>
    /// Wraps the current base entity as a value option so the dropdown can show it as selected.
    /// </summary>
    private class BaseNameOptionFilter : Filter {
        public object filter(object o) {
            EntityRef b = (EntityRef)o;
            return ObjectOption.createValue(b);
        }
    }

    /// <summary>
    /// A value option updates the base entity, and a none option is ignored, so the previous base
    /// stays. Any other option kind throws.
    /// </summary>
    private class BaseNameOptionSetter : ArgProc {
        private readonly ArgProc setBaseName;

        public BaseNameOptionSetter(ArgProc setBaseName) {
            this.setBaseName = setBaseName;
        }

        public void run(object o) {
            ObjectOption objOpt = (ObjectOption)o;
            if (objOpt.isValue()) { setBaseName.run((EntityRef)objOpt.asValue()); }
            else if (objOpt.isNone()) {}
            else { throw Err.errM(objOpt); }
        }
    }

    /// <summary>
    /// Stores the filter text as typed, valid or not; its meaning as an expression is checked only
    /// on close.
    /// </summary>
    private class FilterExprSetter : ArgProc {
        private readonly MetadataFilterEntDialog dialog;

        public FilterExprSetter(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public void run(object o) {
            FilterEntInputs cur = (FilterEntInputs)dialog.entFilterInputsSM.get();
            cur = cur.setFilterExpr((StringInput)o);
            dialog.entFilterInputsSM.set(cur);
        }
    }

    /// <summary>
    /// Unboxes the checkbox's java.lang.Boolean before storing it.
    /// </summary>
    private class CopyPropsSetter : ArgProc {
        private readonly MetadataFilterEntDialog dialog;

        public CopyPropsSetter(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public void run(object o) {
            FilterEntInputs cur = (FilterEntInputs)dialog.entFilterInputsSM.get();
            cur = cur.setCopyProperties(((java.lang.Boolean)o).booleanValue());
            dialog.entFilterInputsSM.set(cur);
        }
    }

    /// <summary>
    /// Same as CopyPropsSetter, but for the copy-relations flag.
    /// </summary>
    private class CopyRelsSetter : ArgProc {
        private readonly MetadataFilterEntDialog dialog;

        public CopyRelsSetter(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public void run(object o) {
            FilterEntInputs cur = (FilterEntInputs)dialog.entFilterInputsSM.get();
            cur = cur.setCopyRelations(((java.lang.Boolean)o).booleanValue());
            dialog.entFilterInputsSM.set(cur);
        }
    }

    /// <summary>
    /// Returns true only when the filter text checks as an expression for the current base entity.
    /// Otherwise it shows the wrong-expression error dialog and returns false.
    /// </summary>
    private class ExprCheckCloseHandler : CloseHandler {
        private readonly MetadataFilterEntDialog dialog;

        public ExprCheckCloseHandler(MetadataFilterEntDialog dialog) {
            this.dialog = dialog;
        }

        public bool close() {
            ValueExpr expr = dialog.tryGetFilterExpr();
            bool b;
            if (expr == null) {
                dialog.errDialog.show(dialog.dictionary.get(OtherlabelDictLabelKeys.getMessageError()),
                                      dialog.dictionary.get(
                                          MessageDictLabelKeys.getFilterEntWrongExpr()));
                b = false;
            }
            else {
                b = true;
            }
            return b;
        }
    }

    /// <summary>
    /// Callbacks supplied by the caller. This class treats a null from tryCheckExpr as a rejected
    /// expression and calls checkUniqueEntName only in create mode.
    /// </summary>
    public interface FilterEntExprHelper {
        ValueExpr tryCheckExpr(string text, ExtendedEnv env);
        
        bool checkUniqueEntName(string entName);
        
        string prettyPrintValueExpr(ValueExpr expr, ExtendedEnv env);
    }
}

}
