/*
 * Runs a modal OK/Cancel dialog where the user picks either the default name or a custom name for
 * one schema element: an entity, attribute, user expression, link or function. It returns the
 * choice as an ElemNameOption. The static show puts the starting ElemNameInputs (name text plus
 * default/custom kind) into a SimpleModel, wraps it in a cached model, and passes its getter and
 * setter to a private instance. The nested filter and setter classes each read or replace one part
 * of that shared state for the text field and the radio group, and NameValidator checks typed
 * names against names already in use. On OK the state becomes an ElemName again, and link names
 * are merged with any name kept for the link's other direction.
 */
using System;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufscomp.types;
using genrap.lang.helpers;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.comps.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.comps;
using genrap.ui.compLib.@base;
using genrap.ufn.intf.types;
using genrap.ufn.helpers;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
namespace genrap.ui.appLogic.ufscomp{
/// <summary>
/// Builds the dialog body from the element, its current and default names and the UFNames, then
/// shows it and turns the result into an ElemNameOption.
/// </summary>
public class 
NewUFNameDialog
{
/// <summary>
/// Gives the FilterModel behind the text field the name part of the shared ElemNameInputs.
/// </summary>
public class NameFilter : Filter {
    public NameFilter(NewUFNameDialog dialog) {
        this.dialog = dialog;
    }
    
    public virtual object filter(object o) {
        return ((ElemNameInputs)o).getName();
    }
    
    private NewUFNameDialog dialog;
}    
    
/// <summary>
/// Writes an edited name back. It reads the whole current ElemNameInputs, replaces only the name
/// through the value returned by setName, and pushes that value through the dialog's setter, so the
/// kind chosen in the radio group stays as it was.
/// </summary>
public class NameSetter : ocean.common.ArgProc {
    public NameSetter(NewUFNameDialog dialog) {
        this.dialog = dialog;
    }
    
    public virtual void run(object o) {
        ElemNameInputs v = (ElemNameInputs)dialog.getter.get();
        v = v.setName((StringInput)o);
        dialog.setter.run(v);
    }
    
    private NewUFNameDialog dialog;
}    
    
/// <summary>
/// Gives the radio group's FilterModel the default/custom kind part of the shared state.
/// </summary>
public class KindFilter : Filter {
    public KindFilter(NewUFNameDialog dialog) {
        this.dialog = dialog;
    }
    
    public virtual object filter(object o) {
        ElemNameInputs inputs = (ElemNameInputs)o;
        return inputs.getKind();
    }
    
    private NewUFNameDialog dialog;
}    
    
	
/// <summary>
/// Counterpart of NameSetter for the kind: it keeps the typed name and replaces only the kind,
/// again through the returned value.
/// </summary>
public class KindSetter : ocean.common.ArgProc {
    public KindSetter(NewUFNameDialog dialog) {
        this.dialog = dialog;
    }
    
    public virtual void run(object o) {
        ElemNameInputs v = (ElemNameInputs)dialog.getter.get();
        v = v.setKind((ElemNameKind)o);
        dialog.setter.run(v);
    }
    
    private NewUFNameDialog dialog;
}    
    
/// <summary>
/// Validates a typed name for the element being renamed. A name equal to the element's current
/// name, or to the name UFNHelpers reports for it, passes without a clash check, so keeping the
/// name unchanged does not clash with the element itself.
/// </summary>
public class NameValidator : Validator {
    public NameValidator(NewUFNameDialog dialog) {
        this.dialog = dialog;
    }
    
    public virtual ValidationResult validate(object o) {
        string    nam = (string)o;
        UFSchemaElem elem = dialog.elem;
        // Holds a value only when the current name is a plain custom name; otherwise it is null,
        // and each branch below falls back to the element's own schema name.
        string oldNameOrNull = dialog.oldCustomNameOrNull;
        string origName = UFNHelpers.getName(dialog.elem);
        string oldName;
        // Attributes and user expressions are checked as columns of their entity. Entities, links
        // and functions go through UFNameChecker.nameOK, each with its own error text from the
        // dictionary.
        if (elem.isEntity())
        {
            if (oldNameOrNull == null)
            {
                oldName = elem.asEntity().getEntityName();
            }
            else
            {
                oldName = oldNameOrNull;
            }
            return validateOther(nam, oldName, origName, (string)dialog.dictionary.get(HeaderDictLabelKeys.getUfexprEntityExists()).get(), o);
        }
        else if (elem.isAttr())
        {
            if (oldNameOrNull == null)
            {
                oldName = elem.asAttr().getAttr().getKey();
            }
            else
            {
                oldName = oldNameOrNull;
            }
            return validateColumn(nam, oldName, origName, o);
        }
        else if (elem.isUfExpr())
        {
            if (oldNameOrNull == null)
            {
                oldName = elem.asUfExpr().getAttr().getKey();
            }
            else
            {
                oldName = oldNameOrNull;
            }
            return validateColumn(nam, oldName, origName, o);
        }
        else if (elem.isLink())
        {
            if (oldNameOrNull == null)
            {
                oldName = elem.asLink().getRelLink().getRelRef().getRelName();
            }
            else
            {
                oldName = oldNameOrNull;
            }
            return validateOther(nam, oldName, origName, (string)dialog.dictionary.get(HeaderDictLabelKeys.getUfexprRelExists()).get(), o);
        }
        else if (elem.isUserdefRel())
        {
            // User-defined relations are refused here, as getHeader and getElemName also throw for
            // them.
            throw Err.err("NewUFNameDialog must not be used for setting names of UserDefRels");
        }
        else if (elem.isFun())
        {
            if (oldNameOrNull == null)
            {
                oldName = elem.asFun().getFn();
            }
            else
            {
                oldName = oldNameOrNull;
            }
            return validateOther(nam, oldName, origName, (string)dialog.dictionary.get(HeaderDictLabelKeys.getUfexprFunExists()).get(), o);
        }
        // Any other element kind is an error.
        throw Err.errM(elem);
    }
    /// <summary>
    /// Example: renaming entity Orders to Orders returns valid at once. Renaming it to Customers
    /// asks nameOK, using the entities index, the schema and the UFNames without this element's
    /// entry. If nameOK refuses, a semantic error built from errorMsg and the name is returned. The
    /// original object, not the string, is returned when valid.
    /// </summary>
    private ValidationResult validateOther(string name, string oldName, string origName, string errorMsg, object o) {
        if (!name.Equals(oldName) && !name.Equals(origName))
        {
            if (!UFNameChecker.nameOK(dialog.entitiesIndex, dialog.elem, dialog.schema, dialog.ufn, name))
            {
                return ValidationResult.createSemInvalid(InvalidString.create(errorMsg, name));
            }
        }
        return ValidationResult.createValid(o);
    }
    /// <summary>
    /// Same pattern as validateOther, but the clash test is columnNameExists and the error text is
    /// the fixed column-exists label.
    /// </summary>
    private ValidationResult validateColumn(string name, string oldName, string origName, object o) {
        if (!name.Equals(oldName) && !name.Equals(origName))
        {
            if (columnNameExists(name))
            {
                return ValidationResult.createSemInvalid(InvalidString.create((string)dialog.dictionary.get(HeaderDictLabelKeys.getUfexprColumnExists()).get(), name));
            }
        }
        return ValidationResult.createValid(o);
    }
    /// <summary>
    /// Requires an entity reference for the element; errN raises an error when it is null. The name
    /// is then checked against the entity's schema attributes, any attribute entry stored under
    /// this name in the reduced UFNames, and the user expressions. The attribute and expression
    /// sources may be null and are passed on as they are.
    /// </summary>
    private bool columnNameExists(string name) {
        EntityRef entityRef = UFNHelpers.tryGetEntityRef(dialog.elem);
        Err.errN(entityRef);
        return UFNameChecker.columnNameExists(name, dialog.entityAttrsOrNull, dialog.ufn.getAttr().getByName().tryGet(name), dialog.ufExprsOrNull, entityRef);
    }
    
    private NewUFNameDialog dialog;
}    
    
	
/// <summary>
/// Close handler passed to OkCancelDialog; it allows the dialog to close on every request.
/// </summary>
public class AlwaysCloseHandler : CloseHandler {
    public AlwaysCloseHandler(NewUFNameDialog dialog) {
        this.dialog = dialog;
    }
    
    public virtual bool close() {
        return true;
    }
    
    private NewUFNameDialog dialog;
}    
    
/// <summary>
/// Equality used by the cached model in the static show to compare two ElemNameInputs values.
/// </summary>
public class InputsComparator : EqualsComparator {
    public virtual bool compare(object o1, object o2) {
        return ((ElemNameInputs)o1).eq((ElemNameInputs)o2);
    }
}    
    
    private readonly CompsFactory    cf;
    /// <summary>
    /// Read and write access to the single ElemNameInputs state. Both the text field and the radio
    /// group change it only through these two fields.
    /// </summary>
    private readonly Model    getter;
    private readonly ocean.common.ArgProc    setter;
    private readonly Dictionary    dictionary;
    
    private readonly DialogContent    content;
    private readonly UFSchemaElem elem;
    /// <summary>
    /// ufn is the incoming UFNames with this element's entry removed and serves the clash checks.
    /// origUFN is the untouched input and is needed to read names already stored for a link's other
    /// direction.
    /// </summary>
    private readonly UFNames    ufn;
    private readonly UFNames    origUFN;
    private readonly ERSchema   schema;
    /// <summary>
    /// Name before editing when it was a plain custom name, else null; NameValidator accepts it
    /// unchanged.
    /// </summary>
    private readonly string    oldCustomNameOrNull;
    /// <summary>
    /// Both may be null, for example when no user expressions exist or the element has no entity;
    /// the column check receives them unchanged.
    /// </summary>
    private readonly UFExprs ufExprsOrNull;
    private readonly RecAttrType entityAttrsOrNull;
    private readonly EntitiesIndex entitiesIndex;
    /// <summary>
    /// Edit box that gets the initial focus when the dialog opens.
    /// </summary>
    private CompHandle focusedEditBox;
    
    /// <summary>
    /// Field order matters here. content must exist before fillMainPanel runs, because the input
    /// field is given content. The validator built there reads ufn, schema and the other fields
    /// only later, when it validates.
    /// </summary>
    private NewUFNameDialog(CompsFactory cf, EntitiesIndex entitiesIndex, UFName defaultName, ElemName name, UFSchemaElem elem, UFNames ufn, ERSchema schema, Model getter, ocean.common.ArgProc setter, Dictionary dictionary) {
        this.cf = cf;
        UFNIntf uFNIntf = UFNFactory.create();
        origUFN = ufn;
        // Drops this element's own entry so that the clash checks do not find the element's
        // current custom name.
        this.ufn = uFNIntf.removeUFName(ufn, elem);
        this.schema = schema;
        this.getter = getter;
        this.setter = setter;
        this.entitiesIndex = entitiesIndex;
        this.dictionary = dictionary;
        this.elem = elem;
        // Read from the full UFNames argument, not from the reduced copy.
        ufExprsOrNull = ufn.tryGetUfExprs();
        entityAttrsOrNull = UFNHelpers.tryGetEntityAttrs(schema, UFNHelpers.tryGetEntityRef(elem));
        // Single panel that fillMainPanel fills and that becomes the dialog body.
        Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0));
        content = new DialogContent(getHeader(), panel.getHandle());
        oldCustomNameOrNull = tryGetOldCustomName(name);
        focusedEditBox = fillMainPanel(panel, name, defaultName);
    }
    
    /// <summary>
    /// Only a plain (normal) custom name yields a string. A relation-style custom name and a
    /// default name both give null. Any other shape throws.
    /// </summary>
    private string tryGetOldCustomName(ElemName name) {
        string    nam = null;
        if (name.isCustom())
        {
            UFName custom = name.asCustom();
            if (custom.isNormal())
            {
                nam = custom.asNormal();
            }
            else if (custom.isRel())
            {
                nam = null;
            }
            else
            {
                throw Err.errM(custom);
            }
        }
        else if (name.isDefault())
        {
            nam = null;
        }
        else
        {
            throw Err.errM(name);
        }
        return nam;
    }
    
    /// <summary>
    /// Turns a UFName into a constant text model. A plain name is shown as it is. A relation name
    /// is shown only for links, using the part for the link's own direction.
    /// </summary>
    private Model getDefaultName(UFName defaultName) {
        UFSchemaElem elem = this.elem;
        if (defaultName.isNormal())
        {
            return new ConstModel(defaultName.asNormal());
        }
        else if (defaultName.isRel())
        {
            // Relation-style names exist only for links, so any other element with one throws.
            if (elem.isEntity())
            {
                throw Err.err();
            }
            if (elem.isAttr())
            {
                throw Err.err();
            }
            if (elem.isUfExpr())
            {
                throw Err.err();
            }
            if (elem.isLink())
            {
                // Example: for a backward link, one-way Forward(owns) shows an empty string, while
                // two-way (owns, ownedBy) shows ownedBy.
                bool fwd = elem.asLink().getRelLink().getForward();
                RelNames rel = defaultName.asRel();
                if (rel.isOneWay())
                {
                    OneWayRelName desc = rel.asOneWay();
                    if (desc.isForward())
                    {
                        if (fwd)
                        {
                            return new ConstModel(desc.asForward());
                        }
                        else
                        {
                            return new ConstModel("");
                        }
                    }
                    else if (desc.isBackward())
                    {
                        if (fwd)
                        {
                            return new ConstModel("");
                        }
                        else
                        {
                            return new ConstModel(desc.asBackward());
                        }
                    }
                    else
                    {
                        throw Err.errM(desc);
                    }
                }
                else if (rel.isTwoWay())
                {
                    if (fwd)
                    {
                        return new ConstModel(rel.asTwoWay().getNameFwd());
                    }
                    else
                    {
                        return new ConstModel(rel.asTwoWay().getNameBkw());
                    }
                }
                else
                {
                    throw Err.errM(rel);
                }
            }
            else if (elem.isUserdefRel())
            {
                throw Err.err();
            }
            else if (elem.isFun())
            {
                throw Err.err();
            }
            else
            {
                throw Err.errM(elem);
            }
        }
        else
        {
            throw Err.errM(defaultName);
        }
    }
    
    /// <summary>
    /// Picks the dialog header by element kind. Attributes and user expressions share one label,
    /// and user-defined relations throw.
    /// </summary>
    private Model getHeader() {
        UFSchemaElem elem = this.elem;
        if (elem.isEntity())
        {
            return dictionary.get(HeaderDictLabelKeys.getUfnameEntity());
        }
        else if (elem.isAttr())
        {
            return dictionary.get(HeaderDictLabelKeys.getUfnameAttr());
        }
        else if (elem.isUfExpr())
        {
            return dictionary.get(HeaderDictLabelKeys.getUfnameAttr());
        }
        else if (elem.isLink())
        {
            return dictionary.get(HeaderDictLabelKeys.getUfnameLink());
        }
        else if (elem.isUserdefRel())
        {
            throw Err.err();
        }
        else if (elem.isFun())
        {
            return dictionary.get(HeaderDictLabelKeys.getUfnameFunc());
        }
        else
        {
            throw Err.errM(elem);
        }
    }
    
    /// <summary>
    /// User expressions have no default name (getDefaultElemName throws for them). For them the
    /// dialog offers no radio choice, only a text field.
    /// </summary>
    private bool isDefaultEnabled() {
        UFSchemaElem elem = this.elem;
        if (elem.isUfExpr())
        {
            return false;
        }
        else if (elem.isEntity() || elem.isAttr() || elem.isLink() || elem.isUserdefRel() || elem.isFun())
        {
            return true;
        }
        else
        {
            throw Err.errM(elem);
        }
    }
    
    private CompHandle fillMainPanel(Panel panel, ElemName name, UFName defaultName) {
        // Boolean model, starting TRUE, that the input field reads. Its setter goes to the custom
        // SubComponent, so the radio group can switch the field.
        SimpleModel    sm           = new SimpleModel(java.lang.Boolean.TRUE);
        Model    stateM             = new FilterModel(getter, new NewUFNameDialog.NameFilter(this));
        ocean.common.ArgProc    argp = new NewUFNameDialog.NameSetter(this);
        bool    defaultEnabled      = isDefaultEnabled();
        StringValidator validator   = getInputValidator();
        // With radio buttons the field gets no label, because the custom button captions it. For
        // user expressions the dictionary name label is attached and EditBox.create shows it.
        InputField    inputField    = InputField.createStr(stateM, argp, defaultEnabled?(null):(dictionary.get(LabelDictLabelKeys.getUfexprDialogName())), validator, CharGraphicUnit.create(20), sm.getModel(), ToStringFilterHelper.getFromAny(), content);
        Model    trueModel          = new ConstModel(java.lang.Boolean.TRUE);
        CompHandle    eb           = defaultEnabled?(EditBox.createWithoutLabel(cf, inputField)):(EditBox.create(cf, inputField));
        SubComponent    customSub  = new SubComponent(eb, sm.getSetter(), Align.createLEFT());
        if (defaultEnabled)
        {
            // Current name line, then a one-space label as a spacer, then the radio group.
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cf, getCurrentNameLabel(name, defaultName)));
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cf, new ConstModel(" ")));
            addCompsForDefaultName(panel, defaultName, trueModel, customSub);
        }
        else
        {
            // Without a default option the bare edit box is the whole body.
            CompsHelper.addToPanel(panel, customSub.getHandle());
        }
        // The edit box is returned so show can give it the initial focus.
        return eb;
    }
    
    /// <summary>
    /// Builds the current-name line as a dictionary prefix, a space, then the name. For a custom
    /// name getDefaultName is reused to render it, so a link shows only the custom part for its own
    /// direction.
    /// </summary>
    private Model getCurrentNameLabel(ElemName name, UFName defaultName) {
        if (name.isCustom())
        {
            return new ConstModel(((((string)(dictionary.get(LabelDictLabelKeys.getCurrentUfnameMyName()).get())) + " ") + ((string)(getDefaultName(name.asCustom()).get()))));
        }
        else if (name.isDefault())
        {
            return new ConstModel(((((string)(dictionary.get(LabelDictLabelKeys.getCurrentUfnameDefaultName()).get())) + " ") + ((string)(getDefaultName(defaultName).get()))));
        }
        else
        {
            throw Err.errM(name);
        }
    }
    
    /// <summary>
    /// Builds the radio group bound to the kind part of the shared state. The default choice shows
    /// the default name as a plain label, and the custom choice holds the edit box.
    /// </summary>
    private void addCompsForDefaultName(Panel panel, UFName defaultName, Model enabled, SubComponent customSub) {
        SubComponent    defaultSub   = new SubComponent(CompsHelper.createTextLabel(cf, getDefaultName(defaultName)), null, Align.createLEFT());
        NewRadioButtonGroup.RadioButton[] different = createRadioButtons(enabled, customSub, defaultSub);
        Model           kindOfName   = new FilterModel(getter, new NewUFNameDialog.KindFilter(this));
        ocean.common.ArgProc argp    = new NewUFNameDialog.KindSetter(this);
        CompHandle    radioGroup     = NewRadioButtonGroup.create(cf, dictionary.get(LabelDictLabelKeys.getUfname()), kindOfName, argp, different);
        CompsHelper.addToPanel(panel, radioGroup);
    }
        
    /// <summary>
    /// Exactly two buttons: default first, then custom. Both share the always-true enabled model.
    /// </summary>
    private NewRadioButtonGroup.RadioButton[] createRadioButtons(Model enabled, SubComponent customSub, SubComponent defaultSub) {
        int size = 2;
        NewRadioButtonGroup.RadioButton[] buttons = new NewRadioButtonGroup.RadioButton[size];
        buttons[0] = new NewRadioButtonGroup.RadioButton(ElemNameKind.createDefault(), dictionary.get(LabelDictLabelKeys.getDefaultUfname()), enabled, defaultSub);
        buttons[1] = new NewRadioButtonGroup.RadioButton(ElemNameKind.createCustom(), dictionary.get(LabelDictLabelKeys.getCustomUfname()), enabled, customSub);
        return buttons;
    }
    
    /// <summary>
    /// Wraps NameValidator into a string validator whose messages name the object through the
    /// dictionary.
    /// </summary>
    private StringValidator getInputValidator() {
        Validator    val  = new NewUFNameDialog.NameValidator(this);
        return ValidatorHelper.getStringValidator(val, dictionary.get(OtherlabelDictLabelKeys.getUfnameObject()), dictionary);
    }
    
    /// <summary>
    /// Computes the starting dialog state from the element's current name. A plain custom name
    /// fills the text as it is and selects custom. Default fills the element's schema name and
    /// selects default.
    /// </summary>
    private static ElemNameInputs getInputs(UFSchemaElem elem, ElemName name, Dictionary dict) {
        if (name.isCustom())
        {
            UFName c = name.asCustom();
            if (c.isNormal())
            {
                return ElemNameInputs.create(StringInput.createValid(c.asNormal()), ElemNameKind.createCustom());
            }
            else if (c.isRel())
            {
                // Stays empty when the one-way name belongs to the link's other direction.
                // Example: a forward link with Backward(ownedBy) starts with an empty text.
                string    def = "";
                bool fwd      = isForward(elem);
                RelNames rel  = c.asRel();
                if (rel.isOneWay())
                {
                    OneWayRelName desc = rel.asOneWay();
                    if (desc.isForward())
                    {
                        if (fwd)
                        {
                            def = desc.asForward();
                        }
                    }
                    else if (desc.isBackward())
                    {
                        if (!fwd)
                        {
                            def = desc.asBackward();
                        }
                    }
                    else
                    {
                        throw Err.errM(desc);
                    }
                }
                else if (rel.isTwoWay())
                {
                    if (fwd)
                    {
                        def = rel.asTwoWay().getNameFwd();
                    }
                    else
                    {
                        def = rel.asTwoWay().getNameBkw();
                    }
                }
                else
                {
                    throw Err.errM(rel);
                }
                return ElemNameInputs.create(StringInput.createValid(def), ElemNameKind.createCustom());
            }
            else
            {
                throw Err.errM(c);
            }
        }
        else if (name.isDefault())
        {
            // Prefilling the schema name means switching to custom starts from the current default
            // text.
            return ElemNameInputs.create(StringInput.createValid(getDefaultElemName(elem)), ElemNameKind.createDefault());
        }
        else
        {
            throw Err.errM(name);
        }
    }
    
    /// <summary>
    /// Schema name of the element, used as the default. It throws for user expressions, which
    /// isDefaultEnabled matches by hiding the default option.
    /// </summary>
    private static string getDefaultElemName(UFSchemaElem elem) {
        if (elem.isEntity())
        {
            return elem.asEntity().getEntityName();
        }
        else if (elem.isAttr())
        {
            return elem.asAttr().getAttr().getKey();
        }
        else if (elem.isUfExpr())
        {
            throw Err.err("Default name unavailable for ufexprs");
        }
        else if (elem.isLink())
        {
            return elem.asLink().getRelLink().getRelRef().getRelName();
        }
        else if (elem.isUserdefRel())
        {
            return elem.asUserdefRel();
        }
        else if (elem.isFun())
        {
            return elem.asFun().getFn();
        }
        else
        {
            throw Err.errM(elem);
        }
    }
    
    /// <summary>
    /// Direction flag of a link; for every other element kind it throws.
    /// </summary>
    private static bool isForward(UFSchemaElem elem) {
        if (elem.isEntity())
        {
            throw Err.err();
        }
        if (elem.isAttr())
        {
            throw Err.err();
        }
        if (elem.isUfExpr())
        {
            throw Err.err();
        }
        if (elem.isLink())
        {
            return elem.asLink().getRelLink().getForward();
        }
        else if (elem.isUserdefRel())
        {
            throw Err.err();
        }
        else if (elem.isFun())
        {
            throw Err.err();
        }
        else
        {
            throw Err.errM(elem);
        }
    }
    
    /// <summary>
    /// Converts the final dialog state into an ElemName. For the custom kind, the typed text
    /// becomes a plain name, or for links a relation name merged with the other direction.
    /// </summary>
    private ElemName getElemName(UFSchemaElem elem, ElemName oldName, UFName defaultName) {
        NewUFNameDialog instance = this;
        
        ElemNameInputs v               = (ElemNameInputs)getter.get();
        UFName name;
        ElemNameKind    kind           = v.getKind();
        if (kind.isCustom())
        {
            string nam  = InputHelper.getString(v.getName());
            if (elem.isEntity() || elem.isAttr() || elem.isFun() || elem.isUfExpr())
            {
                name    = UFName.createNormal(nam);
            }
            else if (elem.isLink())
            {
                // Links need both directions kept, so the typed name is merged with what origUFN
                // already stores.
                name    = instance.getLinkName(elem.asLink(), nam);
            }
            else if (elem.isUserdefRel())
            {
                throw Err.err();
            }
            else
            {
                throw Err.errM(elem);
            }
            return ElemName.createCustom(name);
        }
        else if (kind.isDefault())
        {
            // Even the default kind can return a custom name for links, so a name kept for the
            // other direction is not lost.
            return instance.createOneWayRelNameIfNeeded(elem);
        }
        else
        {
            throw Err.errM(kind);
        }
    }
    
    /// <summary>
    /// Reads origUFN rather than ufn, because ufn lacks this element's entry and the other
    /// direction's name would be lost. With no stored entry, the result is one-way in the link's
    /// own direction.
    /// </summary>
    private UFName getLinkName(UFRelLink link, string inputName) {
        NewUFNameDialog instance = this;
        
        bool    fwd                 = link.getRelLink().getForward();
        RelRef    relRef            = link.getRelLink().getRelRef();
        UFRelName origUFRelNameOrNull;
        origUFRelNameOrNull         = origUFN.getRel().getByRel().tryGet(relRef.getRelName());
        RelNames     newRelNames;
        if (origUFRelNameOrNull == null)
        {
            if(fwd)
            {
                newRelNames = RelNames.createOneWay(OneWayRelName.createForward(inputName));
            }
            else
            {
                newRelNames = RelNames.createOneWay(OneWayRelName.createBackward(inputName));
            }
        }
        else
        {
            newRelNames = instance.getUFLinkName(inputName, fwd, origUFRelNameOrNull);
        }
		return UFName.createRel(newRelNames);
    }
    
    /// <summary>
    /// Replaces the link's own direction and keeps the other. Examples: stored Forward(owns),
    /// backward edit to ownedBy gives two-way (owns, ownedBy). Stored two-way (owns, ownedBy),
    /// forward edit to has gives (has, ownedBy). Stored Forward(owns), forward edit to has gives
    /// Forward(has).
    /// </summary>
    private RelNames getUFLinkName(string inputName, bool fwd, UFRelName ufName) {
        RelNames origRelNames       = ufName.getName();
        RelNames relNames;
        if (origRelNames.isOneWay())
        {
            OneWayRelName desc      = origRelNames.asOneWay();
            if (desc.isForward())
            {
                if (fwd)
                {
                    relNames        = RelNames.createOneWay(OneWayRelName.createForward(inputName));
                }
                else
                {
                    relNames        = RelNames.createTwoWay(TwoWayRelName.create(desc.asForward(), inputName));
                }
            }
            else if (desc.isBackward())
            {
                if (fwd)
                {
                    relNames        = RelNames.createTwoWay(TwoWayRelName.create(inputName, desc.asBackward()));
                }
                else
                {
                    relNames        = RelNames.createOneWay(OneWayRelName.createBackward(inputName));
                }
            }
            else
            {
                throw Err.errM(desc);
            }
        }
        else if (origRelNames.isTwoWay())
        {
            if (fwd)
            {
                relNames            = RelNames.createTwoWay(TwoWayRelName.create(inputName, origRelNames.asTwoWay().getNameBkw()));
            }
            else
            {
                relNames            = RelNames.createTwoWay(TwoWayRelName.create(origRelNames.asTwoWay().getNameFwd(), inputName));
            }
        }
        else
        {
            throw Err.errM(origRelNames);
        }
		return relNames;
    }
    
    /// <summary>
    /// Builds the name for the default choice. Only a link whose stored names are two-way keeps a
    /// one-way custom name for its other direction. A stored one-way name, or no stored name, gives
    /// the plain default.
    /// </summary>
    private ElemName createOneWayRelNameIfNeeded(UFSchemaElem elem) {
        if (elem.isEntity() || elem.isAttr() || elem.isUfExpr() || elem.isUserdefRel() || elem.isFun())
        {
			return ElemName.createDefault();
        }
        else if (elem.isLink())
        {
			UFRelLink link          = elem.asLink();
			bool    fwd             = link.getRelLink().getForward();
			RelRef relRef           = link.getRelLink().getRelRef();
			UFRelName origURN       = origUFN.getRel().getByRel().tryGet(relRef.getRelName());
			ElemName name;
			if (origURN == null)
			{
				name                = ElemName.createDefault();
			}
			else
			{
				RelNames relNames   = origURN.getName();
				if (relNames.isOneWay())
				{
					name            = ElemName.createDefault();
				}
				else if (relNames.isTwoWay())
				{
                    if(fwd)
                    {
                        // Example: stored (owns, ownedBy), forward link reset to default gives
                        // custom Backward(ownedBy).
                        name        = ElemName.createCustom(UFName.createRel(RelNames.createOneWay(OneWayRelName.createBackward(relNames.asTwoWay().getNameBkw()))));
                    }
                    else
                    {
                        name        = ElemName.createCustom(UFName.createRel(RelNames.createOneWay(OneWayRelName.createForward(relNames.asTwoWay().getNameFwd()))));
                    }
				}
				else
				{
					throw Err.errM(relNames);
				}
			}
			return name;
        }
        else
        {
            throw Err.errM(elem);
        }
    }
    
    /// <summary>
    /// Shows the dialog and maps OK to the converted name and Cancel to none. Any other result
    /// throws.
    /// </summary>
    private ElemNameOption show(ParentComp pc, UFSchemaElem elem, ElemName name, UFName defaultName) {
        NewUFNameDialog instance = this;
        
        // The edit box gets the focus when the dialog opens.
        Proc    focusTransfer                = (focusedEditBox.getFocusTransfer());
        content.setInitialFocusTransfer(focusTransfer);
        DialogResult    res                  = OkCancelDialog.show(pc, cf, dictionary.get(OtherlabelDictLabelKeys.getUfnameTitle()), content, new NewUFNameDialog.AlwaysCloseHandler(this), dictionary);
        if (res.isOK())
        {
            // Conversion reads the shared state only after the dialog closes with OK, so Cancel
            // discards all edits.
            ElemName    nam                  = instance.getElemName(elem, name, defaultName);
            return ElemNameOption.createValue(nam);
        }
        else if (res.isCANCEL())
        {
            return ElemNameOption.createNone();
        }
        else
        {
            throw Err.errM(res);
        }
    }
public static ElemNameOption show(ParentComp pc, CompsFactory cf, EntitiesIndex entitiesIndex, ElemName name, UFName defaultName, UFSchemaElem elem, UFNames ufn, ERSchema schema, genrap.ui.lang.Dictionary dictionary) {
    // Starting state from getInputs. The SimpleModel's setter is the only writer, and every
    // control change flows through it.
    SimpleModel    sm       = new SimpleModel(NewUFNameDialog.getInputs(elem, name, dictionary));
    // Reads go through a cached model that compares values with InputsComparator.
    Model    m              = new CachedModelBeta(sm.getModel(), new NewUFNameDialog.InputsComparator());
    NewUFNameDialog rec     = new NewUFNameDialog(cf, entitiesIndex, defaultName, name, elem, ufn, schema, m, sm.getSetter(), dictionary);
    ElemNameOption    x     = rec.show(pc, elem, name, defaultName);
    return x;
}        
}
}
