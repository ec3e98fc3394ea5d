// Descriptor of BFILE attributes (written for the port): the BFILE counterpart of OracleTypeBLOB.
namespace oracle.jdbc.oracore {
    using System;
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;java/io/Serializable;")]
    public class OracleTypeBFILE : oracle.jdbc.oracore.OracleType, java.io.Serializable {

        /// <summary>
        /// Size of a BFILE locator in the 8.0 linear data stream (that of the other LOBs).
        /// </summary>
        [JavaFlags(8)]
        internal static int fixed_data_size = 86;

        [NonSerialized()]
        internal oracle.jdbc.@internal.OracleConnection m_conn;

        protected internal OracleTypeBFILE() {
        }

        public OracleTypeBFILE(oracle.jdbc.@internal.OracleConnection conn) {
            this.m_conn = conn;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.Datum toDatum(object obj, oracle.jdbc.@internal.OracleConnection conn) {
            if (obj != null && !(obj is oracle.sql.BFILE)) {
                oracle.jdbc.dbaccess.DBError.check_error(59, obj);
            }
            return (oracle.sql.BFILE) obj;
        }

        public override int getTypeCode() {
            return oracle.jdbc.OracleTypes.BFILE;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setConnection(oracle.jdbc.@internal.OracleConnection conn) {
            this.m_conn = conn;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object unpickle80rec(UnpickleContext context, int format, int type, java.util.Dictionary map) {
            return OracleTypeBLOB.lobUnpickle80rec(this, null_offset, lds_offset, context, format, type, fixed_data_size);
        }

        /// <summary>
        /// Styles 1 and 2 give the BFILE, 3 the locator bytes; no bytes give null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object toObject(sbyte[] bits, int type, java.util.Dictionary map) {
            if (bits == null || bits.Length == 0) {
                return null;
            }
            if (type == 1 || type == 2) {
                return new oracle.sql.BFILE((oracle.jdbc.OracleConnection) this.m_conn, bits);
            }
            if (type == 3) {
                return bits;
            }
            oracle.jdbc.dbaccess.DBError.check_error(59, (object) bits);
            return null;
        }
    }
}
