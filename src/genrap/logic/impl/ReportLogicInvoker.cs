/*
 * Applies editing commands to an editor state (ELState) and returns the updated state. The
 * constructor wires one Geom, Manipulator, undo applier and Updating helper, and every call shares
 * them. Local logic commands are folded in order through an UpdateInvoker. Remote commands run
 * through the undo machinery as an undo, a redo or a report command. The resulting state and undo
 * history are then written back, and either the report and caret or only the caret are refreshed.
 */
namespace genrap.logic.impl
{
    using genrap.geom.intf;
    using genrap.logic.intf;
    using genrap.logic.undo;
    using genrap.logic.reportmm;
    using genrap.logic.reportinfo;
    using genrap.logic.intf.types;
    using genrap.manip.intf;
    using genrap.odl.intf.types.erschema;
    using genrap.ufn.intf.types;
    using ocean.common;

    public class ReportLogicInvoker
    {
        readonly Geom geom;
        readonly ReportUndoApplier undo;
        readonly ManipInfo manip;
        readonly Updating upd;

        public static ReportLogicInvoker createReportLogicInvoker(FontMS fontms,
                                                                  ERSchema schema,
                                                                  SchemaPrivileges privilegesOrNull,
                                                                  UFNames ufNames)
        {
            return new ReportLogicInvoker(fontms, schema, privilegesOrNull, ufNames);
        }

        ReportLogicInvoker(FontMS fontms,
                           ERSchema schema,
                           SchemaPrivileges privilegesOrNull,
                           UFNames ufNames)
        {
            // Geom takes its own font-metrics type, so the given FontMS is converted first;
            // ManipInfo and Updating reuse this geom.
            this.geom = genrap.geom.GeomFactory.create(genrap.logic.common.FontMSConverter.createGeomFontMS(fontms));

            Manipulator manip = genrap.manip.ManipFactory.create();
            var ra = genrap.logic.reportmm.ReportApplierFactory.create(manip,
                                                                       new SimpleSelections(genrap.geom.GeomFactory.createCaretUtils()));

            this.undo = ReportUndo.createUndo(ra);
            this.manip = new ManipInfo(manip, geom);
            this.upd = new Updating(geom, this.manip, schema, ufNames);
        }


        // updating - using UpdateInvoker
        public virtual ELState invoke(ELState els, genrap.logic.types.LogicCmds cmds)
        {
            // Each command gets the state the previous one produced, so the order in cmds matters;
            // an empty list returns els as given.
            UpdateInvoker uinv = new UpdateInvoker(this.upd);
            for (int i = 0, n = cmds.size(); i < n; i++)
            {
                genrap.logic.types.LogicCmd cmd = cmds.get(i);
                els = uinv.apply(els, cmd);
            }
            return els;
        }


        // because of undo mechanism
        public virtual ELState invoke(ELState els, RemoteCmd cmd)
        {
            ReportUndoApplierMM rua = this.undo.create(els);
            // Snapshot of the incoming state, kept to compare reports after the command has run.
            genrap.logic.types.SimpleELState oldEls = genrap.logic.types.SimpleELState.create(els.getUndo(),
                                                                                              els.getState());
            if (cmd.isUndo())
            {
                rua.undo(cmd.asUndo());
            }
            else if (cmd.isRedo())
            {
                rua.redo(cmd.asRedo());
            }
            else if (cmd.isReportCmd())
            {
                rua.getMM().invoke(cmd.asReportCmd());
            }
            else
            {
                // Any other kind of remote command throws, and els is returned to no one
                // unchanged.
                throw Err.err();
            }

            genrap.logic.types.SimpleELState newEls = rua.getValue();

            els = els.setState(newEls.getState());
            els = els.setUndo(newEls.getUndo());
            // update reportschema
            if (!newEls.getState().getReport().eq(oldEls.getState().getReport()))
            {
                // The report differs from the snapshot, so it is recomputed along with the caret
                // position; when eq finds them equal, only the caret is refreshed.
                els = this.upd.updateReportAndCaretPos(els, true);
            }
            else
            {
                els = this.upd.updateCaret(els);
            }
            return els;
        }
    }
}
