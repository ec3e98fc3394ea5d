/*
 * Holds an optional repository document and exposes a command object, RepositoryMM, whose methods
 * each replace that option with an updated copy. Tree edits go through RepositoryTreeHelper on the
 * root directory and are stored by chgRep, which also marks the file as changed; saveRepositoryAs
 * and setRepositoryUnchanged clear that flag. With no document held, some commands report through
 * Err.info and change nothing, while those that read it via getRep or getRepDoc throw Err.err().
 * Any variant other than none or a value raises Err.errM. dispose hands the option back and leaves
 * the applier empty.
 */
using System;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.reportschema.repository;
using genrap.reportschema.document;
using java.lang;
using genrap.logic.impl;
using ocean.common;
using StringArray = genrap.logic.intf.types.StringArray;
namespace genrap.logic.appliers
{
    public class RepositoryApplier 
    {
        public class RepositoryMM:RepositoryCmd.MMIntf {
            private RepositoryApplier outer;
            
            public RepositoryMM(RepositoryApplier outer) {
                this.outer = outer;
            }
            
            /// <summary>
            /// Replaces any held document without looking at its changed flag; the new document
            /// starts marked unchanged with the initial operation state.
            /// </summary>
            public virtual void  openRepository(ReportRepository rep, FSPath path) {
                outer.repDocOpt = RepositoryApplier.createRepository(rep, path);
            }
            
            public virtual void  setNewEmptyRepository(System.String label) {
                // A null path records that the new repository has no file yet; its root is keyed
                // "0" and its ident counter starts at 1000.
                outer.repDocOpt = RepositoryApplier.createRepository(RepositoryApplier.getInitialRepositoryTree(label), null);
            }
            
            public virtual void  saveRepositoryAs(FSPath path) {
                RepositoryDocOption opt = outer.repDocOpt;
                if (opt.isNone()) {
                    Err.info("something wrong");
                }
                else if (opt.isValue()) {
                    RepositoryDoc doc = opt.asValue();
                    // Saving under a path resets the changed flag to false; the repository
                    // contents are not touched here.
                    doc = doc.setFileState(RRepFileState.create(path, false));
                    outer.repDocOpt = RepositoryDocOption.createValue(doc);
                }
                else {
                    throw Err.errM(opt);
                }
            }
            
            public virtual void  closeRepository() {
                outer.repDocOpt = RepositoryDocOption.createNone();
            }
            
            public virtual void  setRepositoryUnchanged() {
                RepositoryDocOption opt = outer.repDocOpt;
                if (opt.isNone()) {
                    Err.info("something wrong");
                }
                else if (opt.isValue()) {
                    RepositoryDoc doc = opt.asValue();
                    doc = doc.setFileState(doc.getFileState().setIsChanged(false));
                    outer.repDocOpt = RepositoryDocOption.createValue(doc);
                }
                else {
                    throw Err.errM(opt);
                }
            }
            
            public virtual void  setOpenedReport(ReposedReportPath path) {
                RepositoryDocOption opt = outer.repDocOpt;
                if (opt.isNone()) {
                    Err.info("something wrong");
                }
                else if (opt.isValue()) {
                    RepositoryDoc doc = opt.asValue();
                    // The current document stores the path together with the labels along it,
                    // taken from the tree as it is now.
                    RRepCurrentDoc cur = RepositoryApplier.figureCurDoc(doc.getRep(), path);
                    outer.repDocOpt = RepositoryApplier.chgCurDoc(doc, cur);
                }
                else {
                    throw Err.errM(opt);
                }
            }
            
            public virtual void  closeReport() {
                RepositoryDoc doc = outer.getRepDoc();
                // getRepDoc throws when no repository is held; a null current document means no
                // report is open.
                outer.repDocOpt = RepositoryApplier.chgCurDoc(doc, null);
            }
            
            public virtual void  createDirectory(ReposedReportPath path, System.String label) {
                ReportRepository rep = outer.getRep();
                RRepDirectory root = rep.getRoot();
                // When path names no directory, addDirectory returns the tree unchanged, yet
                // chgRep still marks the file as changed.
                outer.chgRep(RepositoryApplier.addDirectory(root, path, label, rep));
            }
            
            public virtual void  delete(ReposedReportPath path) {
                ReportRepository rep = outer.getRep();
                RRepDirectory root = rep.getRoot();
                root = RepositoryApplier.deleteNode(root, path);
                outer.chgRep(rep.setRoot(root));
            }
            
            public virtual void  createEmptyReport(ReposedReportPath path, System.String label) {
                // Every empty report starts from the same static EMPTY_REPOSED_REPORT, and it is
                // not made current.
                createReport(RepositoryApplier.EMPTY_REPOSED_REPORT, path, label, false);
            }
            
            public virtual void  setReportInPath(ReposedReport rep, ReposedReportPath path) {
                ReportRepository tree = outer.getRep();
                RRepDirectory root = tree.getRoot();
                root = RepositoryTreeHelper.setReportInPath(root, path, rep);
                outer.chgRep(tree.setRoot(root));
            }
            
            public virtual void  setLabel(ReposedReportPath path, System.String label) {
                ReportRepository rep = outer.getRepDoc().getRep();
                RRepDirectory root = RepositoryApplier.setNodeLabel(rep.getRoot(), path, label);
                outer.chgRep(rep.setRoot(root));
                // Must run after chgRep: the open report keeps the labels along its path, so
                // renaming it or one of its ancestors would otherwise leave the old label in
                // place.
                refreshCurDocLabel();
            }
            
            private void  refreshCurDocLabel() {
                RepositoryDoc doc = outer.getRepDoc();
                RRepCurrentDoc cur = doc.getState().tryGetCurrentDoc();
                // With no open report there are no stored labels to refresh.
                if (cur != null) {
                    cur = RepositoryApplier.figureCurDoc(doc.getRep(), cur.getPath());
                    outer.repDocOpt = RepositoryApplier.chgCurDoc(doc, (RRepCurrentDoc) cur);
                }
            }
            
            /// <summary>
            /// Records the pending node operation in the document state; the tree itself is not
            /// changed.
            /// </summary>
            private void  chgNodesOperationState(RRepNodeCmd op) {
                RepositoryDocOption opt = outer.repDocOpt;
                if (opt.isNone()) {
                    Err.info("something wrong");
                }
                else if (opt.isValue()) {
                    RepositoryDoc doc = opt.asValue();
                    doc = doc.setState(doc.getState().setOperation(op));
                    outer.repDocOpt = RepositoryDocOption.createValue(doc);
                }
                else {
                    throw Err.errM(opt);
                }
            }
            
            public virtual void  moveTreeNode(ReposedReportPath value) {
                // Only remembers the source path; the tree changes when pasteTreeNode runs.
                chgNodesOperationState(RRepNodeCmd.createMoveFromTree(value));
            }
            
            public virtual void  pasteTreeNode(ReposedReportPath from, ReposedReportPath to) {
                ReportRepository rep = outer.getRep();
                RRepDirectory root = rep.getRoot();
                // The new root is computed before the operation is cleared; chgNodesOperationState
                // and chgRep each re-read repDocOpt, so both the cleared operation and the new
                // root end up in the stored document.
                root = RepositoryApplier.doPasteTreeNode(root, from, to);
                chgNodesOperationState(RRepNodeCmd.createNone());
                outer.chgRep(rep.setRoot(root));
            }
            
            public virtual void  createReport(ReposedReport report, ReposedReportPath path, System.String label
                                              , bool setAsCurrent) {
                ReportRepository rep = outer.getRep();
                // The counter is advanced and stored before the id is built, so each report gets a
                // fresh number: the first ident taken in a new repository is 1001, giving id
                // "1001".
                int ident = RepositoryApplier.getUniqueIdent(rep);
                rep = rep.setUniqueIdent(ident);
                System.String id = new System.Text.StringBuilder().Append("").Append(ident).ToString();
                RRepDirectory root = RepositoryApplier.addReport(rep.getRoot(), path, label, report, id);
                rep = rep.setRoot(root);
                outer.chgRep(rep);
                if (setAsCurrent) {
                    // The new report's path is its directory path plus the generated id.
                    setOpenedReport(path.add(id));
                }
            }
        }
        /// <summary>
        /// Built once at class initialisation from the initial report schema, empty tree data and
        /// empty query arguments, and shared by every createEmptyReport call.
        /// </summary>
        private static readonly ReposedReport EMPTY_REPOSED_REPORT = ReposedReport.create(genrap.logic.appliers.helpers.DocumentHelper.createInitReportSchema(), genrap.odl.intf.types.datatypes.TreeData.EMPTY, null, genrap.odl.intf.types.query.RSQueryArgs.EMPTY);
        private RepositoryDocOption repDocOpt;
        public RepositoryApplier(RepositoryDocOption repDocOpt)
        {
            this.repDocOpt = repDocOpt;
        }
        public virtual RepositoryCmd.MMIntf getMM()
        {
            return createRepositoryMM();
        }
        private static OperationInfo getInitialOperation()
        {
            // No pending node command; the first argument is left null.
            return OperationInfo.create(null, RRepNodeCmd.createNone());
        }
        private static ReportRepository getInitialRepositoryTree(System.String label)
        {
            RRepDataNodes nodes = RRepDataNodes.EMPTY;
            RRepDirectories subDirs = RRepDirectories.EMPTY;
            // The root directory is keyed "0" and the unique ident counter starts at 1000, so
            // generated keys begin at 1001.
            ReportRepository result = ReportRepository.create(RRepDirectory.create("0", nodes, subDirs, label)
                                                              , 1000);
            return result;
        }
        private static RepositoryDocOption createRepository(ReportRepository rep, FSPath pathOrNull)
        {
            // The document starts with an empty path, a file state holding pathOrNull and not
            // marked changed, and all six action flags enabled.
            RepositoryDocOption result = RepositoryDocOption.createValue(RepositoryDoc.create(rep, getInitialOperation(
            ), ReposedReportPath.EMPTY, RRepFileState.create(pathOrNull, false), RepositoryActionsEnabled.create(true
            , true, true, true, true, true)));
            return result;
        }
        /// <summary>
        /// Central write for tree edits: stores the new repository and sets the changed flag, so
        /// every command going through it marks the file as changed. With no document held it only
        /// reports and drops the repository.
        /// </summary>
        private void chgRep(ReportRepository repository)
        {
            RepositoryDocOption opt = repDocOpt;
            if (opt.isNone())
            {
                Err.info("something wrong");
            }
            else if (opt.isValue())
            {
                RepositoryDoc doc = opt.asValue();
                doc = doc.setRep(repository);
                doc = doc.setFileState(doc.getFileState().setIsChanged(true));
                repDocOpt = RepositoryDocOption.createValue(doc);
            }
            else
            {
                throw Err.errM(opt);
            }
        }
        private ReportRepository getRep()
        {
            return getRepDoc().getRep();
        }
        /// <summary>
        /// Unlike the commands that only report an empty option, this throws Err.err() when no
        /// document is held, so its callers need an opened or new repository.
        /// </summary>
        private RepositoryDoc getRepDoc()
        {
            RepositoryDocOption opt = repDocOpt;
            if (opt.isNone())
            {
                throw Err.err();
            }
            RepositoryDoc result;
            if (opt.isValue())
            {
                result = opt.asValue();
            }
            else
            {
                throw Err.errM(opt);
            }
            return result;
        }
        private RepositoryCmd.MMIntf createRepositoryMM()
        {
            return new RepositoryMM(this);
        }
        private static RepositoryDocOption chgCurDoc(RepositoryDoc repDoc, RRepCurrentDoc curDocOrNull)
        {
            repDoc = repDoc.setState(repDoc.getState().setCurrentDoc(curDocOrNull));
            return RepositoryDocOption.createValue(repDoc);
        }
        private static int getUniqueIdent(ReportRepository tree)
        {
            // Returns the next ident without storing it; callers must write it back with
            // setUniqueIdent or the same number is handed out again.
            int ident = tree.getUniqueIdent();
            ident = ident + 1;
            int result = ident;
            return result;
        }
        /// <summary>
        /// Labels are looked up along path in the current root, so they reflect the tree at the
        /// time of the call.
        /// </summary>
        private static RRepCurrentDoc figureCurDoc(ReportRepository rep, ReposedReportPath path)
        {
            StringArray labels = RepositoryTreeHelper.getPathLabels(rep.getRoot(), path);
            return RRepCurrentDoc.create(path, labels);
        }
        private static ReportRepository addDirectory(RRepDirectory root, ReposedReportPath path, System.String label
                                                     , ReportRepository tree)
        {
            // A new subdirectory keyed by the next unique ident is appended to the directory at
            // path and the root rebuilt through setRepDirectory; if path names no directory the
            // tree is returned unchanged, counter included.
            RRepDirectory dir = RepositoryTreeHelper.tryFindDirectory(root, path);
            if (dir != null)
            {
                int ident = getUniqueIdent(tree);
                tree = tree.setUniqueIdent(ident);
                System.String key = new java.lang.Integer(ident).ToString();
                Err.errN(key);
                RRepDirectory newDir = RRepDirectory.create(key, RRepDataNodes.EMPTY, RRepDirectories.EMPTY, label);
                dir = dir.setSubDirs(dir.getSubDirs().add(newDir));
                root = RepositoryTreeHelper.setRepDirectory(root, path, dir);
                tree = tree.setRoot(root);
            }
            return tree;
        }
        /// <summary>
        /// The report is appended to the directory at path and the updated directory is written
        /// back into the root.
        /// </summary>
        private static RRepDirectory addReport(RRepDirectory root, ReposedReportPath path, System.String label
                                               , ReposedReport report, System.String id)
        {
            RRepDirectory dir = RepositoryTreeHelper.tryFindDirectory(root, path);
            Err.errN(dir);
            RRepDataNode node = RRepDataNode.create(id, report, label);
            dir = dir.setReports(dir.getReports().add(node));
            return RepositoryTreeHelper.setRepDirectory(root, path, dir);
        }
        private static RRepDirectory deleteNode(RRepDirectory root, ReposedReportPath path)
        {
            // The last path element names the node to remove and the rest is its parent directory:
            // for [a, b, c] the parent is [a, b] and the key c. An empty path, or a null result
            // from the helper, leaves the root unchanged.
            if (path.size() > 0)
            {
                ReposedReportPath dirPath = ReposedReportPath.EMPTY;
                for (int i = 0; i < path.size() - 1; i++)
                {
                    dirPath = dirPath.add(path.get(i));
                }
                RRepDirectory dir = RepositoryTreeHelper.tryDeleteTreeNode(root, dirPath, path.get(path.size() - 1));
                if (dir != null)
                {
                    root = RepositoryTreeHelper.setRepDirectory(root, dirPath, dir);
                }
            }
            return root;
        }
        private static RRepDirectory setNodeLabel(RRepDirectory root, ReposedReportPath path, System.String label)
        {
            if (path.size() > 0)
            {
                // Same split as deleteNode, using remove to drop the last element: for [a, b] the
                // label of node b inside directory [a] changes.
                ReposedReportPath dirPath = path.remove(path.size() - 1);
                RRepDirectory dir = RepositoryTreeHelper.trySetLabelTreeNode(root, dirPath, path.get(path.size() - 1)
                                                                             , label);
                if (dir != null)
                {
                    root = RepositoryTreeHelper.setRepDirectory(root, dirPath, dir);
                }
            }
            return root;
        }
        private static RRepDirectory doPasteTreeNode(RRepDirectory root, ReposedReportPath from, ReposedReportPath to
                                                     )
        {
            // When to names no directory nothing happens. Otherwise from is looked up first as a
            // directory, then as a report, and appended to the target; the root is rewritten
            // before deleteNode removes the node at from, so the move is a copy followed by a
            // delete.
            RRepDirectory toDir = RepositoryTreeHelper.tryFindDirectory(root, to);
            if (toDir != null)
            {
                RRepDirectory fromDir = RepositoryTreeHelper.tryFindDirectory(root, from);
                if (fromDir != null)
                {
                    toDir = toDir.setSubDirs(toDir.getSubDirs().add(fromDir));
                }
                else
                {
                    RRepDataNode node = RepositoryTreeHelper.tryFindReportNode(root, from);
                    if (node != null)
                    {
                        toDir = toDir.setReports(toDir.getReports().add(node));
                    }
                }
                root = RepositoryTreeHelper.setRepDirectory(root, to, toDir);
                root = deleteNode(root, from);
            }
            return root;
        }
        
        /// <summary>
        /// Hands back the held option and resets the field to none, so later commands on this
        /// applier see no document.
        /// </summary>
        public virtual RepositoryDocOption dispose()
        {
            RepositoryDocOption opt = repDocOpt;
            repDocOpt = RepositoryDocOption.createNone();
            return opt;
        }
      }
}
