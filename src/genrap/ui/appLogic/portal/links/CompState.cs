/*
 * Holds the selection state of a link list as one observable value: the selected option plus two
 * flags derived from it. The flags are rebuilt whenever the selection or the enabled model
 * changes. The constructor builds the first state and registers a listener on the enabled model.
 * Both setSelected and that listener go through createState, so the flags are always recomputed
 * from the current enabled value and logic model. getSelectedM exposes only the selected option,
 * as a filtered view of the same state. dispose releases the listener registration held in the
 * disposer.
 */
using System;

using ocean.common;
using ocean.models;
using genrap.reportschema.document;
using genrap.ui.appLogic.portal.common.types;

namespace genrap.ui.appLogic.portal.links
{
  public class CompState
  {
    private readonly Model logicM;
    private readonly Model enabled;
    private readonly SimpleModel stateSM;
    private readonly MultiDisposer disposer;

    public CompState(Model enabled, Model logicM, LinkItemOption selected)
    {
      var st = this;

      disposer = new MultiDisposer();
      this.enabled = enabled;
      this.logicM = logicM;
      stateSM = new SimpleModel(st.createState(selected));

      // The registration is kept in the disposer so that dispose can release it later.
      disposer.add(enabled.addListener(st.enabledChangedProc()));
    }

    public virtual Model getModel()
    {
      return stateSM.getModel();
    }
    public virtual Model getSelectedM()
    {
      return new FilterModel(stateSM.getModel(), new SelectedFilter(this));
    }
    public virtual void setSelected(LinkItemOption selected)
    {
      var st = this;

      stateSM.set(st.createState(selected));
    }
    public virtual void dispose()
    {
      disposer.dispose();
    }
    private Object createState(LinkItemOption selected)
    {
      var st = this;
      // The enabled model holds a java.lang.Boolean and is read again on every rebuild, so a state
      // built while disabled has both flags false.
      bool b = ((java.lang.Boolean)enabled.get()).booleanValue();

      bool isSel = st.isSelected(b, selected);
      bool isExtSel = st.isExternalSelected(b, selected);
      return LinksCompState.create(selected, isSel, isExtSel);
    }
    /// <summary>
    /// True only when enabled, the option carries a LinkItem, a logic is loaded and that link's
    /// destination is external. With no logic loaded the lookup returns null and this gives false.
    /// </summary>
    private bool isExternalSelected(bool enabled, LinkItemOption option)
    {
      LinkItem i = LinksMgr.tryAsMyItem(option);
      if (!enabled || i == null) return false;

      RSContentLink l = LinksMgr.tryGetSelectedLinkData(logicM, i);
      return l != null && isExternal(l);
    }
    private bool isSelected(bool enabled, LinkItemOption option)
    {
      return enabled && LinksMgr.tryAsMyItem(option) != null;
    }
    /// <summary>
    /// A destination that is neither repository nor external throws instead of being treated as one
    /// of them.
    /// </summary>
    private static bool isExternal(RSContentLink link)
    {
      RSContentLinkDest d = link.getLinkDest();
      bool res;

      if (d.isRepository()) res = false;
      else if (d.isExternal()) res = true;
      else throw Err.errM(d);

      return res;
    }
    private Proc enabledChangedProc()
    {
      return new EnabledChangedProc(this);
    }
    

    public class SelectedFilter : Filter
    {
      private CompState owner;
      public virtual Object filter(Object o)
      {
        LinksCompState cast = ((LinksCompState)o);
        return cast.getSelected();
      }
      public SelectedFilter(CompState owner) : base()
      {
        this.owner = owner;
      }
    }

    public class EnabledChangedProc : Proc
    {
      private CompState owner;
      /// <summary>
      /// Rebuilds from the current selected option, so a change of the enabled value refreshes both
      /// flags without losing the selection.
      /// </summary>
      public virtual void run()
      {
        LinksCompState state = (LinksCompState)owner.stateSM.get();
        owner.stateSM.set(owner.createState(state.getSelected()));
      }
      public EnabledChangedProc(CompState owner) : base()
      {
        this.owner = owner;
      }
    }
  }
}
