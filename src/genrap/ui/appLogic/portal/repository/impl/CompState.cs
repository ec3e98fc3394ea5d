/*
 * Holds a repository tree component's state as one RepositoryCompState value inside a simple
 * model. setSelection, setExpandedNds and setRepository each read the current state, derive a
 * changed one and store it back. A listener on the external repository model pushes every new
 * RepositoryDocOption into that state. Filter models built on the state model expose the
 * repository, the selection and a tree view computed from them. dispose detaches the listener.
 */
namespace genrap.ui.appLogic.portal.repository.impl
{
	using FilterModel = ocean.models.FilterModel;
	using Model = ocean.models.Model;
	using SimpleModel = ocean.models.SimpleModel;
	using Err = ocean.common.Err;
	using MultiDisposer = ocean.common.MultiDisposer;
	using Proc = ocean.common.Proc;
	using Filter = ocean.models.Filter;
	using RepositoryDoc = genrap.logic.intf.appliers.RepositoryDoc;
	using RepositoryDocOption = genrap.logic.intf.appliers.RepositoryDocOption;
	using ReportRepository = genrap.reportschema.repository.ReportRepository;
	using RepositoryCompState = genrap.ui.appLogic.portal.repository.impl.types.RepositoryCompState;
	using TreeNodePtr = genrap.ui.compLib.types.TreeNodePtr;
	using TreeNodePtrSet = genrap.ui.compLib.types.TreeNodePtrSet;
	using TreeViewNodes = genrap.ui.compLib.types.TreeViewNodes;

	public class CompState
	{
		private class RepositoryFilter : Filter
		{
			public RepositoryFilter()
			{
			}

			public virtual object filter(object o)
			{
				RepositoryCompState state = (RepositoryCompState)o;
				return state.getRepository();
			}
		}

		private class TreeFilter : Filter
		{
			public TreeFilter()
			{
			}

			/// <summary>
			/// The tree view is rebuilt from the repository on every filter call, and the current
			/// selection and expanded nodes are then applied to it. With no repository,
			/// createTreeView receives null.
			/// </summary>
			public virtual object filter(object o)
			{
				RepositoryCompState state = (RepositoryCompState)o;
				ReportRepository reportRepository = CompState.tryGetRepository(state.getRepository());
				TreeViewNodes viewNodes = RepositoryTreeFunc.createTreeView(reportRepository, false);
				return RepositoryTreeHelpers.getTree(viewNodes, state.getSelected(), state.getExpandedNds());
			}
		}

		private class SelectionFilter : Filter
		{
			public SelectionFilter()
			{
			}

			public virtual object filter(object o)
			{
				RepositoryCompState state = (RepositoryCompState)o;
				return state.getSelected();
			}
		}

		private class RepositoryChangedProc : Proc
		{
			private readonly CompState owner;

			public RepositoryChangedProc(CompState owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Reads the repository model's current value when the listener runs, not the value
			/// captured at construction.
			/// </summary>
			public virtual void run()
			{
				this.owner.setRepository((RepositoryDocOption)this.owner.repTreeM.get());
			}
		}

		private readonly SimpleModel stateSM;
		private readonly SimpleModel expandedNdsSM;
		private readonly Model repTreeM;
		private readonly MultiDisposer disposer = new MultiDisposer();
		public CompState(Model repTreeM, TreeNodePtr selection, TreeNodePtrSet expNds)
		{
			this.repTreeM = repTreeM;
			// repTreeM must be assigned first because createState reads the initial repository
			// from it.
			this.stateSM = new SimpleModel(this.createState(selection, expNds));
			this.expandedNdsSM = new SimpleModel(expNds);
			// The listener is added only after stateSM exists, since its proc writes into the
			// state. The returned handle is kept so that dispose can remove it.
			this.disposer.add(repTreeM.addListener(this.repositoryChangedProc()));
		}

		private RepositoryCompState createState(TreeNodePtr selection, TreeNodePtrSet expNds)
		{
			return RepositoryCompState.create((RepositoryDocOption)this.repTreeM.get(), selection, expNds);
		}

		public virtual Model getModel()
		{
			return this.stateSM.getModel();
		}

		public virtual Model getRepTreeM()
		{
			// Every call wraps the same state model in a new FilterModel, so all returned models
			// follow the same state.
			return new FilterModel(this.stateSM.getModel(), new RepositoryFilter());
		}

		public virtual Model getTreeM()
		{
			return new FilterModel(this.stateSM.getModel(), new TreeFilter());
		}

		public virtual Model getSelectionM()
		{
			return new FilterModel(this.stateSM.getModel(), new SelectionFilter());
		}

		public virtual void setSelection(TreeNodePtr selection)
		{
			RepositoryCompState state = (RepositoryCompState)this.stateSM.get();
			// setSelected returns the changed state. Storing it back into stateSM is what makes
			// the change visible to the models.
			state = state.setSelected(selection);
			this.stateSM.set(state);
		}

		private void setRepository(RepositoryDocOption rep)
		{
			RepositoryCompState state = (RepositoryCompState)this.stateSM.get();
			state = state.setRepository(rep);
			this.stateSM.set(state);
		}

		private Proc repositoryChangedProc()
		{
			return new RepositoryChangedProc(this);
		}

		public virtual void setExpandedNds(TreeNodePtrSet ptrSet)
		{
			RepositoryCompState state = (RepositoryCompState)this.stateSM.get();
			state = state.setExpandedNds(ptrSet);
			this.stateSM.set(state);
		}

		private static ReportRepository tryGetRepository(RepositoryDocOption recDocOpt)
		{
			RepositoryDoc doc = tryGetRep(recDocOpt);
			return (doc != null?doc.getRep():null);
		}

		/// <summary>
		/// A none option gives null and a value option gives its document. Any other kind of option
		/// is raised as an error.
		/// </summary>
		private static RepositoryDoc tryGetRep(RepositoryDocOption repDocOpt)
		{
			RepositoryDoc return_;
			if (repDocOpt.isNone())
			{
				return_ = null;
			}
			else if (repDocOpt.isValue())
			{
				return_ = repDocOpt.asValue();
			}
			else
			{
				throw Err.errM(repDocOpt);
			}

			return return_;
		}

		/// <summary>
		/// Removes the repository listener added in the constructor.
		/// </summary>
		public virtual void dispose()
		{
			this.disposer.dispose();
		}
	}
}
