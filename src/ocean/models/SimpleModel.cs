/*
 * Holds one mutable value behind two monitors and tells registered listeners whenever it is set.
 * Writers call set directly or through the ArgProc from getSetter, while readers and listener
 * registration use the Model view from getModel. set stores the value under both locks and then
 * runs the listener list while still holding @lock, so other writers and new registrations wait
 * until notification ends. get takes only valLock, so a reader waits only for the assignment
 * itself.
 */
using System;
using System.ComponentModel;
using ocean.common;

namespace ocean.models
{
    /**
     * Default model implementation.
     */
    public class SimpleModel : ModelProxy
    {
        /// <summary>
        /// Serializes writers, listener registration and notification; set always takes it before
        /// valLock.
        /// </summary>
        private readonly Monitor @lock;
        private readonly Monitor valLock;
        private readonly ListenerList listeners;
        /// <summary>
        /// Current value, read and written only under valLock.
        /// </summary>
        private Object v;
        /// <summary>
        /// True while set is running the listeners; it is used only to notice a set issued from
        /// inside a listener.
        /// </summary>
        private bool applying = false;

        public SimpleModel(Object v)
        {
            @lock = new Monitor();
            valLock = new Monitor();
            listeners = new ListenerList();
            this.v = v;
        }

        public virtual Model getModel()
        {
            Object s0 = @lock;
            System.Threading.Monitor.Enter(s0);
            try
            {
                // Both arguments are this, so the view reads from and registers on this same
                // instance.
                return new MyModel(this, this);
            }
            finally
            {
                System.Threading.Monitor.Exit(s0);
            }
        }

        public virtual Object getMM()
        {
            Object s2 = @lock;
            System.Threading.Monitor.Enter(s2);
            try
            {
                // Re-enters @lock inside getSetter, which works because a thread may re-acquire a
                // monitor it already holds.
                return getSetter();
            }
            finally
            {
                System.Threading.Monitor.Exit(s2);
            }
        }

        public virtual ArgProc getSetter()
        {
            Object s1 = @lock;
            System.Threading.Monitor.Enter(s1);
            try
            {
                return new SetterProc(this);
            }
            finally
            {
                System.Threading.Monitor.Exit(s1);
            }
        }

        private class SetterProc : ArgProc
        {
            private readonly SimpleModel outerInstance;

            public SetterProc(SimpleModel outerInstance)
            {
                this.outerInstance = outerInstance;
            }


            public virtual void run(Object o)
            {
                outerInstance.set(o);
            }
        }

        public virtual void set(Object v)
        {
            Object s1 = @lock;
            System.Threading.Monitor.Enter(s1);
            try
            {
                Object s0 = valLock;
                System.Threading.Monitor.Enter(s0);
                try
                {
                    this.v = v;
                }
                finally
                {
                    System.Threading.Monitor.Exit(s0);
                }
                // A listener that calls set on the same thread gets here with applying true,
                // because the held monitors are re-entrant. The loop is only logged: the nested
                // set still stores its value and notifies again.
                if (applying)
                {
                    Err.info("Loop applying:");
                }
                applying = true;
                try
                {
                    listeners.run();
                }
                finally
                {
                    // Reset in finally so that an exception from a listener does not leave the
                    // flag set for later calls.
                    applying = false;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(s1);
            }
        }

        public virtual Object get()
        {
            Object s0 = valLock;
            System.Threading.Monitor.Enter(s0);
            try
            {
                return v;
            }
            finally
            {
                System.Threading.Monitor.Exit(s0);
            }
        }

        private class MyModel : Model
        {
            private readonly SimpleModel model;

            [EditorBrowsable(EditorBrowsableState.Never)]
            private SimpleModel outer;

            public MyModel(SimpleModel outer, SimpleModel model)
            {
                this.outer = outer;
                this.model = model;
            }

            public virtual Disposable addListener(Proc proc)
            {
                // Taking the owning model's @lock makes adding a listener wait while set is
                // notifying.
                Object s0 = model.@lock;
                System.Threading.Monitor.Enter(s0);
                try
                {
                    return model.listeners.add(proc);
                }
                finally
                {
                    System.Threading.Monitor.Exit(s0);
                }
            }

            public virtual Object get()
            {
                return model.get();
            }
        }
    }
}
