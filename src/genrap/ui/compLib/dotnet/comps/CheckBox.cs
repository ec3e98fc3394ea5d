/*
 * Builds a WinForms check box bound to an Action. Clicks only run the action and then
 * focusTransfer. The box shows the value of action.selectedOrNull through doSelectedChanged, and
 * doLabelChanged keeps the text on action.label. Listener registrations go into a MultiDisposer
 * that is passed to the CompHandle, and gotoClose makes both update methods return early.
 */
namespace genrap.ui.compLib.dotnet.comps
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ocean.common;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.dotnet.helpers;
    using genrap.ui.framework.types;
    using genrap.ui.framework;
    using ocean.delegates;
    using ocean.models;


    public class CheckBox
    {

        private delegate CompHandle Create(genrap.ui.compLib.@base.Action action, Proc focusTransfer);

        public static CompHandle create(genrap.ui.compLib.@base.Action action, Proc focusTransfer)
        {
            Delegate d = new Create(invokeCreate);
            return (CompHandle)UIThread.postDlg(d, action, focusTransfer);
        }

        private static CompHandle invokeCreate(genrap.ui.compLib.@base.Action action, Proc focusTransfer)
        {
            return new CheckBox(action, focusTransfer).getHandle();
        }

        private CheckBox(genrap.ui.compLib.@base.Action action, Proc focusTransfer)
        {
            Err.errN(action, focusTransfer);

            this.action = action;
            this.focusTransfer = focusTransfer;
            this.disposer = new MultiDisposer();

            this.comp = new System.Windows.Forms.CheckBox();
            comp.FlatStyle = FlatStyle.System;
            // With AutoCheck off, a click does not toggle the box; the check state changes only
            // when the selected model reports a value and doSelectedChanged sets it.
            comp.AutoCheck = false;
            comp.Click += new EventHandler(doClick);

            Proc labelChanged = new ProcDelegate(doLabelChanged);
            labelChanged.run();
            disposer.add(action.label.addListener(WinFormsHelper.createWinFormsProc(comp, labelChanged)));

            // Without a selected model, no listener is added and the box keeps its default
            // unchecked state.
            if (action.selectedOrNull != null)
            {
                Proc selectedChanged = new ProcDelegate(doSelectedChanged);
                selectedChanged.run();
				disposer.add(action.selectedOrNull.addListener(WinFormsHelper.createWinFormsProc(comp, selectedChanged)));
            }

            disposer.add(CompHelper.addEnableListener(comp, action.enabled));

            // Breite anpassen (fuer unsere Font ist das notwendig)
            Graphics g = comp.CreateGraphics();
            // The width is set once, from the initial text plus 20 pixels; a text measuring 63.6
            // gives (int)83.6 = 83. Later label changes do not resize the box.
            float w = g.MeasureString(comp.Text, comp.Font).Width;
            comp.Width = (int)(w + 20);

            CompHelper.initControl(comp);
        }

        private CompHandle getHandle()
        {
            Model pref = CompHelper.getConstPreferredSizeModel(comp);
            return CompHelper.createHandleWithDisposer(comp, pref, disposer, new CompHelper.GotoClose(gotoClose));
        }

        /// <summary>
        /// Set by gotoClose; both update methods return early once it is set, so late notifications
        /// do not touch the control.
        /// </summary>
        private bool disposing;

        private void gotoClose()
        {
            disposing = true;
        }

        private void doClick(object sender, EventArgs e)
        {
            // Hier ist es also nur eine weiterleitung von events.
            action.run();
            focusTransfer.run();
        }

        private void doLabelChanged()
        {
            if (disposing)
                return;

            String t = (String)action.label.get();
            comp.Text = t;
        }

        private void doSelectedChanged()
        {
            if (disposing)
                return;

            if (action.selectedOrNull == null)
                return;

            BoolOption b = (BoolOption)action.selectedOrNull.get();

            // BoolOption has three states: false maps to Unchecked, true to Checked, and a value
            // that is neither maps to Indeterminate.
            if (b.isFalse())
                comp.CheckState = CheckState.Unchecked;
            else if (b.isTrue())
                comp.CheckState = CheckState.Checked;
            else
                comp.CheckState = CheckState.Indeterminate;
        }

        private readonly MultiDisposer disposer;
        private readonly genrap.ui.compLib.@base.Action action;
        private readonly System.Windows.Forms.CheckBox comp;
        private readonly Proc focusTransfer;

    }

}
