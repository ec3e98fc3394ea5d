/*
 * Builds and runs a modal dialog that asks for a PDF file name, optional user and owner passwords
 * (each typed twice), and four permission flags, and returns them as a PDFComplexOptions or null
 * on cancel. All input state lives in one SimpleModel holding a PDFOptionsInputs snapshot. Each
 * control reads one field of it through a FilterModel wrapped in a CachedModelBeta, and writes it
 * back through a small ArgProc setter class that replaces the whole snapshot. On OK, a close
 * handler checks that each enabled password matches its confirmation before the dialog may close,
 * and getResult then turns the snapshot into the final options.
 */
using genrap.lang.helpers;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.comps.types;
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
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.operations
{
  /// <summary>
  /// Instances are built only through the static tryShow, so each call creates a fresh dialog with
  /// fresh state.
  /// </summary>
  public class PDFComplexOptionsDialog
  {
    /// <summary>
    /// Constant true model, passed in the same argument slot where the password fields pass their
    /// use-password flag, so components given it are not tied to any other control.
    /// </summary>
    private static readonly ConstModel TRUE_MODEL = new ConstModel((object) java.lang.Boolean.TRUE);
    private const string DEF_FILE_NAME = "Rpt1.pdf";
    private const bool DEF_FLAG_PRINT = true;
    private const bool DEF_FLAG_MODIFY_CONT = true;
    private const bool DEF_FLAG_COPY = false;
    private const bool DEF_FLAG_MODIFY_ANNOT = true;
    private const bool DEF_USE_USER_PASSWD = false;
    private const bool DEF_USE_OWNER_PASSWD = false;
    /// <summary>
    /// Kept so the file-save dialog and message boxes can be shown over the same parent as this
    /// dialog.
    /// </summary>
    private readonly ParentComp pc;
    private readonly CompsFactory cf;
    private readonly DialogContent content;
    private readonly Dictionary dictionary;
    /// <summary>
    /// Single mutable source of truth for every input; all setter classes read it, build a changed
    /// PDFOptionsInputs and store that back.
    /// </summary>
    private readonly SimpleModel pdfOptionsSM;
    /// <summary>
    /// Read-side view of pdfOptionsSM whose equality is decided by PDFOptionsInputsComparator;
    /// every per-field getter below is derived from this, not from pdfOptionsSM directly.
    /// </summary>
    private readonly Model pdfOptionsM;
    /// <summary>
    /// The getters below each expose one field of the snapshot; string fields yield StringInput
    /// values and flag fields yield java.lang.Boolean, which getBooleanValue unboxes.
    /// </summary>
    private readonly Model fileNameGetter;
    private readonly Model useUserPasswdGetter;
    private readonly Model useOwnerPasswdGetter;
    private readonly Model userPasswdGetter;
    private readonly Model userPasswdConfirmGetter;
    private readonly Model ownerPasswdGetter;
    private readonly Model ownerPasswdConfirmGetter;
    private readonly Model flPrintGetter;
    private readonly Model flModifyContGetter;
    private readonly Model flCopyGetter;
    private readonly Model flModifyAnnotGetter;
    /// <summary>
    /// Starts as an empty proc and is replaced while the file name row is built, so the edit box
    /// gets initial focus.
    /// </summary>
    private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
    /// <summary>
    /// Start location for the save-file dialog; it stays at the constructor value even after the
    /// user edits or browses to another name.
    /// </summary>
    private readonly string path;

    /// <summary>
    /// Construction order matters: models must exist before fillMainPanel wires controls to them,
    /// and focus is set only after the panel is filled.
    /// </summary>
    private PDFComplexOptionsDialog(
      ParentComp pc,
      CompsFactory cf,
      Dictionary dictionary,
      string pathOrNull)
    {
      this.pc = pc;
      this.cf = cf;
      this.dictionary = dictionary;
      // A null path falls back to the same name as DEF_FILE_NAME.
      this.path = pathOrNull == null ? "Rpt1.pdf" : pathOrNull;
      // One grid panel holds every row of the dialog; the fill methods add to it by grid position.
      Panel panel = FrameworkCreator.createPanel((Layout) new NewGridLayout());
      // The content uses the panel handle, and is passed to the input fields later so they can
      // report to this dialog.
      this.content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getPdfDialog()), panel.getHandle());
      // The file name starts valid with the given path, while all four password fields start
      // syntactically invalid with empty text and the matching "empty" message, so an untouched
      // password field counts as invalid.
      this.pdfOptionsSM = new SimpleModel((object) PDFOptionsInputs.create(StringInput.createValid(this.path), false, false, StringInput.createSynInvalid(this.createInitInvalid(dictionary.get(OtherlabelDictLabelKeys.getUserPasswdObject()))), StringInput.createSynInvalid(this.createInitInvalid(dictionary.get(OtherlabelDictLabelKeys.getUserPasswdConfirmObject()))), StringInput.createSynInvalid(this.createInitInvalid(dictionary.get(OtherlabelDictLabelKeys.getOwnerPasswdObject()))), StringInput.createSynInvalid(this.createInitInvalid(dictionary.get(OtherlabelDictLabelKeys.getOwnerPasswdConfirmObject()))), true, true, false, true));
      // Wrapping with PDFOptionsInputsComparator lets the cache compare whole snapshots via
      // PDFOptionsInputs.eq instead of by reference.
      this.pdfOptionsM = (Model) new CachedModelBeta(this.pdfOptionsSM.getModel(), new PDFOptionsInputsComparator());
      // Each getter pairs a field-extracting filter with an equals comparator, so a getter's
      // cached value is compared on that one field rather than on the whole snapshot.
      this.fileNameGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new FileNameFilter()), Comparators.getEqualsComparator());
      this.useUserPasswdGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new UseUserPasswdFilter()), Comparators.getEqualsComparator());
      this.useOwnerPasswdGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new UseOwnerPasswdFilter()), Comparators.getEqualsComparator());
      this.userPasswdGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new UserPasswdFilter()), Comparators.getEqualsComparator());
      this.userPasswdConfirmGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new UserPasswdConfirmFilter()), Comparators.getEqualsComparator());
      this.ownerPasswdGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new OwnerPasswdFilter()), Comparators.getEqualsComparator());
      this.ownerPasswdConfirmGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new OwnerPasswdConfirmFilter()), Comparators.getEqualsComparator());
      this.flPrintGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new FlPrintFilter()), Comparators.getEqualsComparator());
      this.flModifyContGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new FlModifyContFilter()), Comparators.getEqualsComparator());
      this.flCopyGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new FlCopyFilter()), Comparators.getEqualsComparator());
      this.flModifyAnnotGetter = (Model) new CachedModelBeta((Model) new FilterModel(this.pdfOptionsM, new FlModifyAnnotFilter()), Comparators.getEqualsComparator());
      // fillMainPanel must run before the next line, because fillFileNamePanel is what replaces
      // initialFocusTransfer; reversing them would hand the content the empty proc.
      this.fillMainPanel(panel);
      this.content.setInitialFocusTransfer(this.initialFocusTransfer);
    }

    /// <summary>
    /// Builds the starting invalid state for an untouched password field: the "empty" message for
    /// the given subject, paired with empty input text.
    /// </summary>
    private Invalid createInitInvalid(Model subject)
    {
      return Invalid.create((string) DialogHelper.getEmpty(subject, this.dictionary).get(), "");
    }

    /// <summary>
    /// The button's action opens the save-file dialog and pushes the chosen path through the same
    /// setter the edit box uses, so typed and browsed names go through one path into the snapshot.
    /// </summary>
    private CompHandle createBrowseButton(ArgProc setter)
    {
      return CompsHelper.createButton(this.cf, new Action((Proc) new BrowseProc(this, setter), ImageOption.createNone(), Shortcut.createNone(), this.dictionary.get(ButtonDictLabelKeys.getImportWizardView()), (Model) PDFComplexOptionsDialog.TRUE_MODEL, (Model) null));
    }

    /// <summary>
    /// Handles all four file-dialog outcomes: OK writes the chosen path as a valid input, cancel
    /// leaves the snapshot untouched, a security exception shows a warning box, and any other
    /// result is raised as an error.
    /// </summary>
    private void doShowFileDialog(ArgProc setter)
    {
      ExtensionFilter singleExtFilter = FileHelper.createSingleExtFilter((string) this.dictionary.get(OtherlabelDictLabelKeys.getPdfFileFilterDescr()).get(), "pdf");
      // The filter limits choices to the pdf extension, and the question box is passed for the
      // file dialog to ask the user with, such as when a chosen file already exists.
      FileDialogResult fileDialogResult = this.cf.showSaveFileDialog(this.pc, FSPath.create(this.path), singleExtFilter, this.dictionary, "pdf", this.createQuestionMsgBox());
      if (fileDialogResult.isOK())
      {
        FSPath fsPath = fileDialogResult.asOK();
        // Wrapped with createValid so a browsed path replaces any invalid typed text.
        setter.run((object) StringInput.createValid(fsPath.getPath()));
      }
      else if (fileDialogResult.isCANCEL())
        return;
      else if (fileDialogResult.isSecurityException())
        MsgBox.show(this.pc, this.cf, MsgBoxIcon.createWARNING(), this.dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), this.dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), this.dictionary);
      else
        throw Err.errM((object) fileDialogResult);
    }

    /// <summary>
    /// Builds the top row: a 25-character file name edit box validated as a string, with the browse
    /// button placed beside it.
    /// </summary>
    private void fillFileNamePanel(Panel panel)
    {
      CharGraphicUnit width = CharGraphicUnit.create(25);
      ArgProc fileNameSetter = new FileNameSetter(this);
      CompHandle handle = EditBox.create(this.cf, InputField.createStrWithNeighbour(this.fileNameGetter, fileNameSetter, this.dictionary.get(LabelDictLabelKeys.getPdfField()), ValidatorHelper.getStringValidator(this.dictionary.get(OtherlabelDictLabelKeys.getPdfObject()), this.dictionary), width, (Model) PDFComplexOptionsDialog.TRUE_MODEL, ToStringFilterHelper.getFromAny(), this.content, this.createBrowseButton(fileNameSetter)));
      // Captured here so the constructor can pass this box's focus transfer to the dialog content
      // afterwards.
      this.initialFocusTransfer = handle.getFocusTransfer();
      // The first two constraint numbers span both columns (0 to 2) and the next two take the
      // first row (0 to 1); the other rows added later follow the same numbering.
      panel.add(handle, NewGridLayout.createConstrain(0, 2, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
    }

    /// <summary>
    /// Adds the four permission check boxes as a two-by-two grid: print and copy in row 4,
    /// modify-content and modify-annotations in row 5, with the left column using divider-indent
    /// insets.
    /// </summary>
    private void addOptionsPanel(Panel panel)
    {
      ArgProc printSetter = new FlPrintSetter(this);
      // Each check box reads its state from its flag getter and writes through its setter; the
      // null sub-component means no nested controls.
      CheckBoxGroup.CheckBox checkBox = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(this.flPrintGetter, printSetter, dictionary.get(OtherlabelDictLabelKeys.getAllowedPrinting()), (Model) PDFComplexOptionsDialog.TRUE_MODEL), (SubComponent) null);
      ArgProc modifyContSetter = new FlModifyContSetter(this);
      CheckBoxGroup.CheckBox checkBox2 = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(this.flModifyContGetter, modifyContSetter, dictionary.get(OtherlabelDictLabelKeys.getAllowedModifyingContent()), (Model) PDFComplexOptionsDialog.TRUE_MODEL), (SubComponent) null);
      ArgProc copySetter = new FlCopySetter(this);
      CheckBoxGroup.CheckBox checkBox3 = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(this.flCopyGetter, copySetter, dictionary.get(OtherlabelDictLabelKeys.getAllowedCopying()), (Model) PDFComplexOptionsDialog.TRUE_MODEL), (SubComponent) null);
      ArgProc modifyAnnotSetter = new FlModifyAnnotSetter(this);
      CheckBoxGroup.CheckBox checkBox4 = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(this.flModifyAnnotGetter, modifyAnnotSetter, dictionary.get(OtherlabelDictLabelKeys.getAllowedModifyAnnotations()), (Model) PDFComplexOptionsDialog.TRUE_MODEL), (SubComponent) null);
      // Each check box gets its own one-item group so it can be placed in its own grid cell.
      panel.add(CheckBoxGroup.create(this.cf, (Model) null, new CheckBoxGroup.CheckBox[] { checkBox }), NewGridLayout.createConstrain(0, 1, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
      panel.add(CheckBoxGroup.create(this.cf, (Model) null, new CheckBoxGroup.CheckBox[] { checkBox3 }), NewGridLayout.createConstrain(1, 2, 4, 5, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
      panel.add(CheckBoxGroup.create(this.cf, (Model) null, new CheckBoxGroup.CheckBox[] { checkBox2 }), NewGridLayout.createConstrain(0, 1, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
      panel.add(CheckBoxGroup.create(this.cf, (Model) null, new CheckBoxGroup.CheckBox[] { checkBox4 }), NewGridLayout.createConstrain(1, 2, 5, 6, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
    }

    /// <summary>
    /// Adds the two use-password check boxes side by side in row 2, each carrying its password
    /// panel as a sub-component aligned to the bottom.
    /// </summary>
    private void addPasswdsPanel(Panel panel)
    {
      ArgProc useUserPasswdSetter = new UseUserPasswdSetter(this);
      // The nested panel holds the password and confirmation fields that this check box governs.
      SubComponent subComponent1 = new SubComponent(this.getUserPasswdPanel(), null, Align.createBOTTOM());
      CheckBoxGroup.CheckBox checkBox1 = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(this.useUserPasswdGetter, useUserPasswdSetter, dictionary.get(OtherlabelDictLabelKeys.getUseUserPasswd()), (Model) PDFComplexOptionsDialog.TRUE_MODEL), subComponent1);
      ArgProc useOwnerPasswdSetter = new UseOwnerPasswdSetter(this);
      SubComponent subComponent2 = new SubComponent(this.getOwnerPasswdPanel(), null, Align.createBOTTOM());
      CheckBoxGroup.CheckBox checkBox2 = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(this.useOwnerPasswdGetter, useOwnerPasswdSetter, dictionary.get(OtherlabelDictLabelKeys.getUseOwnerPasswd()), (Model) PDFComplexOptionsDialog.TRUE_MODEL), subComponent2);
      panel.add(CheckBoxGroup.create(this.cf, (Model) null, new CheckBoxGroup.CheckBox[] { checkBox1 }), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
      panel.add(CheckBoxGroup.create(this.cf, (Model) null, new CheckBoxGroup.CheckBox[] { checkBox2 }), NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
    }

    /// <summary>
    /// Builds the user password and confirmation fields, each 15 characters wide, as one edit box
    /// group.
    /// </summary>
    private CompHandle getUserPasswdPanel()
    {
      Panel panel = FrameworkCreator.createPanel((Layout) new UniLayout(2, 0, 10, 0));
      CharGraphicUnit width = CharGraphicUnit.create(15);
      ArgProc passwdSetter = new UserPasswdSetter(this);
      // The use-user-password flag model goes in the slot other fields fill with TRUE_MODEL, so
      // these fields follow the check box state.
      InputField inputField1 = InputField.createPassword(this.userPasswdGetter, passwdSetter, this.dictionary.get(LabelDictLabelKeys.getPassField()), ValidatorHelper.getStringValidator(this.dictionary.get(OtherlabelDictLabelKeys.getUserPasswdObject()), this.dictionary), width, this.useUserPasswdGetter, ToStringFilterHelper.getFromAny(), this.content);
      ArgProc passwdConfirmSetter = new UserPasswdConfirmSetter(this);
      // The confirmation field validates against the current user password value rather than
      // against a plain string rule.
      InputField inputField2 = InputField.createPassword(this.userPasswdConfirmGetter, passwdConfirmSetter, this.dictionary.get(LabelDictLabelKeys.getPasswdConfirmField()), PDFComplexOptionsDialog.getPasswordConfirmValidator(this.dictionary.get(OtherlabelDictLabelKeys.getUserPasswdConfirmObject()), this.dictionary, this.userPasswdGetter), width, this.useUserPasswdGetter, ToStringFilterHelper.getFromAny(), this.content);
      InputField.Array array = InputField.Array.EMPTY.add(inputField1).add(inputField2);
      CompsHelper.addToPanel(panel, EditBox.createGroup(this.cf, array));
      return panel.getHandle();
    }

    /// <summary>
    /// Same structure as getUserPasswdPanel, wired to the owner password fields and the
    /// use-owner-password flag.
    /// </summary>
    private CompHandle getOwnerPasswdPanel()
    {
      Panel panel = FrameworkCreator.createPanel((Layout) new UniLayout(2, 0, 10, 0));
      CharGraphicUnit width = CharGraphicUnit.create(15);
      ArgProc passwdSetter = new OwnerPasswdSetter(this);
      InputField inputField1 = InputField.createPassword(this.ownerPasswdGetter, passwdSetter, this.dictionary.get(LabelDictLabelKeys.getPassField()), ValidatorHelper.getStringValidator(this.dictionary.get(OtherlabelDictLabelKeys.getOwnerPasswdObject()), this.dictionary), width, this.useOwnerPasswdGetter, ToStringFilterHelper.getFromAny(), this.content);
      ArgProc passwdConfirmSetter = new OwnerPasswdConfirmSetter(this);
      InputField inputField2 = InputField.createPassword(this.ownerPasswdConfirmGetter, passwdConfirmSetter, this.dictionary.get(LabelDictLabelKeys.getPasswdConfirmField()), PDFComplexOptionsDialog.getPasswordConfirmValidator(this.dictionary.get(OtherlabelDictLabelKeys.getOwnerPasswdConfirmObject()), this.dictionary, this.ownerPasswdGetter), width, this.useOwnerPasswdGetter, ToStringFilterHelper.getFromAny(), this.content);
      InputField.Array array = InputField.Array.EMPTY.add(inputField1).add(inputField2);
      CompsHelper.addToPanel(panel, EditBox.createGroup(this.cf, array));
      return panel.getHandle();
    }

    /// <summary>
    /// Builds a validator whose "empty" and "invalid" messages are named after the confirmation
    /// subject and which checks input against the given password model.
    /// </summary>
    private static StringValidator getPasswordConfirmValidator(
      Model subject,
      Dictionary dictionary,
      Model passwdM)
    {
      return (StringValidator) new PasswordConfirmValidator(DialogHelper.getEmpty(subject, dictionary), passwdM, DialogHelper.getInvalid(subject, Gender.createNeutrum(), dictionary));
    }

    /// <summary>
    /// Rows are added top to bottom: file name, password divider, password check boxes, permissions
    /// divider, permission check boxes.
    /// </summary>
    private void fillMainPanel(Panel panel)
    {
      this.fillFileNamePanel(panel);
      panel.add(this.cf.createDivider(this.dictionary.get(LabelDictLabelKeys.getPasswordUsage())), NewGridLayout.createConstrain(0, 2, 1, 2, LayoutConstsFunc.DIVIDER_INSETS));
      this.addPasswdsPanel(panel);
      panel.add(this.cf.createDivider(this.dictionary.get(LabelDictLabelKeys.getAllowedOperations())), NewGridLayout.createConstrain(0, 2, 3, 4, LayoutConstsFunc.DIVIDER_INSETS));
      this.addOptionsPanel(panel);
    }

    /// <summary>
    /// Reads the final values from the getters after OK; only called once the close handler has
    /// accepted the inputs.
    /// </summary>
    private PDFComplexOptions getResult()
    {
      // An invalid file name input becomes an empty string here via getValue instead of throwing.
      string file_name = this.getValue((StringInput) this.fileNameGetter.get());
      bool flPrint = this.getBooleanValue(this.flPrintGetter);
      bool flModifyCont = this.getBooleanValue(this.flModifyContGetter);
      bool flCopy = this.getBooleanValue(this.flCopyGetter);
      bool flModifyAnnot = this.getBooleanValue(this.flModifyAnnotGetter);
      // A password stays empty unless its use-password box is checked, so text typed into a field
      // that was later unchecked is dropped.
      string empty1 = string.Empty;
      if (this.getBooleanValue(this.useUserPasswdGetter))
        empty1 = this.getValue((StringInput) this.userPasswdGetter.get());
      string empty2 = string.Empty;
      if (this.getBooleanValue(this.useOwnerPasswdGetter))
        empty2 = this.getValue((StringInput) this.ownerPasswdGetter.get());
      return PDFComplexOptions.create(file_name, empty1, empty2, flPrint, flModifyCont, flCopy, flModifyAnnot);
    }

    /// <summary>
    /// Relies on the filter classes boxing flag fields as java.lang.Boolean; any other model type
    /// fails with a cast error.
    /// </summary>
    private bool getBooleanValue(Model m) => ((java.lang.Boolean) m.get()).booleanValue();

    /// <summary>
    /// Maps a StringInput to text: valid input gives its value, semantically or syntactically
    /// invalid input gives an empty string, and any other state is raised as an error.
    /// </summary>
    private string getValue(StringInput si)
    {
      return si.isValid() ? si.asValid() : (si.isSemInvalid() ? string.Empty : (si.isSynInvalid() ? string.Empty : throw Err.errM((object) si)));
    }

    private QuestionMsgBox createQuestionMsgBox()
    {
      return MsgBox.getQuestionMsgBox(this.cf, this.dictionary);
    }

    /// <summary>
    /// Shows the dialog modally with an OK/Cancel frame and the password-check close handler;
    /// returns the collected options on OK, null on cancel, and raises an error for any other
    /// result.
    /// </summary>
    private PDFComplexOptions tryShow()
    {
      Model title = this.dictionary.get(TitleDictLabelKeys.getPdfDialog());
      DialogEngine dialogEngine = new DialogEngine(this.cf, this.content);
      DialogResult dialogResult = OkCancelDialog.show(this.pc, this.cf, title, dialogEngine, this.getCloseHandler(dialogEngine), this.dictionary);
      return dialogResult.isOK() ? this.getResult() : (dialogResult.isCANCEL() ? (PDFComplexOptions) null : throw Err.errM((object) dialogResult));
    }

    /// <summary>
    /// Entry point: builds a new dialog for the given parent and optional starting path and shows
    /// it; null from this call means the user cancelled.
    /// </summary>
    public static PDFComplexOptions tryShow(
      ParentComp pc,
      CompsFactory cf,
      Dictionary dictionary,
      string pathOrNull)
    {
      return new PDFComplexOptionsDialog(pc, cf, dictionary, pathOrNull).tryShow();
    }

    /// <summary>
    /// The engine is passed so the handler can write its error into this dialog's header.
    /// </summary>
    private CloseHandler getCloseHandler(DialogEngine engine)
    {
      return (CloseHandler) new PasswordCheckCloseHandler(this, engine);
    }

    /// <summary>
    /// Builds the "invalid" message for a subject using the neuter grammatical form.
    /// </summary>
    private string getErrorDescr(Model subject)
    {
      return (string) DialogHelper.getInvalid(subject, Gender.createNeutrum(), this.dictionary).get();
    }

    /// <summary>
    /// Returns null when the inputs may be accepted, or a message naming the first mismatched
    /// confirmation field; the user pair is checked before the owner pair.
    /// </summary>
    private string tryGetError()
    {
      // Only an enabled password is checked, so a mismatch in a disabled pair never blocks
      // closing.
      if (this.getBooleanValue(this.useUserPasswdGetter))
      {
        string s1 = this.getValue((StringInput) this.userPasswdGetter.get());
        string s2 = this.getValue((StringInput) this.userPasswdConfirmGetter.get());
        // Both values pass through getValue, so an invalid entry compares as an empty string:
        // password "abc" with a confirmation of "abd" compares "abc" against "" and fails, while
        // two empty fields compare "" with "" and pass.
        if (!string.Equals(s1, s2))
          return this.getErrorDescr(this.dictionary.get(OtherlabelDictLabelKeys.getUserPasswdConfirmObject()));
      }
      // Owner password not in use means nothing is left to check.
      if (!this.getBooleanValue(this.useOwnerPasswdGetter))
        return (string) null;
      string s3 = this.getValue((StringInput) this.ownerPasswdGetter.get());
      string s4 = this.getValue((StringInput) this.ownerPasswdConfirmGetter.get());
      return !string.Equals(s3, s4) ? this.getErrorDescr(this.dictionary.get(OtherlabelDictLabelKeys.getOwnerPasswdConfirmObject())) : (string) null;
    }

    /// <summary>
    /// Lets the cache compare two whole snapshots via PDFOptionsInputs.eq.
    /// </summary>
    public class PDFOptionsInputsComparator : EqualsComparator
    {
      public virtual bool compare(object o1, object o2) => ((PDFOptionsInputs) o1).eq((PDFOptionsInputs) o2);
    }

    /// <summary>
    /// Each filter class reads one field from a PDFOptionsInputs snapshot; string fields pass
    /// through as StringInput, flag fields are boxed as java.lang.Boolean.
    /// </summary>
    public class FileNameFilter : Filter
    {
      public virtual object filter(object o) => ((PDFOptionsInputs) o).getFileName();
    }

    public class UseUserPasswdFilter : Filter
    {
      public virtual object filter(object o) => (object) new java.lang.Boolean(((PDFOptionsInputs) o).getUseUserPasswd());
    }

    public class UseOwnerPasswdFilter : Filter
    {
      public virtual object filter(object o) => (object) new java.lang.Boolean(((PDFOptionsInputs) o).getUseOwnerPasswd());
    }

    public class UserPasswdFilter : Filter
    {
      public virtual object filter(object o) => ((PDFOptionsInputs) o).getUserPasswd();
    }

    public class UserPasswdConfirmFilter : Filter
    {
      public virtual object filter(object o) => ((PDFOptionsInputs) o).getUserPasswdConfirm();
    }

    public class OwnerPasswdFilter : Filter
    {
      public virtual object filter(object o) => ((PDFOptionsInputs) o).getOwnerPasswd();
    }

    public class OwnerPasswdConfirmFilter : Filter
    {
      public virtual object filter(object o) => ((PDFOptionsInputs) o).getOwnerPassdwConfirm();
    }

    public class FlPrintFilter : Filter
    {
      public virtual object filter(object o) => (object) new java.lang.Boolean(((PDFOptionsInputs) o).getFlPrint());
    }

    public class FlModifyContFilter : Filter
    {
      public virtual object filter(object o) => (object) new java.lang.Boolean(((PDFOptionsInputs) o).getFlModifyCont());
    }

    public class FlCopyFilter : Filter
    {
      public virtual object filter(object o) => (object) new java.lang.Boolean(((PDFOptionsInputs) o).getFlCopy());
    }

    public class FlModifyAnnotFilter : Filter
    {
      public virtual object filter(object o) => (object) new java.lang.Boolean(((PDFOptionsInputs) o).getFlModifyAnnot());
    }

    /// <summary>
    /// Action for the browse button; holds the dialog and the setter that receives the chosen path.
    /// </summary>
    public class BrowseProc : Proc
    {
      private PDFComplexOptionsDialog dialog;
      public readonly ArgProc setter;

      /// <summary>
      /// Delegates to doShowFileDialog, which calls the setter only when the user confirms a file.
      /// </summary>
      public virtual void run() => this.dialog.doShowFileDialog(this.setter);

      public BrowseProc(PDFComplexOptionsDialog dialog, ArgProc setter)
      {
        this.dialog = dialog;
        this.setter = setter;
      }
    }

    /// <summary>
    /// Writes a new file name into the shared snapshot; used both by the edit box and by
    /// BrowseProc.
    /// </summary>
    public class FileNameSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        // Read, change one field, store back: reading right before writing keeps every other field
        // as the latest setter left it.
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setFileName((StringInput) o);
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public FileNameSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    /// <summary>
    /// Each flag setter unboxes the java.lang.Boolean from its check box and stores it the same way
    /// FileNameSetter stores a file name.
    /// </summary>
    public class FlPrintSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setFlPrint(((java.lang.Boolean) o).booleanValue());
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public FlPrintSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    public class FlModifyContSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setFlModifyCont(((java.lang.Boolean) o).booleanValue());
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public FlModifyContSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    public class FlCopySetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setFlCopy(((java.lang.Boolean) o).booleanValue());
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public FlCopySetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    public class FlModifyAnnotSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setFlModifyAnnot(((java.lang.Boolean) o).booleanValue());
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public FlModifyAnnotSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    /// <summary>
    /// Toggling this flag also changes whether the user password fields are governed as in use,
    /// since they take useUserPasswdGetter as their state model.
    /// </summary>
    public class UseUserPasswdSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setUseUserPasswd(((java.lang.Boolean) o).booleanValue());
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public UseUserPasswdSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    public class UseOwnerPasswdSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setUseOwnerPasswd(((java.lang.Boolean) o).booleanValue());
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public UseOwnerPasswdSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    /// <summary>
    /// Stores the user password input as given, valid or not; validity is checked later by
    /// tryGetError and getValue.
    /// </summary>
    public class UserPasswdSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setUserPasswd((StringInput) o);
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public UserPasswdSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    public class UserPasswdConfirmSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setUserPasswdConfirm((StringInput) o);
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public UserPasswdConfirmSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    public class OwnerPasswdSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setOwnerPasswd((StringInput) o);
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public OwnerPasswdSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    public class OwnerPasswdConfirmSetter : ArgProc
    {
      private PDFComplexOptionsDialog dialog;

      public virtual void run(object o)
      {
        PDFOptionsInputs pdfOptionsInputs = (PDFOptionsInputs) this.dialog.pdfOptionsSM.get();
        PDFOptionsInputs inp = pdfOptionsInputs.setOwnerPassdwConfirm((StringInput) o);
        this.dialog.pdfOptionsSM.set((object) inp);
      }

      public OwnerPasswdConfirmSetter(PDFComplexOptionsDialog dialog)
      {
        this.dialog = dialog;
      }
    }

    /// <summary>
    /// Checks a confirmation entry against the current password value at the moment of validation.
    /// </summary>
    public class PasswordConfirmValidator : StringValidator
    {
      public readonly Model emptyDescr;
      public readonly Model invalidDescr;
      public readonly Model passwdM;

      /// <summary>
      /// An empty entry gets the "empty" message; otherwise the entry is valid only when the
      /// password itself is valid and equal to it.
      /// </summary>
      public virtual ValidationResult validateStr(string s)
      {
        // Empty text is rejected first, before looking at the password field.
        if (s.Length == 0)
          return ValidationResult.createSynInvalid(Invalid.create((string) this.emptyDescr.get(), s));
        // Read live from the model, so the check reflects the password as it is now, not as it was
        // when the validator was built.
        StringInput stringInput = (StringInput) this.passwdM.get();
        // Example: password valid as "abc" with entry "abc" gives valid, while entry "abd" gives
        // syntactic invalid with the invalid message.
        if (stringInput.isValid())
        {
          string validString = stringInput.asValid();
          return string.Equals(validString, s) ? ValidationResult.createValid(s) : ValidationResult.createSynInvalid(Invalid.create((string) this.invalidDescr.get(), s));
        }
        // If the password itself is invalid, any non-empty confirmation is marked invalid; an
        // unknown password state is raised as an error.
        return stringInput.isSemInvalid() ? ValidationResult.createSynInvalid(Invalid.create((string) this.invalidDescr.get(), s)) : (stringInput.isSynInvalid() ? ValidationResult.createSynInvalid(Invalid.create((string) this.invalidDescr.get(), s)) : throw Err.errM((object) stringInput));
      }

      /// <summary>
      /// Generic entry point; assumes the value is a string and delegates to validateStr.
      /// </summary>
      public virtual ValidationResult validate(object o) => this.validateStr((string) o);

      public PasswordConfirmValidator(Model emptyDescr, Model passwdM, Model invalidDescr)
      {
        this.emptyDescr = emptyDescr;
        this.passwdM = passwdM;
        this.invalidDescr = invalidDescr;
      }
    }

    /// <summary>
    /// Decides whether the dialog may close by running the password match check.
    /// </summary>
    public class PasswordCheckCloseHandler : CloseHandler
    {
      private PDFComplexOptionsDialog dialog;
      public readonly DialogEngine engine;

      /// <summary>
      /// Returning true lets the dialog close; returning false keeps it open with the error shown
      /// in its header.
      /// </summary>
      public virtual bool close()
      {
        string errorDescr = this.dialog.tryGetError();
        // Null from tryGetError means both enabled password pairs match, or no pair is in use.
        if (errorDescr == null)
          return true;
        this.engine.setHeaderError(errorDescr);
        return false;
      }

      public PasswordCheckCloseHandler(PDFComplexOptionsDialog dialog, DialogEngine engine)
      {
        this.dialog = dialog;
        this.engine = engine;
      }
    }
  }
}
