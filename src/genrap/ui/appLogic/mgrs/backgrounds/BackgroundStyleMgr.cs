/*
 * Opens a dialog for editing a background style and applies the result. The constructor stores its
 * collaborators and builds one Proc, which UI actions can run to call doShowBackgroundStyleDialog.
 * That method reads the current style from backgroundStyleM and gets a modifiable style from the
 * optional getter. It shows an error and stops if it gets none. Otherwise it passes both styles to
 * BackgroundStyleDialog and hands any returned modification to backgroundStyleMM.
 */
using genrap.reportschema.document;
using genrap.logic.intf.types;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.mgrs.backgrounds.intf;
using genrap.ui.appLogic.mgrs.backgrounds.dialogs;
using genrap.logic.intf;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
namespace genrap.ui.appLogic.mgrs.backgrounds{
public class BackgroundStyleMgr{
    private readonly ParentComp parentComp;
    private readonly CompsFactory cFactory;
    private readonly ImageReader iFactory;
    private readonly BrireRelmpsFactory gFactory;
    private readonly FontMS fms;
    /// <summary>
    /// May be null; in that case every dialog request ends in the operation-failed error.
    /// </summary>
    private readonly BackgroundStyleIntf backgroundStyleGetterOrNull;
    private readonly Dictionary dictionary;
    private readonly Model backgroundStyleM;
    private readonly BackgroundStyleMM backgroundStyleMM;
    private readonly ErrorDialog errDialog;
    private readonly ProcDispatcher uiThread;
    private readonly Model userColorM;
    /// <summary>
    /// Built once in the constructor, so every caller shares the same Proc instance bound to this
    /// manager.
    /// </summary>
    public readonly Proc showBackgroundStyleDialogActionProc;
    public BackgroundStyleMgr(ParentComp parentComp, CompsFactory cFactory, ImageReader iFactory, BrireRelmpsFactory gFactory, FontMS fms, BackgroundStyleIntf backgroundStyleGetterOrNull, Model backgroundStyleM, BackgroundStyleMM backgroundStyleMM, ErrorDialog errDialog, Dictionary dictionary, ProcDispatcher uiThread, Model userColorM){
        this.parentComp=parentComp;
        this.cFactory=cFactory;
        this.iFactory=iFactory;
        this.gFactory=gFactory;
        this.fms=fms;
        this.backgroundStyleGetterOrNull=backgroundStyleGetterOrNull;
        this.backgroundStyleM=backgroundStyleM;
        this.backgroundStyleMM=backgroundStyleMM;
        this.errDialog=errDialog;
        this.dictionary=dictionary;
        this.uiThread=uiThread;
        this.userColorM=userColorM;
        this.showBackgroundStyleDialogActionProc=createShowBackgroundStyleDialogProc();
    }
    /// <summary>
    /// Adapter that turns the manager's private dialog method into a Proc that action code can run.
    /// </summary>
    public class ShowBackgroundStyleDialogProc:Proc{
        private readonly BackgroundStyleMgr mgr;
        public virtual void run(){
            mgr.doShowBackgroundStyleDialog();
        }
        public ShowBackgroundStyleDialogProc(BackgroundStyleMgr mgr){
            this.mgr=mgr;
        }
    }

    private Proc createShowBackgroundStyleDialogProc(){
        Proc proc=new BackgroundStyleMgr.ShowBackgroundStyleDialogProc(this);
        return proc;
    }
    /// <summary>
    /// Starting style: a solid fill with a transparent color.
    /// </summary>
    public static LogicBackgroundStyle createInitBackgroundStyle(){
        LogicBackgroundStyle backgroundStyle=LogicBackgroundStyle.create(BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createTransparent()));
        return backgroundStyle;
    }
    private void doShowBackgroundStyleDialog(){
        // The model must hold a LogicBackgroundStyle; any other type throws an
        // InvalidCastException before any dialog opens.
        LogicBackgroundStyle backgroundStyle=(LogicBackgroundStyle)(backgroundStyleM.get());
        BackgroundStyleModify dialogBslModOrNull=null;
        BackgroundStyleIntf backgroundStyleGetter=backgroundStyleGetterOrNull;
        if(backgroundStyleGetter!=null){
            dialogBslModOrNull=backgroundStyleGetter.tryGetBackgroundStyle();
        }
        // Covers both a missing getter and a getter that returns null.
        if(dialogBslModOrNull==null){
            errDialog.showOperationFailed();
            return ;
        }
        // The result replaces the local variable; a null result means nothing is applied.
        dialogBslModOrNull=BackgroundStyleDialog.tryShow(parentComp, cFactory, gFactory, iFactory, fms, errDialog, dialogBslModOrNull, backgroundStyle, backgroundStyleMM, dictionary, uiThread, userColorM);
        if(dialogBslModOrNull!=null){
            BackgroundStyle backgroundStyleMod=dialogBslModOrNull.tryGetMod();
            // A null modification means there is nothing to pass on, so backgroundStyleMM is left
            // unchanged.
            if(backgroundStyleMod!=null){
                backgroundStyleMM.modifyBackgroundStyle(backgroundStyleMod);
            }
        }
    }
}
}
