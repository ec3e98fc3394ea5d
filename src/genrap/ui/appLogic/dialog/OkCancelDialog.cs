/*
 * Builds and shows a modal dialog that stacks a DialogEngine's header and content panels above a
 * button row with OK, an optional Cancel and optional caller-supplied left buttons, then returns a
 * DialogResult describing how it closed. Each static show method creates a new instance: the
 * constructor builds the dialog, the OK button and the panel tree, and showModal then shows the
 * dialog, disposes the main panel and the engine, and returns the result. The result field starts
 * at a default value, and doClose overwrites it when OK or Cancel is pressed. OK first asks the
 * close handler and closes only if it returns true, while Cancel closes without asking.
 */
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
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
namespace genrap.ui.appLogic.dialog
{
public class OkCancelDialog
{
    
    private readonly CompHandle mainPanel;
    private readonly DialogHandle dialog;
    private readonly CompsFactory cFactory;
    private readonly Dictionary dictionary;
    private readonly CompHandle okButton;
    private readonly DialogEngine engine;
    /// <summary>
    /// When not null, getButtonsPanel places this in the left cell of the button row.
    /// </summary>
    private readonly CompHandle leftButtonsOrNull;
    
    /// <summary>
    /// showModal returns this value; it keeps the constructor's default unless doClose replaces it.
    /// </summary>
    private DialogResult result;
    /// <summary>
    /// OkProc is the only reader: it consults this handler before closing with OK.
    /// </summary>
    private readonly CloseHandler closeHandler;
    
    /// <summary>
    /// With hasCancel false the dialog has OK only and its default result is OK, so it yields OK
    /// however it is closed; with hasCancel true the default is CANCEL.
    /// </summary>
    private OkCancelDialog(CompsFactory cFactory, Model titleM, DialogEngine engine, Dictionary dictionary, CloseHandler closeHandlerOrNull, bool hasCancel, bool resizable, CompHandle leftButtonsOrNull)
    {
        {
            if (closeHandlerOrNull != null)
            {
                closeHandler = closeHandlerOrNull;
            }
            else
            {
                // Without a caller handler, OK always closes, because MyCloseHandler delegates to
                // shouldClose, which returns true.
                closeHandler = new MyCloseHandler(this);
            }
            this.engine = engine;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            // A resizable dialog is created with CompsHelper.EMPTY_ARG_PROC and a 0 by 0 Dim.
            this.dialog = !resizable?cFactory.createDialog(titleM):cFactory.createResizableDialog(titleM, CompsHelper.EMPTY_ARG_PROC, Dim.create(0, 0));
            result = !hasCancel?DialogResult.createOK():DialogResult.createCANCEL();
            // Order matters: getOkButton reads cFactory, dictionary and engine, so they must
            // already be set, and getMainPanel reads okButton and leftButtonsOrNull through
            // getButtonsPanel.
            okButton = getOkButton();
            this.leftButtonsOrNull = leftButtonsOrNull;
            mainPanel = getMainPanel(hasCancel);
            // The window's own close handler here is a new MyCloseHandler, not the caller's
            // handler, which only decides whether OK may close.
            this.dialog.setCloseHandler(new MyCloseHandler(this));
            // With no initial focus transfer from the engine, the OK button is also passed as the
            // third argument; otherwise that argument is null and the engine's transfer is set on
            // the dialog instead.
            if (engine.tryGetInitialFocusTransfer() == null)
            {
                this.dialog.setCompWithDefaultButton(mainPanel.getComp(), okButton.getComp(), okButton.getComp());
            }
            else
            {
                this.dialog.setCompWithDefaultButton(mainPanel.getComp(), okButton.getComp(), null);
                this.dialog.setFocusTransfer(engine.tryGetInitialFocusTransfer());
            }
        }
    }
    
    /// <summary>
    /// This constructor is always non-resizable, has no left buttons and defaults to CANCEL even
    /// when hasCancel is false; the caller's handler both gates OK and becomes the window's close
    /// handler.
    /// </summary>
    public OkCancelDialog(CompsFactory cFactory, Model titleM, DialogEngine engine, Dictionary dictionary, CloseHandler closeHandler, bool hasCancel)
    {
        {
            this.closeHandler = closeHandler;
            this.engine = engine;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.dialog = cFactory.createDialog(titleM);
            result = DialogResult.createCANCEL();
            okButton = getOkButton();
            leftButtonsOrNull = null;
            mainPanel = getMainPanel(hasCancel);
            this.dialog.setCloseHandler(closeHandler);
            if (engine.tryGetInitialFocusTransfer() == null)
            {
                this.dialog.setCompWithDefaultButton(mainPanel.getComp(), okButton.getComp(), okButton.getComp());
            }
            else
            {
                this.dialog.setCompWithDefaultButton(mainPanel.getComp(), okButton.getComp(), null);
                this.dialog.setFocusTransfer(engine.tryGetInitialFocusTransfer());
            }
        }
    }
    
    /// <summary>
    /// Stacks the header, content and button row; the header and button row get 0.0 weights, and
    /// the button row is wrapped in Insets.create(0, 12, 12, 12).
    /// </summary>
    private CompHandle getMainPanel(bool hasCancel)
    {
        Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
        panel.add(engine.getHeaderPanel(), NewGridLayout.createConstrain(0, 1, 0, 1, 0.0, 0.0));
        panel.add(engine.getContentPanel(), NewGridLayout.createConstrain(0, 1, 1, 2));
        panel.add(getButtonsPanel(Insets.create(0, 0, 0, 0), hasCancel), NewGridLayout.createConstrain(0, 1, 2, 3, Insets.create(0, 12, 12, 12), 0.0, 0.0));
        return panel.getHandle();
    }
    
    /// <summary>
    /// Goes through the public constructor, so closeHandler also becomes the window's close
    /// handler.
    /// </summary>
    public static DialogResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, DialogEngine engine, CloseHandler closeHandler, Dictionary dictionary)
    {
        OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, engine, dictionary, closeHandler, true);
        return dialog.showModal(parentComp);
    }
    
    public static DialogResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, DialogContent content, Dictionary dictionary)
    {
        OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, new DialogEngine(cFactory, content), dictionary, null, true, false, null);
        return dialog.showModal(parentComp);
    }
    
    public static DialogResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, DialogContent content, CloseHandler closeHandler, Dictionary dictionary)
    {
        OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, new DialogEngine(cFactory, content), dictionary, closeHandler, true, false, null);
        return dialog.showModal(parentComp);
    }
    
    public static DialogResult showResizable(ParentComp parentComp, CompsFactory cFactory, Model titleM, DialogContent content, Dictionary dictionary)
    {
        OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, new DialogEngine(cFactory, content), dictionary, null, true, true, null);
        return dialog.showModal(parentComp);
    }
    
    /// <summary>
    /// The result is discarded; since hasCancel is false, only an OK button is shown and the result
    /// defaults to OK.
    /// </summary>
    public static void showOkOnly(ParentComp parentComp, CompsFactory cFactory, Model titleM, DialogContent content, Dictionary dictionary)
    {
        OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, new DialogEngine(cFactory, content), dictionary, null, false, false, null);
        dialog.showModal(parentComp);
    }
    
    public static DialogResult showWithLeftButtons(ParentComp parentComp, CompsFactory cFactory, Model titleM, DialogContent content, Dictionary dictionary, CompHandle leftButtons)
    {
        OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, new DialogEngine(cFactory, content), dictionary, null, true, false, leftButtons);
        return dialog.showModal(parentComp);
    }
    
    public static DialogResult showWithLeftButtons(ParentComp parentComp, CompsFactory cFactory, Model titleM, DialogEngine engine, Dictionary dictionary, CloseHandler closeHandler, CompHandle leftButtons)
    {
        OkCancelDialog dialog = new OkCancelDialog(cFactory, titleM, engine, dictionary, closeHandler, true, false, leftButtons);
        return dialog.showModal(parentComp);
    }
    
    /// <summary>
    /// Returns the result that doClose stored, or the constructor's default if the dialog closed
    /// another way; after the dialog returns, mainPanel and the engine are disposed, including an
    /// engine passed in by the caller.
    /// </summary>
    private DialogResult showModal(ParentComp pc)
    {
        this.dialog.showModal(pc, true);
        mainPanel.dispose();
        engine.dispose();
        return result;
    }
    
    private void  doClose(DialogResult result)
    {
        // The result is stored before close so that showModal returns the right value.
        this.result = result;
        this.dialog.close();
    }
    
    private bool  shouldClose()
    {
        return true;
    }
    
    /// <summary>
    /// The only caller passes zero insets. Left buttons go in the outer grid's left cell, and OK
    /// followed by the optional Cancel go in the right cell.
    /// </summary>
    private CompHandle getButtonsPanel(Insets insets, bool hasCancel)
    {
        Panel outPanel = FrameworkCreator.createPanel(new GridLayout());
        Panel panel = FrameworkCreator.createPanelWithInsets(insets, new ButtonsLayout(false));
        CompHandle compHandle = leftButtonsOrNull;
        if (compHandle != null)
        {
            outPanel.add(compHandle, GridLayout.createLocation(GridLocation.createLeft()));
        }
        CompsHelper.addToPanel(panel, okButton);
        if (hasCancel)
        {
            CompsHelper.addToPanel(panel, getCancelButton());
        }
        outPanel.add(panel.getHandle(), GridLayout.createLocation(GridLocation.createRight()));
        return outPanel.getHandle();
    }
    
    private CompHandle getOkButton()
    {
        Proc procOrNull = new OkProc(this);
        // Whether OK is enabled follows the engine's valid getter, and its label comes from the
        // dictionary.
        Action eventAction = new Action(procOrNull, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getOk()), engine.getValidGetter(), null);
        return CompsHelper.createButton(cFactory, eventAction);
    }
    
    private CompHandle getCancelButton()
    {
        Proc procOrNull = new CancelProc(this);
        // A constant TRUE model keeps Cancel always enabled.
        Model validM = new ConstModel(java.lang.Boolean.TRUE);
        Action eventAction = new Action(procOrNull, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getCancel()), validM, null);
        return CompsHelper.createButton(cFactory, eventAction);
    }
    
    private class MyCloseHandler : CloseHandler
    {
        private OkCancelDialog parent;
        
        public MyCloseHandler(OkCancelDialog parent)
        {
            this.parent = parent;
        }
        
        public virtual bool close()
        {
            return parent.shouldClose();
        }
    }
    
    public class OkProc : ocean.common.Proc
    {
        private OkCancelDialog parent;
        
        public virtual void run()
        {
            // If the handler returns false, the dialog stays open and the result is left as it
            // was.
            if (parent.closeHandler.close())
            {
                parent.doClose(DialogResult.createOK());
            }
        }
        
        public OkProc(OkCancelDialog parent)
        {
            this.parent = parent;
        }
    }
    
    public class CancelProc : ocean.common.Proc
    {
        private OkCancelDialog parent;
        
        public virtual void run()
        {
            // Cancel closes without consulting closeHandler.
            parent.doClose(DialogResult.createCANCEL());
        }
        
        public CancelProc(OkCancelDialog parent)
        {
            this.parent = parent;
        }
    }
}
}
