// The text label of the Windows Forms components factory.
using System;
using System.Drawing;
using System.Windows.Forms;

using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.compLib.dotnet.helpers;
using ocean.common;
using ocean.delegates;
using ocean.models;

namespace genrap.ui.compLib.dotnet.seeshell.wrappers {
    /// <summary>
    /// A read-only text label. The text model holds a String, the colour models hold
    /// genrap.ui.compLib.types.Color values. A font size of -1 keeps the default font size. Without
    /// a width the label is as wide as its text; with a width it has that many characters and a
    /// multi-line label wraps its text inside that width. The preferred size follows every text
    /// change.
    /// </summary>
    public class Label {
        private delegate CompHandle Create(int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, CharGraphicUnit widthOrNull, bool multi);

        public static CompHandle create(Model text) {
            return create(-1, null, null, false, text, null, false);
        }

        public static CompHandle create(Model text, CharGraphicUnit width) {
            return create(-1, null, null, false, text, width, false);
        }

        /// <summary>
        /// Creates the label on the UI thread and returns its handle.
        /// </summary>
        public static CompHandle create(int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, CharGraphicUnit widthOrNull, bool multi) {
            Delegate d = new Create(invokeCreate);
            return (CompHandle)UIThread.postDlg(d, fontSize, fgColorOrNull, bgColorOrNull, bold, text, widthOrNull, multi);
        }

        private static CompHandle invokeCreate(int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, CharGraphicUnit widthOrNull, bool multi) {
            return new Label(new System.Windows.Forms.Label(), fontSize, fgColorOrNull, bgColorOrNull, bold, text, widthOrNull, multi).getHandle();
        }

        private readonly System.Windows.Forms.Label comp;
        private readonly Model text;
        private readonly Model fgColorOrNull;
        private readonly Model bgColorOrNull;
        private readonly CharGraphicUnit widthOrNull;
        private readonly bool multi;
        private readonly SimpleModel prefSizeSM;
        private readonly MultiDisposer disposer;
        private bool disposing;

        /// <summary>
        /// Also used by LinkLabel, which passes a System.Windows.Forms.LinkLabel as the control.
        /// </summary>
        internal Label(System.Windows.Forms.Label comp, int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, CharGraphicUnit widthOrNull, bool multi) {
            Err.errN(comp, text);
            this.comp = comp;
            this.text = text;
            this.fgColorOrNull = fgColorOrNull;
            this.bgColorOrNull = bgColorOrNull;
            this.widthOrNull = widthOrNull;
            this.multi = multi;
            this.disposer = new MultiDisposer();
            comp.AutoSize = false;
            comp.UseMnemonic = false;
            comp.TextAlign = ContentAlignment.TopLeft;
            comp.AutoEllipsis = !multi;
            if (fontSize > 0 || bold) {
                float size = fontSize > 0 ? (float)fontSize : comp.Font.SizeInPoints;
                comp.Font = new Font(comp.Font.FontFamily, size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
            }
            CompHelper.initControl(comp);
            this.prefSizeSM = new SimpleModel(Dim.create(0, 0));
            // Each proc runs once now so the label starts with its text, colours and size, then
            // again through the listener each time its model changes.
            Proc textChanged = new ProcDelegate(new ProcHandler(doTextChanged));
            textChanged.run();
            disposer.add(text.addListener(WinFormsHelper.createWinFormsProc(comp, textChanged)));
            if (fgColorOrNull != null) {
                Proc fgChanged = new ProcDelegate(new ProcHandler(doFgColorChanged));
                fgChanged.run();
                disposer.add(fgColorOrNull.addListener(WinFormsHelper.createWinFormsProc(comp, fgChanged)));
            }
            if (bgColorOrNull != null) {
                Proc bgChanged = new ProcDelegate(new ProcHandler(doBgColorChanged));
                bgChanged.run();
                disposer.add(bgColorOrNull.addListener(WinFormsHelper.createWinFormsProc(comp, bgChanged)));
            }
        }

        internal System.Windows.Forms.Label getControl() {
            return comp;
        }

        internal MultiDisposer getDisposer() {
            return disposer;
        }

        internal CompHandle getHandle() {
            return CompHelper.createHandleWithDisposer(comp, prefSizeSM.getModel(), disposer, new CompHelper.GotoClose(gotoClose));
        }

        private void gotoClose() {
            disposing = true;
        }

        private void doTextChanged() {
            // Late notifications after close has begun must not touch the control.
            if (disposing) {
                return;
            }
            string s = (string)text.get();
            comp.Text = s == null ? "" : s;
            prefSizeSM.set(computePreferredSize(comp.Text));
        }

        private void doFgColorChanged() {
            if (disposing) {
                return;
            }
            comp.ForeColor = ColorHelper.toColor((genrap.ui.compLib.types.Color)fgColorOrNull.get());
        }

        private void doBgColorChanged() {
            if (disposing) {
                return;
            }
            comp.BackColor = ColorHelper.toColor((genrap.ui.compLib.types.Color)bgColorOrNull.get());
        }

        /// <summary>
        /// Width: the given number of characters, or else the measured text plus 4 pixels. Height:
        /// the measured text and a pixel; a multi-line label with a width measures its text wrapped
        /// at that width, and a single-line label is its measured line high.
        /// </summary>
        private Dim computePreferredSize(string s) {
            Graphics g = comp.CreateGraphics();
            try {
                int w;
                int h;
                SizeF free = g.MeasureString(s.Length == 0 ? " " : s, comp.Font);
                if (widthOrNull != null && widthOrNull.getNumChars() > 0) {
                    w = UnitHelper.getPx(widthOrNull, comp.Font, comp.CreateGraphics());
                } else {
                    w = (int)Math.Ceiling(free.Width) + 4;
                }
                if (multi) {
                    SizeF wrapped = g.MeasureString(s.Length == 0 ? " " : s, comp.Font, w);
                    h = Math.Max((int)Math.Ceiling(wrapped.Height) + 1, comp.Font.Height);
                } else {
                    // the measured line and a pixel (Mono draws no text in a label lower than its line, and cuts
                    // an underscore off a label just its line high), at least a font height
                    h = Math.Max((int)Math.Ceiling(free.Height) + 1, comp.Font.Height);
                }
                return Dim.create(w, h);
            } finally {
                g.Dispose();
            }
        }
    }
}
