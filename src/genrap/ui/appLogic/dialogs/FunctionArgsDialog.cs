/*
 * Obtains argument expressions either for a named function within an extended environment,
 * optionally restricted to constants, or for query function parameters.
 */
namespace genrap.ui.appLogic.dialogs {
    using com.ms.vjsharp.cor;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    
    
    [JavaInterface()]
    public interface FunctionArgsDialog {
        
        ValueExprs tryGetArgs(string functionName, ExtendedEnv dropEnv, bool constsOnly);
        
        ValueExprs tryGetQueryArgs(FunctionParams @params, bool noDialog);
    }
}
