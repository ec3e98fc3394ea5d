/*
 * Exception that carries an ErrorKind describing a type or parser failure found while processing
 * XML, read back with getErrorKind. The static getMsg extracts displayable text from any
 * Throwable.
 */
namespace genrap.ui.host.@base.xml {
    
    using System;
    using genrap.odl.intf.types.datatypes;
    using com.ms.vjsharp.cor;
    
    
    /// <generated/>
    public class SaxCmdException : java.lang.Throwable {
        
        private const long serialVersionUID = 1;
        
        private genrap.odl.intf.types.datatypes.ErrorKind error;
        
        /// <generated/>
        public SaxCmdException(genrap.odl.intf.types.datatypes.ErrorKind msg) {
            this.error = msg;
        }
        
        /// <generated/>
        public static String getMsg(java.lang.Throwable e) {
            // Prefers the localized message and falls back to the plain message. When both are
            // null it returns an empty string, so callers can concatenate the result without a
            // null check.
            String msg = e.getLocalizedMessage();
            if ((msg == null)) {
                msg = e.getMessage();
                if ((msg == null)) {
                    msg = "";
                }
            }
            return msg;
        }
        
        /// <generated/>
        public virtual genrap.odl.intf.types.datatypes.ErrorKind getErrorKind() {
            return this.error;
        }
        
        /// <generated/>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
