namespace genrap.ui.appLogic.intf {
    using genrap.logic.intf.types;
    
    
    [JavaInterface()]
    public interface DataRetrieverIntf {
        
        /// <summary>
        /// Fetches all data for the report.
        /// </summary>
        genrap.logic.intf.types.TreeDataOption fetchAllData();
    }
}
