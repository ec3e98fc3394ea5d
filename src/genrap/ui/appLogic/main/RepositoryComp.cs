/*
 * Builds a panel with a toolbar on top and a single-selection repository tree in the center, fed
 * by the tree model and tree MM of RepositoryMgr. The tree's context menu is built once, during
 * construction, from repository actions that report themselves available. Its groups are split by
 * separators, and leading or repeated separators are then dropped. getHandle wraps the panel, and
 * disposing that handle disposes the manager's state before the panel.
 */
using ocean.common;
using ocean.models;
using genrap.config.ui.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.portal.repository.impl;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;

namespace genrap.ui.appLogic.main
{
	public class RepositoryComp
	{
		private readonly Panel mainPanel;
		private readonly CompsFactory cFactory;
		private readonly RepositoryMgr repositoryMgr;
		private readonly ActionsFactory actionsFactory;

		public
		RepositoryComp(CompsFactory factory, Dictionary dictionary,
					   Model toolbarViewM, Model toolbarFlagsM, ActionsFactory actionsFactory,
					   RepositoryMgr repositoryMgr, ToolbarCompsFactory toolbarComps, Proc focusTransfer)
		{
			RepositoryComp thisx = this;
			cFactory = factory;
			this.actionsFactory = actionsFactory;
			this.repositoryMgr = repositoryMgr;
			// The menu sits in a ConstModel, so each action's availability is checked only this
			// once, at construction.
			CompHandle treeHandle = cFactory.createSingleTree(Config.TREE_SIZE, repositoryMgr.getTreeModel(), repositoryMgr.getTreeMM(), new ConstModel(thisx.createTreeContextMenu()));
			mainPanel = FrameworkCreator.createPanel(new GridLayout());
			AppToolbar toolbar = new AppToolbar(factory, dictionary, focusTransfer, toolbarViewM, toolbarFlagsM, actionsFactory, toolbarComps);
			addToPanel(toolbar.getHandle(), GridLocation.createTop(), mainPanel);
			addToPanel(treeHandle, GridLocation.createCenter(), mainPanel);
		}

		private Menu
		createTreeContextMenu()
		{
			RepositoryComp thisx = this;
			// add returns the extended array, so each result is assigned back to items.
			Menu.ItemArray items = Menu.ItemArray.ZERO;

			Action editNode = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createEdit()));
			if (editNode.getIsAvailable())
			{
				items = items.add(new Menu.Item(editNode));
			}

			Action editNodeLabel = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createEditLabel()));
			if (editNodeLabel.getIsAvailable())
			{
				items = items.add(new Menu.Item(editNodeLabel));
			}

			Action deleteNode = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createDelete()));
			if (deleteNode.getIsAvailable())
			{
				items = items.add(new Menu.Item(deleteNode));
			}

			// Separators are added whatever the group holds; removeUnusedSeparators later drops
			// the ones that end up leading or repeated.
			items = items.add(Menu.Item.createSeparator());

			Action createFolder = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createCreateDir()));
			if (createFolder.getIsAvailable())
			{
				items = items.add(new Menu.Item(createFolder));
			}

			Action createReport = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createCreateReport()));
			if (createReport.getIsAvailable())
			{
				items = items.add(new Menu.Item(createReport));
			}

			Action openReport = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createOpenReport()));
			if (openReport.getIsAvailable())
			{
				items = items.add(new Menu.Item(openReport));
			}

			items = items.add(Menu.Item.createSeparator());

			Action moveNode = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createMoveNode()));
			if (moveNode.getIsAvailable())
			{
				items = items.add(new Menu.Item(moveNode));
			}

			Action pasteNode = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createPasteNode()));
			if (pasteNode.getIsAvailable())
			{
				items = items.add(new Menu.Item(pasteNode));
			}

			items = items.add(Menu.Item.createSeparator());

			Action addLink = actionsFactory.getContextMenuAction(ActionType.createRepository(RepositoryAction.createAddLink()));
			if (addLink.getIsAvailable())
			{
				items = items.add(new Menu.Item(addLink));
			}

			items = thisx.removeUnusedSeparators(items);

			return new Menu(items);
		}

		/// <summary>
		/// isSeparator starts true, so a leading separator is dropped. Trace of [Edit, Sep, Sep,
		/// Open, Sep]: Edit is kept, the first Sep is kept, the second Sep is dropped, Open is
		/// kept, and the last Sep is kept, giving [Edit, Sep, Open, Sep]. An item that is not an
		/// action, submenu or separator is skipped.
		/// </summary>
		private Menu.ItemArray
		removeUnusedSeparators(Menu.ItemArray menu)
		{
			Menu.ItemArray result = Menu.ItemArray.ZERO;

			bool isSeparator = true;

			for (int n = 0; n < menu.size(); n++)
			{
				Menu.Item item = menu.get(n);
				if (item.isAction() || item.isSubMenu())
				{
					result = result.add(item);
					isSeparator = false;
				}
				else
				{
					if (item.isSeparator() && !isSeparator)
					{
						result = result.add(item);
						isSeparator = true;
					}
				}
			}
			return result;
		}

		private static void
		addToPanel(CompHandle handle, GridLocation location, Panel panel)
		{
			panel.add(handle, GridLayout.createLocation(location));
		}

		/// <summary>
		/// Each call wraps the same panel in a new handle, and disposing any of those handles
		/// disposes the repository manager's state.
		/// </summary>
		public virtual CompHandle
		getHandle()
		{
			CompHandle panelHandle = mainPanel.getHandle();
			return new RepositoryHandle(this, panelHandle);
		}

		public class RepositoryHandle : CompHandle
		{
			private RepositoryComp thisx;

			public readonly CompHandle panelHandle;

			/// <summary>
			/// Manager state is disposed before the panel holding the tree built on it.
			/// </summary>
			public virtual void
			dispose()
			{
				thisx.repositoryMgr.disposeState();
				panelHandle.dispose();
			}

			public virtual Comp
			getComp()
			{
				return panelHandle.getComp();
			}

			public virtual Proc
			getFocusTransfer()
			{
				return panelHandle.getFocusTransfer();
			}

			public RepositoryHandle(RepositoryComp enclosing, CompHandle panelHandle)
			{
				thisx = enclosing;
				if (enclosing == null)
				{
					throw new System.NullReferenceException();
				}
				this.panelHandle = panelHandle;
			}
		}
	}
}
