/*
 * Creates the logic-layer implementations behind their interfaces, so callers get a LogicIntf or
 * PrintIntf without naming the concrete classes.
 */
using FontMS=genrap.logic.intf.FontMS;
using LogicIntf=genrap.logic.intf.LogicIntf;
using ERSchema=genrap.odl.intf.types.erschema.ERSchema;
using PrintIntf=genrap.logic.intf.PrintIntf;

using LogicImpl=genrap.logic.impl.LogicImpl;
using PrintImpl=genrap.logic.impl.PrintImpl;

namespace genrap.logic.internalfactory {
    public class InternalLogicFactory {
        
        /// <summary>
        /// Each call returns a new LogicImpl over the given fontms and ER schema; nothing is
        /// cached.
        /// </summary>
        public static genrap.logic.intf.LogicIntf createFunc
                (genrap.logic.intf.FontMS fontms, genrap.odl.intf.types.erschema.ERSchema er) {
            genrap.logic.intf.LogicIntf result= new LogicImpl(fontms, er);
            return result;
        }
        
        /// <summary>
        /// The print implementation is built from fontms alone.
        /// </summary>
        public static genrap.logic.intf.PrintIntf createPrintFunc
                (genrap.logic.intf.FontMS fontms) {
            genrap.logic.intf.PrintIntf result= new PrintImpl(fontms);
            return result;
        }
        
    }
    
}
