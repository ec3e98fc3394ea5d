/*
 * One step of a Disposable wizard. It links to the next and previous steps and supplies models for
 * whether next, previous and OK are enabled. It also provides header and content component
 * handles, plus an optional initial-focus procedure and an optional step to show after OK.
 */
namespace genrap.ui.appLogic.dialog {
    using com.ms.vjsharp.cor;
    using genrap.ui.framework;
    using ocean.common;
    using ocean.models;
    
    
    [JavaInterfaces(new string[] {
            "ocean/common/Disposable"})]
    public interface WizardStep : ocean.common.Disposable {
        
        WizardStep getNext();
        
        WizardStep getPrev();
        
        ocean.models.Model getNextEnabled();
        
        ocean.models.Model getPrevEnabled();
        
        ocean.models.Model getOkEnabled();
        
        genrap.ui.framework.CompHandle getHeader();
        
        genrap.ui.framework.CompHandle getContent();
        
        ocean.common.Proc tryGetInitialFocusTransfer();
        
        WizardStep tryGetAfterOk();
    }
}
