/*
 * Declares the one callback through which a tree reports a double-clicked node, given as a
 * TreeNodePtr.
 */
using genrap.ui.compLib.types;

namespace genrap.ui.appLogic.ufscomp.ufsproperties {
    
    
    [com.ms.vjsharp.cor.JavaInterface()]
    public interface UFPropertiesTreeMMIntf {
        
        void doubleClick(TreeNodePtr ptr);
    }
}
