/*
 * Turns clipboard content of one of several formats into an RSClipboard and wraps it in a remote
 * paste command for the report. Own clipboard data is used directly, RTF and HTML are imported
 * through Geom, and plain text and images are imported with a paragraph style built from the
 * current insert font. No local logic commands are produced, so the returned ExecuteCmd carries
 * only the ReportCmd paste.
 */
using genrap.reportschema.document;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.reportschema.clipboard;
using genrap.geom.intf;
using ocean.common;
using genrap.logic.reportinfo;
using genrap.convertschema;
using genrap.logic.types;
using genrap.logic.common;
using genrap.manip;
using genrap.reportschema;
using genrap.geom.intf.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.selAndPtrs;

namespace genrap.logic.impl
{
    public class PasteMgr
    {
        /// <summary>
        /// Supplies the insert style at the caret, used both to style imported text or images and
        /// in the paste command itself.
        /// </summary>
        private readonly ManipInfo manip;
        private readonly Geom geom;

        public PasteMgr(ManipInfo manip, Geom geom)
        {
           this.manip = manip;
           this.geom = geom;
        }

        public virtual ExecuteCmd paste(ERSchema schema, ELState els, ClipboardDataToPaste data, SelectedRemapperArray remapper)
        {
            PasteMgr h = this;

            LogicCmds logic = LogicCmds.EMPTY;
            RSClipboard clip;

            if (data.isOwn())
            {
                clip = data.asOwn();
            }
            else if (data.isRtf())
            {
                clip = geom.tryImportRtfFromClipboard(data.asRtf());
                // A failed RTF import is logged and replaced by an empty clipboard, so the paste
                // command is still built, with nothing to insert.
                if (clip == null)
                {
                    Err.info("Wrong Rtf");
                    clip = RSClipboard.createEmpty();
                }

            }
            else if (data.isHtml())
            {
                ReportSchema report = els.getState().getReport();
                // HTML import needs the selection at the caret, computed here with a fresh
                // ManipInfo over the report and its data in normal mode.
                ManipInfo tmpManip = new ManipInfo(ManipFactory.create(), geom);

                DataMode dataMode = DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(els.getData()), els.getSimpleDict());
                RSSel sel = tmpManip.getSel(ReportWithData.create(els.getState().getReport(), dataMode), ELStateHelper.getCaretPos(els));

                clip = geom.tryImportHtml(report, sel, data.asHtml());
                if (clip == null)
                {
                    Err.info("Wrong Html");
                    clip = RSClipboard.createEmpty();
                }
            }
            else if (data.isTxt())
            {
                clip = geom.importTxt(data.asTxt(), h.convert(manip.getInsertFont(els)));
            }
            else if (data.isImage())
            {
                clip = geom.importImage(data.asImage(), h.convert(manip.getInsertFont(els)));
            }
            else
            {
                throw Err.errM(data);
            }

            ExecuteCmd cmd = ExecuteCmd.create(logic, RemoteCmd.createReportCmd(ReportCmd.mkPaste(els.getUserId(), schema, clip, remapper, manip.getInsertFont(els))));

            return cmd;
        }

        /// <summary>
        /// Copies the style's font, margin, border, alignment, direction, line spacing, indent,
        /// border thickness and background into a paragraph with no tab positions and no elements.
        /// </summary>
        private RSPar convert(NewElemStyle nes)
        {
            RSPar par = RSPar.create(nes.getFont(), new RSHTabPosArray(), nes.getMargin(), nes.getBorder(), nes.getTextAlign(),
            nes.getDirection(), nes.getLineSpacing(), nes.getIndent(), RSParElems.EMPTY, nes.getAddBorderThickness(), nes.getBackgroundStyle());

            return par;
        }
    }
}
