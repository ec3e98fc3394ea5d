/*
 * Shows an OK/Cancel dialog where the user picks where page numbers go (header or footer), their
 * alignment (left, center or right) and first-page and last-page flags, then returns a page-number
 * setup. The static show builds an instance. Its constructor creates three simple models with
 * defaults and wraps each in a cached model with an eq-based comparator. It then builds the panel
 * from filtered views of those cached models. The dropdowns and checkboxes read through the
 * filters and write back through the nested setter classes into the simple models. On OK a new
 * setup is built from the cached models' current values, while Cancel returns the setup that was
 * passed in.
 */
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs {
    
    public class InsertPageNumberDialog {
        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly DialogContent content;
        private readonly Model enabled;
        private readonly PageNumberInsertSetup pageNumberInsertSetup;
        /// <summary>
        /// Editable state behind the controls; the nested setters write into these through their
        /// setters or set.
        /// </summary>
        private readonly SimpleModel pageNumberAlignSM;
        private readonly SimpleModel pageNumberPlaceSM;
        private readonly SimpleModel pageFirstLastSM;
        /// <summary>
        /// Cached views over the simple models, each using one of the nested comparators; show
        /// reads the final choices from these, and fillMainPanel builds its filtered getters on top
        /// of them.
        /// </summary>
        private readonly Model getterAlign;
        private readonly Model getterPlace;
        private readonly Model pageFirstLastM;
        /// <summary>
        /// Starts as the empty proc so the field is never null; fillMainPanel replaces it with the
        /// focus transfer of the place-and-align group.
        /// </summary>
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

        private InsertPageNumberDialog(ParentComp pc, CompsFactory cFactory, PageNumberInsertSetup pageNumberInsertSetup, Dictionary dictionary) {
            this.cFactory = cFactory;
            this.pc = pc;
            this.dictionary = dictionary;
            this.enabled = new ConstModel(java.lang.Boolean.TRUE);
            this.pageNumberInsertSetup = pageNumberInsertSetup;
            Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 2, 0, 10));
            this.content = new DialogContent(dictionary.get(OtherlabelDictLabelKeys.getInsertPageNumberOptions()), panel.getHandle());
            // Starting selections are header, left aligned, and both first-page and last-page
            // flags on. They are not taken from pageNumberInsertSetup, which is only returned when
            // the dialog is cancelled.
            this.pageNumberAlignSM = new SimpleModel(PageNumberAlign.createLeft());
            this.pageNumberPlaceSM = new SimpleModel(PageNumberPlace.createHeader());
            this.pageFirstLastSM = new SimpleModel(PageNumberFirstLastInputs.create(true, true));
            // The cached models must be assigned before fillMainPanel runs, because it wraps them
            // in filter models.
            this.getterAlign = new CachedModelBeta(this.pageNumberAlignSM.getModel(), new AlignComparator());
            this.getterPlace = new CachedModelBeta(this.pageNumberPlaceSM.getModel(), new PlaceComparator());
            this.pageFirstLastM = new CachedModelBeta(this.pageFirstLastSM.getModel(), new FirstLastComparator());
            fillMainPanel(panel);
            // Must follow fillMainPanel: before that call the field still holds the empty proc, so
            // the content would receive that instead of the group's focus transfer.
            this.content.setInitialFocusTransfer(this.initialFocusTransfer);
        }

        private void fillMainPanel(Panel panel) {
            // The dropdowns work with ObjectOption values, so the align and place getters wrap raw
            // values in value options; the checkbox getters reduce the shared first/last inputs to
            // one Boolean each.
            Model valueGetterAlign = new FilterModel(getterAlign, new AlignValueFilter());
            Model valueGetterPlace = new FilterModel(getterPlace, new PlaceValueFilter());
            Model firstGetter = new FilterModel(pageFirstLastM, new FirstPageFilter(this));
            Model lastGetter = new FilterModel(pageFirstLastM, new LastPageFilter(this));
            CompHandle placeAndAlignGroup = this.createPlaceAndAlign(valueGetterPlace, valueGetterAlign);
            // Kept so the constructor can pass the group's focus transfer on to the dialog
            // content.
            this.initialFocusTransfer = placeAndAlignGroup.getFocusTransfer();
            // The place-and-align group is added before the checkbox group, so panel order follows
            // these two calls.
            CompsHelper.addToPanel(panel, placeAndAlignGroup);
            CompsHelper.addToPanel(panel, this.createCheckBox(firstGetter, lastGetter));
        }

        private CompHandle createPlaceAndAlign(Model valueGetterPlace, Model valueGetterAlign) {
            // Each add returns the array that is kept, so the place dropdown comes before the
            // align dropdown in the group.
            InputField.Array labels = InputField.Array.EMPTY;
            labels = labels.add(createPlaceDropDownLists(valueGetterPlace));
            labels = labels.add(createAlignDropDownLists(valueGetterAlign));
            return EditBox.createGroup(cFactory, labels);
        }

        private InputField createPlaceDropDownLists(Model valueGetterPlace) {
            ArgProc pPlace = this.pageNumberPlaceSM.getSetter();
            // Options in list order are header, then footer; PlaceListFilter turns each into its
            // localized label.
            PageNumberPlace[] pageNumberPlaceOptionArray = new PageNumberPlace[]{PageNumberPlace.createHeader(), PageNumberPlace.createFooter()};
            ArgProc valueSetter = new PlaceSetter(this, pPlace);
            ListFilter listFilter = new PlaceListFilter(this);
            Model values = new ConstModel(pageNumberPlaceOptionArray);
            return InputField.createDropDown(valueGetterPlace, valueSetter, dictionary.get(LabelDictLabelKeys.getInsertPageNumberPlace()), CharGraphicUnit.create(0), this.enabled, listFilter, values);
        }

        private InputField createAlignDropDownLists(Model valueGetterAlign) {
            ArgProc pAlign = this.pageNumberAlignSM.getSetter();
            // Options are listed left, center, right; a chosen item comes back through
            // AlignSetter, which unwraps the ObjectOption before calling the model setter.
            PageNumberAlign[] pageNumberAlignOptionArray = new PageNumberAlign[]{PageNumberAlign.createLeft(), PageNumberAlign.createCenter(), PageNumberAlign.createRight()};
            ArgProc valueSetter = new AlignSetter(this, pAlign);
            ListFilter listFilter = new AlignListFilter(this);
            Model values = new ConstModel(pageNumberAlignOptionArray);
            return InputField.createDropDown(valueGetterAlign, valueSetter, dictionary.get(LabelDictLabelKeys.getInsertPageNumberAlign()), CharGraphicUnit.create(0), this.enabled, listFilter, values);
        }

        private CompHandle createCheckBox(Model firstGetter, Model lastGetter) {
            ArgProc setterFirst = new FirstPageSetter(this);
            ArgProc setterLast = new LastPageSetter(this);
            // Each checkbox pairs a Boolean getter over the shared first/last inputs with a setter
            // that rebuilds them through setFirstPage or setLastPage.
            CheckBoxGroup.CheckBox[] checkBoxOptions = new CheckBoxGroup.CheckBox[]{new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(firstGetter, setterFirst, dictionary.get(OtherlabelDictLabelKeys.getFirstPageHeaders()), enabled), null), new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(lastGetter, setterLast, dictionary.get(OtherlabelDictLabelKeys.getLastPageHeaders()), enabled), null)};
            return CheckBoxGroup.create(cFactory, (Model)null, checkBoxOptions);
        }

        private PageNumberInsertSetup show() {
            // Shows the dialog with the prepared content; the result chooses which setup is
            // returned.
            DialogResult res = OkCancelDialog.show(pc, cFactory, dictionary.get(OtherlabelDictLabelKeys.getInsertPageNumberDialog()), content, dictionary);
            PageNumberInsertSetup pnSetup;
            if (res.isOK()) {
                // Reads the latest choices from the cached models. For example, picking footer and
                // right and clearing the last-page box gives a setup with footer place, right
                // alignment, first page true and last page false, plus the fixed true argument.
                pnSetup = PageNumberInsertSetup.create((PageNumberAlign)(object)getterAlign.get(), (PageNumberFirstLastInputs)(object)pageFirstLastM.get(), (PageNumberPlace)(object)getterPlace.get(), true);
            } else if (res.isCANCEL()) {
                // Cancel drops any edits and returns the caller's setup object as it was passed
                // in.
                pnSetup = pageNumberInsertSetup;
            } else {
                // Any result that is neither OK nor Cancel raises an error carrying that result.
                throw Err.errM(res);
            }
            return pnSetup;
        }

        /// <summary>
        /// Each call builds a fresh dialog, so the models start from the constructor defaults every
        /// time.
        /// </summary>
        public static PageNumberInsertSetup show(ParentComp pc, CompsFactory cFactory, PageNumberInsertSetup pageNumberInsertSetup, Dictionary dictionary) {
            InsertPageNumberDialog dialog = new InsertPageNumberDialog(pc, cFactory, pageNumberInsertSetup, dictionary);
            return dialog.show();
        }

        /// <summary>
        /// Gives the cached align model eq-based equality; both arguments must be PageNumberAlign
        /// or the cast throws.
        /// </summary>
        private class AlignComparator : EqualsComparator {
            public bool compare(object o1, object o2) {
                return ((PageNumberAlign)o1).eq((PageNumberAlign)o2);
            }
        }

        private class PlaceComparator : EqualsComparator {
            public bool compare(object o1, object o2) {
                return ((PageNumberPlace)o1).eq((PageNumberPlace)o2);
            }
        }

        private class FirstLastComparator : EqualsComparator {
            public bool compare(object o1, object o2) {
                return ((PageNumberFirstLastInputs)o1).eq((PageNumberFirstLastInputs)o2);
            }
        }

        /// <summary>
        /// Wraps the raw alignment in a value ObjectOption, the form the align dropdown reads and
        /// AlignSetter expects back.
        /// </summary>
        private class AlignValueFilter : Filter {
            public object filter(object o) {
                return ObjectOption.createValue((PageNumberAlign)o);
            }
        }

        private class PlaceValueFilter : Filter {
            public object filter(object o) {
                return ObjectOption.createValue((PageNumberPlace)o);
            }
        }

        /// <summary>
        /// Gives the first checkbox the first-page flag as a boxed Java Boolean, taken from the
        /// current pageFirstLastSM state.
        /// </summary>
        private class FirstPageFilter : Filter {
            private readonly InsertPageNumberDialog dialog;

            public FirstPageFilter(InsertPageNumberDialog dialog) {
                this.dialog = dialog;
            }

            public object filter(object o) {
                PageNumberFirstLastInputs pageNum = (PageNumberFirstLastInputs)(object)dialog.pageFirstLastSM.get();
                return new java.lang.Boolean(pageNum.getFirstPage());
            }
        }

        /// <summary>
        /// Same as FirstPageFilter, but exposes the last-page flag for the second checkbox.
        /// </summary>
        private class LastPageFilter : Filter {
            private readonly InsertPageNumberDialog dialog;

            public LastPageFilter(InsertPageNumberDialog dialog) {
                this.dialog = dialog;
            }

            public object filter(object o) {
                PageNumberFirstLastInputs pageNum = (PageNumberFirstLastInputs)(object)dialog.pageFirstLastSM.get();
                return new java.lang.Boolean(pageNum.getLastPage());
            }
        }

        private class PlaceSetter : ArgProc {
            private readonly InsertPageNumberDialog dialog;
            private readonly ArgProc pPlace;

            public PlaceSetter(InsertPageNumberDialog dialog, ArgProc pPlace) {
                this.dialog = dialog;
                this.pPlace = pPlace;
            }

            /// <summary>
            /// Only a value option is accepted: a none option raises Err.err and any other variant
            /// raises an error carrying the option, so the place model is never set from an empty
            /// choice.
            /// </summary>
            public void run(object o) {
                PageNumberPlace val = (PageNumberPlace)(object)dialog.getterPlace.get();
                ObjectOption opt = (ObjectOption)o;
                if (opt.isValue()) {
                    val = (PageNumberPlace)(object)opt.asValue();
                } else if (opt.isNone()) {
                    throw Err.err();
                } else {
                    throw Err.errM(opt);
                }
                pPlace.run(val);
            }
        }

        private class PlaceListFilter : ListFilter {
            private readonly InsertPageNumberDialog dialog;

            public PlaceListFilter(InsertPageNumberDialog dialog) {
                this.dialog = dialog;
            }

            /// <summary>
            /// Maps header and footer to their dictionary labels and leaves the other ListItem
            /// fields null; a place that is neither raises an error carrying it.
            /// </summary>
            public ListItem convert(object o) {
                PageNumberPlace pnp = (PageNumberPlace)o;
                if (pnp.isHeader()) {
                    return ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getInsertPageNumberPlaceHeader()).get(), (string)null, (string)null, (java.lang.Integer)null);
                } else if (pnp.isFooter()) {
                    return ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getInsertPageNumberPlaceFooter()).get(), (string)null, (string)null, (java.lang.Integer)null);
                } else {
                    throw Err.errM(pnp);
                }
            }
        }

        private class AlignSetter : ArgProc {
            private readonly InsertPageNumberDialog dialog;
            private readonly ArgProc pAlign;

            public AlignSetter(InsertPageNumberDialog dialog, ArgProc pAlign) {
                this.dialog = dialog;
                this.pAlign = pAlign;
            }

            /// <summary>
            /// Mirrors PlaceSetter: a value option is unwrapped and passed to the align setter, a
            /// none option raises Err.err, and any other variant raises an error with the option.
            /// </summary>
            public void run(object o) {
                PageNumberAlign val = (PageNumberAlign)(object)dialog.getterAlign.get();
                ObjectOption opt = (ObjectOption)o;
                if (opt.isValue()) {
                    val = (PageNumberAlign)(object)opt.asValue();
                } else if (opt.isNone()) {
                    throw Err.err();
                } else {
                    throw Err.errM(opt);
                }
                pAlign.run(val);
            }
        }

        private class AlignListFilter : ListFilter {
            private readonly InsertPageNumberDialog dialog;

            public AlignListFilter(InsertPageNumberDialog dialog) {
                this.dialog = dialog;
            }

            public ListItem convert(object o) {
                PageNumberAlign pna = (PageNumberAlign)o;
                // Checks left, right, then center; any other alignment raises an error carrying
                // the value.
                if (pna.isLeft()) {
                    return ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getInsertPageNumberAlignLeft()).get(), (string)null, (string)null, (java.lang.Integer)null);
                } else if (pna.isRight()) {
                    return ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getInsertPageNumberAlignRight()).get(), (string)null, (string)null, (java.lang.Integer)null);
                } else if (pna.isCenter()) {
                    return ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getInsertPageNumberAlignCenter()).get(), (string)null, (string)null, (java.lang.Integer)null);
                } else {
                    throw Err.errM(pna);
                }
            }
        }

        private class FirstPageSetter : ArgProc {
            private readonly InsertPageNumberDialog dialog;

            public FirstPageSetter(InsertPageNumberDialog dialog) {
                this.dialog = dialog;
            }

            /// <summary>
            /// Rebuilds the inputs from the current state through setFirstPage with the checkbox's
            /// value and stores the result back; the argument must be a java.lang.Boolean or the
            /// cast throws.
            /// </summary>
            public void run(object o) {
                PageNumberFirstLastInputs pageNum = (PageNumberFirstLastInputs)(object)dialog.pageFirstLastSM.get();
                dialog.pageFirstLastSM.set(pageNum.setFirstPage(((java.lang.Boolean)o).booleanValue()));
            }
        }

        private class LastPageSetter : ArgProc {
            private readonly InsertPageNumberDialog dialog;

            public LastPageSetter(InsertPageNumberDialog dialog) {
                this.dialog = dialog;
            }

            /// <summary>
            /// Same pattern as FirstPageSetter, but through setLastPage, so only the last-page
            /// checkbox drives this update.
            /// </summary>
            public void run(object o) {
                PageNumberFirstLastInputs pageNum = (PageNumberFirstLastInputs)(object)dialog.pageFirstLastSM.get();
                dialog.pageFirstLastSM.set(pageNum.setLastPage(((java.lang.Boolean)o).booleanValue()));
            }
        }

    }

}
