/*
 * Runs a Proc in a loop inside run, the Runnable body, each time update is requested, merging
 * requests that arrive before the loop reaches them into one run. Both flags are guarded by a
 * private Monitor that the loop waits on and that update and kill pulse. kill makes the loop
 * return at its next check, and UpdateTrigger exposes update as a Proc.
 */
using java.lang;
namespace genrap.ui.appLogic.updaters {
    using System;
    
    
    public class Updater : java.lang.Runnable {
        
        private bool sleep;
        
        private bool dcp;
        
        private readonly ocean.common.Monitor @lock;
        
        private readonly ocean.common.Proc proc;
        
        public Updater(ocean.common.Proc proc) {
            sleep = true;
            dcp = false;
            @lock = new ocean.common.Monitor();
            this.proc = proc;
        }
        
        public virtual void run() {
            for (; ; ) {
                lock(this.@lock) {
                    if (dcp) {
                        return;
                    }
                    // Waits only when no update is pending, so an update requested during the last
                    // run proceeds at once.
                    if (sleep) {
                        try {
                            System.Threading.Monitor.Wait(this.@lock);
                        }
                        catch (System.Threading.ThreadInterruptedException) {
                            return;
                        }
                    }
                    // Rechecked because kill also wakes the wait.
                    if (dcp) {
                        return;
                    }
                    // Reset before running, so any number of updates during the run yield exactly
                    // one further pass.
                    sleep = true;
                }
                // Runs outside the lock, so update and kill do not wait for the Proc to finish.
                this.runProc();
            }
        }
        
        /// <summary>
        /// Exceptions caught here are logged with Err.info and swallowed, keeping the loop alive.
        /// </summary>
        private void runProc() {
            try {
                proc.run();
            }
            catch (System.Exception e) {
                System.Exception  e1;
                e1 = e;
                ocean.common.Err.info(e1, "updating");
            }
        }
        
        public virtual void update() {
            lock(this.@lock) {
                sleep = false;
                System.Threading.Monitor.Pulse(this.@lock);
            }
        }
        
        public virtual void kill() {
            lock(this.@lock) {
                sleep = false;
                dcp = true;
                System.Threading.Monitor.Pulse(this.@lock);
            }
        }
        
        public virtual ocean.common.Proc updateProc() {
            return new UpdateTrigger(this);
        }
        
        public class UpdateTrigger : ocean.common.Proc {
            
            private Updater owner;
            
            public UpdateTrigger(Updater owner) {
                this.owner = owner;
            }

            #region ocean.common.Proc Members
            
            public virtual void run() {
                owner.update();
            }
            #endregion

        }
    }
}
