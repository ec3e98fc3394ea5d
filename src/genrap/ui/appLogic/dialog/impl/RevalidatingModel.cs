/*
 * Wraps a model in a FilterModel and forwards change notifications to its own listeners only when
 * the filtered value differs from the last one seen, according to the comparator. The subscription
 * to the base model is lazy: the first addListener attaches a single ModelChangedProc, and when
 * disposals bring the count back to zero, that subscription is disposed. lock guards the listener
 * count and the notification run, while valLock keeps get from interleaving with the update of
 * last. A change arriving while listeners are running is logged and not delivered.
 */
namespace genrap.ui.appLogic.dialog.impl {
    using ocean.common;
    using ocean.models;
using java.lang;

    public class RevalidatingModel : Model {
        private readonly Monitor @lock;
        private readonly Monitor valLock;
        private readonly EqualsComparator cmptr;
        private readonly Model baseModel;
        private readonly ListenerList listeners;
        /// <summary>
        /// Values are cast to string here and in doModelChanged, so the filtered value must be a
        /// string or null.
        /// </summary>
        private string last;
        private int listenersCount;
        private Disposable listenerDisposeOrNull;
        /// <summary>
        /// Set for the duration of a notification run, so that a change triggered by a listener can
        /// be detected.
        /// </summary>
        private bool applying;

        public RevalidatingModel(Model baseModel, EqualsComparator cmptr, Filter filter) {
            this.@lock = new Monitor();
            this.valLock = new Monitor();
            this.baseModel = new FilterModel(baseModel, filter);
            this.cmptr = cmptr;
            this.listeners = new ListenerList();
            this.last = (string)this.baseModel.get();
            this.listenersCount = 0;
            this.listenerDisposeOrNull = null;
        }

        public virtual object get() {
            lock (this.valLock) {
                return this.baseModel.get();
            }
        }

        /// <summary>
        /// The count is raised under lock, but the base subscription is attached outside it; only
        /// the call that takes the count from 0 to 1 subscribes.
        /// </summary>
        public virtual Disposable addListener(Proc proc) {
            var needToAdd = false;
            lock (this.@lock) {
                this.listenersCount++;
                if (this.listenersCount == 1) {
                    needToAdd = true;
                }
            }

            if (needToAdd) {
                Proc modelProc = new ModelChangedProc(this);
                this.listenerDisposeOrNull = this.baseModel.addListener(modelProc);
            }

            lock (this.@lock) {
                return new ListenerDisposable(this, proc);
            }
        }

        /// <summary>
        /// Called only from ListenerDisposable.dispose, which already holds lock.
        /// </summary>
        private void decreaseListeners() {
            this.listenersCount += -1;
            if (this.listenersCount == 0) {
                var listenerDispose = this.listenerDisposeOrNull;
                if (listenerDispose != null) {
                    listenerDispose.dispose();
                }

                this.listenerDisposeOrNull = null;
            }
        }

        /// <summary>
        /// The comparator's true answer means equal. With last "a" and current "a", nothing is
        /// sent; with "a" then "b", listeners run. last is updated in both cases.
        /// </summary>
        private void doModelChanged() {
            var current = (string)this.baseModel.get();
            bool unchanged;
            lock (this.@lock) {
                lock (this.valLock) {
                    unchanged = this.cmptr.compare(this.last, current);
                    this.last = current;
                }

                if (!unchanged) {
                    // lock is re-entrant on the same thread, so a listener that changes the base
                    // model reaches this point. Since last already holds that new value, this
                    // nested change is not delivered later either.
                    if (this.applying) {
                        Err.info("Loop applying:");
                    } else {
                        this.applying = true;
                        try {
                            this.listeners.run();
                        } finally {
                            this.applying = false;
                        }
                    }
                }
            }
        }

        public class ModelChangedProc : Proc {
            private RevalidatingModel model;

            public ModelChangedProc(RevalidatingModel model) {
                this.model = model;
            }

            public virtual void run() {
                this.model.doModelChanged();
            }
        }

        /// <summary>
        /// The constructor registers proc in the shared list, and dispose removes it under lock
        /// together with lowering the count, so the last disposal also releases the base
        /// subscription.
        /// </summary>
        public class ListenerDisposable : Disposable {
            private readonly Disposable d;
            private RevalidatingModel model;
            public readonly Proc proc;

            public virtual void dispose() {
                lock (this.model.@lock) {
                    this.model.decreaseListeners();
                    this.d.dispose();
                }
            }

            public ListenerDisposable(RevalidatingModel parent, Proc proc) {
                this.model = parent;
                this.proc = proc;
                this.d = this.model.listeners.add(this.proc);
            }
        }
    }
}
