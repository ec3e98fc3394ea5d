/*
 * Turns a GenrapError plus an underlying exception into a UserError, or either throws or shows it
 * depending on a flag.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using genrap.ui.appLogic.intf.types;
    using ocean.common;
    using System;
    
    
    [JavaInterface()]
    public interface ErrorIntf {
        
        ocean.common.UserError getError(GenrapError error, java.lang.Exception baseException);
        
        void throwOrShow(GenrapError error, java.lang.Exception baseException, bool throwException);
    }
}
