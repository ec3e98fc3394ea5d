/*
 * Builds the outline view: a single tree backed by the manager's filtered tree model and tree MM,
 * plus an empty flow-layout panel, both placed in one grid-layout panel whose handle is what
 * callers embed.
 */
using java.lang;

using ocean.models;
using ocean.common;

using genrap.ui.appLogic.resources;
using genrap.ui.appLogic.layouts;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base;


namespace genrap.ui.appLogic.outline 
{
	/// <summary> A composition for the outline component.</summary>
    public class OutlineComp
    {
		private readonly Panel mainPanel;
		
    	public OutlineComp(CompsFactory cFactory, OutlineMgr mgr)
    	{
			CompHandle tree=cFactory.createSingleTree(
							   Config.TREE_SIZE, mgr.getTreeModel(), mgr.getTreeMM(),
							   null);
			// The top panel is added with no children.
			Panel topPanel=FrameworkCreator.createPanel(new FlowLayout(1,5));
    		mainPanel=FrameworkCreator.createPanel(new GridLayout());
    		// The top slot holds the empty panel's handle, and the tree fills the center.
    		addToPanel(topPanel.getHandle(), GridLocation.createTop(), mainPanel);
    		addToPanel(tree, GridLocation.createCenter(), mainPanel);
		}
    	
    	private static void addToPanel(CompHandle handle, GridLocation location, Panel panel)
    	{
    		panel.add(handle, GridLayout.createLocation(location));
    	}

    	public virtual CompHandle getHandle()
    	{
    		// Callers get only the outer panel, so the tree and top panel are reachable only
    		// through it.
    		CompHandle retVal=mainPanel.getHandle();
    		return retVal;
    	}	 
	}
}
