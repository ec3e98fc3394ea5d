/*
 * Wraps a base model and passes its changes on to its own listeners, holding one subscription on
 * the base only while it has at least one listener. On each base change it reads the new value,
 * stores it as last, and notifies its listeners when the comparator's compare returns false for
 * the old and new values. get returns last only after such a change; before that, and after the
 * last listener leaves, it reads the base directly. lock_Renamed guards the listener count and
 * valLock guards last and valueUpToDate.
 */
using System;
using System.Resources;
using java.lang;
using Object = object;
using ocean.models;
using ocean.common;
using System.Threading;
namespace ocean.models
{			
	public class CachedModel:Model
	{
		private readonly ocean.common.Monitor lock_Renamed = new ocean.common.Monitor();
		private readonly ocean.common.Monitor valLock = new ocean.common.Monitor();
		private readonly EqualsComparator cmptr;
		private readonly Model baseModel;
		private readonly ListenerList listeners;
		private System.Object last;
		private int listenersCount;
		private Disposable listenerDispose;
		
		private bool valueUpToDate = false;
		
		private bool applying = false;

		public CachedModel(Model baseModel, EqualsComparator cmptr)
		{
			Err.errN(baseModel);
			Err.errN(cmptr);

			this.baseModel = baseModel;
			this.cmptr = cmptr;
			this.listeners = new ListenerList();
			this.last = baseModel.get();
			this.listenersCount = 0;
			this.listenerDispose = null;
		}

		public virtual System.Object get()
		{
			lock (valLock)
			{
				if (valueUpToDate) return last;
				return baseModel.get();
			}
		}

		public virtual Disposable addListener(Proc proc)
		{
			bool addListener = false;
			lock (lock_Renamed)
			{
				listenersCount++;
				// Only the first listener subscribes to the base, refreshing last from the base
				// beforehand.
				if (listenersCount == 1) addListener = true;
			}
			if (addListener)
			{
				System.Object current = baseModel.get();
				lock (valLock)
				{
					last = current;
				}
				Proc toEvents = new BaseChangedProc(this);
				listenerDispose = baseModel.addListener(toEvents);
			}
			
			lock (lock_Renamed)
			{
				return new ListenerDisposable(this, proc);
			}
		}

		private void  decreaseListeners()
		{
			// Called from ListenerDisposable.dispose under lock_Renamed. Reaching zero
			// unsubscribes from the base and marks the cache stale, so get reads through again.
			listenersCount--;
			if (listenersCount == 0)
			{
				valueUpToDate = false;
				listenerDispose.dispose();
				listenerDispose = null;
			}
		}

		private void  doModelChanged()
		{
			System.Object newVal = baseModel.get();
			bool neq;
			lock (valLock)
			{
				neq = cmptr.compare(last, newVal);
				last = newVal;
				valueUpToDate = true;
			}
			// neq holds compare's result, and listeners run only when it is false. applying marks
			// a notification already in progress, which is logged but not blocked.
			if (!neq)
			{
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
					applying = false;
				}
			}
		}
		
		public class BaseChangedProc:Proc
		{
			private CachedModel enclosingInstance;
			public virtual void  run()
			{
				Enclosing_Instance.doModelChanged();
			}
			private void  InitBlock(CachedModel enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private CachedModel Enclosing_Instance
			{
				get
				{
					return this.enclosingInstance;
				}
			}

			public BaseChangedProc(CachedModel enclosingInstance):base()
			{
				InitBlock(enclosingInstance);
			}
		}
		public class ListenerDisposable:Disposable
		{
			private readonly Disposable d;
			private CachedModel enclosingInstance;
			public readonly Proc proc;
			
			public virtual void  dispose()
			{
				lock (this.Enclosing_Instance.lock_Renamed)
				{
					Enclosing_Instance.decreaseListeners();
					d.dispose();
				}
			}
			private CachedModel Enclosing_Instance
			{
				get
				{
					return this.enclosingInstance;
				}
			}

			public ListenerDisposable(CachedModel enclosingInstance, Proc proc)
			{
				this.enclosingInstance = enclosingInstance;
				this.proc = proc;
				// Registering here keeps d as the handle that dispose later uses to remove proc.
				d = Enclosing_Instance.listeners.add(proc);
			}
		}
	}
}
