/*
 * Builds a panel of basic or extended filter editors, one row per filter with a delete button in
 * front, and tracks those rows for removal and focus. Rows live in two parallel lists indexed by
 * position: exprsList holds each row's disposer and id, and focusTransferList holds its focus
 * transfer, with every add and remove touching both at the same index. Deleting takes two steps:
 * the row's button resolves its id to an index and reports it through the remove callback, while
 * doRemove(i) is what disposes the row and shrinks the lists.
 */
using genrap.ui.appLogic.filter.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using Action = genrap.ui.compLib.@base.Action;

namespace genrap.ui.appLogic.filter
{
    public partial class FiltersComp
    {
        /// <summary>
        /// Minimum width handed to MyLayout, so the filters panel and its rows are at least this
        /// wide.
        /// </summary>
        private const int FILTER_WIDTH = 445;
        private static readonly Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
        private readonly java.util.ArrayList exprsList = new java.util.ArrayList();
        private readonly java.util.ArrayList focusTransferList = new java.util.ArrayList();
        private readonly Panel filters;
        private readonly CompHandle mainPanel;
        private readonly CompsFactory cFactory;
        private readonly FilterCompFactory fFactory;
        private readonly Dictionary dictionary;
        private readonly ArgProc remove;
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
        private Proc currentFocusTransfer = CompsHelper.EMPTY_PROC;

        private FilterWithDisposer getExprsListAt(int i)
        {
            var ret = (FilterWithDisposer)exprsList.get(i); Err.errN(ret); return ret;
        }

        private Proc getFocusTransferListAt(int i) { var ret = (Proc)focusTransferList.get(i); Err.errN(ret); return ret; }

        /// <summary>
        /// The two factories choose the kind of list, so the model's value must be ExtendedFilters
        /// here and BasicFilters in createBasic, or the casts in the panel builders throw.
        /// </summary>
        public static FiltersComp createExtended(Model extFilters, 
            CompsFactory cFact, FilterCompFactory fFact,
            Dictionary dictionary, ArgProc remove, ArgProc setter)
        {
            return new FiltersComp(extFilters, cFact, fFact, dictionary, remove, setter, true);
        }
        public static FiltersComp createBasic(Model basicFilters, CompsFactory cFact, FilterCompFactory fFact,
            Dictionary dictionary, ArgProc remove, ArgProc setter)
        {
            return new FiltersComp(basicFilters, cFact, fFact, dictionary, remove, setter, false);
        }

        private FiltersComp(Model filtersM, CompsFactory cFact, FilterCompFactory fFact,
            Dictionary dictionary, ArgProc remove, ArgProc setter, bool ext)
        {
            cFactory = cFact; fFactory = fFact; this.dictionary = dictionary; this.remove = remove;
            if (ext)
                filters = createExtFilterPanel(filtersM, setter);
            else
                filters = createBasicFilterPanel(filtersM, setter);
            // The main panel wraps the filters panel, so the filters must be built first.
            mainPanel = createMainPanel(filters);
        }
        public virtual CompHandle getHandle()
        {
            var ret = mainPanel; return ret;
        }
        public virtual Proc getInitialFocusTransfer()
        {
            var ret = initialFocusTransfer; return ret;
        }
        public virtual Proc getCurrentFocusTransfer()
        {
            var ret = currentFocusTransfer; return ret;
        }

        /// <summary>
        /// Reads the list once, at construction, and adds one row per element in list order; rows
        /// added later arrive through the public add methods.
        /// </summary>
        private Panel createExtFilterPanel(Model extM, ArgProc setter)
        {
            var ret = FrameworkCreator.createPanel(new MyLayout(FILTER_WIDTH));
            var exts = (ExtendedFilters)extM.get();
            for (var i = 0; i < exts.size(); i++)
            {
                var id = exts.get(i).getId();
                addExtendedFilter(ret, i, filterExt(extM, id), setter);
            }
            return ret;
        }
        private Model filterExt(Model extM, string id)
        {
            // Each editor gets a model keyed by its filter's id rather than its position, since
            // the selector searches by id.
            return new FilterModel(extM, new ExtendedFilterSelector(this, id));
        }
        private Panel createBasicFilterPanel(Model basicM, ArgProc setter)
        {
            var ret = FrameworkCreator.createPanel(new MyLayout(FILTER_WIDTH));
            var bas = (BasicFilters)basicM.get();
            for (var i = 0; i < bas.size(); i++)
            {
                var id = bas.get(i).getId();
                addBasicFilter(ret, i, filterBasic(basicM, id), setter);
            }
            return ret;
        }

        private Model filterBasic(Model basicM, string id)
        {
            return new FilterModel(basicM, new BasicFilterSelector(this, id));
        }

        public virtual void addBasicFilter(Model filterM, ArgProc setter)
        {
            // Appends after the existing rows, using the current row count as the index.
            addBasicFilter(filters, exprsList.size(), filterM, setter);
        }
        public virtual void addExtendedFilter(Model filterM, ArgProc setter)
        {
            addExtendedFilter(filters, exprsList.size(), filterM, setter);
        }

        private void addBasicFilter(Panel filters, int size, Model filterM, ArgProc setter)
        {
            var filt = fFactory.createBasicFilter(filterM, setter);
            // The model value must be an IdBasicFilterM, and its id names the row for later
            // deletion lookup.
            var id = ((IdBasicFilterM)filterM.get()).getId();
            addExpFilter(filters, size, id, filt);
        }
        private void addExtendedFilter(Panel filters, int size, Model filterM, ArgProc setter)
        {
            var filt = fFactory.createExtendedFilter(filterM, setter);
            var id = ((IdExtendedFilterM)filterM.get()).getId();
            addExpFilter(filters, size, id, filt);
        }
        private void addExpFilter(Panel myPanel, int i, string id, CompHandle handle)
        {
            // Index 0 becomes the initial focus target, and every added row becomes the current
            // one; adding rows 0, 1 and 2 leaves the current target on row 2.
            if (i == 0) { initialFocusTransfer = handle.getFocusTransfer(); }
            currentFocusTransfer = handle.getFocusTransfer();
            focusTransferList.add(i, handle.getFocusTransfer());
            // The disposer returned by the panel's add is kept with the id so that doRemove can
            // dispose this row.
            exprsList.add(i, new FilterWithDisposer(
                myPanel.add(createFilter(handle, id), ImmOption.createNone()), id));
        }
        private CompHandle createMainPanel(Panel filtersPanel)
        {
            var main = FrameworkCreator.createPanel(new GridLayout(0, 5));
            main.add(filtersPanel.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
            return main.getHandle();
        }
        private CompHandle createFilter(CompHandle filter, string id)
        {
            // The delete button comes first and the editor second, and the pair is wrapped in a
            // panel using VERT_NORMAL_HORIZ_ZERO_INSETS.
            var uni = FrameworkCreator.createPanel(new UniLayout(2, 1, 10, 0));
            uni.add(createDelButton(id), ImmOption.createNone());
            uni.add(filter, ImmOption.createNone());
            var insets = LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS;
            var ins = FrameworkCreator.createPanelWithInsets(insets, new UniLayout(1, 1));
            ins.add(uni.getHandle(), ImmOption.createNone());
            return ins.getHandle();
        }
        private CompHandle createDelButton(string id)
        {
            // The button captures the id rather than an index, so it still finds its row after
            // earlier rows are removed and indices shift.
            var delProc = new RemoveFilterProc(this, id);
            var but = new Action(delProc, dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getDel()),
                ImageHelper.getImage(IconsFunc.DELETE));
            var ret = FrameworkCreator.createPanel(new FlowLayout());
            ret.add(cFactory.createToolbarButton(but, EMPTY_PROC), FlowLayout.createPosition(0));
            return ret.getHandle();
        }
        private void removeFilter(string id)
        {
            // Only the index is reported here; the lists stay untouched until doRemove runs.
            var i = findFilterById(id);
            remove.run(new java.lang.Integer(i));
        }
        public virtual void doRemove(int i)
        {
            // Picks where focus goes after removal. Removing row 0 with others left moves focus to
            // row 1, which becomes the new row 0. Removing the only row leaves EMPTY_PROC.
            // Removing any other index moves focus to the preceding row, so removing 3 targets row
            // 2.
            if (i == 0 && exprsList.size() > 1)
            { currentFocusTransfer = getFocusTransferListAt(1); }
            else if (i == 0 && exprsList.size() == 1)
            { currentFocusTransfer = CompsHelper.EMPTY_PROC; }
            else { currentFocusTransfer = getFocusTransferListAt(i - 1); }
            // The row is disposed before it leaves the lists, and both lists drop the same index
            // so they stay aligned.
            var fd = getExprsListAt(i); fd.disp.dispose();
            exprsList.remove(i);
            focusTransferList.remove(i);
        }

        private int findFilterById(string id)
        {
            for (var i = 0; i < exprsList.size(); i++)
            {
                var fd = getExprsListAt(i);
                if (fd.id.Equals(id)) { return i; }
            }
            // Thrown when no row has the id.
            throw Err.err();
        }
    }
}
