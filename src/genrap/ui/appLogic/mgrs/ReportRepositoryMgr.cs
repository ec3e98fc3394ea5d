/*
 * Exposes five repository actions (open, save, save as, new and close) as Proc objects. Running
 * one of them posts the matching RepositoryFileOperations call to a single named background
 * ProcQueue instead of doing the work on the caller's thread. The constructor builds each action
 * by wrapping a small forwarding Proc with a shared LongOperHandler. When the queued work runs, it
 * marks the application as busy through appMM and may show a localized status message. It then
 * clears the status and ends the busy state, even if the operation throws.
 */
using System.Windows.Forms;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
    // This class runs all report repository file operations in background thread and reports operations status
    public class ReportRepositoryMgr
    {
        // process returned by this method opens new repository
        private Proc doNewRepProc()
        {
            return new NewRepProc(this);
        }

        /// <summary>
        /// Running one of these only enqueues the work and returns. The file operation itself
        /// happens later on the queue's thread.
        /// </summary>
        public readonly Proc openRepActionProc;
        public readonly Proc saveRepActionProc;
        public readonly Proc saveRepAsActionProc;
        public readonly Proc newRepActionProc;
        public readonly Proc closeRepActionProc;

        /// <summary>
        /// All five forwarding procs reach this through their mgr reference, so every call to it is
        /// made from the queue's thread.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.operations.RepositoryFileOperations repFileOperations = null;

        // the queue of all background operations
        private readonly ProcQueue queue = new ProcQueue(new Monitor(), "ReportRepositoryOperations");

        public ReportRepositoryMgr(genrap.ui.appLogic.mgrs.operations.RepositoryFileOperations repFileOperations,
                                   genrap.ui.lang.Dictionary dictionary,
                                   genrap.ui.appLogic.intf.StatusBarOperation status,
                                   genrap.logic.intf.appliers.AppCmd.MMIntf appMM)
        {
            this.repFileOperations = repFileOperations;

            // One handler and one status instance from getNewInstance serve all five actions, so
            // they all report to the same status instance.
            LongOperHandler longOpHandler = new LongOperHandler(this, status.getNewInstance(), appMM);

            // Open uses the opening label, while save and save-as share the saving label. The
            // dictionary is read once here, when the manager is built.
            openRepActionProc = longOpHandler.asLongOp(doOpenRepProc(),  dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOpeningRepositoryFile()));
            saveRepActionProc = longOpHandler.asLongOp(doSaveRepProc(), dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getSavingRepositoryFile()));
            saveRepAsActionProc = longOpHandler.asLongOp(doSaveRepAsProc(), dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getSavingRepositoryFile()));
            // New and close pass null, so QueuedProc skips setInfo and shows no message. It still
            // brackets the work with beginLongOp and endLongOp and still calls setOperationDone.
            newRepActionProc = longOpHandler.asLongOp(doNewRepProc(), null);
            closeRepActionProc = longOpHandler.asLongOp(doCloseRepProc(), null);
        }

        /// <summary>
        /// Each of these factory methods is called once, in the constructor, and the Proc it
        /// returns is kept for the manager's lifetime inside its LongOpProc.
        /// </summary>
        private Proc doCloseRepProc()
        {
            return new CloseRepProc(this);
        }

        private Proc doOpenRepProc()
        {
            return new OpenRepProc(this);
        }

        private Proc doSaveRepProc()
        {
            return new SaveRepProc(this);
        }

        private Proc doSaveRepAsProc()
        {
            return new SaveRepAsProc(this);
        }

        public virtual void dispose()
        {
            // Disposes the queue that every action posts to.
            queue.dispose();
        }

        // wraps a process so that it runs in the background queue as a long operation with status info
        private class LongOperHandler
        {
            private readonly genrap.ui.appLogic.intf.StatusBarOperationInstance status;
            private readonly genrap.logic.intf.appliers.AppCmd.MMIntf appMM;
            private ReportRepositoryMgr mgr;

            public LongOperHandler(ReportRepositoryMgr mgr,
                                   genrap.ui.appLogic.intf.StatusBarOperationInstance status,
                                   genrap.logic.intf.appliers.AppCmd.MMIntf appMM)
            {
                this.mgr = mgr;
                this.status = status;
                this.appMM = appMM;
            }

            public virtual Proc asLongOp(Proc proc, Model msgOrNull)
            {
                return new LongOpProc(this, msgOrNull, proc);
            }

            private void setInfo(Model msg)
            {
                // The message model's value is cast to string. A non-string value would throw
                // InvalidCastException inside QueuedProc's try, and the finally would still clear
                // the status.
                status.setOperationInfo((string)msg.get());
            }

            public class LongOpProc : Proc
            {
                private LongOperHandler handler;

                public readonly Model msgOrNull;

                public readonly Proc proc;

                public virtual void run()
                {
                    // The wrapped proc is not run here. Each call posts a new QueuedProc, so
                    // calling run twice queues the operation twice.
                    handler.mgr.queue.postProc(new QueuedProc(this));
                }

                public LongOpProc(LongOperHandler handler, Model msgOrNull, Proc proc)
                {
                    this.handler = handler;
                    this.msgOrNull = msgOrNull;
                    this.proc = proc;
                }

                public class QueuedProc : Proc
                {
                    private LongOpProc owner;

                    public virtual void run()
                    {
                        // This runs before the try. If beginLongOp throws, the finally is skipped,
                        // so endLongOp is never called without a matching begin.
                        owner.handler.appMM.beginLongOp();
                        try
                        {
                            // The message is read into a local and checked for null, because new
                            // and close supply none.
                            Model localModel = owner.msgOrNull;
                            if (localModel != null)
                            {
                                owner.handler.setInfo(localModel);
                            }

                            // The wrapped action runs on the queue's thread, not the caller's. The
                            // status is cleared and the long operation ended after it finishes,
                            // whether or not it returns normally.
                            owner.proc.run();
                        }
                        finally
                        {
                            // The status is cleared before the application leaves long-operation
                            // mode.
                            owner.handler.status.setOperationDone();
                            owner.handler.appMM.endLongOp();
                        }
                    }

                    public QueuedProc(LongOpProc owner)
                    {
                        this.owner = owner;
                    }
                }
            }
        }

        /// <summary>
        /// Each forwarding proc makes one plain synchronous call. Only the LongOpProc wrapper built
        /// in the constructor moves that call onto the background queue.
        /// </summary>
        public class NewRepProc : Proc
        {
            public virtual void run()
            {
                this.mgr.repFileOperations.openNewRepository();
            }

            public NewRepProc(ReportRepositoryMgr mgr)
            {
                this.mgr = mgr;
            }

            private ReportRepositoryMgr mgr;
        }

        public class CloseRepProc : Proc
        {
            public virtual void run()
            {
                this.mgr.repFileOperations.closeRepository();
            }

            public CloseRepProc(ReportRepositoryMgr mgr)
            {
                this.mgr = mgr;
            }

            private ReportRepositoryMgr mgr;
        }

        public class OpenRepProc : Proc
        {
            public virtual void run()
            {
                this.mgr.repFileOperations.openRepository();
            }

            public OpenRepProc(ReportRepositoryMgr mgr)
            {
                this.mgr = mgr;
            }

            private ReportRepositoryMgr mgr;
        }

        /// <summary>
        /// Saving to the current target versus choosing a new one is left to saveRepository and
        /// saveRepositoryAs. The two procs differ only in which of them they call.
        /// </summary>
        public class SaveRepProc : Proc
        {
            public virtual void run()
            {
                this.mgr.repFileOperations.saveRepository();
            }

            public SaveRepProc(ReportRepositoryMgr mgr)
            {
                this.mgr = mgr;
            }

            private ReportRepositoryMgr mgr;
        }

        public class SaveRepAsProc : Proc
        {
            public virtual void run()
            {
                this.mgr.repFileOperations.saveRepositoryAs();
            }

            public SaveRepAsProc(ReportRepositoryMgr mgr)
            {
                this.mgr = mgr;
            }

            private ReportRepositoryMgr mgr;
        }
    }
}
