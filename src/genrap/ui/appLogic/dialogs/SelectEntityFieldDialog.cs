/*
 * Returns the selected fields of a named entity, with four boolean options that the implementation
 * interprets.
 */
namespace genrap.ui.appLogic.dialogs {
    using com.ms.vjsharp.cor;
    using genrap.reportschema.clipboard;
    
    
    [JavaInterface()]
    public interface SelectEntityFieldDialog {
        
        SelectedEntityFieldArray tryGetSelectEntityFieldsDialog(string entityName, bool save, bool special, bool cropToUFN, bool favourites);
    }
}
