/*
 * Handles CLOB attributes of an object type. toDatum passes CLOB values through and reports error
 * 59 for anything else. Decoding an 8.0-style image is delegated to
 * OracleTypeBLOB.lobUnpickle80rec, with this type's offsets and the static fixed_data_size.
 * toObject then wraps the bytes in a CLOB bound to m_conn. Custom serialization writes no fields,
 * so the connection must be restored with setConnection.
 */
namespace oracle.jdbc.oracore {
    using System;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;java/io/Serializable;")]
    public class OracleTypeCLOB : oracle.jdbc.oracore.OracleType, java.io.Serializable {
        
        /// <summary>
        /// Native field: serialVersionUID was J. Now becomes a constant.
        /// </summary>
        [JavaFlags(24)]
        internal const long serialVersionUID = 1122821330765834411L;
        
        /// <summary>
        /// Set to 86 by the static constructor and passed to the shared LOB unpickling routine.
        /// </summary>
        [JavaFlags(8)]
        internal static int fixed_data_size;
        
        [JavaFlags(128)]
        [NonSerialized()]
        internal oracle.jdbc.@internal.OracleConnection m_conn;
        
        /// <summary>
        /// Native field: form was I. Now just a field.
        /// </summary>
        [JavaFlags(0)]
        internal int form;
        
        /// <summary>
        /// Native method: OracleTypeCLOB was ()V. Now returns a new instance.
        /// </summary>
        [JavaFlags(4)]
        protected internal OracleTypeCLOB() {
            ;
        }
        
        public OracleTypeCLOB(oracle.jdbc.@internal.OracleConnection conn) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 2, 32, ("OracleTypeCLOB (" + conn + ")"));
            }
            this.m_conn = conn;
        }
        
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.Datum toDatum(object obj, oracle.jdbc.@internal.OracleConnection conn) {
            oracle.sql.CLOB clob = null;
            if (obj != null) {
                if ((obj is oracle.sql.CLOB)) {
                    clob = ((oracle.sql.CLOB)(obj));
                }
                else {
                    oracle.jdbc.dbaccess.DBError.check_error(59, obj);
                }
            }
            return clob;
        }
        
        public override int getTypeCode() {
            return oracle.jdbc.OracleTypes.CLOB;
        }
        
        [JavaFlags(4)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object unpickle80rec(UnpickleContext context, int format, int type, java.util.Dictionary map) {
            // Passes this instance and its inherited null_offset and lds_offset to the routine
            // shared with OracleTypeBLOB. The map argument is not forwarded.
            return OracleTypeBLOB.lobUnpickle80rec(this, null_offset, lds_offset, context, format, type, fixed_data_size);
        }
        
        [JavaFlags(4)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object toObject(sbyte[] bits, int type, java.util.Dictionary map) {
            if (((bits == null) 
                        || (bits.Length == 0))) {
                return null;
            }
            // Types 1 and 2 both give a CLOB built from the bytes and m_conn, and type 3 gives the
            // raw bytes. Any other type is reported as error 59.
            if (((type == 1) 
                        || (type == 2))) {
                oracle.sql.CLOB obj = new oracle.sql.CLOB(((OracleConnection)(this.m_conn)), bits);
                return obj;
            }
            else if ((type == 3)) {
                return bits;
            }
            oracle.jdbc.dbaccess.DBError.check_error(59, ((object)(bits)));
            return null;
        }
        
        /// <summary>
        /// Writes nothing, so form is not preserved across serialization.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        private void writeObject(java.io.ObjectOutputStream stream) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 256, 32, "OracleTypeCLOB.writeObject()");
            }
        }
        
        [JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
        private void readObject(java.io.ObjectInputStream stream) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 256, 32, "OracleTypeCLOB.readObject()");
            }
        }
        
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setConnection(oracle.jdbc.@internal.OracleConnection conn) {
            this.m_conn = conn;
        }
        
        /// <summary>
        /// True only when form is 2, the value OracleTypeCHAR names SQLCS_NCHAR.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isNCHAR() {
            return (form == 2);
        }
        
        [JavaFlags(8)]
        static OracleTypeCLOB() {
            oracle.jdbc.oracore.OracleTypeCLOB.fixed_data_size = 86;
        }
    }
}
