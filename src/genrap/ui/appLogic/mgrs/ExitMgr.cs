/*
 * Watches the application state model and runs the exit procedure once closing has been requested
 * and no operations remain pending. The listener is registered in the constructor and stays
 * attached until dispose releases it. On each state change while closing, the closing message from
 * the dictionary is shown on the exit status-bar operation before the pending count is checked, so
 * the message appears even when exit must still wait.
 */
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.intf;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;

namespace genrap.ui.appLogic.mgrs
{
    public class ExitMgr
    {
        private readonly Disposable stateDisp;
        
        private readonly Model appStateM;
        
        private readonly Proc exitProc;
        
        private readonly Dictionary dictionary;
        
        private readonly StatusBarOperationInstance exitStatus;
        
        public ExitMgr(Proc exitProc, Model appStateM, StatusBarOperationInstance exitStatus, Dictionary dictionary)
        {
            this.exitProc = exitProc;
            this.appStateM = appStateM;
            this.exitStatus = exitStatus;
            this.dictionary = dictionary;
            // The handle returned by addListener is kept so dispose can detach this manager from
            // the state model.
            stateDisp = appStateM.addListener(getAppStateChangedProc());
        }
        
        private Proc getAppStateChangedProc()
        {
            return new AppStateChangedProc(this);
        }
        
        private AppState getAppState()
        {
            return (AppState)appStateM.get();
        }
        
        public virtual void dispose()
        {
            stateDisp.dispose();
        }

        public class AppStateChangedProc : Proc
        {
            private ExitMgr mgr;

            public virtual void run()
            {
                AppState ast = mgr.getAppState();
                if (ast.getClosing())
                {
                    // The dictionary entry is itself a model, so a second get is needed to reach
                    // the message string.
                    mgr.exitStatus.setOperationInfo((string)mgr.dictionary.get(MessageDictLabelKeys.getClosing()).get());
                    // Zero or a negative count both mean nothing is pending; exit waits only while
                    // at least one operation is outstanding.
                    if (ast.getPendingOps() <= 0)
                    {
                        mgr.exitProc.run();
                    }
                }
            }

            public AppStateChangedProc(ExitMgr mgr)
            {
                this.mgr = mgr;
            }
        }
    }
}
