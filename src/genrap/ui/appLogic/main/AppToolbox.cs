/*
 * Collects Tab items through addTab and, in createHandle, builds a panel holding a top-aligned tab
 * control over all of them. Both methods lock the same monitor, so a tab cannot be added while a
 * build is copying the list. The tab-selection callback does nothing with the selected tab.
 */
using com.ms.vjsharp.cor;
using ocean.common;
using genrap.ui.framework.types;
using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.appLogic.layouts;

namespace genrap.ui.appLogic.main
{
    public class AppToolbox
    {
    	private readonly Monitor @lock;
    	private readonly java.util.ArrayList items;
    	private readonly CompsFactory cFactory;

    	public AppToolbox(CompsFactory cFactory)
		{
			@lock = new Monitor();
			this.cFactory = cFactory;
			items = new java.util.ArrayList();
		}

    	public virtual CompHandle createHandle()
		{
			
			lock (@lock)
			{
				// Index 0 must exist: on an empty list java.util.ArrayList.get throws, so addTab
				// has to be called at least once before createHandle.
				Tab tab = (Tab) items.get((0));
				Err.errN(tab);
				Insets insets = Insets.create(10, 0, 5, 2);
				Panel panel = FrameworkCreator.createPanelWithInsets(insets, new GridLayout(
				                                                     	2, 0));
				// Copies the tabs into an array in the order they were added. Because this runs
				// inside the lock, the copy is consistent.
				Tab[] tabs = getTabs(items);
				ArgProc tabProc = getSelectedTabProc();
				CompHandle tabsHandle = cFactory.createTabControl(tabs, tabProc, TabAlignment.createTop());

				addToPanel(panel, tabsHandle, GridLocation.createCenter());
			
				return panel.getHandle();
			}
		}

    	private static Tab[] getTabs(java.util.ArrayList items)
		{
			Tab[] t = new Tab[items.size()];
			for (int i = 0; i < items.size(); i++)
			{
				t[i] = (Tab) items.get(i);
			}
			return t;
		}

		private ArgProc getSelectedTabProc()
		{
			return new SelectedTabProc();
		}

    	public virtual void addTab(Tab item)
		{
			lock (@lock)
			{
				Err.errN(item);
				items.add(item);
			}
		}

		/// <summary>
		/// Places the handle in the panel at the given grid location and returns the Disposable for
		/// that placement. createHandle discards it.
		/// </summary>
		private static Disposable addToPanel(Panel panel, CompHandle handle, GridLocation location)
		{
			ImmOption createLocation = GridLayout.createLocation(location);

			return panel.add(handle, createLocation);
		}
        
        private class SelectedTabProc : ArgProc
        {
        	public virtual void run(object o)
        	{
        	}
        }
    }
}
