/*
 * Asks for a choice of two save flags, grs and ufn, by showing a message, two checkboxes and YES,
 * NO and CANCEL buttons, and returns the resulting SaveFileOption or null. Three SimpleModels
 * carry the state: grsSM and ufnSM hold one BoolOption per checkbox, and saveOptionSM holds the
 * option that YES returns. Each checkbox runs a Proc that first flips its BoolOption and then
 * rebuilds saveOptionSM from both flags. The static tryShow builds a new dialog for each call, so
 * checkbox state starts from the given option every time.
 */
namespace genrap.ui.appLogic.dialogs;

using genrap.lang.helpers;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

public class SaveFileMsgBoxDialog
{
    private readonly CompsFactory cFactory;
    private readonly ParentComp pc;
    private readonly SaveFileOption option;
    /// <summary>
    /// Starts as the option passed in and is replaced only by updateSaveOptionSM. tryShow returns
    /// it on YES.
    /// </summary>
    private readonly SimpleModel saveOptionSM;
    private readonly SimpleModel ufnSM;
    private readonly SimpleModel grsSM;
    private readonly Panel mainPanel;
    private readonly Dictionary dictionary;

    public SaveFileMsgBoxDialog(ParentComp pc,
                                CompsFactory cFactory,
                                SaveFileOption option,
                                Dictionary dictionary)
    {

        this.pc = pc;
        this.cFactory = cFactory;
        this.option = option;
        this.dictionary = dictionary;

        saveOptionSM = new SimpleModel(option);
        // None is held only until updateSM runs on the next step. After that each model is True or
        // False, and the toggles never move a True or False back to None.
        grsSM = new SimpleModel(BoolOption.createNone());
        ufnSM = new SimpleModel(BoolOption.createNone());
        updateSM();

        // CompsHelper.getTextPanel receives null as its first argument, along with the localized
        // dialog text.
        CompHandle textComp = CompsHelper.getTextPanel(null,
                                                       cFactory,
                                                       dictionary.get(MessageDictLabelKeys.getSaveFileOptionDialogText()));

        mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
        addToPanel(mainPanel, textComp, GridLocation.createCenter());

        // getcheckBoxPanel binds to grsSM and ufnSM, so it must run after they are assigned above.
        Panel boxPanel = getcheckBoxPanel(cFactory, option);
        addToPanel(mainPanel, boxPanel.getHandle(), GridLocation.createBottom());


    }

    private void updateSM()
    {
        if (option.getGrs())
        {
            grsSM.set(BoolOption.createTrue());
        }
        else
        {
            grsSM.set(BoolOption.createFalse());
        }

        if (option.getUfn())
        {
            ufnSM.set(BoolOption.createTrue());
        }
        else
        {
            ufnSM.set(BoolOption.createFalse());
        }
    }

    /// <summary>
    /// Each call creates a fresh dialog, so no checkbox state carries over from earlier calls.
    /// </summary>
    public static SaveFileOption tryShow(ParentComp pc,
                                         CompsFactory cFactory,
                                         SaveFileOption option,
                                         Dictionary dictionary)
    {
        var dlg = new SaveFileMsgBoxDialog(pc, cFactory, option, dictionary);

        return dlg.tryShow();
    }

    private SaveFileOption tryShow()
    {

        // The header text comes from the dictionary, and YES gets the focus within the
        // YES_NO_CANCEL set.
        var boxResult = CustomMsgBox.show(pc,
                                          cFactory,
                                          dictionary.get(MessageDictLabelKeys.getSaveFileOptionDialogHeaderText()),
                                          mainPanel.getHandle(),
                                          MsgBoxButton.createYES(),
                                          ButtonsConsts.YES_NO_CANCEL,
                                          dictionary);

        SaveFileOption result;

        // OK and APPLY are not part of YES_NO_CANCEL and raise Err.err(). An unrecognised result
        // raises Err.errM with it.
        if (boxResult.isOK())
        {
            throw Err.err();
        }
        else if (boxResult.isCANCEL() || boxResult.isDialogCancel())
        {
            // Either kind of cancel yields null, which callers must check for.
            result = null;
        }
        else if (boxResult.isYES())
        {
            // If no checkbox was toggled, this is the original option object. Otherwise it is the
            // option rebuilt by the last toggle.
            var sfo = (SaveFileOption)saveOptionSM.get();
            result = sfo;
        }
        else if (boxResult.isAPPLY())
        {
            throw Err.err();
        }
        else if (boxResult.isNO())
        {
            // NO ignores both checkboxes and returns an option with both flags false.
            result = SaveFileOption.create(false, false);
        }
        else
        {
            throw Err.errM(boxResult);
        }

        return result;
    }

    private Panel getcheckBoxPanel(CompsFactory cFactory, SaveFileOption option)
    {
        // A TableLayout(1) panel holding the grs checkbox first and the ufn checkbox second.
        var result = FrameworkCreator.createPanel(new TableLayout(1));

        // The option's initial grs flag is passed as createAction's enabled argument, and the
        // checkbox's selected state is bound to grsSM's model.
        var checkboxCH = cFactory.createCheckBox(createAction(getGrsProc(),
                                                              dictionary.get(OtherlabelDictLabelKeys.getGrsFileCheckboxText()),
                                                              option.getGrs(),
                                                              grsSM.getModel()),
                                                 CompsHelper.EMPTY_PROC);
        result.add(checkboxCH, ImmOption.createNone());

        checkboxCH = cFactory.createCheckBox(createAction(getUfnProc(),
                                                          dictionary.get(OtherlabelDictLabelKeys.getUfnFileCheckboxText()),
                                                          option.getUfn(),
                                                          ufnSM.getModel()),
                                             CompsHelper.EMPTY_PROC);
        result.add(checkboxCH, ImmOption.createNone());
        return result;
    }

    private Proc getGrsProc()
    {
        return new GrsProc(this);
    }

    private void changeGrs()
    {
        // Flips True to False and False to True. None stays None, and any other BoolOption raises
        // Err.err().
        var bo = (BoolOption)grsSM.get();

        if (bo.isFalse())
        {
            grsSM.set(BoolOption.createTrue());
        }
        else if (bo.isTrue())
        {
            grsSM.set(BoolOption.createFalse());
        }
        else if (bo.isNone())
        {
            grsSM.set(BoolOption.createNone());
        }
        else
        {
            throw Err.err();
        }
    }

    private Proc getUfnProc()
    {
        return new UfnProc(this);
    }

    private void changeUfn()
    {
        // Applies the same flip rules as changeGrs, but to ufnSM.
        var bo = (BoolOption)ufnSM.get();

        if (bo.isFalse())
        {
            ufnSM.set(BoolOption.createTrue());
        }
        else if (bo.isTrue())
        {
            ufnSM.set(BoolOption.createFalse());
        }
        else if (bo.isNone())
        {
            ufnSM.set(BoolOption.createNone());
        }
        else
        {
            throw Err.err();
        }
    }

    private void updateSaveOptionSM()
    {
        // Rebuilds from an option with both flags false and sets only the flags whose BoolOption
        // is True. For example, ufn True and grs None gives create(false, false).setUfn(true). An
        // unrecognised BoolOption raises Err.err().
        var ufn = (BoolOption)ufnSM.get();
        var grs = (BoolOption)grsSM.get();
        var sfo = SaveFileOption.create(false, false);

        if (ufn.isTrue())
        {
            sfo = sfo.setUfn(true);
        }
        else if (ufn.isFalse() || ufn.isNone())
        {

        }
        else
        {
            throw Err.err();
        }

        if (grs.isTrue())
        {
            sfo = sfo.setGrs(true);
        }
        else if (grs.isFalse() || grs.isNone())
        {

        }
        else
        {
            throw Err.err();
        }

        saveOptionSM.set(sfo);
    }

    private Action createAction(Proc proc, Model labelM, bool enabled, Model selected)
    {
        Action result;
        // The two branches differ only in the constant model passed after the label: TRUE when
        // enabled, FALSE otherwise.
        if (enabled)
        {
            result = new Action(proc,
                                ImageOption.createNone(),
                                Shortcut.createNone(),
                                labelM,
                                new ConstModel(java.lang.Boolean.TRUE),
                                selected);
        }
        else
        {
            result = new Action(proc,
                                ImageOption.createNone(),
                                Shortcut.createNone(),
                                labelM,
                                new ConstModel(java.lang.Boolean.FALSE),
                                selected);
        }
        return result;
    }

    private static void addToPanel(Panel panel, CompHandle handle, GridLocation loc)
    {
        panel.add(handle, ImmOption.createNone());
    }

    public class GrsProc : Proc
    {
        private readonly SaveFileMsgBoxDialog dialog;

        public GrsProc(SaveFileMsgBoxDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run()
        {
            // The flag is flipped first and then saveOptionSM is rebuilt, so it reflects the new
            // grs value. In the reverse order it would lag one toggle behind.
            dialog.changeGrs();
            dialog.updateSaveOptionSM();
        }
    }

    public class UfnProc : Proc
    {
        private readonly SaveFileMsgBoxDialog dialog;

        public UfnProc(SaveFileMsgBoxDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run()
        {
            // Uses the same flip-then-rebuild order as GrsProc.run, here for the ufn flag.
            dialog.changeUfn();
            dialog.updateSaveOptionSM();
        }
    }
}
