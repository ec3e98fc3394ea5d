/*
 * Runs a modal dialog that edits a UFSFilterConfig and returns a new one, or null when no result
 * is produced. The static tryShow builds the dialog and seeds a NianioInvoker with a state made
 * from the given config and the user-mode flag. Each control reads its value through a filtered
 * view of that invoker's model. Each control reports user input by posting a
 * UFSFilterConfigurationCmd to the invoker. The invoker runs each command through DialogNianio,
 * which returns a new state plus external commands; those are applied back here to close the
 * dialog or to turn the state into the result field, which tryShow returns once the modal call
 * ends.
 */
using ocean.common;
using genrap.ui.appLogic.helpers;
using genrap.lang.helpers;
using genrap.ui.appLogic.ufscomp.types;
using ocean.models;
using genrap.ui.appLogic.layouts;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.ufscomp.nianio;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base;
using genrap.ui.lang;
using genrap.melvoro.types;

namespace genrap.ui.appLogic.ufscomp.helperDialogs
{

public class UFSFilterConfigurationDialog
{
  
  /// <summary>
  /// Component the modal dialog is shown over in tryDoShow.
  /// </summary>
  private ParentComp parentComp;


  /// <summary>
  /// Source of the localized dialog title, header text and every button, divider and option label.
  /// </summary>
  private Dictionary dictionary;


  private CompsFactory cFactory;


  /// <summary>
  /// UI-facing projection of the invoker's state, built by createUIModel. Every check box and radio
  /// button model filters this one, so it must exist before createDialogContent runs.
  /// </summary>
  private Model uiM;


  /// <summary>
  /// Holds the current dialog state and runs posted commands against it. It is the only route by
  /// which the controls change anything.
  /// </summary>
  private NianioInvoker invoker;


  private DialogHandle dialog;


  /// <summary>
  /// Root of the built content; tryDoShow disposes it once the modal call has returned.
  /// </summary>
  private CompHandle dialogContent;


  /// <summary>
  /// Read only when the initial state is built in the constructor.
  /// </summary>
  private bool userMode;


  /// <summary>
  /// Null until a create-result external command is applied; tryDoShow returns it as it stands.
  /// </summary>
  private UFSFilterConfig resultOrNull;


  /// <summary>
  /// Starts as the empty proc and is replaced with the all-names radio button's focus transfer
  /// while the content is built; the constructor hands it to the dialog after that.
  /// </summary>
  private Proc initialFocusTransfer;

  /// <summary>
  /// Close handler installed on the dialog. Its answer is a constant true, with no look at the
  /// dialog state.
  /// </summary>
  private class MyCloseHandler : CloseHandler
  {
    private UFSFilterConfigurationDialog parent;
    
    public  MyCloseHandler(UFSFilterConfigurationDialog outer, UFSFilterConfigurationDialog parent) : base()
      {
      this.parent = parent;
    }
    
    public virtual bool close()
    {
      bool @return = true;
      return @return;
    }
  }
  /// <summary>
  /// Entry point: builds a dialog for config and returns whatever tryDoShow yields, a new
  /// UFSFilterConfig or null. uiThread is only passed on to the invoker.
  /// </summary>
  public static UFSFilterConfig tryShow(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary, UFSFilterConfig config, bool userMode, ProcDispatcher uiThread)
  {
    UFSFilterConfigurationDialog dlg = new UFSFilterConfigurationDialog(parentComp, cFactory, dictionary, config, userMode, uiThread);
    return dlg.tryDoShow();
  }
  
  private UFSFilterConfig tryDoShow()
  {
    // The open command is posted before the dialog is shown, so the reducer handles it ahead of
    // any user input.
    this.doPost(UFSFilterConfigurationCmd.createOpenCmd());
    
    // resultOrNull is read right after this call, so the method relies on showModal returning only
    // once the dialog has closed.
    dialog.showModal(parentComp, true);
    
    // Content is disposed whether or not a result was produced.
    dialogContent.dispose();
    
    return resultOrNull;
  }
  
  /// <summary>
  /// Every button and control action funnels through here; nothing in this class edits the dialog
  /// state directly.
  /// </summary>
  private void doPost(UFSFilterConfigurationCmd cmd)
  {
    invoker.post(cmd);
  }
  
  /// <summary>
  /// Step order matters here. The invoker must exist before createUIModel reads its model. uiM must
  /// exist before createDialogContent wraps it in control models. createDialogContent must run
  /// before setFocusTransfer, because building the content is what replaces initialFocusTransfer.
  /// </summary>
  private UFSFilterConfigurationDialog(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary, UFSFilterConfig config, bool userMode, ProcDispatcher uiThread) : base()
  {
    // Default kept if building the content never sets a focus target.
    this.initialFocusTransfer = CompsHelper.EMPTY_PROC;
    this.userMode = userMode;
    
    this.parentComp = parentComp;
    this.cFactory = cFactory;
    this.dictionary = dictionary;
  
    // The initial state is derived from the incoming config and userMode; the config object itself
    // is not stored on the dialog.
    UFSFilterConfigurationState initialState = UFSFilterConfigurationStateFactoryFunc.createInitialState(config, this.userMode);
    invoker = new NianioInvoker(initialState, this.createNianio(), uiThread);
    uiM = this.createUIModel();
    

    // Stays null unless applyExternal handles a create-result command, so a dialog closed any
    // other way yields null.
    resultOrNull = null;
    
    // The OK button is made before the content so the same handle can be placed among the buttons
    // and registered as the default button.
    CompHandle okButton = createOKButton();
    dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getUfscompFilterSettingsDialog()));
    dialogContent = this.createDialogContent(okButton);
    dialog.setCompWithDefaultButton(dialogContent.getComp(), okButton.getComp(), null);
    dialog.setFocusTransfer(initialFocusTransfer);
    dialog.setCloseHandler(new UFSFilterConfigurationDialog.MyCloseHandler(this, this));
    }
  
  /// <summary>
  /// Uses a constant true model for enablement, so OK is never disabled. Pressing it posts the OK
  /// command through OkPressedProc.
  /// </summary>
  private CompHandle createOKButton()
  {
    Model m = new ConstModel(java.lang.Boolean.TRUE);
    Action action = new Action(this.createOkButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getOk()), m, null);
    CompHandle okButton = cFactory.createButton(action, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = okButton;
    return @return;
  }

  /// <summary>
  /// Bound to the OK button. It only posts the OK command; whether the dialog closes or makes a
  /// result depends on the external commands the reducer returns.
  /// </summary>
  public class OkPressedProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createOkPressedCmd());
    }

    public  OkPressedProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  private Proc createOkButtonPressedProc()
  {
    return new UFSFilterConfigurationDialog.OkPressedProc(this);
  }

  
  /// <summary>
  /// Bound to the Cancel button. Like OK, it only posts a command and leaves closing to the
  /// external commands the reducer emits.
  /// </summary>
  public class CancelPressedProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createCancelPressedCmd());
    }

    public  CancelPressedProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  private Proc createCancelButtonPressedProc()
  {
    return new UFSFilterConfigurationDialog.CancelPressedProc(this);
  }

  
  /// <summary>
  /// Bound to the default-settings button. It posts the reset command, and the reducer decides what
  /// state that restores.
  /// </summary>
  public class ResetPressedProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createResetPressedCmd());
    }

    public  ResetPressedProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  private Proc createResetButtonPressedProc()
  {
    return new UFSFilterConfigurationDialog.ResetPressedProc(this);
  }

  
  /// <summary>
  /// Builds the root panel: the header at grid indices 0..1/0..1 and, at 0..1/1..2, a margin-padded
  /// grid holding all option groups and the buttons.
  /// </summary>
  private CompHandle createDialogContent(CompHandle okButton)
  {
    Panel main = FrameworkCreator.createPanel(new NewGridLayout());
    
    Panel header = this.createHeader();
    main.add(header.getHandle(), NewGridLayout.createConstrain(0, 1, 0, 1));

    Panel mainPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());
    this.createProperties(mainPanel);
    
    this.createButtons(okButton, mainPanel);

    main.add(mainPanel.getHandle(), NewGridLayout.createConstrain(0, 1, 1, 2));
    
    CompHandle @return = main.getHandle();
    return @return;
  }
  
  /// <summary>
  /// Puts OK and Cancel together in a sub-panel at 1..2/7..8 and the reset button at 0..1/7..8.
  /// That places them in the band after the other-options check boxes at 6..7, with a top inset of
  /// 12 on both.
  /// </summary>
  private void createButtons(CompHandle okButton, Panel panel)
  {
    Panel okCancelButtons = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 0), new ButtonsLayout(false));
    
    // The same OK handle that the constructor registers as the dialog's default button.
    okCancelButtons.add(okButton, ImmOption.createNone());

    Action cancelAction = new Action(this.createCancelButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getCancel()), CompsHelper.MODEL_TRUE, null);
    CompHandle cancelButton = cFactory.createButton(cancelAction, CompsHelper.EMPTY_PROC);
    okCancelButtons.add(cancelButton, ImmOption.createNone());
      
    panel.add(okCancelButtons.getHandle(), NewGridLayout.createConstrain(1, 2, 7, 8, Insets.create(12, 0, 0, 0)));
    
    Action resetAction = new Action(this.createResetButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getUfscompFilterSettingsDefaultSettings()), CompsHelper.MODEL_TRUE, null);
    CompHandle resetButton = cFactory.createButton(resetAction, CompsHelper.EMPTY_PROC);
    panel.add(resetButton, NewGridLayout.createConstrain(0, 1, 7, 8, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS.setTop(12)));
  }

  
  /// <summary>
  /// All three groups share one grid. Search-by sits at 0..1/0..4, the narrow-down group at
  /// 1..2/0..5, and the other-options group starts at 5..6 with a divider spanning 0..2, so
  /// changing one group's indices can make groups overlap.
  /// </summary>
  private void createProperties(Panel panel)
  {
    this.createSearchByControls(panel);
    this.createNarrowDownSearchControls(panel);
    this.createOtherOptionsControls(panel);
  }
  
  /// <summary>
  /// A divider spanning both index ranges at 5..6, then case sensitivity at 0..1 and prefix mode at
  /// 1..2, side by side in 6..7.
  /// </summary>
  private void createOtherOptionsControls(Panel panel)
  {
    panel.add(cFactory.createDivider(dictionary.get(LabelDictLabelKeys.getUfscompFilterSettingsOtherOptions())), NewGridLayout.createConstrain(0, 2, 5, 6, LayoutConstsFunc.DIVIDER_INSETS));
   
    panel.add(this.createCaseSensitiveCB(), NewGridLayout.createConstrain(0, 1, 6, 7, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
    panel.add(this.createPrefixModeCB(), NewGridLayout.createConstrain(1, 2, 6, 7, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));        
  }
  
  /// <summary>
  /// The box's checked state is read from the case-sensitive entry of uiM. Toggling posts a command
  /// that carries no value, so the new flag must come from the reducer and the current state.
  /// </summary>
  private CompHandle createCaseSensitiveCB()
  {
    Model m = new FilterModel(uiM, new UFSFilterConfigurationDialog.CaseSensitiveFilter(this));
    Proc onChange = new UFSFilterConfigurationDialog.SetCaseSensitiveProc(this);
    Action setCaseSensitive = new Action(onChange, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsCaseSensitive()), CompsHelper.MODEL_TRUE, m);
    CompHandle filterFuncCb = cFactory.createCheckBox(setCaseSensitive, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = filterFuncCb;
    return @return;
  }

  public class CaseSensitiveFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    /// <summary>
    /// Projects the UI input to its case-sensitive entry; the cast fails if uiM holds anything
    /// other than a UFSFilterConfigurationInput.
    /// </summary>
    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getCaseSensitive();
      return @return;
    }

    public  CaseSensitiveFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SetCaseSensitiveProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createSetCaseSensitive());
    }

    public  SetCaseSensitiveProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Same pattern as the case-sensitive box, bound to the prefix-mode entry and its value-less set
  /// command.
  /// </summary>
  private CompHandle createPrefixModeCB()
  {
    Model m = new FilterModel(uiM, new UFSFilterConfigurationDialog.PrefixModeFilter(this));
    Proc onChange = new UFSFilterConfigurationDialog.SetPrefixModeProc(this);
    Action prefixMode = new Action(onChange, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsPrefixMode()), CompsHelper.MODEL_TRUE, m);
    CompHandle filterFuncCb = cFactory.createCheckBox(prefixMode, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = filterFuncCb;
    return @return;
  }

  public class PrefixModeFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getPrefixMode();
      return @return;
    }

    public  PrefixModeFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SetPrefixModeProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createSetPrefixMode());
    }

    public  SetPrefixModeProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// A divider at 1..2/0..1, then four check boxes stacked in rows 1 to 5. The first three use the
  /// connected vertical insets and the last uses zero vertical insets, the same closing pattern the
  /// search-by radios follow.
  /// </summary>
  private void createNarrowDownSearchControls(Panel panel)
  {
    
    panel.add(cFactory.createDivider(dictionary.get(LabelDictLabelKeys.getUfscompFilterSettingsFilter())), NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS));
    
    panel.add(this.createFilterEntsCB(), NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
    panel.add(this.createFilterAttrsCB(), NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
    panel.add(this.createFilterRelsCB(), NewGridLayout.createConstrain(1, 2, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
    panel.add(this.createFilterFuncsCB(), NewGridLayout.createConstrain(1, 2, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
  }
  
  /// <summary>
  /// Check box for the functions group; like the other group boxes, it reads one flag from uiM and
  /// posts a value-less set command.
  /// </summary>
  private CompHandle createFilterFuncsCB()
  {
    Model m = new FilterModel(uiM, new UFSFilterConfigurationDialog.FilterFuncsFilter(this));
    Proc onChange = new UFSFilterConfigurationDialog.SetFilterFuncsProc(this);
    Action setFilterFuncs = new Action(onChange, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsFilterFunctions()), CompsHelper.MODEL_TRUE, m);
    CompHandle filterFuncCb = cFactory.createCheckBox(setFilterFuncs, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = filterFuncCb;
    return @return;
  }

  public class FilterFuncsFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getFilterFuncs();
      return @return;
    }

    public  FilterFuncsFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SetFilterFuncsProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createSetFilterFuncs());
    }

    public  SetFilterFuncsProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Check box for the relations group, same shape as the functions box.
  /// </summary>
  private CompHandle createFilterRelsCB()
  {
    Model m = new FilterModel(uiM, new UFSFilterConfigurationDialog.FilterRelsFilter(this));
    Proc onChange = new UFSFilterConfigurationDialog.SetFilterRelsProc(this);
    Action setFilterRels = new Action(onChange, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsFilterRels()), CompsHelper.MODEL_TRUE, m);
    CompHandle filterRelsCb = cFactory.createCheckBox(setFilterRels, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = filterRelsCb;
    return @return;
  }

  public class FilterRelsFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getFilterRels();
      return @return;
    }

    public  FilterRelsFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SetFilterRelsProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createSetFilterRels());
    }

    public  SetFilterRelsProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Check box for the attributes group, same shape as the functions box.
  /// </summary>
  private CompHandle createFilterAttrsCB()
  {
    Model m = new FilterModel(uiM, new UFSFilterConfigurationDialog.FilterAttrsFilter(this));
    Proc onChange = new UFSFilterConfigurationDialog.SetFilterAttrsProc(this);
    Action setFilterAttrs = new Action(onChange, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsFilterAttributes()), CompsHelper.MODEL_TRUE, m);
    CompHandle filterAttrsCb = cFactory.createCheckBox(setFilterAttrs, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = filterAttrsCb;
    return @return;
  }

  public class FilterAttrsFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getFilterAttrs();
      return @return;
    }

    public  FilterAttrsFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SetFilterAttrsProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createSetFilterAttrs());
    }

    public  SetFilterAttrsProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Check box for the entities group; it is placed first in the narrow-down stack.
  /// </summary>
  private CompHandle createFilterEntsCB()
  {
    Model m = new FilterModel(uiM, new UFSFilterConfigurationDialog.FilterEntsFilter(this));
    Proc onChange = new UFSFilterConfigurationDialog.SetFilterEntsProc(this);
    Action setFilterEnts = new Action(onChange, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsFilterEntities()), CompsHelper.MODEL_TRUE, m);
    CompHandle filterEntsCb = cFactory.createCheckBox(setFilterEnts, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = filterEntsCb;
    return @return;
  }

  public class FilterEntsFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getFilterEnts();
      return @return;
    }

    public  FilterEntsFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SetFilterEntsProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createSetFilterEnts());
    }

    public  SetFilterEntsProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Builds the three name-scope radio buttons in their own nested grid, which is then placed as a
  /// single cell at 0..1/0..4 of the shared panel.
  /// </summary>
  private void createSearchByControls(Panel panel)
  {

    Panel searchByPanel = FrameworkCreator.createPanel(new NewGridLayout());
    
    // Starts from the shared top-divider insets with the right inset set to 10. The value returned
    // by setRight is assigned back and used.
    Insets blI = LayoutConstsFunc.TOP_DIVIDER_INSETS;
    blI = blI.setRight(10);
    searchByPanel.add(cFactory.createDivider(dictionary.get(LabelDictLabelKeys.getUfscompFilterSettingsNames())), NewGridLayout.createConstrain(0, 1, 0, 1, blI));

    Insets ruleInsets = LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_NORMAL_INSETS;
    // Radio rows get 5 more on the right than the shared insets; a right inset of r becomes r + 5.
    ruleInsets = ruleInsets.setRight(ruleInsets.getRight() + 5);
    CompHandle allNames = this.createAllNamesRB();
    // The first radio button's focus transfer is captured here. The constructor later gives it to
    // the dialog, so focus is meant to start on this button.
    initialFocusTransfer = allNames.getFocusTransfer();
    searchByPanel.add(allNames, NewGridLayout.createConstrain(0, 1, 1, 2, ruleInsets));
    searchByPanel.add(this.createUFNRB(), NewGridLayout.createConstrain(0, 1, 2, 3, ruleInsets));
    
    // The last radio row uses the zero-vertical insets, with the same extra 5 on the right.
    Insets lastRuleInsets = LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS;
    lastRuleInsets = lastRuleInsets.setRight(lastRuleInsets.getRight() + 5);
    searchByPanel.add(this.createSchemaNamesRB(), NewGridLayout.createConstrain(0, 1, 3, 4, lastRuleInsets));
    
    panel.add(searchByPanel.getHandle(), NewGridLayout.createConstrain(0, 1, 0, 4));
  }
  
  /// <summary>
  /// Schema-only radio button. Unlike the check boxes, both its selected model and its enabled
  /// model are wrapped in CachedModel with an equality comparator, as uiM itself is.
  /// </summary>
  private CompHandle createSchemaNamesRB()
  {

    Proc onSelected = new UFSFilterConfigurationDialog.SelectSchemaOnlyProc(this);
    

    Model selectionModel = new CachedModel(new FilterModel(uiM, new UFSFilterConfigurationDialog.SchemaOnlySelFilter(this)), Comparators.getEqualsComparator());


    // Enablement is read per option from uiM, so the state alone decides whether this choice can
    // be picked.
    Model enb = new CachedModel(new FilterModel(uiM, new UFSFilterConfigurationDialog.SchemaOnlyEnabledFilter(this)), Comparators.getEqualsComparator());
    


    Action actionSchemaNames = new Action(onSelected, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsNamesSchemaOnly()), enb, selectionModel);
    
    CompHandle schemaNamesRB = cFactory.createRadioButton(actionSchemaNames, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = schemaNamesRB;
    return @return;
  }

  /// <summary>
  /// Posts a set-search-names command carrying the schema-only choice; unlike the check-box
  /// commands, this one names the value to set.
  /// </summary>
  public class SelectSchemaOnlyProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      owner.doPost(UFSFilterConfigurationCmd.createSetSearchNames(SearchNamesSelection.createSchemaOnly()));
    }

    public  SelectSchemaOnlyProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SchemaOnlySelFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      // Returns the getter's value as is, without the boxing the enabled filters apply.
      object @return = ((UFSFilterConfigurationInput)o).getSchemaOnlySel();
      return @return;
    }

    public  SchemaOnlySelFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class SchemaOnlyEnabledFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      // The enabled getter yields a bool, which is boxed into a java.lang.Boolean because models
      // here carry objects.
      object @return = new java.lang.Boolean(((UFSFilterConfigurationInput)o).getSchemaOnlySelEnabled());
      return @return;
    }

    public  SchemaOnlyEnabledFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// UFN-only radio button, built the same way as the schema-only one from its own selection and
  /// enabled filters.
  /// </summary>
  private CompHandle createUFNRB()
  {

    Proc onSelected = new UFSFilterConfigurationDialog.SelectUfnOnlyProc(this);
    

    Model selectionModel = new CachedModel(new FilterModel(uiM, new UFSFilterConfigurationDialog.UfnOnlySelFilter(this)), Comparators.getEqualsComparator());


    Model enb = new CachedModel(new FilterModel(uiM, new UFSFilterConfigurationDialog.UfnOnlyEnabledFilter(this)), Comparators.getEqualsComparator());
    

    Action actionUFNNames = new Action(onSelected, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsNamesUfnOnly()), enb, selectionModel);
    
    CompHandle ufnNamesRB = cFactory.createRadioButton(actionUFNNames, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = ufnNamesRB;
    return @return;
  }

  public class SelectUfnOnlyProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      // Carries the UFN-only choice as the value of the set-search-names command.
      owner.doPost(UFSFilterConfigurationCmd.createSetSearchNames(SearchNamesSelection.createUfnOnly()));
    }

    public  SelectUfnOnlyProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class UfnOnlySelFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getUfnOnlySel();
      return @return;
    }

    public  UfnOnlySelFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class UfnOnlyEnabledFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      // Boxes the UFN-only enabled flag into a java.lang.Boolean, as the schema-only filter does.
      object @return = new java.lang.Boolean(((UFSFilterConfigurationInput)o).getUfnOnlySelEnabled());
      return @return;
    }

    public  UfnOnlyEnabledFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Radio button for both name kinds. It is built first in createSearchByControls, and its handle
  /// supplies the dialog's initial focus transfer.
  /// </summary>
  private CompHandle createAllNamesRB()
  {

    Proc onSelected = new UFSFilterConfigurationDialog.SelectAllNamesProc(this);
    

    Model selectionModel = new CachedModel(new FilterModel(uiM, new UFSFilterConfigurationDialog.AllNamesSelFilter(this)), Comparators.getEqualsComparator());


    Model enb = new CachedModel(new FilterModel(uiM, new UFSFilterConfigurationDialog.AllNamesEnabledFilter(this)), Comparators.getEqualsComparator());
    

    Action actionAllNames = new Action(onSelected, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFilterSettingsNamesUfnAndSchema()), enb, selectionModel);
    
    CompHandle allNamesRB = cFactory.createRadioButton(actionAllNames, CompsHelper.EMPTY_PROC);
    
    CompHandle @return = allNamesRB;
    return @return;
  }

  public class SelectAllNamesProc : Proc
  {
    private UFSFilterConfigurationDialog owner;

    public virtual void run()
    {
      // Carries the combined UFN-and-schema choice as the value of the set-search-names command.
      owner.doPost(UFSFilterConfigurationCmd.createSetSearchNames(SearchNamesSelection.createUfnAndSchema()));
    }

    public  SelectAllNamesProc(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class AllNamesSelFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      object @return = ((UFSFilterConfigurationInput)o).getAllNamesSel();
      return @return;
    }

    public  AllNamesSelFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }

  public class AllNamesEnabledFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      // Boxes the all-names enabled flag into a java.lang.Boolean for the enabled model.
      object @return = new java.lang.Boolean(((UFSFilterConfigurationInput)o).getAllNamesSelEnabled());
      return @return;
    }

    public  AllNamesEnabledFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Builds the header as a label with white background, black text and the header dictionary entry
  /// unwrapped with get(). All of these are constant models, so the header does not follow the
  /// dialog state.
  /// </summary>
  private Panel createHeader()
  {
    Panel header = FrameworkCreator.createHeader(new NewGridLayout());

    ConstModel colorModel = new ConstModel(Color.createColor(RGB.create(255, 255, 255)));
    Model fontColor = new ConstModel(ColorHelper.BLACK);
    Model text = new ConstModel(dictionary.get(HeaderDictLabelKeys.getUfscompFilterSettings()).get());
    CompHandle headerLabel = cFactory.createRichTextLabel(-1, fontColor, colorModel, false, text, null, false);
    
    header.add(headerLabel, NewGridLayout.createConstrain(0, 1, 0, 1));

    return header;
  }
  
  private NianioInvoker.Nianio createNianio()
  {
    return new UFSFilterConfigurationDialog.DialogNianio(this);
  }

  /// <summary>
  /// Adapter the invoker calls. invoke runs one command against a state, and applyExternal hands
  /// the emitted external commands back to the owning dialog.
  /// </summary>
  public class DialogNianio : NianioInvoker.Nianio
  {
    private UFSFilterConfigurationDialog owner;

    public virtual NianioInvoker.NianioInvResult invoke(object subject, object cmd)
    {
      // A fresh InvokerST and a fresh UFSFilterConfigurationDialogFunc are made for each command,
      // so nothing carries between calls except what is in subject.
      UFSFilterConfigurationCmd.InvokerST invokerST = UFSFilterConfigurationCmd.InvokerST.create((UFSFilterConfigurationState)subject, new UFSFilterConfigurationDialogFunc());
      invokerST.getIntf().invoke((UFSFilterConfigurationCmd)cmd);
      
      // Returns the new state and the emitted external commands together for the invoker to store
      // and apply.
      return new NianioInvoker.NianioInvResult(invokerST.getResult(), invokerST.getExternalCmds());
    }

    public virtual void applyExternal(object extCmds)
    {
      // Casts to the dialog's external command list before delegating; the invoker passes back
      // what invoke returned.
      owner.applyExternal((UFSFilterConfigurationExtCmds)extCmds);
    }

    public  DialogNianio(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
  
  /// <summary>
  /// Handles external commands in list order; an empty list does nothing.
  /// </summary>
  private void applyExternal(UFSFilterConfigurationExtCmds extCmds)
  {
    for (int i = 0; i < extCmds.size(); ++i)
    {
      UFSFilterConfigurationExtCmd extCmd = extCmds.get(i);
      if (extCmd.isCloseDialogExtCmd())
      {
        this.doClose();
      }
      else if (extCmd.isCreateResultExtCmd())
      {
        this.doExtractResult(extCmd.asCreateResultExtCmd());
      }
      else
      {
        // Any kind other than close or create-result raises an error through Err.errM instead of
        // being skipped.
        throw Err.errM(extCmd);
      }
    }
  }
  
  /// <summary>
  /// Closes the dialog, which ends the modal call that tryDoShow is waiting on.
  /// </summary>
  private void doClose()
  {
    this.dialog.close();
  }
  
  /// <summary>
  /// Converts the dialog state into the returned config. Each SearchNamesSelection variant maps to
  /// the SearchNames variant of the same name; for example, a UfnOnly selection yields
  /// SearchNames.createUfnOnly().
  /// </summary>
  private void doExtractResult(UFSFilterConfigurationState state)
  {
    
    SearchNamesSelection selection = state.getSearchNames();
    SearchNames searchNames;
    if (selection.isUfnAndSchema())
    {
      searchNames = SearchNames.createUfnAndSchema();
    }
    else if (selection.isUfnOnly())
    {
      searchNames = SearchNames.createUfnOnly();
    }
    else if (selection.isSchemaOnly())
    {
      searchNames = SearchNames.createSchemaOnly();
    }
    else
    {
      // A selection that matches none of the three variants raises an error and leaves
      // resultOrNull unchanged.
      throw Err.errM(selection);
    }
    
    // The four group flags are passed to UFSGroupsToFilter.create in the order entities,
    // attributes, relations, functions. That order must match the parameters of create, or the
    // check boxes would map to the wrong groups.
    resultOrNull = UFSFilterConfig.create(state.getCaseSensitive(), UFSGroupsToFilter.create(state.getFilterEnts(), state.getFilterAttrs(), state.getFilterRels(), state.getFilterFuncs()), searchNames, state.getPrefixMode());    
  }
  
  /// <summary>
  /// Root of every control model: the invoker's model, projected by UIFilter to the UI input, then
  /// wrapped in CachedModel with an equality comparator.
  /// </summary>
  private Model createUIModel()
  {
    return new CachedModel(new FilterModel(invoker.getModel(), new UFSFilterConfigurationDialog.UIFilter(this)), Comparators.getEqualsComparator());
  }

  public class UIFilter : Filter
  {
    private UFSFilterConfigurationDialog owner;

    public virtual object filter(object o)
    {
      // getUI turns the full state into the UFSFilterConfigurationInput that every per-control
      // filter casts to.
      object @return = UFSFilterConfigurationDialogFunc.getUI((UFSFilterConfigurationState)o);
      return @return;
    }

    public  UIFilter(UFSFilterConfigurationDialog owner) : base()
    {
      this.owner = owner;
    }
  }
}


}
