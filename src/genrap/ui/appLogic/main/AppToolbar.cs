/*
 * Builds the application's toolbar panel from a ToolbarsView model and keeps it in step with that
 * model. The constructor registers a RebuildProc listener on the view model and then builds once
 * from the model's current value. Each rebuild clears the panel and adds one toolbar per
 * ToolbarView, turning its elements into buttons, combos and other components, dropping
 * unavailable actions and collapsing runs of separators. Each toolbar's visibility is derived from
 * the shared flags model through a VisibilityFilter for its type. The handle from getHandle
 * exposes the panel, and disposing it tears down the panel and the listener registration.
 */
using System;
using System.Collections.Generic;

using com.ms.vjsharp.cor;

using genrap.config;
using genrap.config.ui.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.comps;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.lang.helpers;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

using Action = genrap.ui.compLib.@base.Action;
using Menu = genrap.ui.compLib.@base.Menu;

namespace genrap.ui.appLogic.main
{
	public class AppToolbar	
	{
		private readonly ToolbarPanel toolbarPanel = new ToolbarPanel();
		
		private readonly CompsFactory cf;
		/// <summary>
		/// Focus-transfer proc handed to every button and toolbar combo this class creates.
		/// </summary>
		private readonly Proc ft;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Holds the view-model listener registration so that ToolbarCompHandle.dispose can release
		/// it together with the panel.
		/// </summary>
		private readonly MultiDisposer disposer = new MultiDisposer();
		
		private readonly ActionsFactory actionsFactory;
		private readonly ToolbarCompsFactory toolbarComps;

		public AppToolbar(CompsFactory cFactory, Dictionary dictionary, Proc focusTransfer, Model toolbarViewModel, Model toolbarsVisibilityModel, ActionsFactory actionsFactory, ToolbarCompsFactory toolbarComps)
		{
			this.cf = cFactory;
			this.ft = focusTransfer;
			this.dictionary = dictionary;
			this.actionsFactory = actionsFactory;
			
			this.toolbarComps = toolbarComps;
			
			// The listener handles later changes to the model; the direct call below produces the
			// first build from the model's current value.
			disposer.add(toolbarViewModel.addListener(rebuild(toolbarViewModel, toolbarsVisibilityModel)));
			rebuildToolbar((ToolbarsView) toolbarViewModel.get(), toolbarsVisibilityModel);
		}

		private Proc rebuild(Model toolbarViewModel, Model toolbarsVisibilityModel)
		{
			return new RebuildProc(this, toolbarViewModel, toolbarsVisibilityModel);
		}

		/// <summary>
		/// Clears the panel first, so a rebuild replaces all toolbars rather than appending to
		/// them. pos always equals i, so a view of 3 toolbars fills positions 0, 1 and 2 in view
		/// order.
		/// </summary>
		private void rebuildToolbar(ToolbarsView view, Model visibilityM)
		{
			toolbarPanel.clear();
			
			int pos = 0;
			for (int i = 0; i < view.size(); i++)
			{
				ToolbarView toolbarView = view.get(i);
				addToPanel(pos, toolbarView, visibilityM);
				pos++;
			}
		}

		private void addToPanel(int i, ToolbarView toolbarView, Model visibilityM)
		{
			// Every toolbar gets the same label, looked up with the AdvActions key, whatever its
			// type.
			toolbarPanel.add(i, dictionary.get(ToolbarDictLabelKeys.getAdvActions()), getToolbar(toolbarView.getItems()), getVisibility(toolbarView.getProperties().getToolbarType(), visibilityM));
		}
		
		private CompHandle getToolbar(ToolbarElems items)
		{
			ToolbarHandle toolbar = cf.createToolbar();
			
			// The flag is passed through each item so consecutive separators collapse into one. It
			// starts false, so a leading separator is kept. Example: [button, separator,
			// separator, combo] gives button, one separator, combo.
			bool separatorAdded = false;
			for (int i = 0; i < items.size(); i++)
			{
				separatorAdded = addToolbarItem(items, toolbar, separatorAdded, i);
			}

			return toolbar.getHandle();
		}
		
		/// <summary>
		/// Returns the updated separator flag. Any component actually added resets it to false.
		/// </summary>
		private bool addToolbarItem(ToolbarElems items, ToolbarHandle toolbar, bool separatorAdded, int i)
		{
			ToolbarElem item = items.get(i);
			if (item.isToolbarButton())
			{
				CompHandle button = tryCreateToolbarButton(item.asToolbarButton());
				// An unavailable action yields null; nothing is added and the flag keeps its
				// value. So [separator, unavailable button, separator] produces a single
				// separator.
				if (button != null)
				{
					toolbar.add(button);
					separatorAdded = false;
				}
			}
			else if (item.isToolbarCombo())
			{
				CompHandle toolbarCombo = createToolbarCombo(item.asToolbarCombo());
				
				toolbar.add(toolbarCombo);
				separatorAdded = false;
			}
			else if (item.isComboBox())
			{
				CompHandle comboBoxComp = toolbarComps.createComboBox(item.asComboBox());
				
				toolbar.add(comboBoxComp);
				separatorAdded = false;
			}
			else if (item.isColorChooser())
			{
				CompHandle colorComboBoxComp = toolbarComps.createColorChooser(item.asColorChooser());
				
				toolbar.add(colorComboBoxComp);
				separatorAdded = false;
			}
			else if (item.isTextBox())
			{
				CompHandle textBoxComp = toolbarComps.createTextBox(item.asTextBox());
				toolbar.add(textBoxComp);
				
				separatorAdded = false;
			}
			else if (item.isLabel())
			{
				CompHandle labelComp = toolbarComps.createLabel(item.asLabel());
				toolbar.add(labelComp);
				
				separatorAdded = false;
			}
			else if (item.isSeparator())
			{
				if (!separatorAdded)
				{
					toolbar.addSeparator();
					separatorAdded = true;
				}
				// else ignore
			}
			else
			{
				// An element of none of the handled kinds raises an error instead of being
				// skipped.
				throw Err.errM(item);
			}
			return separatorAdded;
		}

		private CompHandle tryCreateToolbarButton(ActionType type)
		{
			Action action = actionsFactory.getToolbarAction(type);
			if (action.getIsAvailable())
			{
				return createButton(cf, ft, action);
			}

			return null;
		}

		/// <summary>
		/// The menu lists only available actions, in elem order. firstAvailable is an index into
		/// elem, not into the menu. Example: elem [A unavailable, B, C] gives menu [B, C] and a
		/// stored index of 1. When no action is available, the stored index falls back to 0.
		/// </summary>
		private CompHandle createToolbarCombo(ToolbarComboElem elem)
		{
			Menu.ItemArray items = Menu.ItemArray.ZERO;
			int firstAvailable = -1;
			for (int i = 0; i < elem.size(); i++)
			{
				ActionType type = elem.get(i);
				Action action = actionsFactory.getToolbarAction(type);

				if (action.getIsAvailable())
				{
					items = items.add(new Menu.Item(action));
					if (firstAvailable < 0)
					{
						firstAvailable = i;
					}
				}
			}
			
			Menu toolbarMenu = new Menu(items);
			
			Filter filter = createToolbarComboFilter(elem);
			
			// The chosen entry is stored as an index into elem, starting at the first available
			// action; the filter maps it to its Action and the setter maps an Action back to an index.
			SimpleModel m = new SimpleModel(new java.lang.Integer(firstAvailable < 0 ? 0 : firstAvailable));
			Model chosenTypeModel = new FilterModel(m.getModel(), filter);
			
			ArgProc setter = createToolbarComboSetter(m.getSetter(), elem);
			
			CompHandle menu = cf.createToolbarCombo(chosenTypeModel, setter, toolbarMenu, ft, true);
				
			return menu;
		}

		private Filter createToolbarComboFilter(ToolbarComboElem elem)
		{
			return new ComboFilter(this, elem);
		}

		private ArgProc createToolbarComboSetter(ArgProc setter, ToolbarComboElem elem)
		{
			return new ComboSetter(this, elem, setter);
		}

		private Model getVisibility(ToolbarType type, Model visibilityM)
		{
			return new FilterModel(visibilityM, getVisibilityFilter(type));
		}

		private Filter getVisibilityFilter(ToolbarType toolbarType)
		{
			return new VisibilityFilter(this, toolbarType);
		}

		/// <summary>
		/// Converts a plain flag into the BoolOption value that the visibility model yields.
		/// </summary>
		private BoolOption getBoolOption(bool visible)
		{
			return visible ? BoolOption.createTrue() : BoolOption.createFalse();
		}

		private static CompHandle createButton(CompsFactory cFactory, Proc focusTransfer, Action action)
		{
			// A toolbar button requires its action to carry an image.
			Err.ensure(action.image.isImage());
			return cFactory.createToolbarButton(action, focusTransfer);
		}
	
    	/// <summary>
    	/// Compares handlers by reference identity, so two Action objects match only when they
    	/// share the same handler instance.
    	/// </summary>
    	private static bool sameHandler(Action a1, Action a2)
    	{
    		return (object) a1.handler == (object) a2.handler;
    	}

		/// <summary>
		/// Each call returns a new handle over the same panel. Disposing any of these handles
		/// disposes the shared panel and the listener.
		/// </summary>
		public virtual CompHandle getHandle()
		{
			return new ToolbarCompHandle(this);
		}

		/// <summary>
		/// Reads the view model's value again on every run, so each rebuild uses the latest
		/// ToolbarsView. The visibility model is passed through unchanged.
		/// </summary>
		internal class RebuildProc : Proc
    	{
    		private readonly AppToolbar owner;
    		public readonly Model toolbarViewModel;
    		public readonly Model visibilityModel;

    		public virtual void run()
    		{
    			owner.rebuildToolbar((ToolbarsView) toolbarViewModel.get(), visibilityModel);
    		}

    		public RebuildProc(AppToolbar owner, Model toolbarViewModel, Model visibilityModel)
    		{
    			this.owner = owner;
    			this.toolbarViewModel = toolbarViewModel;
    			this.visibilityModel = visibilityModel;
    		}
    	}


    	/// <summary>
    	/// Maps the stored Integer index to the Action at that position in elem. Example: index 1
    	/// with elem [A, B, C] yields B. It raises an error if that action is unavailable, so the
    	/// index model must always point at an available entry.
    	/// </summary>
    	internal class ComboFilter : Filter
    	{
    		private readonly AppToolbar owner;
    		public readonly ToolbarComboElem elem;

    		public virtual object filter(object o)
    		{
    			java.lang.Integer index = (java.lang.Integer) o;
    			Action action = owner.actionsFactory.getToolbarAction(elem.get(index.intValue()));
    			if (action.getIsAvailable())
    			{
    				return action;
    			}
    			else
    			{
    				throw Err.err();
    			}
    		}

    		public ComboFilter(AppToolbar owner, ToolbarComboElem elem)
    		{
    			this.owner = owner;
    			this.elem = elem;
    		}
    	}

    	/// <summary>
    	/// Wraps the index model's setter so that an Action chosen in the combo is turned back into
    	/// its index in elem before it is stored.
    	/// </summary>
    	internal class ComboSetter : ArgProc
    	{
    		private readonly AppToolbar owner;

    		public readonly ToolbarComboElem elem;

    		public readonly ArgProc setter;

    		/// <summary>
    		/// Stores the index of every element whose handler matches the given action; with
    		/// duplicates the last matching index wins. Unavailable actions in elem are skipped.
    		/// </summary>
    		public virtual void run(object param)
    		{
    			Action currentAction = (Action) param;

    			for (int i = 0; i < elem.size(); i++)
    			{
    				Action action = owner.actionsFactory.getToolbarAction(elem.get(i));

    				if (action.getIsAvailable())
    				{
    					if (AppToolbar.sameHandler(currentAction, action))
    					{
    						setter.run(new java.lang.Integer(i));
    					}
    				}
    				else
    				{
    					continue;
    				}
    			}
    		}

    		public ComboSetter(AppToolbar owner, ToolbarComboElem elem, ArgProc setter)
    		{
    			this.owner = owner;
    			this.elem = elem;
    			this.setter = setter;
    		}
    	}

    	/// <summary>
    	/// Picks the ToolbarFlags field that matches this toolbar's type and returns it as a
    	/// BoolOption. Types are tested in order, and an unhandled type raises an error. Some
    	/// pairings do not follow the type name: Listing reads getDataToolbar, AdvListingOper reads
    	/// getDataAdvance, and Navigation reads getPage.
    	/// </summary>
    	internal class VisibilityFilter : Filter
    	{
    		private readonly AppToolbar owner;
    		public readonly ToolbarType toolbarType;

    		public virtual object filter(object o)
    		{
    			ToolbarType toolbarType = this.toolbarType;
    			ToolbarFlags flags = (ToolbarFlags) o;
    			if (toolbarType.isAdvFormatting())
    			{
    				return owner.getBoolOption(flags.getAdvancedFormat());
    			}
    			else if (toolbarType.isAdvListingOper())
    			{
    				return owner.getBoolOption(flags.getDataAdvance());
    			}
    			else if (toolbarType.isCharts())
    			{
    				return owner.getBoolOption(flags.getCharts());
    			}
    			else if (toolbarType.isCondSel())
    			{
    				return owner.getBoolOption(flags.getCondSel());
    			}
    			else if (toolbarType.isExpression())
    			{
    				return owner.getBoolOption(flags.getExpr());
    			}
    			else if (toolbarType.isFormatting())
    			{
    				return owner.getBoolOption(flags.getFormat());
    			}
    			else if (toolbarType.isLinks())
    			{
    				return owner.getBoolOption(flags.getLinks());
    			}
    			else if (toolbarType.isListing())
    			{
    				return owner.getBoolOption(flags.getDataToolbar());
    			}
    			else if (toolbarType.isNavigation())
    			{
    				return owner.getBoolOption(flags.getPage());
    			}
    			else if (toolbarType.isOddl())
    			{
    				return owner.getBoolOption(flags.getOddl());
    			}
    			else if (toolbarType.isRepository())
    			{
    				return owner.getBoolOption(flags.getRepository());
    			}
    			else if (toolbarType.isRepositoryToolbox())
    			{
    				return owner.getBoolOption(flags.getRepositoryToolbox());
    			}
    			else if (toolbarType.isStandard())
    			{
    				return owner.getBoolOption(flags.getStandard());
    			}
    			else if (toolbarType.isTableAndBorder())
    			{
    				return owner.getBoolOption(flags.getTableAndBorder());
    			}
    			else if (toolbarType.isUfsMain())
    			{
    				return owner.getBoolOption(flags.getUfsMain());
    			}
    			else if (toolbarType.isUfsFilter())
    			{
    				return owner.getBoolOption(flags.getUfsFilter());
    			}
    			else if (toolbarType.isView())
    			{
    				return owner.getBoolOption(flags.getView());
    			}
    			else
    			{
    				throw Err.errM(toolbarType);
    			}
    		}

    		public VisibilityFilter(AppToolbar owner, ToolbarType toolbarType)
    		{
    			this.owner = owner;
    			this.toolbarType = toolbarType;
    		}
    	}

    	internal class ToolbarCompHandle : CompHandle
    	{
    		private readonly AppToolbar owner;

    		/// <summary>
    		/// Disposes the panel's handle, then the panel itself, then the listener registration
    		/// held in disposer.
    		/// </summary>
    		public virtual void dispose()
    		{
    			owner.toolbarPanel.getHandle().dispose();
    			owner.toolbarPanel.dispose();
    			owner.disposer.dispose();
    		}

    		public virtual genrap.ui.framework.Comp getComp()
    		{
    			return owner.toolbarPanel.getHandle().getComp();
    		}

    		public virtual ocean.common.Proc getFocusTransfer()
    		{
    			return owner.toolbarPanel.getHandle().getFocusTransfer();
    		}

    		public ToolbarCompHandle(AppToolbar owner)
    		{
    			this.owner = owner;
    		}
    	}
	}
}
