/*
 * Keeps a status bar in step with three models: server state, current page index and page count.
 * The constructor registers one listener per model through registerListener, which runs the
 * listener once at once and then attaches it to a CachedModel wrapping that model with an equality
 * comparator. The page-index and page-count models get separate instances of the same proc, and
 * each rebuilds the "n / m" text from both models. dispose releases the three registrations.
 */
using System;
namespace genrap.ui.appLogic.mgrs
{
	public class ViewStatusUpdater : Object
	{
		private ocean.models.Model serverStateModel;
		private ocean.models.Model pageNoModel;
		private ocean.models.Model pagesCountModel;
		/// <summary>
		/// Handles returned by addListener on the wrapping CachedModel; dispose calls each to
		/// detach the listeners.
		/// </summary>
		private readonly ocean.common.Disposable dbStatusDisposer;
		private readonly ocean.common.Disposable pageNoDisposer;
		private readonly ocean.common.Disposable pagesCountDisposer;
		private readonly genrap.ui.appLogic.intf.StatusBarOperation statusBar;
		
		public ViewStatusUpdater(genrap.ui.appLogic.intf.StatusBarOperation statusBar, ocean.models.Model serverStateModel, ocean.models.Model pageNoModel, ocean.models.Model pagesCountModel)
		{
			ViewStatusUpdater enclosingInstance = this;
			// The fields must be assigned before the registerListener calls below, because
			// registerListener runs each proc at once and the procs read statusBar and the three
			// models.
			this.statusBar = statusBar;
			this.serverStateModel = serverStateModel;
			this.pageNoModel = pageNoModel;
			this.pagesCountModel = pagesCountModel;
			this.dbStatusDisposer = enclosingInstance.registerListener(serverStateModel, enclosingInstance.doServerStateChangedProc());
			this.pageNoDisposer = enclosingInstance.registerListener(pageNoModel, enclosingInstance.doPagesChangedProc());
			this.pagesCountDisposer = enclosingInstance.registerListener(pagesCountModel, enclosingInstance.doPagesChangedProc());
		}
		
		private ocean.common.Disposable registerListener(ocean.models.Model parentModel, ocean.common.Proc proc)
		{
			// The first run puts the current values on the status bar, so it is correct before any
			// change notification arrives.
			proc.run();
			// The listener is attached to this wrapper rather than to parentModel, so the returned
			// Disposable belongs to the wrapper.
			ocean.models.Model cm = new ocean.models.CachedModel(parentModel, ocean.common.Comparators.getEqualsComparator());
			return cm.addListener(proc);
		}
		
		private ocean.common.Proc doPagesChangedProc()
		{
			return new PagesChangedProc(this);
		}
		
		private ocean.common.Proc doServerStateChangedProc()
		{
			return new ServerStateChangedProc(this);
		}
		
		private void  setPageInfo(int pageNo, int pagesCount)
		{
			System.String pageInfo;
			// pageNo arrives already one-based. With a page model of 0 and a count of 5 this
			// yields "1 / 5". With a count of 0, or a page model of -1 (pageNo 0), the text is
			// empty, which clears the page field.
			if ((pageNo < 1) || (pagesCount < 1))
			{
				pageInfo = "";
			}
			else
			{
				pageInfo = "" + ((System.Int32) pageNo) + " / " + ((System.Int32) pagesCount);
			}
			statusBar.setPageInfo(pageInfo);
		}
		
		public virtual void  dispose()
		{
			dbStatusDisposer.dispose();
			pageNoDisposer.dispose();
			pagesCountDisposer.dispose();
		}
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		/// <summary>
		/// Shared by both page models: any change to either recomputes the text from both current
		/// values. Both models must hold java.lang.Integer, or the casts in run throw.
		/// </summary>
		public class PagesChangedProc : ocean.common.Proc
		{
			private ViewStatusUpdater enclosing_instance;
			virtual public void  run()
			{
				// Adds 1 to turn the zero-based page index from the model into a one-based display
				// number.
				int pageNo = ((java.lang.Integer) this.enclosing_instance.pageNoModel.get()).intValue() + 1;
				int pagesCount = ((java.lang.Integer) this.enclosing_instance.pagesCountModel.get()).intValue();
				this.enclosing_instance.setPageInfo(pageNo, pagesCount);
			}
			public PagesChangedProc(ViewStatusUpdater enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
				if (enclosing_instance == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(enclosing_instance); }
			}
			virtual public System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// Passes the server state to the status bar unchanged. The model's value must be a
		/// ServerState, or the cast throws.
		/// </summary>
		public class ServerStateChangedProc : ocean.common.Proc
		{
			private ViewStatusUpdater enclosing_instance;
			virtual public void  run()
			{
				genrap.logic.intf.appliers.ServerState serverState = (genrap.logic.intf.appliers.ServerState) this.enclosing_instance.serverStateModel.get();
				this.enclosing_instance.statusBar.setServerState(serverState);
			}
			public ServerStateChangedProc(ViewStatusUpdater enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
				if (enclosing_instance == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(enclosing_instance); }
			}
			virtual public System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
