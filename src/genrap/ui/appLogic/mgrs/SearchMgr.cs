/*
 * Runs a search from a dialog. The public proc opens a search dialog and gives it a find callback.
 * When the dialog runs that callback with search parameters, the code first asks the search
 * interface whether the text occurs. A null answer shows an error box, false shows an information
 * box, and true passes the parameters on to the logic command interface. Both nested procs keep a
 * reference to the manager so they can reach its private fields and dialog helpers.
 */
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
public class SearchMgr
{
    private readonly ParentComp pc;
    private readonly CompsFactory cFactory;
    private readonly Dictionary dictionary;
    private readonly SearchIntf func;
    private readonly LogicCmd.MMIntf logicMM;

    public readonly Proc showSearchDialogActionProc;

    public SearchMgr(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, SearchIntf func, LogicCmd.MMIntf logicMM)
    {
        this.pc = pc;
        this.cFactory = cFactory;
        this.dictionary = dictionary;
        this.func = func;
        this.logicMM = logicMM;
        // Built last, after every field is assigned, because the proc reads those fields when it
        // runs.
        showSearchDialogActionProc = doShowSearchDialogProc();
    }

    /// <summary>
    /// Each call makes a new callback, so every dialog that is shown gets its own.
    /// </summary>
    private ArgProc doFindProc()
    {
        return new SearchMgrFindProc(this);
    }

    private Proc doShowSearchDialogProc()
    {
        return new SearchMgrShowSearchDialogProc(this);
    }

    /// <summary>
    /// Differs from showErrorDialog only in the icon and the title key. Both give a single OK
    /// button.
    /// </summary>
    private void showInfoDialog(Model msgM)
    {
        MsgBox.show(pc,
            cFactory,
            MsgBoxIcon.createINFORMATION(),
            dictionary.get(OtherlabelDictLabelKeys.getMessageInformation()),
            msgM,
            ButtonsConsts.OK,
            MsgBoxButton.createOK(),
            dictionary);
    }

    private void showErrorDialog(Model msgM)
    {
        MsgBox.show(pc,
            cFactory,
            MsgBoxIcon.createERROR(),
            dictionary.get(OtherlabelDictLabelKeys.getMessageError()),
            msgM,
            ButtonsConsts.OK,
            MsgBoxButton.createOK(),
            dictionary);
    }

    public class SearchMgrFindProc : ArgProc
    {
        private readonly SearchMgr ref_SearchMgr;

        public SearchMgrFindProc(SearchMgr searchMgr)
        {
            ref_SearchMgr = searchMgr;
        }

        public virtual void run(object arg)
        {
            // The cast throws if the dialog passes anything other than SearchParams.
            SearchParams searchParams = (SearchParams) arg;
            java.lang.Boolean b =
                ref_SearchMgr.func.tryIsFound(searchParams.getText(), searchParams.getDirFwd(),
                    searchParams.getCaseSens(), searchParams.getSearchInData());
            // A null Boolean means the search gave no answer. It is reported as an internal error,
            // not as "not found".
            if ((object) b == null)
            {
                ref_SearchMgr.showErrorDialog(ref_SearchMgr.dictionary.get(ErrorDictLabelKeys.getInternal()));
                return;
            }
            bool found;
            found = b.booleanValue();
            // Only a positive result reaches logicMM.find.
            if (!found)
            {
                ref_SearchMgr.showInfoDialog(ref_SearchMgr.dictionary.get(MessageDictLabelKeys.getSearchNotFound()));
            }
            else ref_SearchMgr.logicMM.find(searchParams);
        }
    }

    public class SearchMgrShowSearchDialogProc : Proc
    {
        private readonly SearchMgr ref_SearchMgr;

        public SearchMgrShowSearchDialogProc(SearchMgr searchMgr)
        {
            ref_SearchMgr = searchMgr;
        }

        public virtual void run()
        {
            SearchDialog.show(ref_SearchMgr.pc, ref_SearchMgr.cFactory, ref_SearchMgr.doFindProc(),
                ref_SearchMgr.dictionary);
        }
    }
}
}
