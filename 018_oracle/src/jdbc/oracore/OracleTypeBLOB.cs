// Descriptor of BLOB attributes (written for the port): the BLOB counterpart of OracleTypeCLOB, and the 8.0-image reading OracleTypeCLOB shares.
namespace oracle.jdbc.oracore {
    using System;
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;java/io/Serializable;")]
    public class OracleTypeBLOB : oracle.jdbc.oracore.OracleType, java.io.Serializable {

        /// <summary>
        /// Size of a LOB locator in the 8.0 linear data stream.
        /// </summary>
        [JavaFlags(8)]
        internal static int fixed_data_size = 86;

        [NonSerialized()]
        internal oracle.jdbc.@internal.OracleConnection m_conn;

        protected internal OracleTypeBLOB() {
        }

        public OracleTypeBLOB(oracle.jdbc.@internal.OracleConnection conn) {
            this.m_conn = conn;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.Datum toDatum(object obj, oracle.jdbc.@internal.OracleConnection conn) {
            if (obj != null && !(obj is oracle.sql.BLOB)) {
                oracle.jdbc.dbaccess.DBError.check_error(59, obj);
            }
            return (oracle.sql.BLOB) obj;
        }

        public override int getTypeCode() {
            return oracle.jdbc.OracleTypes.BLOB;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setConnection(oracle.jdbc.@internal.OracleConnection conn) {
            this.m_conn = conn;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object unpickle80rec(UnpickleContext context, int format, int type, java.util.Dictionary map) {
            return lobUnpickle80rec(this, null_offset, lds_offset, context, format, type, fixed_data_size);
        }

        /// <summary>
        /// Styles 1 and 2 give the BLOB, 3 the locator bytes; no bytes give null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object toObject(sbyte[] bits, int type, java.util.Dictionary map) {
            if (bits == null || bits.Length == 0) {
                return null;
            }
            if (type == 1 || type == 2) {
                return new oracle.sql.BLOB((oracle.jdbc.OracleConnection) this.m_conn, bits);
            }
            if (type == 3) {
                return bits;
            }
            oracle.jdbc.dbaccess.DBError.check_error(59, (object) bits);
            return null;
        }

        /// <summary>
        /// Reads a LOB locator (fixedSize bytes) from an 8.0 image the way the other scalar
        /// attributes are read: format 1 through the null indicator and the LDS slot, format 2
        /// behind an atomic-null flag byte, format 3 in place; style 9 skips the value.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        internal static object lobUnpickle80rec(OracleType type, int nullOffset, int ldsOffset, UnpickleContext context, int format, int style, int fixedSize) {
            switch (format) {
                case 1:
                    if (context.is_null(nullOffset)) {
                        return null;
                    }
                    context.skip_to(context.m_ldsOffsets[ldsOffset]);
                    if (style == 9) {
                        context.skip_bytes(fixedSize);
                        return null;
                    }
                    context.markAndSkip();
                    sbyte[] locator = context.read_bytes(fixedSize);
                    context.reset();
                    return type.toObject(locator, style, null);
                case 2:
                    int flags = context.read_byte();
                    if ((flags & 1) == 1 || style == 9) {
                        context.skip_bytes(fixedSize);
                        return null;
                    }
                    return type.toObject(context.read_bytes(fixedSize), style, null);
                case 3:
                    if (style == 9) {
                        context.skip_bytes(fixedSize);
                        return null;
                    }
                    return type.toObject(context.read_bytes(fixedSize), style, null);
                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, "format=" + format);
                    return null;
            }
        }
    }
}
