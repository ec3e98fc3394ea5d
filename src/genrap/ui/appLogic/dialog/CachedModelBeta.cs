/*
 * Wraps a model so that its own listeners hear of a change only when the new base value differs
 * from the previous one under the supplied EqualsComparator. It subscribes to the base model
 * lazily: the first addListener attaches a BaseModelListener, and disposing the last returned
 * handle detaches it, with listenersCount tracked under @lock. Each base change goes through
 * doModelChanged, which swaps the value into last under valLock and runs the listener list if the
 * value differed.
 */
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.dialog
{
    public class CachedModelBeta : Model
    {
        private readonly Monitor @lock = new Monitor();
        private readonly Monitor valLock = new Monitor();
        private readonly EqualsComparator cmptr;
        private readonly Model baseModel;
        private readonly ListenerList listeners;

        private bool applying = false;
        /// <summary>
        /// Value seen at the previous base change, seeded in the constructor and compared against
        /// each new base value.
        /// </summary>
        private object last;

        private int listenersCount;
        private Disposable listenerDisposeOrNull;

        public CachedModelBeta(Model baseModel, EqualsComparator cmptr)
        {
            this.baseModel = baseModel;
            this.cmptr = cmptr;
            this.listeners = new ListenerList();
            this.last = baseModel.get();
            this.listenersCount = 0;
            this.listenerDisposeOrNull = null;
        }

        public virtual object get()
        {
            // Reads through to the base model rather than returning last.
            lock (this.valLock)
            {
                return baseModel.get();
            }
        }

        public virtual Disposable addListener(Proc proc)
        {
            bool first = false;
            lock (this.@lock)
            {
                ++listenersCount;
                if (listenersCount == 1)
                    first = true;
            }
            // Only the call that raised the count from 0 to 1 attaches to the base model; later
            // calls just join the listener list.
            if (first)
            {
                Proc listener = new BaseModelListener(this);
                listenerDisposeOrNull = baseModel.addListener(listener);
            }
            lock (this.@lock)
            {
                return new ListenerDisposer(this, proc);
            }
        }

        private void decreaseListeners()
        {
            // Called with @lock held by ListenerDisposer.dispose; at zero the base subscription is
            // disposed and cleared, so the next addListener attaches again.
            listenersCount -= 1;
            if (listenersCount == 0)
            {
                Disposable listener = listenerDisposeOrNull;
                Err.errN(listener);
                listener.dispose();
                listenerDisposeOrNull = null;
            }
        }

        private class BaseModelListener : Proc
        {
            private readonly CachedModelBeta owner;

            public BaseModelListener(CachedModelBeta owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                owner.doModelChanged();
            }
        }

        private void doModelChanged()
        {
            object v = baseModel.get();
            lock (this.@lock)
            {
                bool same;
                lock (this.valLock)
                {
                    // compare returns true when the values count as equal; e.g. last 5 and new 5
                    // leave listeners silent, while 5 then 6 runs them once.
                    same = cmptr.compare(last, v);
                    last = v;
                }
                if (!same)
                {
                    // applying is still true only when a listener run re-enters here on the same
                    // thread, which the reentrant lock allows; that case is logged and the
                    // listeners run again.
                    if (applying)
                        Err.info("Loop applying:");
                    applying = true;
                    try
                    {
                        listeners.run();
                    }
                    finally
                    {
                        applying = false;
                    }
                }
            }
        }

        private class ListenerDisposer : Disposable
        {
            private readonly Disposable d;
            private readonly CachedModelBeta owner;
            public readonly Proc proc;

            public ListenerDisposer(CachedModelBeta owner, Proc proc)
            {
                this.owner = owner;
                this.proc = proc;
                this.d = owner.listeners.add(proc);
            }

            public virtual void dispose()
            {
                lock (owner.@lock)
                {
                    owner.decreaseListeners();
                    d.dispose();
                }
            }
        }
    }
}
