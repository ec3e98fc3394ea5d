// The hyperlink label of the Windows Forms components factory.
using System;
using System.Windows.Forms;

using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;

namespace genrap.ui.compLib.dotnet.seeshell.wrappers {
    /// <summary>
    /// A label whose whole text is a hyperlink. The link model holds the address as a String; it is
    /// read at the moment of the click, so a changed address takes effect at once. Text, colours,
    /// font and size behave as in Label.
    /// </summary>
    public class LinkLabel {
        private delegate CompHandle Create(int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, Model link, CharGraphicUnit widthOrNull, bool multi);

        public static CompHandle create(Model text, Model link) {
            return create(-1, null, null, false, text, link, null, false);
        }

        /// <summary>
        /// Creates the label on the UI thread and returns its handle.
        /// </summary>
        public static CompHandle create(int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, Model link, CharGraphicUnit widthOrNull, bool multi) {
            Delegate d = new Create(invokeCreate);
            return (CompHandle)UIThread.postDlg(d, fontSize, fgColorOrNull, bgColorOrNull, bold, text, link, widthOrNull, multi);
        }

        private static CompHandle invokeCreate(int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, Model link, CharGraphicUnit widthOrNull, bool multi) {
            return new LinkLabel(fontSize, fgColorOrNull, bgColorOrNull, bold, text, link, widthOrNull, multi).label.getHandle();
        }

        private readonly Label label;
        private readonly Model link;

        private LinkLabel(int fontSize, Model fgColorOrNull, Model bgColorOrNull, bool bold, Model text, Model link, CharGraphicUnit widthOrNull, bool multi) {
            Err.errN(link);
            this.link = link;
            System.Windows.Forms.LinkLabel comp = new System.Windows.Forms.LinkLabel();
            comp.LinkBehavior = LinkBehavior.HoverUnderline;
            // The foreground colour model, when given, sets the link colour too, so the link
            // keeps the caller's colour.
            this.label = new Label(comp, fontSize, fgColorOrNull, bgColorOrNull, bold, text, widthOrNull, multi);
            if (fgColorOrNull != null) {
                comp.LinkColor = comp.ForeColor;
                comp.ForeColorChanged += new EventHandler(doForeColorChanged);
            }
            comp.LinkClicked += new LinkLabelLinkClickedEventHandler(doLinkClicked);
        }

        private void doForeColorChanged(object sender, EventArgs e) {
            System.Windows.Forms.LinkLabel comp = (System.Windows.Forms.LinkLabel)sender;
            comp.LinkColor = comp.ForeColor;
        }

        /// <summary>
        /// Opens the address with the program the system has registered for it (the web browser
        /// for http addresses). An empty address does nothing; a failure to start is logged.
        /// </summary>
        private void doLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            string address = (string)link.get();
            if (address == null || address.Length == 0) {
                return;
            }
            try {
                System.Diagnostics.Process.Start(address);
                ((System.Windows.Forms.LinkLabel)sender).LinkVisited = true;
            } catch (Exception ex) {
                Err.info(ex);
            }
        }
    }
}
