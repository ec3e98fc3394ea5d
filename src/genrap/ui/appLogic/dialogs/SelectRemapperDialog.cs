/*
 * Picks remappers from a given DataRemapperArray and returns them as a SelectedRemapperArray.
 */
namespace genrap.ui.appLogic.dialogs {
    using com.ms.vjsharp.cor;
    using genrap.reportschema;
    
    
    [JavaInterface()]
    public interface SelectRemapperDialog {
        
        SelectedRemapperArray trySelectRemapper(DataRemapperArray remaper);
    }
}
