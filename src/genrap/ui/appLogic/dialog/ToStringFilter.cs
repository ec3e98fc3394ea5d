/*
 * Extends ListFilter with two conversions of an arbitrary object: one to a display string and one
 * to a ListItem.
 */
namespace genrap.ui.appLogic.dialog {
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces(new string[] {
            "genrap/ui/compLib/base/ListFilter"})]
    public interface ToStringFilter : genrap.ui.compLib.@base.ListFilter {
        
        string makeString(object o);
        
        genrap.ui.compLib.types.ListItem convert(object o);
    }
}
