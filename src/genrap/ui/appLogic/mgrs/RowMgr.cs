/*
 * Exposes changeRowHeightActionProc, a Proc that opens the row height dialog when run. It first
 * asks rowHeightFunc for the maximum row height and the current rows' heights, and shows
 * RowHeightDialog only if both are present. A confirmed choice goes to logicMM.changeRowHeight.
 */
namespace genrap.ui.appLogic.mgrs {

using genrap.logic.intf.appliers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;

public class RowMgr {
  private readonly LogicCmd.MMIntf logicMM;
  private readonly ParentComp parentComp;
  private readonly CompsFactory cFactory;
  private readonly Dictionary dictionary;
  private readonly RowHeightIntf rowHeightFunc;
  public readonly Proc changeRowHeightActionProc;
  
  public RowMgr(ParentComp pc, CompsFactory cFactory, LogicCmd.MMIntf logicMM, RowHeightIntf rowHeightFunc, Dictionary dictionary) {
    
    this.logicMM = logicMM;
    this.parentComp = pc;
    this.cFactory = cFactory;
    this.rowHeightFunc = rowHeightFunc;
    this.dictionary = dictionary;
    // Built once here, so every caller gets the same Proc instance; it reads the fields only when
    // it runs.
    this.changeRowHeightActionProc = this.createShowRowHeightSetupDialogProc();
  }
  
  private Proc createShowRowHeightSetupDialogProc() {
    return new ShowDialogProc(this);
  }
  
  private void doShowRowHeightSetupDialog() {
    genrap.reportschema.@base.Length maxRowHeight =
        rowHeightFunc.tryGetMaxRowHeight();
    genrap.reportschema.document.RSRowsHeightArray tableRowsHeight =
        rowHeightFunc.tryGetTableRowsHeight();
    // If either value is missing, the dialog is not shown and nothing changes.
    if (maxRowHeight == null || tableRowsHeight == null) return;
    RSRowHeightResult result = RowHeightDialog.show(
            this.parentComp,
            this.cFactory,
            tableRowsHeight,
            maxRowHeight,
            this.dictionary);
    // Cancel (isNone) leaves the rows untouched; any other result kind raises an error.
    if (result.isResult())
      this.logicMM.changeRowHeight(result.asResult());
    else if (result.isNone()) {
    } else throw Err.err();
  }

  private class ShowDialogProc : Proc {
    private readonly RowMgr owner;

    public ShowDialogProc(RowMgr owner) {
      this.owner = owner;
    }

    public void run() {
      owner.doShowRowHeightSetupDialog();
    }
  }
}

}
