/*
 * Shows a modal dialog that collects RTF file options: a file path and two check-box flags. It
 * returns the chosen options, or null. Every user action becomes an RTFOptionsCmd posted to a
 * NianioInvoker. The invoker runs the command against an RTFOptionsDialogState through
 * RTFOptionsCommandInvoker and gets back a new state plus a list of external commands. The state
 * is filtered into dialog inputs that drive the header text and colour, the path box and whether
 * OK is enabled. The external commands are applied back here to close the dialog, store the
 * result, open a file chooser or set the check boxes; tryShow ties this together.
 */
namespace genrap.ui.appLogic.mgrs.operations
{
    using System;
    using System.ComponentModel;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using ocean.models;
    using genrap.lang.helpers;
    using genrap.ui.compLib.types;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.ui.appLogic.mgrs.operations;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.layouts;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.lang;
    using Action = genrap.ui.compLib.@base.Action;
    
    /// <summary>
    /// One instance serves one showing of the dialog. Its nested Filter classes turn state into
    /// display values, and its Proc classes turn UI events into posted commands; each keeps a
    /// reference to this instance.
    /// </summary>
    public class RTFComplexOptionsDialog 
    {
        
        /// <summary>
        /// Holds the dialog state. Every command from this class reaches that state through doPost
        /// into this invoker, and the results come back through DialogNianio.
        /// </summary>
        private  readonly NianioInvoker invoker;
        
        /// <summary>
        /// State model mapped by UIModelFilter to RTFOptionsDialogInputs. The header, path box and
        /// OK button models are all filtered from it, so it must be built before any of them.
        /// </summary>
        private  readonly Model uiM;

        private readonly ParentComp parentComp;
        
        private readonly CompsFactory cFactory;
        
        private readonly Dictionary dictionary;
        
        private readonly DialogHandle dialog;
        
        private readonly CompHandle dialogContent;
        
        /// <summary>
        /// Assigned only when applyExternal receives a create-result command. If the dialog ends
        /// without one, it stays null, and tryDoShow returns that null.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.RTFComplexOptions resultOrNull;
        
        /// <summary>
        /// Constant true shared by the path box, the browse button and both check boxes, which are
        /// never disabled.
        /// </summary>
        private  readonly Model enabled = new ConstModel(java.lang.Boolean.TRUE);
        
        /// <summary>
        /// Replaced by the path text box's focus transfer while the options panel is built. Until
        /// then it is the empty proc.
        /// </summary>
        private Proc initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;

        /// <summary>
        /// Checked state of the compatibility check box. It starts false and changes only when
        /// applyExternal receives a set-wmf command; it is not read from the dialog state.
        /// </summary>
        private readonly SimpleModel wmfSM = new SimpleModel(genrap.ui.framework.types.BoolOption.createFalse());
        
        /// <summary>
        /// Checked state of the high-resolution check box. It starts true and, like wmfSM, is set
        /// only from a set-high-res external command.
        /// </summary>
        private readonly SimpleModel highResSM = new SimpleModel(genrap.ui.framework.types.BoolOption.createTrue());

        /// <summary>
        /// The order follows dependencies. The invoker must exist before createUIModel reads its
        /// model. uiM must exist before the OK button and content filter it. createDialogContent
        /// must run before setFocusTransfer, because building the options panel is what assigns
        /// initialFocusTransfer; reversing them would give the dialog the empty proc.
        /// </summary>
        private RTFComplexOptionsDialog(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary, string fileName, ProcDispatcher uiThread) 
        {
            
            this.parentComp = parentComp;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            RTFOptionsDialogState initState = this.createInitState(fileName);
            this.invoker = new NianioInvoker(initState, this.createNianio(), uiThread);
            this.uiM = this.createUIModel();
            resultOrNull = null;
            // Built before the content because the same handle is placed in the buttons panel and
            // also registered as the dialog's default button.
            CompHandle okButton = this.createOKButton();
            this.dialog = cFactory.createDialog(dictionary.@get(TitleDictLabelKeys.getRtfDialog()));
            dialogContent = this.createDialogContent(okButton);
            this.dialog.setFocusTransfer(initialFocusTransfer);
            this.dialog.setCompWithDefaultButton(dialogContent.getComp(), okButton.getComp(), null);
            // A title-bar close is reported as a posted close command instead of closing directly
            // here.
            this.dialog.setCloseHandler(this.createCloseHandler());

        }
        
        /// <summary>
        /// Starts the state from the caller's file name with the flags true and false. The
        /// check-box models are initialised separately in their field declarations.
        /// </summary>
        private RTFOptionsDialogState createInitState(string fileName) 
        {
            
            return RTFOptionsDialogState.create(RTFComplexOptions.create(fileName, true, false));

        }
        
        /// <summary>
        /// Each state the invoker publishes passes through UIModelFilter. The CachedModel wrapper
        /// compares successive values with the equality comparator.
        /// </summary>
        private CachedModel createUIModel() 
        {
            
            return new CachedModel(new FilterModel(this.invoker.getModel(), new UIModelFilter(this)), Comparators.getEqualsComparator());

        }
        
        private CloseHandler createCloseHandler() 
        {
            
            return new DialogCloseHandler(this);

        }
        
        /// <summary>
        /// The constraint index pairs put the header, the options panel and the buttons panel in
        /// three successive rows of one column. Only the options row uses the main panel margins.
        /// </summary>
        private CompHandle createDialogContent(CompHandle okButton) 
        {
            
            Panel result = FrameworkCreator.createPanel(new NewGridLayout());
            result.add(this.createHeader(), NewGridLayout.createConstrain(0, 1, 0, 1, Insets.create(0, 0, 0, 0), 1.0, 1.0, GridCellAlignment.createStretch(), GridCellAlignment.createStretch()));
            result.add(this.createOptionsPanel(), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.MAIN_PANEL_MARGINS));
            // The buttons row uses END and STRETCH alignment, where the header row stretches both
            // ways.
            result.add(this.createButtonsPanel(okButton), NewGridLayout.createConstrain(0, 1, 2, 3, Insets.create(0, 0, 0, 0), 1.0, 1.0, NewGridLayout.END, NewGridLayout.STRETCH));
            return result.getHandle();

        }
        
        private CompHandle createHeader() 
        {
            
            Panel rootW = FrameworkCreator.createHeader(new NewGridLayout());
            // The header background is fixed white; only the foreground colour and the text follow
            // the dialog state.
            ConstModel headerColorM = new ConstModel(Color.createColor(RGB.create(255, 255, 255)));
            // Colour and message are filtered separately from uiM, so the header text and its
            // colour both follow the header variant.
            Model headerForeColorM = new CachedModel(new FilterModel(this.uiM, new HeaderForeColorFilter(this)), Comparators.getEqualsComparator());
            Model headerMsgM = new CachedModel(new FilterModel(this.uiM, new HeaderMsgFilter(this)), Comparators.getEqualsComparator());
            CompHandle header = cFactory.createRichTextLabel(-1, headerForeColorM, headerColorM, false, headerMsgM, null, false);
            rootW.add(header, NewGridLayout.createConstrain(0, 1, 0, 1));
            return rootW.getHandle();

        }
        
        /// <summary>
        /// Maps the header variant to dictionary text. Normal shows the dialog heading, and a
        /// blank-path error shows the empty-path warning. Any other variant throws through
        /// Err.errM, so a new variant needs a branch here and in HeaderForeColorFilter.
        /// </summary>
        private object getHeaderMsg(RTFOptionsHeader header) 
        {
            
            object result;
            if (header.isNormal()) {
                result = dictionary.get(HeaderDictLabelKeys.getRtfDialog()).get();
            }
            else if (header.isErrBlankFilePath()) {
                result = dictionary.get(MessageDictLabelKeys.getRtfDialogEmptyWarning()).get();
            }
            else {
                throw Err.errM(header);
            }
            return result;
        }
        
        private CompHandle createRtfFileLabel() 
        {
            
            return cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getRtfField()));

        }
        
        /// <summary>
        /// Row 0 holds the label, the path box and the browse button in three columns. The divider
        /// and each check box span all three columns in rows 1 to 3. Building this panel also has a
        /// side effect: it sets initialFocusTransfer.
        /// </summary>
        private CompHandle createOptionsPanel() 
        {
            
            Panel result = FrameworkCreator.createPanel(new NewGridLayout());
            Insets ins = LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS;
            result.add(this.createRtfFileLabel(), NewGridLayout.createConstrain(0, 1, 0, 1, ins));
            ins = LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS;
            CompHandle rtfFilePath = this.createRtfFilePathTextBox();
            // This assignment is why the constructor applies the focus transfer only after
            // createDialogContent returns.
            this.initialFocusTransfer = rtfFilePath.getFocusTransfer();
            result.add(rtfFilePath, NewGridLayout.createConstrain(1, 2, 0, 1, ins));
            // Only the right inset is changed to 5 for the last column; the same is done for both
            // check boxes.
            ins = LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS.setRight(5);
            result.add(this.createRtfFilePathBrowseButton(), NewGridLayout.createConstrain(2, 3, 0, 1, ins));
            ins = LayoutConstsFunc.DIVIDER_INSETS;
            result.add(cFactory.createDivider(dictionary.get(LabelDictLabelKeys.getOptions())), NewGridLayout.createConstrain(0, 3, 1, 2, ins));
            ins = LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_ZERO_INSETS.setRight(5);
            result.add(this.createWmfCheckBox(), NewGridLayout.createConstrain(0, 3, 2, 3, ins));
            ins = LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS.setRight(5);
            result.add(this.createHighResCheckBox(), NewGridLayout.createConstrain(0, 3, 3, 4, ins));
            return result.getHandle();

        }
        
        private CompHandle createWmfCheckBox() 
        {
            
            // The box shows wmfSM rather than a value filtered from the state. A click posts a
            // set-wmf command with no value, and the shown tick changes only when the matching
            // external command comes back.
            Action allowWmfA = new Action(this.createWmfCheckedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getAllowedMswordpadCompatibility()), enabled, wmfSM.getModel());
            return cFactory.createCheckBox(allowWmfA, CompsHelper.EMPTY_PROC);

        }
        
        private CompHandle createHighResCheckBox() 
        {
            
            // Same arrangement as the wmf box, driven by highResSM and the set-high-res command.
            Action allowHighResA = new Action(this.createHighResCheckedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getAllowedHighResPics()), enabled, highResSM.getModel());
            return cFactory.createCheckBox(allowHighResA, CompsHelper.EMPTY_PROC);

        }
        
        private CompHandle createRtfFilePathBrowseButton() 
        {

            // Pressing the button only posts a request; the file chooser is opened later by
            // applyExternal when the state answers with a browse command. The last argument is
            // null because a plain button has no checked state.
            Action result = new Action(
                this.createBrowseButtonPressedProc(),
                ImageOption.createNone(),
                Shortcut.createNone(),
                dictionary.get(ButtonDictLabelKeys.getBackgroundDialogWallpaperBrowse()),
                enabled,
                null
            );

            return cFactory.createButton(result, CompsHelper.EMPTY_PROC);

        }
        
        private Proc createWmfCheckedProc() 
        {
            
            return new WmfCheckedProc(this);

        }
        
        private Proc createHighResCheckedProc() 
        {
            
            return new HighResCheckedProc(this);

        }
        
        private Proc createBrowseButtonPressedProc() 
        {
            
            return new BrowseButtonPressedProc(this);

        }
        
        /// <summary>
        /// The text shown comes from FilePathFilter, and every edit posts a set-file-name command
        /// carrying the edited string. The box starts at the ROW_1 minimum width and 25 characters.
        /// </summary>
        private CompHandle createRtfFilePathTextBox() 
        {
            
            Model modelFilePath = new CachedModel(new FilterModel(this.uiM, new FilePathFilter(this)), Comparators.getEqualsComparator());
            ArgProc onEditedFilePath = new FilePathEditedProc(this);
            RowGraphicUnit minWidth = genrap.ui.appLogic.helpers.UnitHelper.ROW_1;
            return cFactory.createRichTextBox(minWidth, CharGraphicUnit.create(25), modelFilePath, onEditedFilePath, enabled, null, false).getHandle();

        }
        
        private CompHandle createButtonsPanel(CompHandle okButton) 
        {
            
            // A border of 12 is applied to three sides, with zero on the first side of
            // Insets.create.
            int border = 12;
            
            Panel result = FrameworkCreator.createPanelWithInsets(Insets.create(0, border, border, border), new ButtonsLayout());
            result.add(okButton, ImmOption.createNone());
            // Cancel uses MODEL_TRUE, so it stays enabled even when OK is disabled.
            Action cancelA = new Action(this.createCancelButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getCancel()), CompsHelper.MODEL_TRUE, null);
            result.add(cFactory.createButton(cancelA, CompsHelper.EMPTY_PROC), ImmOption.createNone());
            return result.getHandle();

        }
        
        private Proc createCancelButtonPressedProc() 
        {
            
            return new CancelButtonPressedProc(this);

        }
        
        private CompHandle createOKButton() 
        {
            
            // OK's enabled flag follows getOkEnabled of the current inputs.
            Model okButtonEnabledM = new CachedModel(new FilterModel(this.uiM, new OkButtonEnabledFilter(this)), Comparators.getEqualsComparator());
            Action okA = new Action(this.createOkButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getOk()), okButtonEnabledM, null);
            return cFactory.createButton(okA, CompsHelper.EMPTY_PROC);

        }
        
        private Proc createOkButtonPressedProc() 
        {
            
            return new OkButtonPressedProc(this);

        }
        
        private NianioInvoker.Nianio createNianio() 
        {
            
            return new DialogNianio(this);

        }
        
        /// <summary>
        /// Commands run in list order. For example, a list holding create-result and then close
        /// stores the options before closing. An unknown kind throws through Err.errM, after any
        /// earlier commands in the same list have already taken effect.
        /// </summary>
        private void applyExternal(RTFOptionsExtCmds extCmds) 
        {
            
            for (int i = 0; i < extCmds.size(); i++) {
                RTFOptionsExtCmd extCmd = extCmds.get(i);
                if (extCmd.isCloseDialogExtCmd()) {
                    this.doClose();
                }
                else if (extCmd.isCreateResultExtCmd()) {
                    // The command's payload is stored as the result that tryDoShow returns.
                    resultOrNull = extCmd.asCreateResultExtCmd();
                }
                else if (extCmd.isBrowseFilePathExtCmd()) {
                    this.doBrowseFile();
                }
                else if (extCmd.isSetHighResExtCmd()) {
                    // BoolOptionHelper turns the command's boolean into the BoolOption the
                    // check-box model holds.
                    highResSM.@set(BoolOptionHelper.getOption(extCmd.asSetHighResExtCmd()));
                }
                else if (extCmd.isSetWmfExtCmd()) {
                    wmfSM.@set(BoolOptionHelper.getOption(extCmd.asSetWmfExtCmd()));
                }
                else {
                    throw Err.errM(extCmd);
                }
            }

        }
        
        /// <summary>
        /// Opens a save-file chooser in the current directory, restricted to the .rtf extension. A
        /// chosen path is posted as the same set-file-name command that typing produces. Cancel
        /// changes nothing, and a security exception shows a warning box. Any other result kind
        /// throws.
        /// </summary>
        private void doBrowseFile() 
        {

            ExtensionFilter extFilter = FileHelper.createSingleExtFilter((string) dictionary.get(OtherlabelDictLabelKeys.getRtfFileFilterDescr()).get(), "rtf");
            FileDialogResult res = cFactory.showSaveFileDialog(parentComp, FSPath.create("./"), extFilter, this.dictionary, "rtf", this.createQuestionMsgBox());
            if (res.isOK()) {
                this.doPost(RTFOptionsCmd.createSetFileNameCmd(res.asOK().getPath()));
            }
            else if (res.isCANCEL()) {
            }
            else if (res.isSecurityException()) {
                MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
            }
            else {
                throw Err.errM(res);
            }

        }
        
        private QuestionMsgBox createQuestionMsgBox() 
        {
            
            return MsgBox.getQuestionMsgBox(this.cFactory, this.dictionary);

        }
        
        /// <summary>
        /// Closes the window first, then disposes the content components built in the constructor.
        /// </summary>
        private void doClose() 
        {
            
            dialog.close();
            dialogContent.dispose();

        }
        
        /// <summary>
        /// Builds a fresh dialog for each call, so nothing carries over between showings. The
        /// return value is null unless a create-result command was applied.
        /// </summary>
        public static RTFComplexOptions tryShow(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary, string fileName, ProcDispatcher uiThread) 
        {
            
            RTFComplexOptionsDialog c = new RTFComplexOptionsDialog(parentComp, cFactory, dictionary, fileName, uiThread);
            return c.tryDoShow();

        }
        
        /// <summary>
        /// The open command is posted before showModal, so the state machine handles it before the
        /// user can act. resultOrNull is read after showModal returns.
        /// </summary>
        private RTFComplexOptions tryDoShow() 
        {
            
            this.doPost(RTFOptionsCmd.createOpenCmd());
            dialog.showModal(parentComp, true);
            return resultOrNull;

        }
        
        /// <summary>
        /// The single path by which this class and its nested procs change the dialog state.
        /// </summary>
        private void doPost(RTFOptionsCmd cmd) 
        {
            
            invoker.post(cmd);

        }
        
        #region DetectedJavaConstructs
        /// <summary>
        /// Calls ObjectImpl.clone on this instance before returning the shallow copy from
        /// object.MemberwiseClone.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// The text form comes from ObjectImpl.jloToString rather than the default type name.
        /// </summary>
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
        #endregion

        /// <summary>
        /// Converts each RTFOptionsDialogState into the UI inputs that every other filter casts its
        /// argument to. Any other value fails the cast.
        /// </summary>
        public class UIModelFilter : Filter 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual object filter(object o) 
            {
                
                RTFOptionsDialogState st = (RTFOptionsDialogState) o;
                return RTFOptionsCommandInvoker.getUI(st);

            }

            public UIModelFilter(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Sends a title-bar close through the same command path as the buttons, so the state
        /// machine sees it.
        /// </summary>
        public class DialogCloseHandler : CloseHandler 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual bool close() 
            {
                
                this.outer.doPost(RTFOptionsCmd.createCloseCmd());
                // don't intercept closing by the dialog title-bar's [x]
                return false;

            }

            public DialogCloseHandler(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Black for the normal header and red for the blank-path error; any other variant throws.
        /// It must stay in step with getHeaderMsg.
        /// </summary>
        public class HeaderForeColorFilter : Filter 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual object filter(object o) 
            {
                
                RTFOptionsHeader header = ((RTFOptionsDialogInputs) o).getHeader();
                object result;
                if (header.isNormal()) {
                    result = ColorHelper.BLACK;
                }
                else if (header.isErrBlankFilePath()) {
                    result = ColorHelper.RED;
                }
                else {
                    throw Err.errM(header);
                }
                return result;

            }

            public HeaderForeColorFilter(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Pulls the header variant out of the inputs and leaves the text choice to getHeaderMsg.
        /// </summary>
        public class HeaderMsgFilter : Filter 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual object filter(object o) 
            {
                
                RTFOptionsHeader header = ((RTFOptionsDialogInputs) o).getHeader();
                return this.outer.getHeaderMsg(header);

            }

            public HeaderMsgFilter(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Posts set-wmf without a value. The check box's tick is updated only when the resulting
        /// external command sets wmfSM.
        /// </summary>
        public class WmfCheckedProc : Proc 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual void run() 
            {
                
                this.outer.doPost(RTFOptionsCmd.createSetWmf());

            }

            public WmfCheckedProc(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Posts set-high-res without a value. highResSM, and so the tick, changes only when the
        /// external command comes back.
        /// </summary>
        public class HighResCheckedProc : Proc 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual void run() 
            {
                
                this.outer.doPost(RTFOptionsCmd.createSetHighRes());

            }

            public HighResCheckedProc(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Requests browsing instead of showing the chooser. doBrowseFile runs only if the state
        /// answers with a browse command.
        /// </summary>
        public class BrowseButtonPressedProc : Proc 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual void run() 
            {
                
                this.outer.doPost(RTFOptionsCmd.createRequestBrowseFilePath());

            }

            public BrowseButtonPressedProc(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Supplies the text box with the file name held in the current inputs, so a path chosen by
        /// browsing shows up in the box.
        /// </summary>
        public class FilePathFilter : Filter 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual object filter(object o) 
            {
                
                return ((RTFOptionsDialogInputs) o).getFileName();

            }

            public FilePathFilter(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// The edited value is cast to string; a non-string argument throws an invalid cast.
        /// </summary>
        public class FilePathEditedProc : ArgProc 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual void run(object param) 
            {
                
                string filePath = (string) param;
                this.outer.doPost(RTFOptionsCmd.createSetFileNameCmd(filePath));

            }

            public FilePathEditedProc(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Only posts cancel-pressed. Whether the dialog closes, and with what result, is decided
        /// by the command handling and its external commands.
        /// </summary>
        public class CancelButtonPressedProc : Proc 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual void run() 
            {
                
                this.outer.doPost(RTFOptionsCmd.createCancelPressedCmd());

            }

            public CancelButtonPressedProc(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Converts the inputs' boolean OK flag into a java.lang.Boolean for the OK action's
        /// enabled model.
        /// </summary>
        public class OkButtonEnabledFilter : Filter 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual object filter(object o) 
            {
                
                return ((RTFOptionsDialogInputs) o).getOkEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;

            }

            public OkButtonEnabledFilter(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Posts ok-pressed. The result is stored, and the dialog closed, only through the external
        /// commands this produces.
        /// </summary>
        public class OkButtonPressedProc : Proc 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual void run() 
            {
                
                this.outer.doPost(RTFOptionsCmd.createOkPressedCmd());

            }

            public OkButtonPressedProc(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }

        /// <summary>
        /// Adapter the invoker calls for every posted command. invoke computes the new state, and
        /// applyExternal hands the side effects back to the dialog.
        /// </summary>
        public class DialogNianio : NianioInvoker.Nianio 
        {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RTFComplexOptionsDialog outer;

            public virtual NianioInvoker.NianioInvResult invoke(object subject, object cmd) 
            {
                
                RTFOptionsDialogState subj = (RTFOptionsDialogState) subject;
                // A new RTFOptionsCommandInvoker and InvokerST are created for every command, so
                // no handling state survives between calls apart from the returned dialog state.
                RTFOptionsCmd.InvokerST st = RTFOptionsCmd.InvokerST.create(subj, new RTFOptionsCommandInvoker());
                RTFOptionsCmd cmdO = (RTFOptionsCmd) cmd;
                st.getIntf().invoke(cmdO);
                // Pairs the updated state with the external commands produced by this one command.
                return new NianioInvoker.NianioInvResult(st.getResult(), st.getExternalCmds());

            }

            public virtual void applyExternal(object extCmds) 
            {
                
                // The cast requires the list that invoke returned; the commands are then applied
                // in RTFComplexOptionsDialog.applyExternal.
                this.outer.applyExternal((RTFOptionsExtCmds) extCmds);

            }

            public DialogNianio(RTFComplexOptionsDialog outer) 
            {
                this.outer = outer;

            }

            #region DetectedJavaConstructs
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            #endregion

        }
    }
}
