/*
 * Keeps a flow-laid-out panel of toolbar entries, each shown or hidden by its own visibility
 * model. add wraps each component in a BarHandle that listens to the model and runs once at once.
 * A true value calls show, which places the component at slot ix and records the returned
 * Disposable in disposers; a false value calls hide, which disposes and removes it. One monitor
 * guards the panel, disposers and handlers, and show and hide re-lock it while add already holds
 * it, which C# lock allows on the same thread.
 */
using java.lang;
using java.util;
using ocean.common;
using ocean.models;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.helpers;

namespace genrap.ui.appLogic.comps
{
public class ToolbarPanel: Disposable
{
    private readonly Monitor @lock;
    
    private readonly Panel basePanel;
    //Integer -> Disposable
    private readonly HashMap disposers;//(ix) ( -> created handle)
    
    /// <summary>
    /// BarHandles in insertion order; each owns its component handle and its listener subscription,
    /// both released by dispose.
    /// </summary>
    private readonly ArrayList handlers;//(ix) ( -> model content)
    
    public ToolbarPanel()
    {
        @lock = new Monitor();
        basePanel = FrameworkCreator.createPanel(new FlowLayout(1, 5));
        disposers = new HashMap();
        handlers = new ArrayList();
    }
    
    public virtual CompHandle getHandle()
    {
        lock (@lock)
        {
            return basePanel.getHandle();
        }//synchronized
    }

    public virtual void clear()
    {
        // dispose() empties handlers but leaves the panel slots in disposers. The slots are then
        // disposed and the map cleared, so later adds start from an empty panel.
        dispose();
        lock (@lock)
        {
            Iterator it = disposers.values().iterator();
            while (it.hasNext())
                ((Disposable) it.next()).dispose();
            disposers.clear();
        }//synchronized
    }

    public virtual void dispose()
    {
        lock (@lock)
        {
            // Releases the component handle and unsubscribes from the visibility model, so later
            // model changes no longer reach show or hide.
            for (int i = 0; i < handlers.size(); i++)
            {
                BarHandle bh = (BarHandle) handlers.get(i);
                bh.handle.dispose();
                bh.disp.dispose();
            }
            handlers.clear();
        }//synchronized
    }
    
    public virtual void add(int ix, Model labelM, 
                    CompHandle handle, Model visibilityM)
    {
        lock (@lock)
        {
            BarHandle barHandle = new BarHandle(this, ix, labelM,
                                                handle, visibilityM);
            // ArrayList.add(index, element) shifts later entries and throws if ix exceeds the
            // current size; the BarHandle has already subscribed and possibly shown itself by
            // then.
            handlers.add(ix, barHandle);
        }//synchronized
    }
    
    private class BarHandle
    {
        private readonly ToolbarPanel parent;
        public readonly Integer ix;
        public readonly CompHandle handle;
        public readonly Model labelM;
        public readonly Model vis;//BoolOption
        public readonly Disposable disp;

        public BarHandle(ToolbarPanel parent, int ix, Model labelM, 
                         CompHandle handle)
        {
            this.parent = parent;
            this.ix = new Integer(ix);
            this.labelM = labelM;
            // Without an external model the entry gets a fresh model holding false, so it starts
            // hidden.
            this.vis = new SimpleModel(BoolOption.createFalse()).getModel();
            this.handle = handle;
            Proc x = showVisibleProc();
            disp = vis.addListener(x);
            // Running the proc once applies the current value, because the listener only reacts to
            // later changes.
            x.run();
        }
        
        public BarHandle(ToolbarPanel parent, int ix, Model labelM,
                         CompHandle handle, Model visibilityM)
        {
            this.parent = parent;
            this.ix = new Integer(ix);
            this.labelM = labelM;
            this.vis = visibilityM;
            this.handle = handle;
            Proc x = showVisibleProc();
            disp = vis.addListener(x);
            x.run();
        }

        public virtual CompHandle getHandle()
        {
            return handle;
        }
        
        private Proc showVisibleProc()
        {
            return new VisibilityProc(this);
        }
        public class VisibilityProc: Proc
        {
            private BarHandle host;
    
            public virtual void run()
            {
                // The model must hold a BoolOption; none or any other variant throws, so a
                // visibility model has to be set to true or false before the entry is built.
                BoolOption boolOption = (BoolOption) host.vis.get();
                if (boolOption.isTrue())
                {
                    // The panel gets a wrapper with no disposer of its own, so removing it from
                    // the panel in hide does not dispose the handle this BarHandle still owns.
                    CompHandle ch = CompHandleHelper.createHandleWithoutDisposer(host.handle);
                    host.parent.show(host.ix, ch);
                }
                else
                if (boolOption.isFalse())
                {
                    host.parent.hide(host.ix);
                }
                else
                if (boolOption.isNone())
                {
                    throw Err.err("visible must be specified");
                }
                else
                {
                    throw Err.errM(boolOption);
                }
            }
    
            public VisibilityProc(BarHandle host)
            {
                this.host = host;
            }
        }//class

    }//class
    
    private void show(Integer ix, CompHandle handle)
    {
        lock (@lock)
        {
            // Repeated true notifications are ignored here, so a slot is never added twice.
            if (disposers.containsKey(ix))
                return;
            //already present -> nop
            Disposable disp = basePanel.add(handle, FlowLayout.createPosition(ix.intValue()));
            
            disposers.put(ix, disp);
        }//synchronized
    }
    
    private void hide(Integer ix)
    {
        lock (@lock)
        {
            Disposable disp;
            // Repeated false notifications, or a hide before any show, do nothing.
            if (!disposers.containsKey(ix))
                return;
            //not present -> nop
            disp = (Disposable) disposers.remove(ix);
            disp.dispose();
        }//synchronized
    }
}

}
