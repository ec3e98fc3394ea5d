/*
 * Tries to obtain column widths, along with a maximum column width and a table grid width as
 * lengths.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    
    
    [JavaInterface()]
    public interface ColWidthIntf {
        
        genrap.reportschema.document.RSColsWidth tryGetColWidth();
        
        Length tryGetMaxColWidth();
        
        Length tryGetTableGridWidth();
    }
}
