/*
 * Produces clipboard content and clipboard-context information from the editor state. Both
 * operations first resolve the current selection through Selections, from the report with data and
 * the caret position. They then pass the report and that selection to SelManip, which does the
 * copying or the context lookup. The class holds only these two collaborators, given at
 * construction.
 */
using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
using SelManip = genrap.manip.intf.SelManip;
using genrap.geom.intf.types;
using genrap.reportschema.clipboard;
using RSSel = genrap.reportschema.selAndPtrs.RSSel;
using genrap.logic.intf.types;
using ELStateHelper = genrap.logic.common.ELStateHelper;
using ClipContextOption = genrap.reportschema.ClipContextOption;

namespace genrap.logic.reportinfo {
    public class ClipboardCopy {
        
        private readonly genrap.manip.intf.SelManip selManip;
        
        private readonly genrap.logic.reportinfo.Selections selections;
        
        public ClipboardCopy
                (genrap.manip.intf.SelManip selManip, genrap.logic.reportinfo.Selections selections) {
            this.selManip= selManip;
            this.selections= selections;
        }
        
        /// <summary>
        /// Pulls the report with data and the caret out of the editor state and delegates to the
        /// overload below.
        /// </summary>
        public virtual genrap.reportschema.clipboard.RSClipboard getClipboard
                (genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els) {
            genrap.reportschema.clipboard.RSClipboard result=
                getClipboard
                    (schema, genrap.logic.common.ELStateHelper.getReportWithData(els),
                     genrap.logic.common.ELStateHelper.getCaretPos(els));
            return result;
        }
        
        public virtual genrap.reportschema.clipboard.RSClipboard getClipboard
                (genrap.odl.intf.types.erschema.ERSchema schema, genrap.geom.intf.types.ReportWithData rd,
                 genrap.geom.intf.types.CaretPos caret) {
            genrap.reportschema.selAndPtrs.RSSel sel= selections.getSel(rd, caret);
            // Only the report part of rd is passed on, together with the resolved selection.
            genrap.reportschema.clipboard.RSClipboard clipboard= selManip.copy(schema, rd.getReport(), sel);
            return clipboard;
        }
        
        public virtual genrap.reportschema.ClipContextOption getClipboardDataContext
                (genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els) {
            genrap.geom.intf.types.ReportWithData rd= genrap.logic.common.ELStateHelper.getReportWithData(els);
            genrap.geom.intf.types.CaretPos caret= genrap.logic.common.ELStateHelper.getCaretPos(els);
            genrap.reportschema.selAndPtrs.RSSel sel= this.selections.getSel(rd, caret);
            genrap.reportschema.clipboard.ClipboardDataContext maybeContext;
            genrap.reportschema.ClipContextOption result;
            // There are three outcomes. A bare caret gives NotSelection without consulting
            // SelManip. Otherwise a null result from tryGetSelClipContext gives None, and a
            // non-null one is wrapped with createContext.
            if ( sel.isCaret()) {
                result= ClipContextOption.createNotSelection();
            } else {
                maybeContext= this.selManip.tryGetSelClipContext(schema, rd.getReport(), sel);
                if ( maybeContext == null) {
                    result= ClipContextOption.createNone();
                } else {
                    result= ClipContextOption.createContext(maybeContext);
                }
            }
            return result;
        }
        
    }
    
}
