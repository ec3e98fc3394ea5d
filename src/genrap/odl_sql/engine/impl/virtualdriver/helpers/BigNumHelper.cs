/*
 * Parses a decimal string into an ocean.common.BigNum with tryParseDecimal, passes the result to
 * Err.errN, then returns it.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
    
    
    public class BigNumHelper {
        
        public static ocean.common.BigNum getVal(string bigNum) {
            ocean.common.BigNum result = ocean.common.BigNum.tryParseDecimal(bigNum);
            ocean.common.Err.errN(((object)(result)));
            return result;
        }
        
        public BigNumHelper() {
        }
    }
}
