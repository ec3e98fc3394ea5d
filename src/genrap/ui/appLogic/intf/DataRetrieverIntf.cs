/*
 * Single-method contract that fetches all data as a TreeDataOption.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using genrap.logic.intf.types;
    
    
    [JavaInterface()]
    public interface DataRetrieverIntf {
        
        genrap.logic.intf.types.TreeDataOption fetchAllData();
    }
}
