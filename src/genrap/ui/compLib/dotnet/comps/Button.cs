/*
 * Builds a WinForms button bound to an Action. Clicks run the action and then focusTransfer. The
 * caption follows action.label and the enabled state follows action.enabled. Both listener
 * registrations are collected in a MultiDisposer, which getHandle hands to the CompHandle. After
 * gotoClose, label notifications are ignored.
 */
namespace genrap.ui.compLib.dotnet.comps
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ocean.common;
    using genrap.ui.compLib.dotnet.helpers;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using ocean.delegates;
    using ocean.models;

    public class Button
    {
        private delegate CompHandle Create(genrap.ui.compLib.@base.Action action, Proc focusTransfer);

        public static CompHandle create(genrap.ui.compLib.@base.Action action, Proc focusTransfer)
        {
            Delegate d = new Create(invokeCreate);
            return (CompHandle)UIThread.postDlg(d, action, focusTransfer);
        }

        private static CompHandle invokeCreate(genrap.ui.compLib.@base.Action action, Proc focusTransfer) 
        {
            return new Button(action, focusTransfer).getHandle();
        }

        private Button(genrap.ui.compLib.@base.Action action, Proc focusTransfer) 
        {
            Err.errN(action, focusTransfer);
            this.action = action;
            this.focusTransfer = focusTransfer;
            this.disposer = new MultiDisposer();
            comp = new MyButton();
            comp.FlatStyle = FlatStyle.System;
            comp.Click += new EventHandler(doClick);
            Proc labelChanged = new ProcDelegate(doLabelChanged);
            // Run once before the listener is attached, so the button starts with the current
            // label and a fitting width.
            labelChanged.run();
            disposer.add(action.label.addListener(WinFormsHelper.createWinFormsProc(comp, labelChanged)));
            disposer.add(CompHelper.addEnableListener(comp, action.enabled));
            CompHelper.initControl(comp);
        }

        private CompHandle getHandle() 
        {
            // Taken only after the constructor has set the initial text and width.
            Model pref = CompHelper.getConstPreferredSizeModel(comp);
            return CompHelper.createHandleWithDisposer(comp, pref, disposer, new CompHelper.GotoClose(gotoClose));
        }

        /// <summary>
        /// Set by gotoClose; doLabelChanged checks it so label notifications arriving after close
        /// leave the control alone.
        /// </summary>
        private bool disposing;

        private void gotoClose()
        {
            disposing = true;
        }

        public class MyButton : System.Windows.Forms.Button
        {
            public MyButton() 
            {
                this.KeyDown += new KeyEventHandler(MyButton_KeyDown);
            }

            private void MyButton_KeyDown(object sender, KeyEventArgs e) 
            {
                // Return raises Click through OnClick, so the keyboard path ends in doClick just
                // like a mouse click.
                if (e.KeyCode == Keys.Return) 
                {
                    PerformAction();
                    e.Handled = true;
                }
            }

            public void PerformAction() 
            {
                this.OnClick(new EventArgs());
            }

            /// <summary>
            /// Declaring Return an input key lets it reach KeyDown instead of being taken by the
            /// form's dialog-key processing.
            /// </summary>
            protected override bool IsInputKey(Keys keyData) 
            {
                if (keyData == Keys.Return) 
                    return true;
                return base.IsInputKey(keyData);
            }

        }

        private readonly MyButton comp;

        private readonly Proc focusTransfer;
        private readonly MultiDisposer disposer;
        private readonly genrap.ui.compLib.@base.Action action;

        private void doClick(object sender, EventArgs e)
        {
            action.run();
            focusTransfer.run();
        }

        private void doLabelChanged()
        {
            if (disposing)
                return;

            String l = (String)action.label.get();
            comp.Text = l;
            // Measures the label with three leading spaces as padding, and only ever widens the
            // button. At width 75 and a measured 90.4 pixels, diff is 15 and the width becomes 90.
            // A shorter label keeps the old width.
            SizeF mSize = comp.CreateGraphics().MeasureString("   " + l, comp.Font);
			int diff = (int)mSize.Width - comp.Width;
			if (diff > 0) 
				comp.Width = (int)mSize.Width;
        }
    }
}
