/*
 * Builds and runs a modal message box. The caller's content sits in the center of a grid panel,
 * with a row of buttons built from a MsgBoxButtons list along the bottom. The static show methods
 * build an instance and call showModal, which returns the stored result once the dialog call
 * returns. Each button runs a CloseWithResultProc that calls doClose, which records the button's
 * result and closes the dialog only if the validator accepts it. The constructor must build the
 * buttons panel before asking for the focused button, because getButtonsPanel is what sets
 * defaultButton and focusedButtonOrNull.
 */
namespace genrap.ui.appLogic.dialogs
{
    using genrap.lang.helpers;
    using genrap.ui.appLogic.layouts;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.lang;
    using ocean.common;
    using ocean.models;
    
    
    public class CustomMsgBox
    {
        private readonly Panel mainPanel;

        private readonly DialogHandle dialog;

        private readonly ParentComp parentComp;

        private readonly CompsFactory cFactory;

        private readonly Dictionary dictionary;

        /// <summary>
        /// True only when the button list contains Cancel. It is passed to the dialog's showModal.
        /// </summary>
        private readonly bool escapable;

        /// <summary>
        /// Set in getButtonsPanel to the focus button's handle, or to the first button's handle
        /// when no focus button was given.
        /// </summary>
        private CompHandle defaultButton;

        /// <summary>
        /// Non-null only when a focus button was requested and found in the list.
        /// </summary>
        private CompHandle focusedButtonOrNull;

        /// <summary>
        /// Holds the last result accepted by the validator. It starts as a dialog-cancel result.
        /// </summary>
        private MsgBoxResult result;

        private readonly MsgBoxValidator validator;

        /// <summary>
        /// Callers pass at most one of initialFocusTransferOrNull and focusButtonOrNull; the other
        /// is null. The preferred size is used only when resizeOrNull is given.
        /// </summary>
        private CustomMsgBox(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransferOrNull, MsgBoxButton focusButtonOrNull, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary, bool center, ArgProc resizeOrNull, Dim preffered)
        {
            this.cFactory = cFactory;
            this.parentComp = parentComp;
            this.validator = validator;
            this.dictionary = dictionary;
            // find returns -1 when the button is absent, so a list without Cancel gives false.
            this.escapable = (buttons.find(MsgBoxButton.createCANCEL()) != - 1);
            this.dialog = createDialog(titleM, resizeOrNull, preffered, cFactory);
            // Only doClose replaces this value. Closing the dialog by any other path returns
            // dialog-cancel.
            result = MsgBoxResult.createDialogCancel();
            mainPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new GridLayout());
            addToPanel(mainPanel, content, GridLocation.createCenter());
            // This call fills defaultButton and focusedButtonOrNull, so it must run before
            // tryGetFocusedButton and setCompWithDefaultButton below.
            Panel buttonsPanel = getButtonsPanel(buttons, center, focusButtonOrNull);
            addToPanel(mainPanel, buttonsPanel.getHandle(), GridLocation.createBottom());
            dialog.setCloseHandler(new DialogCloseHandler(this));
            CompHandle focused = tryGetFocusedButton();
            // With no explicit focus button, the dialog gets null for the focused component, while
            // the first button still serves as the default.
            if (focused != null)
            {
                dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), defaultButton.getComp(), focused.getComp());
            }
            else
            {
                dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), defaultButton.getComp(), null);
            }
            dialog.setFocusTransfer(initialFocusTransferOrNull);
        }
        
        /// <summary>
        /// A resize callback selects a resizable dialog that also takes the preferred size. Without
        /// one, a plain dialog is made and the size is ignored.
        /// </summary>
        private static DialogHandle createDialog(Model titleM, ArgProc resizeOrNull, Dim preffered, CompsFactory cFactory)
        {
            DialogHandle dialog;
            if (resizeOrNull == null)
            {
                dialog = cFactory.createDialog(titleM);
            }
            else
            {
                dialog = cFactory.createResizableDialog(titleM, resizeOrNull, preffered);
            }
            return dialog;
        }
        
        private CompHandle tryGetFocusedButton()
        {
            CompHandle ret;
            if (focusedButtonOrNull != null)
            {
                ret = focusedButtonOrNull;
            }
            else
            {
                ret = null;
            }
            return ret;
        }
        
        /// <summary>
        /// Adds to the grid panel at a given region, such as the center or the bottom.
        /// </summary>
        private static void addToPanel(Panel panel, CompHandle handle, GridLocation loc)
        {
            panel.add(handle, GridLayout.createLocation(loc));
        }
        
        /// <summary>
        /// Adds with no layout option, as used for buttons in the ButtonsLayout panel.
        /// </summary>
        private static void addToPanel(Panel panel, CompHandle handle)
        {
            panel.add(handle, ImmOption.createNone());
        }
        
        /// <summary>
        /// Resizable variant with centered buttons and an explicit validator.
        /// </summary>
        public static MsgBoxResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransfer, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary, ArgProc resize, Dim preffered)
        {
            CustomMsgBox box = new CustomMsgBox(parentComp, cFactory, titleM, content, initialFocusTransfer, null, buttons, validator, dictionary, true, resize, preffered);
                    return box.showModal(box.escapable);
        }
        
        /// <summary>
        /// Resizable variant that lets the caller choose button centering.
        /// </summary>
        public static MsgBoxResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransfer, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary, bool center, ArgProc resize, Dim preffered)
        {
            CustomMsgBox box = new CustomMsgBox(parentComp, cFactory, titleM, content, initialFocusTransfer, null, buttons, validator, dictionary, center, resize, preffered);
                    return box.showModal(box.escapable);
        }
        
        public static MsgBoxResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransfer, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary)
        {
                    return doShow(parentComp, cFactory, titleM, content, initialFocusTransfer, buttons, validator, dictionary, true);
        }
        
        public static MsgBoxResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButton focusButton, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary)
        {
                    return doShow(parentComp, cFactory, titleM, content, focusButton, buttons, validator, dictionary, true);
        }
        
        /// <summary>
        /// Non-resizable path: it passes no resize callback and a zero preferred size, so
        /// createDialog builds a plain dialog.
        /// </summary>
        private static MsgBoxResult doShow(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransfer, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary, bool center)
        {
            CustomMsgBox box = new CustomMsgBox(parentComp, cFactory, titleM, content, initialFocusTransfer, null, buttons, validator, dictionary, center, null, Dim.create(0, 0));
                    return box.showModal(box.escapable);
        }
        
        /// <summary>
        /// Same as the other doShow, but focuses a named button instead of running a focus-transfer
        /// proc.
        /// </summary>
        private static MsgBoxResult doShow(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButton focusButton, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary, bool center)
        {
            CustomMsgBox box = new CustomMsgBox(parentComp, cFactory, titleM, content, null, focusButton, buttons, validator, dictionary, center, null, Dim.create(0, 0));
                    return box.showModal(box.escapable);
        }

        /// <summary>
        /// Uses an EmptyMsgBoxValidator in place of a caller-supplied one.
        /// </summary>
        public static MsgBoxResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransfer, MsgBoxButtons buttons, Dictionary dictionary, bool buttonsCenter)
        {
                    return doShow(parentComp, cFactory, titleM, content, initialFocusTransfer, buttons, new EmptyMsgBoxValidator(), dictionary, buttonsCenter);
        }
        
        public static MsgBoxResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButton focusButton, MsgBoxButtons buttons, Dictionary dictionary)
        {
                    return doShow(parentComp, cFactory, titleM, content, focusButton, buttons, new EmptyMsgBoxValidator(), dictionary, true);
        }
        
        /// <summary>
        /// The showAlignedButtons variants pass center as false to the ButtonsLayout; every other
        /// show variant without a centering flag passes true.
        /// </summary>
        public static MsgBoxResult showAlignedButtons(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransfer, MsgBoxButtons buttons, Dictionary dictionary)
        {
                    return doShow(parentComp, cFactory, titleM, content, initialFocusTransfer, buttons, new EmptyMsgBoxValidator(), dictionary, false);
        }
        
        public static MsgBoxResult showAlignedButtons(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, Proc initialFocusTransfer, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary)
        {
                    return doShow(parentComp, cFactory, titleM, content, initialFocusTransfer, buttons, validator, dictionary, false);
        }
        
        public static MsgBoxResult showAlignedButtons(ParentComp parentComp, CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButton focusButton, MsgBoxButtons buttons, Dictionary dictionary)
        {
                    return doShow(parentComp, cFactory, titleM, content, focusButton, buttons, new EmptyMsgBoxValidator(), dictionary, false);
        }

        /// <summary>
        /// After dialog.showModal returns, the main panel is disposed, and the result recorded by
        /// doClose is returned. If no button result was accepted, this is the initial dialog-cancel
        /// result.
        /// </summary>
        private MsgBoxResult showModal(bool escapable)
        {
            dialog.showModal(parentComp, escapable);
            mainPanel.getHandle().dispose();
            return this.result;
        }
        
        /// <summary>
        /// When the validator rejects the result, nothing changes: the dialog stays open and the
        /// stored result is kept.
        /// </summary>
        private void doClose(MsgBoxResult result)
        {
            if (validator.isValid(result))
            {
                this.result = result;
                dialog.close();
            }
        }
        
        /// <summary>
        /// Fails through Err when the list is empty or the focus button is missing. The focus index
        /// picks the default button. Example: with [OK, CANCEL] and focus CANCEL, the index is 1,
        /// so at i=1 Cancel becomes both default and focused. With no focus button, the index is
        /// -1, so at i=0 OK becomes the default and focused stays null.
        /// </summary>
        private Panel getButtonsPanel(MsgBoxButtons buttons, bool center, MsgBoxButton focusButtonOrNull)
        {
            // Top inset that leaves a gap between the content and the button row.
            int insetsTop = 12;
                    Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(insetsTop, 0, 0, 0), new ButtonsLayout(center));
                    int count = buttons.size();
                    Err.ensure(count > 0);
                    int focusButtonIdx;
                    if (focusButtonOrNull != null)
            {
                focusButtonIdx = buttons.find(focusButtonOrNull);
                        if (focusButtonIdx == - 1)
                {
                    Err.err("Button not exist in the buttons list");
                }
            }
            else
            {
                focusButtonIdx = - 1;
            }

            for (int i = 0; i < count;i++)
            {
                MsgBoxButton button = buttons.get(i);
                CompHandle handle;
                // Each known kind takes its label from the dictionary and its result from the
                // matching MsgBoxResult factory. The loop keeps the list order.
                if (button.isOK())
                {
                    handle = getButton(dictionary.get(ButtonDictLabelKeys.getOk()), MsgBoxResult.createOK());
                }
                else if (button.isCANCEL())
                {
                    handle = getButton(dictionary.get(ButtonDictLabelKeys.getCancel()), MsgBoxResult.createCANCEL());
                }
                else if (button.isYES())
                {
                    handle = getButton(dictionary.get(ButtonDictLabelKeys.getYes()), MsgBoxResult.createYES());
                }
                else if (button.isNO())
                {
                    handle = getButton(dictionary.get(ButtonDictLabelKeys.getNo()), MsgBoxResult.createNO());
                }
                else if (button.isAPPLY())
                {
                    handle = getButton(dictionary.get(ButtonDictLabelKeys.getApply()), MsgBoxResult.createAPPLY());
                }
                else
                {
                    // Any button kind other than OK, Cancel, Yes, No or Apply throws.
                    throw Err.errM(button);
                }
                addToPanel(panel, handle);
                // The first branch wins when a focus index is set. The second applies only when
                // there is no focus index, and then only to the first button.
                if (focusButtonIdx == i)
                {
                    defaultButton = handle;
                    focusedButtonOrNull = handle;
                }
                else if (focusButtonIdx == - 1 && i == 0)
                {
                    defaultButton = handle;
                    focusedButtonOrNull = null;
                }
            }
            return panel;
        }
        
        /// <summary>
        /// Wraps the close action in an always-visible Action with no image and no shortcut. The
        /// EmptyProc given to createButton does nothing when run.
        /// </summary>
        private CompHandle getButton(Model labelM, MsgBoxResult buttonResult)
        {
            Proc emptyProc = new CustomMsgBox.EmptyProc(this);
                    Proc actionF = new CustomMsgBox.CloseWithResultProc(this, buttonResult);
                    Model visibleM = new ConstModel(java.lang.Boolean.TRUE);
                    Action action = new Action(actionF, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), labelM, visibleM, null);
                    return cFactory.createButton(action, emptyProc);
        }

        /// <summary>
        /// Its close always returns true and never sets a result. Closing the dialog this way keeps
        /// the dialog-cancel result unless a button result was accepted earlier.
        /// </summary>
        public class DialogCloseHandler : CloseHandler
        {
            private CustomMsgBox owner;
            
            public DialogCloseHandler(CustomMsgBox owner)
            {
                this.owner = owner;
            }
            
            public virtual bool close()
            {
                return true;
            }
        }
        
        public class EmptyProc : Proc
        {
            private CustomMsgBox owner;
            
            public EmptyProc(CustomMsgBox owner)
            {
                this.owner = owner;
            }
            
            /// <summary>
            /// Intentionally does nothing.
            /// </summary>
            public virtual void run()
            {
            }
        }
        
        /// <summary>
        /// Binds one button's result to its owner's doClose, so each button reports its own
        /// MsgBoxResult.
        /// </summary>
        public class CloseWithResultProc : Proc
        {
            private CustomMsgBox owner;
            
            public readonly MsgBoxResult result;
            
            public CloseWithResultProc(CustomMsgBox owner, MsgBoxResult result)
            {
                this.owner = owner;
                this.result = result;
            }
            
            /// <summary>
            /// The dialog closes only if the owner's validator accepts this result.
            /// </summary>
            public virtual void run()
            {
                owner.doClose(result);
            }
        }
    }
}
