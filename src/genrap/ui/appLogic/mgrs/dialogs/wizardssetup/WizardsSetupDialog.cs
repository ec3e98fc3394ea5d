/*
 * Runs a modal settings dialog with four numeric text fields: width and height for the expression
 * creator and for the parameters dialog. The fields start from a WizardsConfig. Every user action
 * is posted as a WizardsSetupCmd to a NianioInvoker. The invoker's DialogNianio feeds the current
 * WizardsSetupDialogState and the command to a WizardsSetupCommandInvoker, which returns a new
 * state plus external commands. The UI reads that state back through uiM, a filtered view of it.
 * Text boxes, the OK button's enabled flag and the header colour and message are all filter models
 * over uiM. External commands either record the WizardsSetupOption that show returns or close the
 * dialog.
 */
using ocean.common;
using ocean.models;
using genrap.config;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.intf;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework.help;
using genrap.ui.framework.types;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.lang.helpers;

namespace genrap.ui.appLogic.mgrs.dialogs.wizardssetup {

public class WizardsSetupDialog {

  //------------------------------------------------------------------------------------------------
  //  ui definition
  //------------------------------------------------------------------------------------------------

  private static readonly RowGraphicUnit TEXT_BOX_ROWS = RowGraphicUnit.create(1);
  /// <summary>
  /// All four edit boxes use one row and this five-character width. TRUE_MODEL is the constant true
  /// model passed as each box's last argument and as the Cancel button's enabled state.
  /// </summary>
  private static readonly CharGraphicUnit TEXT_BOX_WIDTH = CharGraphicUnit.create(5);
  private static readonly Model TRUE_MODEL = new ConstModel(JBoolHelper.createTrue());
  /// <summary>
  /// Owns the dialog state. Commands go in through doPost, and the state comes back out through
  /// invoker.getModel(), which createUIModel wraps.
  /// </summary>
  private readonly NianioInvoker invoker;
  /// <summary>
  /// View of the invoker state as a WizardsSetupUI (built by UIFilter). Every field, the header and
  /// the OK button derive their models from it, so it must exist before any of them is built.
  /// </summary>
  private readonly Model uiM;
  private readonly ParentComp pc;
  private readonly CompsFactory cFactory;
  private readonly Dictionary dictionary;
  private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
  private readonly DialogHandle dialog;
  /// <summary>
  /// Split values copied from the expression wizard config and read by DialogNianio on every
  /// command. They are set in the constructor before any command can be posted.
  /// </summary>
  private readonly int ecVSplit;
  private readonly int ecHSplit;
  /// <summary>
  /// Starts as Cancel and changes only when applyExternal receives a SetResultOption command.
  /// Closing the dialog without one therefore returns Cancel.
  /// </summary>
  private WizardsSetupOption resultOption = WizardsSetupOption.createCancel();
  private readonly Panel mainPanel;

  /// <summary>
  /// Private; the static show creates an instance and runs it. The order of the steps below
  /// matters: the invoker needs the initial state, uiM needs the invoker's model, and the header
  /// and edit boxes need uiM.
  /// </summary>
  private WizardsSetupDialog(ParentComp pc, CompsFactory cFactory,
      WizardsConfig wc, Dictionary dictionary, SystemSettingsRetrieverIntf sysRetr, ProcDispatcher uiThread) {
    this.cFactory = cFactory;
    this.pc = pc;
    this.dictionary = dictionary;

    // Only the split values are kept from this config here. Its width and height become text in
    // getInitialDialogState.
    ExpressionWizardConfig ecConfig = wc.getExpressionWizard();
    this.ecVSplit = ecConfig.getVsplit();
    this.ecHSplit = ecConfig.getHsplit();

    WizardsSetupDialogState state = getInitialDialogState(wc);
    // createNianio gives the invoker a DialogNianio bound to this instance, which later reads
    // ecVSplit and ecHSplit. Those fields are already assigned at this point.
    this.invoker = new NianioInvoker(state, createNianio(), uiThread);
    this.uiM = createUIModel();

    this.mainPanel = FrameworkCreator.createPanel(new NewGridLayout());

    // The dialog title comes from the dictionary, like every visible text in this class.
    this.dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getWizardsSetupDialogName()));

    // The header, the content panel and the buttons panel take successive grid rows, going by the
    // third and fourth constraint values (0–1, 1–2, 2–3).
    mainPanel.add(
      getHeader(),
      NewGridLayout.createConstrain(0, 1, 0, 1, Insets.create(0, 0, 0, 0), 1, 1, GridCellAlignment.createStretch(),
      GridCellAlignment.createStretch())
    );

    mainPanel.add(
      getMainPanel(),
      NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.MAIN_PANEL_MARGINS)
    );

    // The OK button is created on its own here because the same handle is needed twice: once
    // inside the buttons panel and once as the default button below.
    CompHandle okButton = createOkButton();

    mainPanel.add(
        createButtonsPanel(okButton), NewGridLayout.createConstrain(0, 1, 2, 3, Insets.create(0, 0, 0, 0), 1, 1, NewGridLayout.END,
        NewGridLayout.STRETCH));

    dialog.setFocusTransfer(initialFocusTransfer);
    // Makes OK the default button for the whole main panel, so the default-button action goes
    // through the same enabled model and fire proc as a click.
    dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), okButton.getComp(), null);
  }

  /// <summary>
  /// The edit boxes work with strings, so the configured numbers are turned into text with string
  /// concatenation. For example, a width of 640 becomes "640". Because of this, the state can hold
  /// whatever the user types, including empty or non-numeric text.
  /// </summary>
  private WizardsSetupDialogState getInitialDialogState(WizardsConfig wc) {
    ExpressionWizardConfig exprC = wc.getExpressionWizard();
    string exprWidth = "" + exprC.getWidth();
    string exprHeight = "" + exprC.getHeight();

    PromptingDialogConfig propC = wc.getPromptingDialog();
    string propWidth = "" + propC.getWidth();
    string propHeight = "" + propC.getHeight();

    return WizardsSetupDialogState.create(exprWidth, exprHeight, propWidth, propHeight);
  }

  /// <summary>
  /// Blocking entry point for callers. It builds a fresh dialog each time and returns the chosen
  /// option, which is Cancel unless a SetResultOption external command arrived.
  /// </summary>
  public static WizardsSetupOption show(ParentComp pc, CompsFactory cFactory,
      WizardsConfig wc, Dictionary dictionary, SystemSettingsRetrieverIntf sysRetr, ProcDispatcher uiThread) {
    WizardsSetupDialog that = new WizardsSetupDialog(pc, cFactory, wc, dictionary, sysRetr, uiThread);

    return that.show();
  }

  private WizardsSetupOption show() {
    // The Init command is posted before the dialog is shown, so the command invoker can set up the
    // state before the user interacts.
    doPost(WizardsSetupCmd.createInitCmd());
    dialog.showModal(this.pc, true);
    // After showModal returns, the main panel's component tree is disposed, and the resultOption
    // recorded meanwhile is handed back.
    mainPanel.getHandle().dispose();

    return resultOption;
  }

  private CompHandle getMainPanel() {
    Panel contentPanel = FrameworkCreator.createPanel(new NewGridLayout());

    addEcPanel(contentPanel);

    addPdPanel(contentPanel);

    return contentPanel.getHandle();
  }

  /// <summary>
  /// The divider sits in row 0 and spans columns 0 to 4, above the four cells (label, box, label,
  /// box) that addEcWidthHeightPanel puts in row 1. addPdPanel repeats this layout in rows 2 and 3.
  /// </summary>
  private void addEcPanel(Panel contentPanel) {
    contentPanel.add(
      cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupExprCreator())),
      NewGridLayout.createConstrain(0, 4, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS)
    );

    addEcWidthHeightPanel(contentPanel);
  }

  /// <summary>
  /// Uses DIVIDER_INSETS rather than TOP_DIVIDER_INSETS because this divider is the second one in
  /// the panel.
  /// </summary>
  private void addPdPanel(Panel contentPanel) {
    contentPanel.add(
      cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupParamsDialog())),
      NewGridLayout.createConstrain(0, 4, 2, 3, LayoutConstsFunc.DIVIDER_INSETS)
    );

    addPdWidthHeightPanel(contentPanel);
  }

  private CompHandle createButtonsPanel(CompHandle okButton) {
    // Twelve units of margin on three sides and none on top, per Insets.create(0, 12, 12, 12).
    int outerMargin = 12;
    Insets outer = Insets.create(0, outerMargin, outerMargin, outerMargin);

    Panel panel = FrameworkCreator.createPanelWithInsets(outer, new ButtonsLayout());

    CompsHelper.addToPanel(panel, okButton);

    CompsHelper.addToPanel(panel, createCancelButton());

    return panel.getHandle();
  }

  /// <summary>
  /// Row 1 holds label, box, label, box in columns 0–3. The width label and the two boxes use
  /// different inset constants so the pairs are grouped visually. addPdWidthHeightPanel does the
  /// same in row 3.
  /// </summary>
  private void addEcWidthHeightPanel(Panel contentPanel) {
    contentPanel.add(
      getLabel(dictionary.get(LabelDictLabelKeys.getWizardsSetupWidth())),
      NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS)
    );

    contentPanel.add(
        createEcWidthEditBox(),
        NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS)
    );

    contentPanel.add(
        getLabel(dictionary.get(LabelDictLabelKeys.getWizardsSetupHeight())),
        NewGridLayout.createConstrain(2, 3, 1, 2, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS)
    );

    contentPanel.add(
        createEcHeightEditBox(),
        NewGridLayout.createConstrain(3, 4, 1, 2, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS)
    );
  }

  private void addPdWidthHeightPanel(Panel contentPanel) {
    contentPanel.add(
      getLabel(dictionary.get(LabelDictLabelKeys.getWizardsSetupWidth())),
      NewGridLayout.createConstrain(0, 1, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS)
    );

    contentPanel.add(
        createPdWidthEditBox(),
        NewGridLayout.createConstrain(1, 2, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS)
    );

    contentPanel.add(
        getLabel(dictionary.get(LabelDictLabelKeys.getWizardsSetupHeight())),
        NewGridLayout.createConstrain(2, 3, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS)
    );

    contentPanel.add(
        createPdHeightEditBox(),
        NewGridLayout.createConstrain(3, 4, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS)
    );
  }

  /// <summary>
  /// The shown value is the field's string read from uiM through EcWidthFilter, and edits go back
  /// through EcWidthSetter as a command. The box never writes the state directly. The other three
  /// boxes follow the same pattern.
  /// </summary>
  private CompHandle createEcWidthEditBox() {
    Model m = new FilterModel(uiM, new EcWidthFilter(this));

    return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, m, getEcWidthSetter(), TRUE_MODEL);
  }

  private CompHandle createEcHeightEditBox() {
    Model m = new FilterModel(uiM, new EcHeightFilter(this));

    return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, m, getEcHeightSetter(), TRUE_MODEL);
  }

  private CompHandle createPdWidthEditBox() {
    Model m = new FilterModel(uiM, new PdWidthFilter(this));

    return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, m, getPdWidthSetter(), TRUE_MODEL);
  }

  private CompHandle createPdHeightEditBox() {
    Model m = new FilterModel(uiM, new PdHeightFilter(this));

    return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, m, getPdHeightSetter(), TRUE_MODEL);
  }

  private CompHandle getLabel(Model text) {
    return cFactory.createTextLabel(text);
  }

  /// <summary>
  /// OK is enabled only while the UI reports no errors (see OkEnabledFilter). Clicking it posts a
  /// Close command with DialogResult OK instead of closing the dialog directly.
  /// </summary>
  private CompHandle createOkButton() {
    Proc fire = new OkFireProc(this);

    Model enabled = new FilterModel(uiM, new OkEnabledFilter(this));

    return createButton(fire, enabled, dictionary.get(ButtonDictLabelKeys.getOk()));
  }

  /// <summary>
  /// Cancel is always enabled. Clicking it posts a Close command with DialogResult CANCEL, which
  /// goes through the same invoker path as OK.
  /// </summary>
  private CompHandle createCancelButton() {
    Proc fire = new CancelFireProc(this);

    return createButton(fire, TRUE_MODEL, dictionary.get(ButtonDictLabelKeys.getCancel()));
  }

  private CompHandle createButton(Proc fire, Model enabled, Model label) {
    // Buttons get no image, no shortcut and a null selected model.
    Action action = createAction(fire, enabled, label, null);
    return CompsHelper.createButton(cFactory, action);
  }

  //------------------------------------------------------------------------------------------------
  //  ui actions
  //------------------------------------------------------------------------------------------------

  private Action createAction(Proc fire, Model enabled, Model label, Model selectedOrNull) {
    return new Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, selectedOrNull);
  }

  /// <summary>
  /// Each setter posts one Set command for its own field, carrying the raw text from the box. The
  /// four getters differ only in the setter class they create.
  /// </summary>
  private ArgProc getEcWidthSetter() {
    ArgProc result = new EcWidthSetter(this);

    return result;
  }

  private ArgProc getEcHeightSetter() {
    ArgProc result = new EcHeightSetter(this);

    return result;
  }

  private ArgProc getPdWidthSetter() {
    ArgProc result = new PdWidthSetter(this);

    return result;
  }

  private ArgProc getPdHeightSetter() {
    ArgProc result = new PdHeightSetter(this);

    return result;
  }

  //------------------------------------------------------------------------------------------------
  //  core
  //------------------------------------------------------------------------------------------------

  private NianioInvoker.Nianio createNianio() {
    // The invoker calls this object for every posted command (invoke) and then for the resulting
    // external commands (applyExternal).
    NianioInvoker.Nianio result = new DialogNianio(this);

    return result;
  }

  //------------------------------------------------------------------------------------------------
  //  outs
  //------------------------------------------------------------------------------------------------

  private void applyExternal(WizardsSetupExtCmds extCmds) {
    // Handles the external commands in list order. Only two kinds are accepted: SetResultOption,
    // whose last occurrence wins, and CloseDialog. Any other kind throws the exception built by
    // Err.errM.
    for (int i = 0; i < extCmds.size(); i++) {
      WizardsSetupExtCmd cmd = extCmds.get(i);
      if (cmd.isSetResultOption()) {
        resultOption = cmd.asSetResultOption();
      } else if (cmd.isCloseDialogExtCmd()) {
        dialog.close();
      } else {
        throw Err.errM(cmd);
      }
    }
  }

  private Model createUIModel() {
    // Maps every invoker state to a WizardsSetupUI through UIFilter. The CachedModel is given an
    // equality comparator, which is used to compare successive UI values.
    Model result = new CachedModel(
      new FilterModel(invoker.getModel(), new UIFilter(this)),

      Comparators.getEqualsComparator()
    );

    return result;
  }

  //------------------------------------------------------------------------------------------------
  //  out related
  //------------------------------------------------------------------------------------------------

  private CompHandle getHeader() {
    // Builds the header label. Its two dynamic models are the colour from HeaderColorFilter and
    // the text from HeaderMsgFilter, each wrapped in a CachedModel with an equality comparator,
    // just like uiM.
    Panel panel = FrameworkCreator.createHeader(new NewGridLayout());

    ConstModel fontColor = new ConstModel(Color.createTransparent());

    Model s = new CachedModel(
        new FilterModel(uiM, new HeaderColorFilter(this)),

        Comparators.getEqualsComparator()
    );

    Model msg = new CachedModel(
        new FilterModel(uiM, new HeaderMsgFilter(this)),

        Comparators.getEqualsComparator()
    );

    // The colour model s (black or red) and the message model are passed as the second and fifth
    // arguments. The transparent ConstModel goes in the third argument. The text width is 30
    // characters.
    CompHandle label = cFactory.createRichTextLabel(-1, s, fontColor, false, msg, CharGraphicUnit.create(30), false);

    panel.add(label,
        NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 0, 0));

    return panel.getHandle();
  }

  /// <summary>
  /// Turns one validation error into header text. There are twelve cases: out of range, not given
  /// and invalid, for each of the four fields. Out-of-range cases fill the LesserInc template with
  /// the field's Subject label and the literal "0". Not-given cases fill the Empty template with
  /// the field's Object label. Invalid cases fill the Invalid template with the Subject label. Any
  /// unknown error throws.
  /// </summary>
  private string getHeaderMsg(WizardsSetupError error) {
    string result;

    Model[] models;

    if (error.isEcWidthOutOfRange()) {
      // Example: an out-of-range expression width fills the template with the width Subject label
      // as its first argument and "0" as its second.
      models = new Model[] {dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupEcWidthSubject()),
        new ConstModel("0")};

      result = (string)dictionary.get(ErrorDictLabelKeys.getLesserIncErrFemininum(), models).get();
    } else if (error.isEcWidthNotGiven()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getEmpty(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupEcWidthObject())).get();
    } else if (error.isEcWidthInvalid()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getInvalidErrFemininum(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupEcWidthSubject())).get();
    } else if (error.isEcHeightOutOfRange()) {
      models = new Model[] {dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupEcHeightSubject()),
        new ConstModel("0")};

      result = (string)dictionary.get(ErrorDictLabelKeys.getLesserIncErrFemininum(), models).get();
    } else if (error.isEcHeightNotGiven()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getEmpty(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupEcHeightObject())).get();
    } else if (error.isEcHeightInvalid()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getInvalidErrFemininum(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupEcHeightSubject())).get();
    } else if (error.isPdWidthOutOfRange()) {
      models = new Model[] {dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupPdWidthSubject()),
        new ConstModel("0")};

      result = (string)dictionary.get(ErrorDictLabelKeys.getLesserIncErrFemininum(), models).get();
    } else if (error.isPdWidthNotGiven()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getEmpty(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupPdWidthObject())).get();
    } else if (error.isPdWidthInvalid()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getInvalidErrFemininum(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupPdWidthSubject())).get();
    } else if (error.isPdHeightOutOfRange()) {
      models = new Model[] {dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupPdHeightSubject()),
        new ConstModel("0")};

      result = (string)dictionary.get(ErrorDictLabelKeys.getLesserIncErrFemininum(), models).get();
    } else if (error.isPdHeightNotGiven()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getEmpty(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupPdHeightObject())).get();
    } else if (error.isPdHeightInvalid()) {
      result = (string)dictionary.get(ErrorDictLabelKeys.getInvalidErrFemininum(), 
                  dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupPdHeightSubject())).get();
    } else {
      throw Err.errM(error);
    }

    return result;
  }

  private string getHeaderMsg(WizardsSetupErrStat stat) {
    string result;
    // With no errors, the header shows the plain dialog heading in the black colour chosen by
    // HeaderColorFilter.
    if (stat.isOk()) {
      result = (string)dictionary.get(OtherlabelDictLabelKeys.getWizardsSetupHeader()).get();
    } else if (stat.isErrors()) {
      WizardsSetupErrors err = stat.asErrors();
      // Only the first error in the list is shown, so err.get(0) needs a non-empty list. The
      // size-zero check goes to Err.errB before the read.
      Err.errB(err.size() == 0);
      result = getHeaderMsg(err.get(0));
    } else {
      throw Err.errM(stat);
    }

    return result;
  }

  //------------------------------------------------------------------------------------------------
  //  in
  //------------------------------------------------------------------------------------------------

  private void doPost(WizardsSetupCmd cmd) {
    // Every path into the state passes through here: Init, the four Set commands and the two Close
    // commands.
    invoker.post(cmd);
  }

  //------------------------------------------------------------------------------------------------
  //  filters and procs
  //------------------------------------------------------------------------------------------------

  private class EcWidthFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public EcWidthFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Returns the expression-width text held in the UI value. The other field filters do the same
    /// for their own getters.
    /// </summary>
    public virtual object filter(object o) {
      WizardsSetupUI that = (WizardsSetupUI)o;
      return that.getEcWidth();
    }
  }

  private class EcHeightFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public EcHeightFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    public virtual object filter(object o) {
      WizardsSetupUI that = (WizardsSetupUI)o;
      return that.getEcHeight();
    }
  }

  private class PdWidthFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public PdWidthFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    public virtual object filter(object o) {
      WizardsSetupUI that = (WizardsSetupUI)o;
      return that.getPdWidth();
    }
  }

  private class PdHeightFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public PdHeightFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    public virtual object filter(object o) {
      WizardsSetupUI that = (WizardsSetupUI)o;
      return that.getPdHeight();
    }
  }

  private class OkFireProc : Proc {
    private readonly WizardsSetupDialog owner;

    public OkFireProc(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Only asks for the dialog to close with OK. Whether a result option is set and the dialog
    /// closes depends on the external commands the command invoker returns.
    /// </summary>
    public virtual void run() {
      owner.doPost(WizardsSetupCmd.createCloseCmd(DialogResult.createOK()));
    }
  }

  private class OkEnabledFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public OkEnabledFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Converts the error status into the button's enabled flag: true for Ok, false for any error
    /// list. An unknown status throws.
    /// </summary>
    public virtual object filter(object o) {
      WizardsSetupUI that = (WizardsSetupUI)o;

      WizardsSetupErrStat errStat = that.getErrStat();

      object result;
      if (errStat.isOk()) {
        result = new java.lang.Boolean(true);
      } else if (errStat.isErrors()) {
        result = new java.lang.Boolean(false);
      } else {
        throw Err.errM(errStat);
      }

      return result;
    }
  }

  private class CancelFireProc : Proc {
    private readonly WizardsSetupDialog owner;

    public CancelFireProc(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    public virtual void run() {
      owner.doPost(WizardsSetupCmd.createCloseCmd(DialogResult.createCANCEL()));
    }
  }

  private class EcWidthSetter : ArgProc {
    private readonly WizardsSetupDialog owner;

    public EcWidthSetter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Casts the box's value to string and posts it unchanged. Checking it is left to the command
    /// invoker, whose errors then show in the header and OK state.
    /// </summary>
    public virtual void run(object o) {
      owner.doPost(WizardsSetupCmd.createSetEcWidthCmd((string)o));
    }
  }

  private class EcHeightSetter : ArgProc {
    private readonly WizardsSetupDialog owner;

    public EcHeightSetter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    public virtual void run(object o) {
      owner.doPost(WizardsSetupCmd.createSetEcHeightCmd((string)o));
    }
  }

  private class PdWidthSetter : ArgProc {
    private readonly WizardsSetupDialog owner;

    public PdWidthSetter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    public virtual void run(object o) {
      owner.doPost(WizardsSetupCmd.createSetPdWidthCmd((string)o));
    }
  }

  private class PdHeightSetter : ArgProc {
    private readonly WizardsSetupDialog owner;

    public PdHeightSetter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    public virtual void run(object o) {
      owner.doPost(WizardsSetupCmd.createSetPdHeightCmd((string)o));
    }
  }

  private class DialogNianio : NianioInvoker.Nianio {
    private readonly WizardsSetupDialog owner;

    public DialogNianio(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Creates a new WizardsSetupCommandInvoker with the split values for each command. It runs the
    /// command against the given state and returns the resulting state together with the external
    /// commands, which the invoker later passes to applyExternal.
    /// </summary>
    public virtual NianioInvoker.NianioInvResult invoke(object subject, object cmd) {
      WizardsSetupCmd.InvokerST st
          = WizardsSetupCmd.InvokerST.create((WizardsSetupDialogState)subject,
              new WizardsSetupCommandInvoker(owner.ecVSplit, owner.ecHSplit)
          );

      st.getIntf().invoke((WizardsSetupCmd)cmd);
      NianioInvoker.NianioInvResult result
              = new NianioInvoker.NianioInvResult(st.getResult(), st.getExternalCmds());
      return result;
    }

    /// <summary>
    /// Casts the invoker's batch of external commands to WizardsSetupExtCmds and passes it to the
    /// dialog's own applyExternal.
    /// </summary>
    public virtual void applyExternal(object extCmds) {
      owner.applyExternal((WizardsSetupExtCmds)extCmds);
    }
  }

  private class UIFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public UIFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Projects the full dialog state onto the UI value that every other filter in this class casts
    /// to WizardsSetupUI.
    /// </summary>
    public virtual object filter(object src) {
      WizardsSetupDialogState st = (WizardsSetupDialogState)src;

      return WizardsSetupCommandInvoker.getUI(st);
    }
  }

  private class HeaderColorFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public HeaderColorFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// The header is black while the status is Ok and red while errors exist. Any other status
    /// throws.
    /// </summary>
    public virtual object filter(object o) {
      WizardsSetupUI that = (WizardsSetupUI)o;

      WizardsSetupErrStat errStat = that.getErrStat();

      object result;
      if (errStat.isOk()) {
        result = ColorHelper.BLACK;
      } else if (errStat.isErrors()) {
        result = ColorHelper.RED;
      } else {
        throw Err.errM(errStat);
      }

      return result;
    }
  }

  private class HeaderMsgFilter : Filter {
    private readonly WizardsSetupDialog owner;

    public HeaderMsgFilter(WizardsSetupDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Passes the error status to getHeaderMsg, so the header shows either the heading or the first
    /// error's message.
    /// </summary>
    public virtual object filter(object o) {
      WizardsSetupUI that = (WizardsSetupUI)o;

      WizardsSetupErrStat errStat = that.getErrStat();
      object result = owner.getHeaderMsg(errStat);

      return result;
    }
  }
}
}
