/*
 * Shows a dialog with one checkbox per compare conflict and returns the user's edited conflict
 * decisions. The decisions value sits in one shared SimpleModel. Each checkbox reads its state
 * through a filter over that model, which looks up the decision for its key. Each click runs a
 * flipper procedure that inverts that decision's flag and stores a rebuilt decisions value back
 * into the same model. On OK, tryShow returns whatever the model holds.
 */
using genrap.odl.intf.types.misc;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.operations
{
  public class ODDLSynchCustomOptionsDialog
  {
    /// <summary>
    /// One shared constant model is passed to every checkbox Action, in the argument slot between
    /// the label model and the selection model.
    /// </summary>
    private static readonly Model TRUE_MODEL = new ConstModel(java.lang.Boolean.TRUE);
    /// <summary>
    /// Width and height given to the scroll panel that wraps the checkbox list, so a long list
    /// scrolls instead of growing the dialog.
    /// </summary>
    private const int SCROLL_W = 400, SCROLL_H = 250;

    private readonly Dictionary dictionary;
    private readonly CompsFactory cFact;
    private readonly CompHandle myHandle;
    private readonly SimpleModel optsSM;

    private ODDLSynchCustomOptionsDialog(CompsFactory factory, AllCompareConflicts allConflicts, ODDLConflictsDecisions opts, Dictionary dictionary)
    {
      this.cFact = factory;
      this.dictionary = dictionary;
      // This is assigned before createMainPanel runs because every getter built there wraps
      // optsSM.getModel(); building the panel first would read an unset field.
      this.optsSM = new SimpleModel(opts);
      this.myHandle = this.createMainPanel(allConflicts);
    }

    private void addToPanel(CompHandle handle, Panel p)
    {
      p.add(handle, ImmOption.createNone());
    }

    public static ODDLConflictsDecisions tryShow(ParentComp parentComp, CompsFactory factory, AllCompareConflicts allConflicts,
                                                  ODDLConflictsDecisions opts, Dictionary dictionary)
    {
      // Each call builds a fresh instance, so the checkbox states always start from the opts
      // passed in, not from an earlier showing.
      return new ODDLSynchCustomOptionsDialog(factory, allConflicts, opts, dictionary).tryShow(parentComp);
    }

    private ODDLConflictsDecisions tryShow(ParentComp parentComp)
    {
      MsgBoxResult res = CustomMsgBox.showAlignedButtons(parentComp, cFact, dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataConflicts()),
                               this.myHandle, MsgBoxButton.createOK(),
                             MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK()).add(MsgBoxButton.createCANCEL()),
                               dictionary);
      // OK returns the model's current value, which includes every toggle made while the dialog
      // was open.
      if (res.isOK()) return (ODDLConflictsDecisions)this.optsSM.get();
      // Cancel or closing the dialog returns null, and the caller must handle it; the toggles are
      // discarded.
      if (res.isCANCEL() || res.isDialogCancel()) return null;
      // Only OK and Cancel are offered, yet Yes, No and Apply are still mapped to returning the
      // edited decisions.
      if (res.isYES() || res.isNO() || res.isAPPLY()) return (ODDLConflictsDecisions)this.optsSM.get();

      // Any other result raises an error instead of returning a value.
      throw Err.errM(res);
    }

    private static CompareConflicts prepareCompareConflicts(AllCompareConflicts allConflicts)
    {
      // Entities come first, then functions, then relations, and this fixes the checkbox order.
      // For example, two entity, one function and three relation conflicts give six checkboxes in
      // that order.
      CompareConflicts ccs = allConflicts.getEnts();
      ccs = ccs.concat(allConflicts.getFuncs());
      ccs = ccs.concat(allConflicts.getRels());
      return ccs;
    }

    private CompHandle createMainPanel(AllCompareConflicts allConflicts)
    {
      Panel checkBoxesPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));

      CompareConflicts ccs = ODDLSynchCustomOptionsDialog.prepareCompareConflicts(allConflicts);
      // Each conflict gets a checkbox labelled with its pretty-printed text. The key is the entity
      // name, the relation name or the function's getFn value, depending on its kind.
      for (int i = 0; i < ccs.size(); i++)
      {
        CompareConflict cc = ccs.get(i);
        string descr = CompareConflictsPrinter.prettyPrint(cc, this.dictionary);
        if (cc.isEntity())
        {
          CompHandle h = this.createEntCheckBoxComp(cc.asEntity().getEnt().getEntityName(), descr);
          this.addToPanel(h, checkBoxesPanel);
        }
        else if (cc.isRel())
        {
          CompHandle h = this.createRelCheckBoxComp(cc.asRel().getRel().getRelName(), descr);
          this.addToPanel(h, checkBoxesPanel);
        }
        else if (cc.isFunc())
        {
          CompHandle h = this.createFuncCheckBoxComp(cc.asFunc().getFunc().getFn(), descr);
          this.addToPanel(h, checkBoxesPanel);
        }
        else
        {
          // A conflict of none of the three kinds raises an error, so no partial dialog is built.
          throw Err.errM(cc);
        }
      }
      CompHandle checkBoxesSP = this.cFact.createScrollPanel(checkBoxesPanel.getHandle(), SCROLL_W, SCROLL_H, true);
      Panel checkBoxesPanelWithBorder = FrameworkCreator.createPanelWithBorder(ODDLSynchCustomOptionsDialog.mkBorder(1, 2, 1, 2),
                                                                               new UniLayout(1, 0));
      this.addToPanel(checkBoxesSP, checkBoxesPanelWithBorder);
      // The question label is added before the bordered scroll area, so it appears above the
      // checkboxes.
      Panel containerPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
      this.addToPanel(this.cFact.createTextLabel(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataNewElemsQuestion())), containerPanel);
      this.addToPanel(checkBoxesPanelWithBorder.getHandle(), containerPanel);
      return containerPanel.getHandle();
    }

    private static PanelBorder mkBorder(int top, int bottom, int left, int right)
    {
      // The four parameters go into the first Insets in top, bottom, left, right order; the second
      // Insets is fixed.
      return PanelBorder.createValue(BorderValue.create(BorderType.createLoweredEtched(), Insets.create(top, bottom, left, right), Insets.create(2,1,2,1)));
    }

    /// <summary>
    /// The getter views the shared decisions model through a filter that maps it to this key's
    /// BoolOption. The checkbox therefore reflects the model rather than holding its own state.
    /// </summary>
    private Model createEntGetter(string key)
    {
      return new FilterModel(optsSM.getModel(), new EntSelectedFilter(this, key));
    }
    private Proc createEntFlipperProc(string key)
    {
      return new EntFlipperProc(this, key);
    }

    private Model createFuncGetter(string key)
    {
      return new FilterModel(optsSM.getModel(), new FuncSelectedFilter(this, key));
    }
    private Proc createFuncFlipperProc(string key)
    {
      return new FuncFlipperProc(this, key);
    }

    private Model createRelGetter(string key)
    {
      return new FilterModel(optsSM.getModel(), new RelSelectedFilter(this, key));
    }
    private Proc createRelFlipperProc(string key)
    {
      return new RelFlipperProc(this, key);
    }

    private CompHandle createEntCheckBoxComp(string key, string descr)
    {
      Model getterM = this.createEntGetter(key);
      Proc flipperProc = this.createEntFlipperProc(key);

      return this.createCheckBoxComp(descr, getterM, flipperProc);
    }
    private CompHandle createFuncCheckBoxComp(string key, string descr)
    {
      Model getterM = this.createFuncGetter(key);
      Proc flipperProc = this.createFuncFlipperProc(key);

      return this.createCheckBoxComp(descr, getterM, flipperProc);
    }

    private CompHandle createRelCheckBoxComp(string key, string descr)
    {
      Model getterM = this.createRelGetter(key);
      Proc flipperProc = this.createRelFlipperProc(key);

      return this.createCheckBoxComp(descr, getterM, flipperProc);
    }

    /// <summary>
    /// The label is a constant model. Clicking does not write a selection directly; it runs
    /// flipperProc, which updates the shared model that the getter reads.
    /// </summary>
    private CompHandle createCheckBoxComp(string descr, Model getter, Proc flipperProc)
    {
      Action action = createAction(flipperProc, new ConstModel(descr), getter);

      return CompsHelper.createCheckBox(this.cFact, action);
    }

    private static Action createAction(Proc proc, Model labelM, Model selectedM)
    {
      return new Action(proc, ImageHelper.EMPTY, Shortcut.createNone(), labelM, TRUE_MODEL, selectedM);
    }

    /// <summary>
    /// Maps a decisions value to the checked state of one entity key. The function and relation
    /// filters below follow the same rules on their own collections.
    /// </summary>
    private class EntSelectedFilter : Filter
    {
      private readonly ODDLSynchCustomOptionsDialog owner;
      private readonly string key;

      public EntSelectedFilter(ODDLSynchCustomOptionsDialog owner, string key)
      {
        this.owner = owner;
        this.key = key;
      }

      public virtual object filter(object o)
      {
        ODDLConflictsDecisions opts = (ODDLConflictsDecisions)o;
        EntityDecision decision = opts.getEnts().tryGet(this.key);
        // A key with no decision yields None rather than False, so it is kept apart from an
        // unchecked decision.
        if (decision == null) return BoolOption.createNone();
        return decision.getChooseNewElem() ? BoolOption.createTrue() : BoolOption.createFalse();
      }
    }

    private class EntFlipperProc : Proc
    {
      private readonly ODDLSynchCustomOptionsDialog owner;
      private readonly string key;

      public EntFlipperProc(ODDLSynchCustomOptionsDialog owner, string key)
      {
        this.owner = owner;
        this.key = key;
      }

      /// <summary>
      /// Reads the current decisions from the owner's model, rather than a captured copy, so that
      /// repeated clicks build on each other.
      /// </summary>
      public virtual void run()
      {
        ODDLConflictsDecisions opts = (ODDLConflictsDecisions)this.owner.optsSM.get();
        EntityDecisions decisions = opts.getEnts();
        EntityDecision decision = decisions.tryGet(this.key);
        // If no decision exists for the key, nothing is changed, and the model keeps its value.
        if (decision != null)
        {
          // The result of setChooseNewElem is the value used from here on. It is put back into the
          // collection, the collection into the decisions, and the decisions into the model.
          // Skipping any step would leave the model unchanged. For example, a flag of false
          // becomes true after one click and false again after a second.
          decision = decision.setChooseNewElem(!decision.getChooseNewElem());
          decisions = decisions.put(decision);
          opts = opts.setEnts(decisions);
          this.owner.optsSM.set(opts);
        }
      }
    }

    /// <summary>
    /// Same mapping as EntSelectedFilter, but looks the key up among function decisions.
    /// </summary>
    private class FuncSelectedFilter : Filter
    {
      private readonly ODDLSynchCustomOptionsDialog owner;
      private readonly string key;

      public FuncSelectedFilter(ODDLSynchCustomOptionsDialog owner, string key)
      {
        this.owner = owner;
        this.key = key;
      }

      public virtual object filter(object o)
      {
        ODDLConflictsDecisions opts = (ODDLConflictsDecisions)o;
        FuncDecision decision = opts.getFuncs().tryGet(this.key);
        if (decision == null) return BoolOption.createNone();
        return decision.getChooseNewElem() ? BoolOption.createTrue() : BoolOption.createFalse();
      }
    }

    /// <summary>
    /// Same flip as EntFlipperProc, applied to function decisions and stored back with setFuncs.
    /// </summary>
    private class FuncFlipperProc : Proc
    {
      private readonly ODDLSynchCustomOptionsDialog owner;
      private readonly string key;

      public FuncFlipperProc(ODDLSynchCustomOptionsDialog owner, string key)
      {
        this.owner = owner;
        this.key = key;
      }

      public virtual void run()
      {
        ODDLConflictsDecisions opts = (ODDLConflictsDecisions)this.owner.optsSM.get();
        FuncDecisions decisions = opts.getFuncs();
        FuncDecision decision = decisions.tryGet(this.key);
        if (decision != null)
        {
          // The function decision is inverted, put back and stored with setFuncs; a missing key
          // leaves the model as it was.
          decision = decision.setChooseNewElem(!decision.getChooseNewElem());
          decisions = decisions.put(decision);
          opts = opts.setFuncs(decisions);
          this.owner.optsSM.set(opts);
        }
      }
    }

    /// <summary>
    /// Same mapping as EntSelectedFilter, but looks the key up among relation decisions.
    /// </summary>
    private class RelSelectedFilter : Filter
    {
      private readonly ODDLSynchCustomOptionsDialog owner;
      private readonly string key;

      public RelSelectedFilter(ODDLSynchCustomOptionsDialog owner, string key)
      {
        this.owner = owner;
        this.key = key;
      }

      public virtual object filter(object o)
      {
        ODDLConflictsDecisions opts = (ODDLConflictsDecisions)o;
        RelDecision decision = opts.getRels().tryGet(this.key);
        if (decision == null) return BoolOption.createNone();
        return decision.getChooseNewElem() ? BoolOption.createTrue() : BoolOption.createFalse();
      }
    }

    /// <summary>
    /// Same flip as EntFlipperProc, applied to relation decisions and stored back with setRels.
    /// </summary>
    private class RelFlipperProc : Proc
    {
      private readonly ODDLSynchCustomOptionsDialog owner;
      private readonly string key;

      public RelFlipperProc(ODDLSynchCustomOptionsDialog owner, string key)
      {
        this.owner = owner;
        this.key = key;
      }

      public virtual void run()
      {
        ODDLConflictsDecisions opts = (ODDLConflictsDecisions)this.owner.optsSM.get();
        RelDecisions decisions = opts.getRels();
        RelDecision decision = decisions.tryGet(this.key);
        if (decision != null)
        {
          // The relation decision is inverted, put back and stored with setRels; a missing key
          // leaves the model as it was.
          decision = decision.setChooseNewElem(!decision.getChooseNewElem());
          decisions = decisions.put(decision);
          opts = opts.setRels(decisions);
          this.owner.optsSM.set(opts);
        }
      }
    }
  }
}
