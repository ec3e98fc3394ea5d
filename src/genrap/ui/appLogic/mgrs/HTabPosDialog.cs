/*
 * Runs a modal dialog for editing a paragraph's horizontal tab settings: a default tab size field,
 * a list of tab positions, a text box for a new position, and Set and Del buttons. All editable
 * state lives in SimpleModel fields, which the list, buttons and text boxes read and write through
 * small nested callback classes bound to one dialog instance. Set adds a position or replaces one
 * lying within a pixel of it, then re-sorts the list; Del removes the selected position and moves
 * the selection to a neighbour. After the dialog closes, checkResult turns the edited state into
 * an HTabSettingsModify, and only when OK was pressed.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.mgrs {
    public class HTabPosDialog {
        private readonly CompsFactory cFactory;
        private readonly Panel mainPanel;
        private readonly DialogContent content;
        private readonly SimpleModel posArraySM;
        private readonly SimpleModel textDefTabSizeSM;
        private readonly SimpleModel selectedTabPosSM;
        private readonly SimpleModel selectedAlignmentSM;
        private readonly SimpleModel textNewPosSM;
        private readonly ParentComp parentComp;
        private readonly RSHTabPosArray initPosArray;
        /// <summary>
        /// Set to true by setTabPos and removeSelectedTabPos and never cleared, so checkResult
        /// reports new positions only after at least one Set or Del, even if the list ends up as it
        /// started.
        /// </summary>
        private bool isTabListModified = false;
        private readonly Dictionary dictionary;
        private readonly char decimalPoint;
        private static readonly RSHPosType DEFAULT_TABPOS_KIND = RSHPosType.createLeft();
        /// <summary>
        /// Tolerance, in logical pixels, for treating a new position as equal to an existing one:
        /// one screen pixel converted to logical units.
        /// </summary>
        private static readonly long MIN_TABPOS_DIFF = LengthHelper.calcLogPx(LengthHelper.createPx(1));
        /// <summary>
        /// Constant true model, given as the boolean model argument when the edit box, list and
        /// combo box are built.
        /// </summary>
        private static readonly Model MODEL_TRUE = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        private static readonly Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
        private readonly Proc initialFocusTransfer;

        public static HTabPosDialog getHTabPosDialog(RSHTabPosArray posArray, Length defTabSize, ParentComp pc, CompsFactory cFactory, Dictionary dictionary) {
            return new HTabPosDialog(posArray, defTabSize, pc, cFactory, dictionary);
        }

        public virtual Panel getMainPanel() {
            return mainPanel;
        }

        /// <summary>
        /// Builds the dialog, shows it with OK and Cancel buttons, and blocks for the result. The
        /// modify object starts with both parts null, so Cancel yields a result that changes
        /// nothing.
        /// </summary>
        public static HTabSettingsModify show(RSHTabPosArray posArray, Length defTabSize, ParentComp pc, CompsFactory cFactory, Dictionary dictionary) {
            HTabPosDialog dialog = new HTabPosDialog(posArray, defTabSize, pc, cFactory, dictionary);
            DialogResult res = OkCancelDialog.show(pc, cFactory, dictionary.get(TitleDictLabelKeys.getHtabPosDialogName()), dialog.content, dictionary);
            HTabSettingsModify modifyM = HTabSettingsModify.create((Length) null, (HTabPosModify) null);
            return checkResult(defTabSize, dialog, res.eq(DialogResult.createOK()), modifyM);
        }

        /// <summary>
        /// Fills in only what changed. With a default size of 1.25 and the field still parsing to
        /// 1.25, cmp returns 0 and the default size stays null in the result. A field that no
        /// longer parses gives null from tryGetDefTabSize and is also left out. When okPressed is
        /// false, modify comes back exactly as passed in.
        /// </summary>
        public static HTabSettingsModify checkResult(Length defTabSize, HTabPosDialog dialog, bool okPressed, HTabSettingsModify modify) {
            Length newDefHTabSize;
            if (okPressed) {
                newDefHTabSize = dialog.tryGetDefTabSize();
                if ((object) newDefHTabSize != null && LengthHelper.cmp(newDefHTabSize, defTabSize) != 0) {
                    modify = modify.setDefHTabSize(newDefHTabSize);
                }
                if (dialog.isTabListModified) {
                    modify = modify.setHTabPos(dialog.getTabPos());
                }
            }
            return modify;
        }

        /// <summary>
        /// Builds the position change as "remove everything, then set the current list". With two
        /// starting stops and both deleted, the result is (null, remove all). With no starting
        /// stops and one added, it is (that array, null). With both empty, both parts stay null.
        /// </summary>
        private HTabPosModify getTabPos() {
            HTabPosDialog dialogM = this;
            RSHTabPosArray posArrayM = null;
            HTabPosToRemove toRemovePosM = null;
            if (initPosArray.size() != 0) {
                toRemovePosM = HTabPosToRemove.createAll();
            }
            RSHTabPosArray currentM = dialogM.getCurrentTabPosArray();
            if (currentM.size() != 0) {
                posArrayM = currentM;
            }
            return HTabPosModify.create(posArrayM, toRemovePosM);
        }

        private RSHTabPosArray getCurrentTabPosArray() {
            return (RSHTabPosArray) posArraySM.get();
        }

        /// <summary>
        /// Order matters here: decimalPoint must be set before toStringInDefaultUnit formats the
        /// default size, and content must exist before createDefHTabSizeControl, which passes it to
        /// the InputField. initPosArray keeps the starting array so getTabPos can tell whether
        /// anything existed to remove.
        /// </summary>
        private HTabPosDialog(RSHTabPosArray posArray, Length defTabSize, ParentComp pc, CompsFactory cFactory, Dictionary dictionary) {
            HTabPosDialog thatM = this;
            this.cFactory = cFactory;
            parentComp = pc;
            this.dictionary = dictionary;
            decimalPoint = DictHelper.decimalPoint(dictionary);
            posArraySM = new SimpleModel((object) posArray);
            selectedTabPosSM = new SimpleModel((object) null);
            selectedAlignmentSM = new SimpleModel((object) DEFAULT_TABPOS_KIND);
            // The new position text starts empty, so the Set button begins disabled until the text
            // parses.
            textNewPosSM = new SimpleModel((object) "");
            // The default size starts as a valid StringInput holding the length printed with the
            // dictionary's decimal point.
            textDefTabSizeSM = new SimpleModel((object) StringInput.createValid(thatM.toStringInDefaultUnit(defTabSize)));
            initPosArray = posArray;
            mainPanel = FrameworkCreator.createPanel(new NewGridLayout());
            content = new DialogContent(dictionary.get(OtherlabelDictLabelKeys.getHtabSetTabs()), mainPanel.getHandle());
            CompHandle defTabSizeHandleM = thatM.createDefHTabSizeControl();
            mainPanel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getDefHtabSizeName())), NewGridLayout.createConstrain(0, 2, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_CONN_INSETS));
            mainPanel.add(defTabSizeHandleM, NewGridLayout.createConstrain(2, 3, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));
            thatM.addPosPanel(cFactory, mainPanel);
            // Keyboard focus starts in the default tab size field.
            initialFocusTransfer = defTabSizeHandleM.getFocusTransfer();
            content.setInitialFocusTransfer(initialFocusTransfer);
        }

        /// <summary>
        /// Lays out the left column (label, position list, Del button) and a nested panel on the
        /// right holding the new position box and the alignment text. The Set button's focus
        /// transfer points at the new position box, so focus returns there after Set is used.
        /// </summary>
        private void addPosPanel(CompsFactory cFactory, Panel mainPanel) {
            HTabPosDialog dialogM = this;
            mainPanel.add(createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getHtabPosName())), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_CONN_HORIZ_NORMAL_INSETS));
            mainPanel.add(dialogM.createHTabPosList(), NewGridLayout.createConstrain(0, 1, 2, 5, LayoutConstsFunc.VERT_GROUP_HORIZ_NORMAL_INSETS));
            mainPanel.add(dialogM.createRemoveButton(), NewGridLayout.createConstrain(0, 1, 5, 6, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS));
            Panel panelM = FrameworkCreator.createPanel(new NewGridLayout());
            Proc nextFocusTransferM = dialogM.createNewPosControl(panelM);
            dialogM.addAlignmentLabel(panelM);
            mainPanel.add(panelM.getHandle(), NewGridLayout.createConstrain(1, 3, 2, 5, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1d, 1d, NewGridLayout.STRETCH, NewGridLayout.END));
            dialogM.addAddButton(mainPanel, nextFocusTransferM);
        }

        private static CompHandle createTextLabel(CompsFactory cFactory, Model textM) {
            return cFactory.createTextLabel(textM);
        }

        private static void addToPanel(Panel panel, CompHandle handle) {
            ImmOption opM = ImmOption.createNone();
            panel.add(handle, opM);
        }

        /// <summary>
        /// Single-row rich text box seven characters wide. It reads the text from getter and writes
        /// user edits back through setter.
        /// </summary>
        private TextBoxHandle createEditBox(CompsFactory cFactory, Model getter, ArgProc setter) {
            return cFactory.createRichTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(7), getter, setter, MODEL_TRUE, (Proc) null, false);
        }

        private void showIncorrectParamsMsg() {
            MsgBox.show(parentComp, cFactory, MsgBoxIcon.createERROR(), dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(MessageDictLabelKeys.getIncorrectParameters()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
        }

        private void addAddButton(Panel panel, Proc focusTransfer) {
            HTabPosDialog dialogM = this;
            Proc actM = new SetTabPosProc(this);
            Action setActionM = new Action(actM, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getSet()), dialogM.getContainsNumberModel(textNewPosSM.getModel()), (Model) null);
            panel.add(cFactory.createButton(setActionM, focusTransfer), NewGridLayout.createConstrain(1, 3, 5, 6, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));
        }

        private Proc createNewPosControl(Panel panel) {
            HTabPosDialog dialogM = this;
            panel.add(createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getHtabPosition())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
            TextBoxHandle textFieldHandleM = dialogM.createEditBox(cFactory, textNewPosSM.getModel(), textNewPosSM.getSetter());
            panel.add(textFieldHandleM.getHandle(), NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            return textFieldHandleM.getFocusTransfer();
        }

        /// <summary>
        /// Returns null when the text is not a positive length in the dictionary's decimal format.
        /// The Set button, the default size validator and both getters depend on that null.
        /// </summary>
        private Length tryParsePositive(System.String text) {
            return LengthInterpreter.tryParsePositive(text, decimalPoint);
        }

        private Length tryGetNewPos() {
            HTabPosDialog dialogM = this;
            System.String tEMP0200 = (System.String) textNewPosSM.get();
            return dialogM.tryParsePositive(tEMP0200);
        }

        /// <summary>
        /// Returns the parsed default size, or null when the field holds a semantically or
        /// syntactically invalid input. Any other StringInput state is treated as an internal error
        /// and throws.
        /// </summary>
        private Length tryGetDefTabSize() {
            HTabPosDialog dialogM = this;
            StringInput inpM = (StringInput) textDefTabSizeSM.get();
            Length retM__;
            if (inpM.isValid()) {
                // A valid input can still fail to parse as a positive length, so the result may be
                // null on this branch too.
                retM__ = dialogM.tryParsePositive(inpM.asValid());
            } else {
                if (inpM.isSemInvalid()) {
                    retM__ = null;
                } else {
                    if (inpM.isSynInvalid()) {
                        retM__ = null;
                    } else {
                        throw Err.errM(inpM);
                    }
                }
            }
            return retM__;
        }

        /// <summary>
        /// Wraps a model so it yields true only while the new position text parses. The Set button
        /// uses it as its enabling model.
        /// </summary>
        private Model getContainsNumberModel(Model model) {
            Filter fM = new ContainsNumberFilter(this);
            return new FilterModel(model, fM);
        }

        /// <summary>
        /// Shows a fixed "Left" caption next to the alignment label rather than a choice. This
        /// matches DEFAULT_TABPOS_KIND, which is what setTabPos uses unless a selected stop
        /// supplied another kind.
        /// </summary>
        private void addAlignmentLabel(Panel panel) {
            panel.add(createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getHtabAlign())), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
            panel.add(createTextLabel(cFactory, dictionary.get(OtherlabelDictLabelKeys.getHtabAlignLeft())), NewGridLayout.createConstrain(1, 2, 1, 2));
        }

        /// <summary>
        /// Builds an alignment combo box that offers only the left kind. Choices are rendered
        /// through AlignmentListFilter and stored through AlignmentSetter into selectedAlignmentSM.
        /// </summary>
        private void createAlignmentControl(Panel panel) {
            RSHPosType[] kindsM = new RSHPosType[1];
            kindsM[0] = RSHPosType.createLeft();
            ListFilter convAM = new AlignmentListFilter(this);
            ArgProc setterM = new AlignmentSetter(this);
            ListAction actionM = new ListAction(setterM, MODEL_TRUE, selectedAlignmentSM.getModel(), new SimpleModel((object) kindsM).getModel(), convAM);
            addToPanel(panel, createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getHtabAlign())));
            addToPanel(panel, cFactory.createComboBox(actionM, EMPTY_PROC));
        }

        /// <summary>
        /// The Del button is enabled only while a tab position is selected, because NotNullFilter
        /// maps the selection model to false when it is null. removeSelectedTabPos relies on this.
        /// </summary>
        private CompHandle createRemoveButton() {
            Proc actionM = new RemoveTabPosProc(this);
            Filter fM = new NotNullFilter(this);
            Model convertedModelM = new FilterModel(selectedTabPosSM.getModel(), fM);
            Action removeActionM = new Action(actionM, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getDel()), convertedModelM, (Model) null);
            return cFactory.createButton(removeActionM, EMPTY_PROC);
        }

        /// <summary>
        /// The default size field validates every edit with LengthValidator. The dictionary's
        /// empty-value text is handed to the string validator for the case where the field is
        /// empty.
        /// </summary>
        private CompHandle createDefHTabSizeControl() {
            HTabPosDialog dialogM = this;
            Validator validatorM = dialogM.createLengthValidator();
            StringValidator strValidatorM = ValidatorHelper.getStringValidator(validatorM, dictionary.get(OtherlabelDictLabelKeys.getHtabDefSizeEmpty()), dictionary);
            InputField inputM = InputField.createStr(textDefTabSizeSM.getModel(), textDefTabSizeSM.getSetter(), dictionary.get(LabelDictLabelKeys.getDefHtabSizeName()), strValidatorM, CharGraphicUnit.create(7), CompsHelper.MODEL_TRUE, ToStringFilterHelper.getFromAny(), content);
            return EditBox.createWithoutLabel(cFactory, inputM);
        }

        private Validator createLengthValidator() {
            return new LengthValidator(this);
        }

        /// <summary>
        /// The list is five rows tall and thirteen characters wide. The position array is shown as
        /// a plain array of RSHTabPos, each rendered as its printed length. The selection is
        /// exposed as an ObjectOption, and user picks come back through ListSelectionSetter.
        /// </summary>
        private CompHandle createHTabPosList() {
            HTabPosDialog dialogM = this;
            ListFilter convAM = new TabPosListFilter(this);
            Filter fM = new TabPosArrayFilter(this);
            Model viewM = new FilterModel(posArraySM.getModel(), fM);
            Filter f2M = new ObjectOptionFilter(this);
            Model selectedM = new FilterModel(selectedTabPosSM.getModel(), f2M);
            ListAction actionM = new ListAction(dialogM.listSetter(), MODEL_TRUE, selectedM, viewM, convAM);
            return cFactory.createList(RowGraphicUnit.create(5), CharGraphicUnit.create(13), actionM, (Menu) null);
        }

        private RSHTabPos tryGetSelected() {
            return (RSHTabPos) selectedTabPosSM.get();
        }

        private ArgProc listSetter() {
            return new ListSelectionSetter(this);
        }

        private ArgProc doTabPosChanged() {
            return new TabPosChangedSetter(this);
        }

        /// <summary>
        /// Adds or updates a stop at the typed position with the currently chosen alignment. If the
        /// text does not parse, it shows an error message and changes nothing.
        /// </summary>
        private void setTabPos() {
            HTabPosDialog dialogM = this;
            Length newPosM = dialogM.tryGetNewPos();
            if ((object) newPosM == null) {
                dialogM.showIncorrectParamsMsg();
                return;
            }
            System.Int64 newPosLogM = LengthHelper.calcLogPx(newPosM);
            RSHTabPosArray posArrayM = (RSHTabPosArray) posArraySM.get();
            System.Int32 iM = 0;
            System.Boolean foundM = false;
            // Looks for an existing stop closer than MIN_TABPOS_DIFF logical pixels. When one is
            // found, its exact stored Length is reused, so a typed value that prints the same does
            // not create a near-duplicate stop.
            for (iM = 0; iM < posArrayM.size(); iM++) {
                Length posM = posArrayM.get(iM).getPos();
                System.Int64 logPosM = LengthHelper.calcLogPx(posM);
                if (dialogM.isVeryNear(logPosM, newPosLogM)) {
                    foundM = true;
                    newPosM = posM;
                    break;
                }
            }
            // The alignment comes from selectedAlignmentSM, so replacing an existing stop can
            // change its kind while keeping its position.
            RSHTabPos valM = RSHTabPos.create((RSHPosType) selectedAlignmentSM.get(), newPosM);
            if (foundM) {
                posArrayM = posArrayM.put(iM, valM);
            } else {
                // Without a match the loop ends with iM equal to the array size, so the new stop
                // is appended at the end; setSortedPos then moves it into order.
                posArrayM = posArrayM.insert(iM, valM);
            }
            dialogM.setSortedPos(posArrayM);
            // Selects the stop just set and refreshes the text box and alignment from it.
            dialogM.doTabPosChanged().run(valM);
            isTabListModified = true;
        }

        private void setSortedPos(RSHTabPosArray posTabs) {
            posTabs = sort(posTabs);
            posArraySM.set(posTabs);
        }

        /// <summary>
        /// Selection sort on the immutable array: take the smallest remaining position, append it,
        /// and remove it from the input. For positions [3, 1, 2] it takes 1, then 2, then 3. The
        /// cost is quadratic in the number of stops.
        /// </summary>
        private static RSHTabPosArray sort(RSHTabPosArray posTabs) {
            RSHTabPosArray retTabs = RSHTabPosArray.EMPTY;
            System.Int32 minPosM;
            for (; ; ) {
                minPosM = tryFindMin(posTabs);
                if (minPosM == (-1)) {
                    break;
                }
                retTabs = retTabs.add(posTabs.get(minPosM));
                posTabs = posTabs.remove(minPosM);
            }
            return retTabs;
        }

        /// <summary>
        /// Returns -1 for an empty array, otherwise the index of the smallest position. Only a cmp
        /// result of exactly -1 replaces the current minimum, so among equal positions the earliest
        /// index wins and sort keeps ties in their original order.
        /// </summary>
        private static System.Int32 tryFindMin(RSHTabPosArray posTabs) {
            if (posTabs.size() == 0) {
                System.Int32 retM__0 = -1;
                return retM__0;
            }
            System.Int32 minPosM = 0;
            Length tabPos0M = posTabs.get(0).getPos();
            for (System.Int32 iM = 1; iM < posTabs.size(); iM++) {
                Length tabPosM = posTabs.get(iM).getPos();
                if (LengthHelper.cmp(tabPosM, tabPos0M) == (-1)) {
                    minPosM = iM;
                    tabPos0M = tabPosM;
                }
            }
            System.Int32 retM__ = minPosM;
            return retM__;
        }

        /// <summary>
        /// Compares logical pixel values. Stops exactly MIN_TABPOS_DIFF apart are already treated
        /// as distinct.
        /// </summary>
        private System.Boolean isVeryNear(System.Int64 pos1, System.Int64 pos2) {
            return System.Math.Abs(pos1 - pos2) < MIN_TABPOS_DIFF;
        }

        /// <summary>
        /// The selection is required to be non-null; the Del button's enabling filter ensures this
        /// when the method is called from the button. If the selected stop is no longer in the
        /// array, nothing changes.
        /// </summary>
        private void removeSelectedTabPos() {
            HTabPosDialog dialogM = this;
            RSHTabPos selectedValM = dialogM.tryGetSelected();
            Err.ensure((object) selectedValM != null);
            RSHTabPosArray posArrayM = (RSHTabPosArray) posArraySM.get();
            System.Int32 indexM = posArrayM.find(selectedValM);
            if (indexM != (-1)) {
                isTabListModified = true;
                posArrayM = posArrayM.remove(indexM);
                // Keeps the selection at the same index, which now holds the following stop. If
                // the last stop was removed, the selection moves to the previous one. With three
                // stops and index 2 removed, the size becomes 2, which equals the index, so index
                // 1 is selected.
                System.Int32 indexToSelectM = posArrayM.size() != indexM ? indexM : indexM - 1;
                RSHTabPos newSelectedM = null;
                // Removing the only stop leaves an empty array; the selection becomes null and the
                // text box is cleared.
                if (posArrayM.size() != 0) {
                    newSelectedM = posArrayM.get(indexToSelectM);
                }
                posArraySM.set(posArrayM);
                selectedTabPosSM.set(newSelectedM);
                dialogM.doTabPosChanged().run(newSelectedM);
            }
        }

        /// <summary>
        /// Prints the length with the dictionary's decimal point; the same function formats both
        /// the default size and the listed positions.
        /// </summary>
        private System.String toStringInDefaultUnit(Length length) {
            return LengthInterpreter.print(length, decimalPoint);
        }

        private System.String convertTabPos(RSHTabPos tabPos) {
            HTabPosDialog dialogM = this;
            return dialogM.toStringInDefaultUnit(tabPos.getPos());
        }

        public class EmptyProc : Proc {
            public virtual void run() {
            }

            public EmptyProc() {
            }
        }

        /// <summary>
        /// Action behind the Set button.
        /// </summary>
        public class SetTabPosProc : Proc {
            private HTabPosDialog dialog;

            public virtual void run() {
                dialog.setTabPos();
            }

            public SetTabPosProc(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Ignores its argument and parses the current new position text directly, giving true only
        /// when it yields a positive length.
        /// </summary>
        public class ContainsNumberFilter : Filter {
            private HTabPosDialog dialog;

            public virtual System.Object filter(System.Object o) {
                System.Boolean retM__;
                if ((object) dialog.tryGetNewPos() == null) {
                    retM__ = false;
                } else {
                    retM__ = true;
                }
                return new java.lang.Boolean(retM__);
            }

            public ContainsNumberFilter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Turns an alignment kind into a list item labelled with the dictionary text for center,
        /// left or right. Any other kind throws.
        /// </summary>
        public class AlignmentListFilter : ListFilter {
            private HTabPosDialog dialog;

            public virtual ListItem convert(System.Object o) {
                RSHPosType valM = (RSHPosType) o;
                System.String nameValM = "";
                if (valM.isCenter()) {
                    nameValM = (System.String) dialog.dictionary.get(OtherlabelDictLabelKeys.getHtabAlignCenter()).get();
                } else {
                    if (valM.isLeft()) {
                        nameValM = (System.String) dialog.dictionary.get(OtherlabelDictLabelKeys.getHtabAlignLeft()).get();
                    } else {
                        if (valM.isRight()) {
                            nameValM = (System.String) dialog.dictionary.get(OtherlabelDictLabelKeys.getHtabAlignRight()).get();
                        } else {
                            throw Err.err("match of RSHPosType not exhaustive");
                        }
                    }
                }
                return ListItem.create(nameValM, null, null, null);
            }

            public AlignmentListFilter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Stores the kind picked in the alignment combo box; setTabPos reads it on the next Set.
        /// </summary>
        public class AlignmentSetter : ArgProc {
            private HTabPosDialog dialog;

            public virtual void run(System.Object param) {
                dialog.selectedAlignmentSM.set(param);
            }

            public AlignmentSetter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Action behind the Del button.
        /// </summary>
        public class RemoveTabPosProc : Proc {
            private HTabPosDialog dialog;

            public virtual void run() {
                dialog.removeSelectedTabPos();
            }

            public RemoveTabPosProc(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Maps null to false and anything else to true, for the Del button's enabled state. The
        /// dialog reference it holds is not used.
        /// </summary>
        public class NotNullFilter : Filter {
            private HTabPosDialog dialog;

            public virtual System.Object filter(System.Object o) {
                System.Boolean retM__;
                if (o == null) {
                    retM__ = false;
                } else {
                    retM__ = true;
                }
                return new java.lang.Boolean(retM__);
            }

            public NotNullFilter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// A field text that does not parse as a positive length gives a semantic error carrying
        /// the dictionary message and the rejected text. Otherwise the text passes through
        /// unchanged as valid.
        /// </summary>
        public class LengthValidator : Validator {
            private HTabPosDialog dialog;

            public virtual ValidationResult validate(System.Object o) {
                System.String text = (System.String) o;
                ValidationResult retM__;
                if ((object) dialog.tryParsePositive(text) == null) {
                    retM__ = ValidationResult.createSemInvalid(InvalidString.create((System.String) dialog.dictionary.get(HeaderDictLabelKeys.getHtabDefSizeIncorrect()).get(), text));
                } else {
                    retM__ = ValidationResult.createValid(text);
                }
                return retM__;
            }

            public LengthValidator(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Renders each tab position in the list as its printed length.
        /// </summary>
        public class TabPosListFilter : ListFilter {
            private HTabPosDialog dialog;

            public virtual ListItem convert(System.Object o) {
                RSHTabPos posValM = (RSHTabPos) o;
                return ListItem.create(dialog.convertTabPos(posValM), null, null, null);
            }

            public TabPosListFilter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Copies the immutable tab array into a plain RSHTabPos array for the list control, in the
        /// same order.
        /// </summary>
        public class TabPosArrayFilter : Filter {
            private HTabPosDialog dialog;

            public virtual System.Object filter(System.Object o) {
                RSHTabPosArray listM = (RSHTabPosArray) o;
                RSHTabPos[] retArray = new RSHTabPos[listM.size()];
                for (System.Int32 i = 0; i < retArray.Length; i++) {
                    retArray[i] = listM.get(i);
                }
                return retArray;
            }

            public TabPosArrayFilter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Wraps the nullable selection as an ObjectOption, so the list sees None when nothing is
        /// selected.
        /// </summary>
        public class ObjectOptionFilter : Filter {
            private HTabPosDialog dialog;

            public virtual System.Object filter(System.Object o) {
                System.Object retM__;
                if (o == null) {
                    retM__ = ObjectOption.createNone();
                } else {
                    retM__ = ObjectOption.createValue(o);
                }
                return retM__;
            }

            public ObjectOptionFilter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Handles a pick in the list. A value becomes the selection, and its position and kind are
        /// copied into the text box and alignment so that pressing Set edits that stop. None leaves
        /// all state as it is; any other option state throws.
        /// </summary>
        public class ListSelectionSetter : ArgProc {
            private HTabPosDialog dialog;

            public virtual void run(System.Object o) {
                ObjectOption opt = (ObjectOption) o;
                if (opt.isValue()) {
                    RSHTabPos valM = (RSHTabPos) opt.asValue();
                    dialog.selectedTabPosSM.set(valM);
                    if ((object) valM != null) {
                        dialog.textNewPosSM.set("" + dialog.toStringInDefaultUnit(valM.getPos()));
                        dialog.selectedAlignmentSM.set(valM.getKind());
                    } else {
                        dialog.textNewPosSM.set("");
                    }
                } else {
                    if (!opt.isNone()) {
                        throw Err.errM(opt);
                    }
                }
            }

            public ListSelectionSetter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }

        /// <summary>
        /// Same update as a list pick but takes the stop directly. setTabPos and
        /// removeSelectedTabPos use it to keep the selection, text box and alignment in step with
        /// the list after a change.
        /// </summary>
        public class TabPosChangedSetter : ArgProc {
            private HTabPosDialog dialog;

            public virtual void run(System.Object o) {
                RSHTabPos valM = (RSHTabPos) o;
                dialog.selectedTabPosSM.set(valM);
                if ((object) valM != null) {
                    dialog.textNewPosSM.set("" + dialog.toStringInDefaultUnit(valM.getPos()));
                    dialog.selectedAlignmentSM.set(valM.getKind());
                } else {
                    dialog.textNewPosSM.set("");
                }
            }

            public TabPosChangedSetter(HTabPosDialog dialog) {
                this.dialog = dialog;
            }
        }
    }
}
