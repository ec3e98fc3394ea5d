/*
 * Shows a message box holding one text box, where the user enters or edits a name, and returns the
 * trimmed text or null. The static tryShow creates an instance whose constructor builds the panel
 * and a text box bound to a SimpleModel seeded with the given label. The instance tryShow then
 * shows it with OK and Cancel buttons and reads the model back only when OK is chosen.
 */
using System;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ui.appLogic.resources;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using ocean.common;
using ocean.models;
using genrap.lang.helpers;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.portal.repository.impl
{
public class TreeLabelDialog {
  
  private CompsFactory cf;
  private ParentComp parentComp;

  private CompHandle main;

  private SimpleModel nameSM;
  private Dictionary dictionary;

  /// <summary>
  /// Starts as the empty procedure and is replaced in createMain by the text box's focus transfer,
  /// which is handed to the message box.
  /// </summary>
  private Proc initialFocusTransfer;

  public static  System.String tryShow(CompsFactory cFactory, ParentComp parentComp, System.String label, Dictionary dictionary) {
    TreeLabelDialog a = new TreeLabelDialog(cFactory, parentComp, label, dictionary);
    
    return a.tryShow();
  
  }

  private TreeLabelDialog(CompsFactory cFactory, ParentComp parentComp, System.String label, Dictionary dictionary) {
    initialFocusTransfer = CompsHelper.EMPTY_PROC;
    this.dictionary = dictionary;
    cf = cFactory;
    this.parentComp = parentComp;
    // nameSM and cf must be set before createMain, which creates the text box through cf and binds
    // it to nameSM.
    nameSM = new SimpleModel(label);
    main = createMain();
  }

  private Panel createPanel() {
    Layout a = new UniLayout(1, 0, 20, 10);
    return FrameworkCreator.createPanel(a);
  
  }

  private CompHandle createMain() {
    Panel a = createPanel();
    // One row and 30 characters wide; the model and setter come from nameSM, so typed text is
    // written back into it.
    CompHandle b = createTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(30), nameSM);
    initialFocusTransfer = b.getFocusTransfer();
    
    addPanel(a, b);
    CompHandle c = a.getHandle();

    return c;

  
  }

  private CompHandle createTextBox(RowGraphicUnit rows, CharGraphicUnit prefCols, SimpleModel text){
    ConstModel b = new ConstModel(java.lang.Boolean.TRUE);
    CompHandle a = cf.createTextBox(rows, prefCols, text.getModel(), text.getSetter(), b);

    return a;
  
  }

  private void addPanel(Panel panel, CompHandle handle) {
    panel.add(handle, ImmOption.createNone());
  }

  private System.String getName() {
    // Trim drops surrounding whitespace, so "  Sales  " returns "Sales"; an all-space entry yields
    // an empty string, not null.
    return ((System.String)nameSM.getModel().get()).Trim();
  
  }

  private System.String tryShow() {
    TreeLabelDialog c = this;
    MsgBoxResult a = CustomMsgBox.show(parentComp, cf, dictionary.get(OtherlabelDictLabelKeys.getSetName()), this.main,initialFocusTransfer, ButtonsConsts.OK_CANCEL, dictionary, true);
    System.String b;

    if (a.isOK()) {
      b = c.getName();
    }else if (a.isCANCEL() || a.isYES() || a.isNO() || a.isAPPLY() || a.isDialogCancel()) {
      b = (System.String)null;
    }else {
      throw Err.err();
    }

    return b;

  
  }

}

}
