/*
 * Tries to obtain a barcode description and, separately, an expression string.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using genrap.reportschema.document;
    
    
    [JavaInterface()]
    public interface BarcodeIntf {
        
        genrap.reportschema.document.BarcodeDesc tryGetBarcodeDesc();
        
        string tryGetExprStr();
    }
}
