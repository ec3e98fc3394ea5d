/*
 * Wraps a WinForms radio button around an Action and builds it on the UI thread through postDlg.
 * The action's label model, and its selectedOrNull model when present, drive the control's text
 * and checked state through listeners registered with a MultiDisposer, which is handed to the
 * component handle. A click only runs the action and then focusTransfer; the checked state follows
 * the model. Once gotoClose sets disposing, the listener callbacks stop updating the control.
 */
namespace genrap.ui.compLib.dotnet.comps {

using System;
using System.Windows.Forms;
using ocean.common;
using ocean.delegates;
using ocean.models;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.framework;
using genrap.ui.framework.types;
using Action = genrap.ui.compLib.@base.Action;

public class RadioButton {

  private bool disposing;
  private readonly Action action;
  private readonly System.Windows.Forms.RadioButton comp;
  private readonly Proc focusTransfer;
  private readonly MultiDisposer disposer;

  private delegate CompHandle Create(Action action, Proc focusTransfer);

  public static CompHandle create(Action action, Proc focusTransfer) {
    Create d = new Create(invokeCreate);
    return (CompHandle)UIThread.postDlg(d, action, focusTransfer);
  }

  private static CompHandle invokeCreate(Action action,
      Proc focusTransfer) {
    return new RadioButton(action, focusTransfer).getHandle();
  }

  private RadioButton(Action action, Proc focusTransfer) {
    Err.errN(action, focusTransfer);
    this.action = action;
    this.focusTransfer = focusTransfer;
    disposer = new MultiDisposer();
    comp = new System.Windows.Forms.RadioButton();
    comp.FlatStyle = System.Windows.Forms.FlatStyle.System;
    // With AutoCheck off, a click does not toggle the button by itself; Checked changes only in
    // doSelectedChanged.
    comp.AutoCheck = false;
    comp.Click += doClick;
    Proc labelChanged = new ProcDelegate(doLabelChanged);
    // Runs once immediately so the text is set before the listener is added and before the width
    // is measured below.
    labelChanged.run();
    disposer.add(action.label.addListener(
        WinFormsHelper.createWinFormsProc(comp,
          labelChanged))
        );

    // Without a selection model, this class never checks the button.
    if (this.action.selectedOrNull != null) {
      Proc selectedChanged = new ProcDelegate(doSelectedChanged);
      selectedChanged.run();
      disposer.add(action.selectedOrNull.addListener(
          WinFormsHelper.createWinFormsProc(comp,
            selectedChanged))
          );
    }

    disposer.add(CompHelper.addEnableListener(comp, action.enabled));
    // Width is the measured text width plus 20 pixels, truncated; for example, text measuring 45.6
    // gives a width of 65.
    System.Drawing.Graphics g = comp.CreateGraphics();
    float textWidth = g.MeasureString(
        comp.Text, comp.Font
        ).Width;
    comp.Width = (int)(textWidth + 20);
    CompHelper.initControl(comp);
  }

  private CompHandle getHandle() {
    Model size = CompHelper.getConstPreferredSizeModel(comp);
    CompHelper.GotoClose gotoClose = this.gotoClose;
    return CompHelper.createHandleWithDisposer(comp, size, disposer, gotoClose);
  }

  private void gotoClose() {
    disposing = true;
  }

  /// <summary>
  /// Runs the action first, then moves focus through focusTransfer.
  /// </summary>
  private void doClick(Object sender, EventArgs e) {
    action.run();
    focusTransfer.run();
  }

  private void doLabelChanged() {
    if (disposing) { return; }
    string label = (string)action.label.get();
    comp.Text = label;
  }

  private void doSelectedChanged() {
    if (disposing) { return; }
    if (action.selectedOrNull == null) { return; }
    BoolOption so = (BoolOption)action.selectedOrNull.get();
    // True checks the button and makes it a tab stop; false and any other option value leave it
    // unchecked and out of the tab order.
    if (so.isFalse()) {
      comp.Checked = false;
      comp.TabStop = false;
    } else if (so.isTrue()) {
      comp.Checked = true;
      comp.TabStop = true;
    } else {
      comp.Checked = false;
      comp.TabStop = false;
    }
  }

}

}
