namespace genrap.ui.appLogic.layouts
{
    using ocean.common;
    using ocean.models;

    /// <summary>
    /// Runs a dialog built as a state machine: it holds the current state in a model, and each
    /// posted command is applied on the UI thread by the Nianio, which returns the next state and
    /// the external commands; the state is stored first, then the external commands are applied.
    /// Commands posted while one is being applied (from applyExternal, or from another thread)
    /// are queued on the UI thread and run after it, in posting order.
    /// </summary>
    public class NianioInvoker
    {
        /// <summary>
        /// The dialog side: invoke computes the next state for a command, applyExternal performs
        /// the side effects the state machine asked for.
        /// </summary>
        public interface Nianio
        {
            NianioInvResult invoke(object subject, object cmd);

            void applyExternal(object extCmds);
        }

        /// <summary>
        /// Result of one invoke: the next state and the external commands to apply.
        /// </summary>
        public class NianioInvResult
        {
            private readonly object result;
            private readonly object externalCmds;

            public NianioInvResult(object result, object externalCmds)
            {
                this.result = result;
                this.externalCmds = externalCmds;
            }

            public virtual object getResult()
            {
                return this.result;
            }

            public virtual object getExternalCmds()
            {
                return this.externalCmds;
            }
        }

        private readonly SimpleModel stateSM;
        private readonly Nianio nianio;
        private readonly ProcDispatcher uiThread;

        public NianioInvoker(object state, Nianio nianio, ProcDispatcher uiThread)
        {
            this.stateSM = new SimpleModel(state);
            this.nianio = nianio;
            this.uiThread = uiThread;
        }

        /// <summary>
        /// The state model; it changes after every applied command.
        /// </summary>
        public virtual Model getModel()
        {
            return this.stateSM.getModel();
        }

        public virtual void post(object cmd)
        {
            this.uiThread.postProc(new ApplyCmdProc(this, cmd));
        }

        private void apply(object cmd)
        {
            NianioInvResult res = this.nianio.invoke(this.stateSM.get(), cmd);
            this.stateSM.set(res.getResult());
            this.nianio.applyExternal(res.getExternalCmds());
        }

        private class ApplyCmdProc : Proc
        {
            private readonly NianioInvoker owner;
            private readonly object cmd;

            public ApplyCmdProc(NianioInvoker owner, object cmd)
            {
                this.owner = owner;
                this.cmd = cmd;
            }

            public virtual void run()
            {
                this.owner.apply(this.cmd);
            }
        }
    }
}
