/*
 * Lets the user create or rename a report anchor through an OK/Cancel dialog with one validated
 * name field. The two Proc objects built in the constructor are the entry points; each calls
 * tryGetLabelFromDialog and, when it gets a non-null name, passes a new RSAnchorData built from it
 * to the logic interface. Inside the dialog, the current AnchorInputs lives in a SimpleModel. A
 * CachedModelBeta wraps that model and is given InputsComparator, a FilterModel with NameFilter
 * exposes only the name to the field, and NameModifyProc writes field edits back as a new
 * AnchorInputs. Each nested class keeps a reference to the manager that created it.
 */
using ocean.models;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.mgrs.types;
using genrap.lang.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.reportschema.document;

namespace genrap.ui.appLogic.mgrs {

/// <summary>
/// Holds the collaborators that both dialog flows read; every field is assigned once in the
/// constructor and never replaced.
/// </summary>
public class AnchorMgr{

    /// <summary>
    /// Receives the insertAnchor and editAnchor calls carrying the name the user accepted.
    /// </summary>
    private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
    private readonly genrap.ui.framework.ParentComp parentComp;
    private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
    private readonly genrap.ui.lang.Dictionary dictionary;
    /// <summary>
    /// Supplies the anchor currently selected, which the edit flow reads; a null answer means there
    /// is nothing to edit.
    /// </summary>
    private readonly genrap.ui.appLogic.intf.SelIntf func;

    /// <summary>
    /// Built once per manager; callers run these to start the create or edit flow.
    /// </summary>
    public readonly ocean.common.Proc createAnchorActionProc;
    public readonly ocean.common.Proc editAnchorActionProc;

    public AnchorMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, genrap.ui.appLogic.intf.SelIntf func, genrap.ui.lang.Dictionary dictionary) {
        this.logicMM = logicMM;
        this.cFactory = cFactory;
        this.parentComp = pc;
        this.dictionary = dictionary;
        this.func = func;

        // Each proc only stores this manager, and reads its fields later, when run is called.
        this.createAnchorActionProc = this.doCreateAnchorProc();
        this.editAnchorActionProc = this.doEditAnchorProc();
    }

    private ocean.common.Proc doCreateAnchorProc() {
        return new AnchorMgr.CreateAnchorProc(this);
    }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class CreateAnchorProc : ocean.common.Proc
{
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private AnchorMgr mgr;

/// <summary>
/// Opens the dialog under the insert-anchor title, prefilled with the dictionary's default anchor
/// name. A null result, from cancel or from a confirmed but invalid name, inserts nothing.
/// </summary>
public virtual void run() {
            string str = this.mgr.tryGetLabelFromDialog(this.mgr.dictionary.get(TitleDictLabelKeys.getInsertAnchor()), com.ms.vjsharp.lang.VerifierFix.genCastToString(this.mgr.dictionary.get(ControlconstDictLabelKeys.getAnchorDefaultName()).get()));
            if (str != null){
                this.mgr.logicMM.insertAnchor(RSAnchorData.create(str));
            }
        }

        /// <summary>
        /// Keeps the manager so run can reach its dictionary, dialog helper and logic interface.
        /// </summary>
        public CreateAnchorProc(AnchorMgr a){
            this.mgr = a;
            if (a == null) {
                com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
    private ocean.common.Proc doEditAnchorProc() {
        return new AnchorMgr.EditAnchorProc(this);
    }
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EditAnchorProc : ocean.common.Proc
{
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private AnchorMgr mgr;

/// <summary>
/// Returns without a dialog when no anchor is selected. Otherwise the field is prefilled with the
/// selected anchor's current label. The edit sends a fresh RSAnchorData created from the new label
/// alone, not the selected object.
/// </summary>
public virtual void run() {
            RSAnchorData tryGetAnchor = this.mgr.func.tryGetAnchor();
            if (tryGetAnchor == null){
                return;
            }
            string str = this.mgr.tryGetLabelFromDialog(this.mgr.dictionary.get(TitleDictLabelKeys.getEditAnchor()), tryGetAnchor.getLabel());
            if (str != null){
                this.mgr.logicMM.editAnchor(RSAnchorData.create(str));
            }
        }

        /// <summary>
        /// Keeps the manager so run can reach its selection source, dialog helper and logic
        /// interface.
        /// </summary>
        public EditAnchorProc(AnchorMgr a){
            this.mgr = a;
            if (a == null) {
                com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
    /// <summary>
    /// Returns the entered name when the user confirms a valid value. Returns null when the user
    /// cancels or confirms a semantically or syntactically invalid value. Any other dialog outcome
    /// or input state throws. The title sets the dialog title, and defaultName seeds the field
    /// already marked valid, without going through the validator.
    /// </summary>
    private string tryGetLabelFromDialog(ocean.models.Model title, string defaultName) {
        // The starting state holds one name input wrapped as valid; for example, a default of
        // "Anchor" begins as a valid StringInput "Anchor".
        AnchorInputs inputs = AnchorInputs.create(StringInput.createValid(defaultName));
        SimpleModel simpleModel = new ocean.models.SimpleModel(inputs);
        Model cachedModel = new CachedModelBeta(simpleModel.getModel(), new AnchorMgr.InputsComparator(this));
        ocean.common.ArgProc modifyProc = new AnchorMgr.NameModifyProc(this, simpleModel);
        // The field only sees the name: reads pass through NameFilter over the cached view, while
        // writes go through modifyProc into simpleModel.
        Model modelName = ((Model) new FilterModel(cachedModel, new AnchorMgr.NameFilter(this)));
        Model visible = ((Model) new ConstModel(java.lang.Boolean.TRUE));
        Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(((genrap.ui.framework.Layout) new UniLayout(0, 0)));
        // The header text is the insert-anchor one for both the create and the edit flow; only the
        // title argument differs.
        DialogContent dialogContentMain = new DialogContent(this.dictionary.get(HeaderDictLabelKeys.getInsertAnchor()), panel.getHandle());
        InputField.Array inputs0 = InputField.Array.EMPTY;
        StringValidator valNameRel = ValidatorHelper.getStringAnchorValidator(this.dictionary.get(ControlconstDictLabelKeys.getAnchorNameObject()), this.dictionary);
        // Single string field, 30 character units wide, always visible, checked by the anchor-name
        // validator built above.
        InputField inputField = InputField.createStr(modelName, modifyProc, this.dictionary.get(LabelDictLabelKeys.getAnchorNameField()), valNameRel, CharGraphicUnit.create(30), visible, ToStringFilterHelper.getFromAny(), dialogContentMain);
        inputs0 = inputs0.add(inputField);
        // The code uses the first two handles of the returned array, and passes both to Err.errN
        // before use.
        CompHandle[] compHGroup = EditBox.createGroupWithCompHandlesArray(this.cFactory, inputs0);
        CompHandle compHandle = compHGroup[0];
        ocean.common.Err.errN(compHandle);
        // The second handle is the one placed on the panel and given the initial focus.
        CompHandle result = compHGroup[1];
        ocean.common.Err.errN(result);
        CompsHelper.addToPanel(panel, result);
        dialogContentMain.setInitialFocusTransfer(result.getFocusTransfer());
        // The outcome is read after show returns, so the name below is whatever the field last
        // wrote back.
        DialogResult dialogRes = OkCancelDialog.show(this.parentComp, this.cFactory, title, dialogContentMain, this.dictionary);
        if (dialogRes.isOK()){
            // Reads the name through the same filtered view the field is bound to.
            StringInput inpName = (StringInput) modelName.get();
            if (inpName.isValid()){
                // The handles are disposed on this path and on cancel; the invalid-input paths
                // return without disposing them.
                compHandle.dispose();
                result.dispose();
                return inpName.asValid();
            }
            // Semantic and syntactic invalid states both fall through to return null, so callers
            // cannot tell them apart from cancel.
            if (inpName.isSemInvalid()){
            }
            else if (inpName.isSynInvalid()){
            }
            else{
                // A StringInput in none of the three known states is treated as an error.
                throw ocean.common.Err.errM(inpName);
            }
            return null;
        }
        else if (dialogRes.isCANCEL()){
            compHandle.dispose();
            result.dispose();
            return null;
        }
        else{
            // Results other than OK and CANCEL are treated as errors.
            throw ocean.common.Err.errM(dialogRes);
        }
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/EqualsComparator;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class InputsComparator : ocean.common.EqualsComparator
{
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private AnchorMgr mgr;

/// <summary>
/// Both arguments are cast to AnchorInputs, and equality is decided by AnchorInputs.eq.
/// </summary>
public virtual bool compare(object o1, object o2) {
                return ((AnchorInputs) o1).eq((AnchorInputs) o2);
            }

            /// <summary>
            /// Stores the manager reference; compare itself does not use it.
            /// </summary>
            public InputsComparator(AnchorMgr a){
                this.mgr = a;
                if (a == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class NameModifyProc : ocean.common.ArgProc
{
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private AnchorMgr mgr;

        /// <summary>
        /// The same SimpleModel that tryGetLabelFromDialog creates and wraps in the cached view, so
        /// writes here change what the dialog shows.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(16)]
        public readonly SimpleModel inputsModel;

/// <summary>
/// setName's return value replaces the model content; for example, typing "Top" yields inputs whose
/// name is "Top", and that object is set back into the model.
/// </summary>
public virtual void run(object o) {
            AnchorInputs inputs = (AnchorInputs) this.inputsModel.get();
            inputs = inputs.setName((StringInput) o);
            this.inputsModel.set(inputs);
        }

        public NameModifyProc(AnchorMgr a, ocean.models.SimpleModel b){
            this.mgr = a;
            if (a == null) {
                com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }
            this.inputsModel = b;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class NameFilter : ocean.models.Filter
{
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private AnchorMgr mgr;

/// <summary>
/// Maps the whole AnchorInputs to its name StringInput, which is what the field displays and what
/// the OK branch checks for validity.
/// </summary>
public virtual object filter(object o) {
            return ((AnchorInputs) o).getName();
        }

        /// <summary>
        /// Stores the manager reference; filter itself does not use it.
        /// </summary>
        public NameFilter(AnchorMgr a){
            this.mgr = a;
            if (a == null) {
                com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
}
