/*
 * Shows a modal dialog that lists the available clipboard formats and returns the one the user
 * accepts, or null. List selection, OK, Cancel and the window close button are each turned into a
 * PasteCmd and posted to a NianioInvoker. The invoker runs PasteCommandInvoker over the current
 * PasteDialogState and hands the resulting external commands back to applyExternal. The list's
 * highlighted entry is derived from the invoker's state model through UIFilter and
 * SelectedFormatFilter, so the selection shown always follows the state. A CreateResult command
 * stores the format in resultOrNull, and tryDoShow returns that field once showModal returns.
 */
using genrap.lang.helpers;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;

using ocean.common;
using ocean.models;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.mgrs {
    public class PasteDialog {
        private readonly NianioInvoker invoker;
        private readonly Model formatM;
        private readonly Model uiM;
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly ui.lang.Dictionary dictionary;
        private readonly DialogHandle dialog;
        private readonly CompHandle dialogContent;
        /// <summary>
        /// Stays null unless a CreateResult external command is applied, so cancelling or closing
        /// the window yields null.
        /// </summary>
        private ClipDataFormat resultOrNull;
        private readonly Model enabled;
        /// <summary>
        /// Starts as an empty proc and is replaced with the format list's focus transfer while
        /// createFormats runs. It must be set before the constructor passes it to the dialog.
        /// </summary>
        private Proc initialFocusTransfer;

        private PasteDialog(ParentComp parentComp, CompsFactory cFactory, ui.lang.Dictionary dictionary, AvailableClipDataFormats formats, ProcDispatcher uiThread) {
            PasteDialog _this = this;
            this.parentComp = parentComp;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            // One always-true model shared by the OK action and the format list.
            enabled = new ConstModel(java.lang.Boolean.TRUE);
            initialFocusTransfer = CompsHelper.EMPTY_PROC;

            // Order matters here. uiM reads invoker.getModel(), so the invoker must exist first.
            // The list built inside createDialogContent reads both formatM and uiM, so both must
            // exist before that call.
            PasteDialogState initState = _this.createInitState(formats);
            invoker = new NianioInvoker(initState, _this.createNianio(), uiThread);
            formatM = _this.createFormatListModel(formats);
            uiM = _this.createUIModel();
            resultOrNull = null;

            // Created ahead of the content so the same handle can be placed in the buttons panel
            // and also registered as the default button.
            CompHandle okButton = _this.createOKButton();
            dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getPasteDialog()));
            dialogContent = _this.createDialogContent(okButton);
            // Runs after createDialogContent, because that call is what replaces
            // initialFocusTransfer with the list's focus transfer.
            dialog.setFocusTransfer(initialFocusTransfer);
            dialog.setCompWithDefaultButton(dialogContent.getComp(), okButton.getComp(), (Comp)null);
            dialog.setCloseHandler(_this.createCloseHandler());
        }

        private PasteDialogState createInitState(AvailableClipDataFormats formats) {
            // The first format is the initial choice; tryShow never builds a dialog for an empty
            // list, so index 0 exists.
            return PasteDialogState.create(formats.get(0));
        }

        /// <summary>
        /// Copies the formats into a fixed array, which serves as the list's item model. For three
        /// formats the array holds those three, in the same order.
        /// </summary>
        private Model createFormatListModel(AvailableClipDataFormats formats) {
            int count = formats.size();
            object[] items = new object[count];
            for (int i = 0; i < count; i++)
                items[i] = formats.get(i);

            return new ConstModel(items);
        }

        private CachedModel createUIModel() {
            // Maps every new dialog state to its PasteDialogInputs and caches the value, comparing
            // by equality.
            return new CachedModel(new FilterModel(invoker.getModel(), new UIFilter(this)), Comparators.getEqualsComparator());
        }

        private CloseHandler createCloseHandler() {
            return new DialogCloseHandler(this);
        }

        private CompHandle createDialogContent(CompHandle okButton) {
            PasteDialog _this = this;
            Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
            // The row arguments go 0–1, 1–2 and 2–3, stacking the header, the format list and the
            // buttons vertically.
            panel.add(_this.createHeader(), NewGridLayout.createConstrain(0, 1, 0, 1, Insets.create(0, 0, 0, 0), 1d, 1d, GridCellAlignment.createStretch(), GridCellAlignment.createStretch()));
            panel.add(_this.createFormats(), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.MAIN_PANEL_MARGINS));
            panel.add(_this.createButtonsPanel(okButton), NewGridLayout.createConstrain(0, 1, 2, 3, Insets.create(0, 0, 0, 0), 1d, 1d, NewGridLayout.END, NewGridLayout.STRETCH));
            return panel.getHandle();
        }

        private CompHandle createHeader() {
            Panel panel = FrameworkCreator.createHeader(new NewGridLayout());
            ConstModel backgroundM = new ConstModel(Color.createColor(RGB.create(255, 255, 255)));
            ConstModel foregroundM = new ConstModel(ColorHelper.BLACK);
            ConstModel textM = new ConstModel(dictionary.get(HeaderDictLabelKeys.getPasteDialogPrompt()).get());
            CompHandle label = cFactory.createRichTextLabel(-1, foregroundM, backgroundM, false, textM, (CharGraphicUnit)null, false);
            panel.add(label, NewGridLayout.createConstrain(0, 1, 0, 1));
            return panel.getHandle();
        }

        private CompHandle createFormatsLabel() {
            return cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getPasteDialogFormats()));
        }

        private CompHandle createFormats() {
            PasteDialog _this = this;
            Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
            panel.add(_this.createFormatsLabel(), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
            CompHandle formatList = _this.createFormatList();
            // Side effect: records the list's focus transfer so the dialog can focus the list when
            // it opens.
            initialFocusTransfer = formatList.getFocusTransfer();
            panel.add(formatList, NewGridLayout.createConstrain(0, 1, 1, 2));
            return panel.getHandle();
        }

        private CompHandle createButtonsPanel(CompHandle okButton) {
            PasteDialog _this = this;
            // The 12-unit margin is applied on three sides, with one inset left at zero.
            int margin = 12;
            Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(0, margin, margin, margin), new ButtonsLayout());
            panel.add(okButton, ImmOption.createNone());
            Action cancelAction = new Action(_this.createCancelButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getCancel()), CompsHelper.MODEL_TRUE, (Model)null);
            CompHandle cancelButton = cFactory.createButton(cancelAction, CompsHelper.EMPTY_PROC);
            panel.add(cancelButton, ImmOption.createNone());
            return panel.getHandle();
        }

        private Proc createCancelButtonPressedProc() {
            return new CancelButtonPressedProc(this);
        }

        private CompHandle createOKButton() {
            PasteDialog _this = this;
            Action okAction = new Action(_this.createOkButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getOk()), enabled, (Model)null);
            return cFactory.createButton(okAction, CompsHelper.EMPTY_PROC);
        }

        private Proc createOkButtonPressedProc() {
            return new OkButtonPressedProc(this);
        }

        private NianioInvoker.Nianio createNianio() {
            return new PasteNianio(this);
        }

        /// <summary>
        /// Commands are applied in the order they were posted. After OK, the result is stored
        /// before the dialog closes. Any unrecognised command kind throws.
        /// </summary>
        private void applyExternal(PasteExtCmds extCmds) {
            PasteDialog _this = this;
            for (int i = 0; i < extCmds.size(); i++) {
                PasteExtCmd extCmd = extCmds.get(i);
                if (extCmd.isCloseDialogExtCmd())
                    _this.doClose();
                else if (extCmd.isCreateResultExtCmd())
                    resultOrNull = extCmd.asCreateResultExtCmd();
                else
                    throw Err.errM(extCmd);
            }
        }

        /// <summary>
        /// Closes the dialog first, then disposes the content component tree.
        /// </summary>
        private void doClose() {
            dialog.close();
            dialogContent.dispose();
        }

        private CompHandle createFormatList() {
            ArgProc selectProc = new FormatSelectedProc(this);
            ListFilter listFilter = new FormatListFilter(this);
            Model selectedM = new CachedModel(new FilterModel(uiM, new SelectedFormatFilter(this)), Comparators.getEqualsComparator());
            ListAction listAction = new ListAction(selectProc, enabled, selectedM, formatM, listFilter);
            // The list is sized to 4 rows by 23 characters and has an empty context menu.
            return cFactory.createList(RowGraphicUnit.create(4), CharGraphicUnit.create(23), listAction, new Menu(Menu.ItemArray.ZERO));
        }

        /// <summary>
        /// With no formats, returns null at once without building or showing a dialog.
        /// </summary>
        public static ClipDataFormat tryShow(ParentComp parentComp, CompsFactory cFactory, ui.lang.Dictionary dictionary, AvailableClipDataFormats formats, ProcDispatcher uiThread) {
            ClipDataFormat result;

            if (formats.size() == 0)
                result = null;
            else {
                PasteDialog _this = new PasteDialog(parentComp, cFactory, dictionary, formats, uiThread);
                result = _this.tryDoShow();
            }

            return result;
        }

        /// <summary>
        /// The open command is queued before the modal dialog is shown. The result is read only
        /// after showModal returns.
        /// </summary>
        private ClipDataFormat tryDoShow() {
            PasteDialog _this = this;
            _this.doPost(PasteCmd.createOpenCmd());
            dialog.showModal(parentComp, true);
            return resultOrNull;
        }

        private void doPost(PasteCmd cmd) {
            invoker.post(cmd);
        }

        private class UIFilter : Filter {
            private readonly PasteDialog owner;

            public UIFilter(PasteDialog owner) {
                this.owner = owner;
            }

            public virtual object filter(object o) {
                return PasteCommandInvoker.getUI((PasteDialogState)o);
            }
        }

        private class DialogCloseHandler : CloseHandler {
            private readonly PasteDialog owner;

            public DialogCloseHandler(PasteDialog owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Does not close the window itself. It posts a close command, which ends in a
            /// CloseDialog external command and doClose, and returns false.
            /// </summary>
            public virtual bool close() {
                owner.doPost(PasteCmd.createCloseCmd());
                return false;
            }
        }

        private class CancelButtonPressedProc : Proc {
            private readonly PasteDialog owner;

            public CancelButtonPressedProc(PasteDialog owner) {
                this.owner = owner;
            }

            public virtual void run() {
                owner.doPost(PasteCmd.createCancelPressedCmd());
            }
        }

        private class OkButtonPressedProc : Proc {
            private readonly PasteDialog owner;

            public OkButtonPressedProc(PasteDialog owner) {
                this.owner = owner;
            }

            public virtual void run() {
                owner.doPost(PasteCmd.createOkPressedCmd());
            }
        }

        private class PasteNianio : NianioInvoker.Nianio {
            private readonly PasteDialog owner;

            public PasteNianio(PasteDialog owner) {
                this.owner = owner;
            }

            public virtual NianioInvoker.NianioInvResult invoke(object subject, object cmd) {
                // Each command gets a fresh PasteCommandInvoker bound to the current state. The
                // new state and the external commands it collected are returned together to the
                // invoker.
                PasteCmd.InvokerST invokerST = PasteCmd.InvokerST.create((PasteDialogState)subject, new PasteCommandInvoker());
                invokerST.getIntf().invoke((PasteCmd)cmd);
                return new NianioInvoker.NianioInvResult(invokerST.getResult(), invokerST.getExternalCmds());
            }

            public virtual void applyExternal(object extCmds) {
                owner.applyExternal((PasteExtCmds)extCmds);
            }
        }

        private class FormatSelectedProc : ArgProc {
            private readonly PasteDialog owner;

            public FormatSelectedProc(PasteDialog owner) {
                this.owner = owner;
            }

            /// <summary>
            /// An empty selection is ignored, a selected value posts a SetFormat command, and any
            /// other option kind throws.
            /// </summary>
            public virtual void run(object o) {
                ObjectOption option = (ObjectOption)o;
                if (option.isNone())
                    return;

                if (option.isValue())
                    owner.doPost(PasteCmd.createSetFormatCmd((ClipDataFormat)option.asValue()));
                else
                    throw Err.errM(option);
            }
        }

        private class FormatListFilter : ListFilter {
            private readonly PasteDialog owner;

            public FormatListFilter(PasteDialog owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Maps each format kind to its dictionary label, for example an HTML format to the
            /// HTML format label. A format of an unhandled kind throws instead of showing a blank
            /// entry.
            /// </summary>
            public virtual ListItem convert(object o) {
                ClipDataFormat format = (ClipDataFormat)o;
                string text = "";
                if (format.isOwn())
                    text = (string)owner.dictionary.get(ControlconstDictLabelKeys.getPasteDialogFormatOwn()).get();
                else if (format.isImage())
                    text = (string)owner.dictionary.get(ControlconstDictLabelKeys.getPasteDialogFormatImage()).get();
                else if (format.isHtml())
                    text = (string)owner.dictionary.get(ControlconstDictLabelKeys.getPasteDialogFormatHtml()).get();
                else if (format.isTxt())
                    text = (string)owner.dictionary.get(ControlconstDictLabelKeys.getPasteDialogFormatTxt()).get();
                else if (format.isRtf())
                    text = (string)owner.dictionary.get(ControlconstDictLabelKeys.getPasteDialogFormatRtf()).get();
                else
                    throw Err.errM(format);

                return ListItem.create(text, (string)null, (string)null, (java.lang.Integer)null);
            }
        }

        private class SelectedFormatFilter : Filter {
            private readonly PasteDialog owner;

            public SelectedFormatFilter(PasteDialog owner) {
                this.owner = owner;
            }

            /// <summary>
            /// The format is always wrapped as a present value, so the list always has one entry
            /// selected.
            /// </summary>
            public virtual object filter(object o) {
                return ObjectOption.createValue(((PasteDialogInputs)o).getFormat());
            }
        }
    }
}
