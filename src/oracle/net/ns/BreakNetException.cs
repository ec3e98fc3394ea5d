/*
 * NetException subtype that NetInputStream throws when a marker packet interrupts reading.
 */
namespace oracle.net.ns {
    
    
    public class BreakNetException : NetException {
        
        public BreakNetException(int arg1) : 
                base(arg1) {
        }
    }
}
