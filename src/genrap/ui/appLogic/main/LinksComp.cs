/*
 * Builds a panel with a toolbar above a list of report links, and keeps the list's selection in
 * step with the links manager's shared selected model. The static factory creates an instance and
 * builds the control right away. The constructor registers a listener on the link labels model
 * that clears the stored selection when the selected item is no longer among the current labels. A
 * pick in the list is first sent to the logic layer and then stored as the selection. Disposing
 * the returned handle removes that listener and then disposes the panel.
 */
using System;
using ocean.common;
using ocean.models;
using genrap;
using genrap.config.ui.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.portal.common;
using genrap.ui.appLogic.portal.common.types;
using genrap.ui.appLogic.portal.links;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.lang;
using MMIntf = genrap.logic.intf.appliers.LogicCmd.MMIntf;

namespace genrap.ui.appLogic.main
{
	public class LinksComp
	{
		private readonly MMIntf		logicMM;
		private readonly Model		enabled;
		private readonly LinkLabels	linkUtil;
		private readonly Model		linkLabelsM;
		private readonly CompsFactory	cFactory;
		private readonly Dictionary		dictionary;
		/// <summary>
		/// Registration of the selection repairer on linkLabelsM; LinksHandle.dispose releases it
		/// so the listener stops when the control goes away.
		/// </summary>
		private readonly Disposable		linkListenerDisposer;
		private readonly LinksMgr linksMgr;

		/// <summary>
		/// The only way to get an instance, since the constructor is private; the instance lives on
		/// through the listener and the returned handle.
		/// </summary>
		public static CompHandle 
		createRptLinksControl(Model logicM, MMIntf logicMM, Model enabled, CompsFactory factory, Dictionary dictionary,
			Model toolbarsViewM, Model toolbarFlagsM, ActionsFactory actionsFactory,
			ToolbarCompsFactory toolbarComps, Proc focusTransfer, LinksMgr linksMgr)
		{
			LinksComp obj = new LinksComp(logicMM, enabled, factory, dictionary, logicM, linksMgr);
			return obj.createRptLinksControl(toolbarsViewM, toolbarFlagsM, actionsFactory, toolbarComps, focusTransfer);
		}

		private
		LinksComp(MMIntf logicMM, Model enabled, CompsFactory factory, Dictionary dictionary, Model logicM, LinksMgr linksMgr)
		{
			LinksComp thisx = this;
			this.linksMgr = linksMgr;
			// LinkLabels supplies the model holding the current LinkItem array; the list shows it
			// and the repairer checks the selection against it.
			linkUtil = new LinkLabels(logicM, dictionary);
			linkLabelsM = linkUtil.getLinkLabelsM();

			this.logicMM = logicMM;
			this.enabled = enabled;
			cFactory = factory;
			this.dictionary = dictionary;
			// Registered last, so every field the repairer reads is already assigned.
			linkListenerDisposer = linkLabelsM.addListener(thisx.repairSelectionProc());

		}

		private LinkItem
		tryGetSelected()
		{
			LinksComp thisx = this;
			LinkItemOption itemOpt = thisx.getSelected();
			return tryAsMyItem(itemOpt);
		}

		private Proc
		repairSelectionProc()
		{
			return new SelectionRepairer(this);
		}

		private LinkItemOption
		getSelected()
		{
			return (LinkItemOption)linksMgr.state.getSelectedM().get();
		}

		/// <summary>
		/// Maps a none option to null and a value option to its LinkItem; any other option state is
		/// raised as an error rather than treated as no selection.
		/// </summary>
		private static LinkItem
		tryAsMyItem(LinkItemOption itemOpt)
		{
			LinkItem result;
			if (itemOpt.isNone())
			{
				result = null;
			}
			else
			{
				if (itemOpt.isValue())
				{
					result = itemOpt.asValue();
				}
				else
				{
					throw Err.errM(itemOpt);
				}
			}
			return result;
		}

		private CompHandle
		createRptLinksControl(Model toolbarsViewM, Model toolbarFlagsM, ActionsFactory actionsFactory, ToolbarCompsFactory toolbarComps,
							  Proc						focusTransfer)
		{
			LinksComp thisx = this;
			ArgProc cmd = new LinkSelectCmd(this);
			Filter filter = new SelectionFilter(this);
			// The list reports picks to cmd, reads the shared selected model through
			// SelectionFilter, and draws the items of linkLabelsM through the displayer.
			ListAction actions = new ListAction(cmd, enabled, new FilterModel(linksMgr.state.getSelectedM(), filter), linkLabelsM, thisx.createMyItemsDisplayer());
			Panel panel = FrameworkCreator.createPanel(new GridLayout());
			AppToolbar toolbar = new AppToolbar(cFactory, dictionary, focusTransfer, toolbarsViewM, toolbarFlagsM, actionsFactory, toolbarComps);
			panel.add(toolbar.getHandle(), GridLayout.createLocation(GridLocation.createTop()));
			CompHandle lstHandle = cFactory.createList(UnitConfigHelper.LIST_FIELD_VISIBLE_ROWS, UnitConfigHelper.LIST_WIDTH, actions, thisx.createControlMenu(actionsFactory));
			panel.add(lstHandle, GridLayout.createLocation(GridLocation.createCenter()));
			CompHandle panelHandle = panel.getHandle();
			return new LinksHandle(this, panelHandle);
		}

		private ListFilter
		createMyItemsDisplayer()
		{
			return new LinkItemsDisplayer(this);
		}

		private Menu
		createControlMenu(ActionsFactory actionsFactory)
		{
			Menu.SimpleCreator menu = new Menu.SimpleCreator();

			menu.add(actionsFactory.getContextMenuAction(ActionType.createExternalLink(ExternalLinkAction.createDelete())));
			return menu.getMenu();
		}

		/// <summary>
		/// Runs on each change of the link labels. Example: with X selected and new labels [A, B],
		/// none of them eq X, so the selection becomes none; with nothing selected it does nothing.
		/// </summary>
		public class SelectionRepairer : Proc
		{
			private LinksComp thisx;

			public virtual void
			run()
			{
				SelectionRepairer thisxx = this;
				LinkItem[] curItems = (LinkItem[])thisx.linkLabelsM.get();
				LinkItem selItem = thisx.tryGetSelected();
				if (selItem != null && !thisxx.exists(selItem, curItems))
				{
					thisx.linksMgr.state.setSelected(LinkItemOption.createNone());
				}
			}

			/// <summary>
			/// Linear scan comparing with eq rather than by reference; an empty array yields false,
			/// so any existing selection is cleared.
			/// </summary>
			private bool
			exists(LinkItem selItem, LinkItem[] curItems)
			{
				int n;
				for (n = 0; n < curItems.Length; n++)
				{
					LinkItem item = curItems[n];
					Err.errN(item);

					if (selItem.eq(item))
					{
						return true;
					}
				}

				return false;
			}

			public SelectionRepairer(LinksComp enclosing)
			{
				thisx = enclosing;
				if (enclosing == null)
				{
					throw new NullReferenceException();
				}
			}
		}

		public class LinkSelectCmd : ArgProc
		{
			private LinksComp thisx;

			/// <summary>
			/// The logic layer is told the link's index within its content and the content index
			/// before the selection model is updated; a none pick is ignored, and any other state
			/// raises an error.
			/// </summary>
			public virtual void
			run(object o)
			{
				ObjectOption item = (ObjectOption)o;
				if (item.isValue())
				{
					LinkItem linkItem = (LinkItem)item.asValue();
					thisx.logicMM.selectRptLink(linkItem.getLinkIndexInContent(), linkItem.getContentIndex());
					thisx.linksMgr.state.setSelected(LinkItemOption.createValue(linkItem));
				}
				else
				{
					if (item.isNone())
					{
						return;
					}
					
					throw Err.errM(item);
				}
			}

			public LinkSelectCmd(LinksComp enclosing)
			{
				thisx = enclosing;
				if (enclosing == null)
				{
					throw new NullReferenceException();
				}
			}
		}

		public class SelectionFilter : Filter
		{
			private LinksComp thisx;

			/// <summary>
			/// Converts the stored LinkItemOption into the ObjectOption form the list expects,
			/// keeping none as none and unwrapping a value.
			/// </summary>
			public virtual object
			filter(object o)
			{
				LinkItemOption opt = (LinkItemOption)o;
				object result;
				if (opt.isNone())
				{
					result = ObjectOption.createNone();
				}
				else
				{
					if (opt.isValue())
					{
						result = ObjectOption.createValue(opt.asValue());
					}
					else
					{
						throw Err.errM(opt);
					}
				}
				return result;
			}

			public SelectionFilter(LinksComp enclosing)
			{
				thisx = enclosing;
				if (enclosing == null)
				{
					throw new NullReferenceException();
				}
			}
		}

		public class LinksHandle : CompHandle
		{
			private LinksComp thisx;

			public readonly CompHandle panelHandle;

			/// <summary>
			/// Releases the labels listener before the panel, so no repair runs against a disposed
			/// control.
			/// </summary>
			public virtual void
			dispose()
			{
				thisx.linkListenerDisposer.dispose();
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

			public LinksHandle(LinksComp enclosing, CompHandle panelHandle)
			{
				thisx = enclosing;
				if (enclosing == null)
				{
					throw new NullReferenceException();
				}
				this.panelHandle = panelHandle;
			}
		}

		public class LinkItemsDisplayer : ListFilter
		{
			private LinksComp thisx;

			/// <summary>
			/// Each list row shows only the link title; the other three row parts are left null.
			/// </summary>
			public virtual ListItem
			convert(object o)
			{
				LinkItem linkItem = (LinkItem)o;
				return ListItem.create(linkItem.getTitle(), null, null, null);
			}

			public LinkItemsDisplayer(LinksComp enclosing)
			{
				thisx = enclosing;
				if (enclosing == null)
				{
					throw new NullReferenceException();
				}
			}
		}
	}
}
