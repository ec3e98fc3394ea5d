/*
 * Shows error dialogs built from title and message models, optionally with a details model, plus a
 * generic operation-failed message.
 */
namespace genrap.ui.appLogic.dialogs {
    using com.ms.vjsharp.cor;
    using ocean.models;
    
    
    [JavaInterface()]
    public interface ErrorDialog {
        
        void show(ocean.models.Model titleM, ocean.models.Model messageM);
        
        void showDetailedError(ocean.models.Model titleM, ocean.models.Model messageM, ocean.models.Model detailsOrNull);
        
        void showOperationFailed();
    }
}
