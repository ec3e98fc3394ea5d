/*
 * Holds a savepoint that is either unnamed, with a numeric id drawn from a counter shared by all
 * instances, or named, with only its string name and id -1. The type code set by the constructor
 * decides which getter is allowed. Asking a named savepoint for its id, or an unnamed one for its
 * name, raises a driver SQLException with code 118 or 119.
 */
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;
using System.Runtime.CompilerServices;

namespace oracle.jdbc.driver
{
    [JavaInterfaces("1;oracle/jdbc/OracleSavepoint;")]
    public class OracleSavepoint : oracle.jdbc.OracleSavepoint
    {
        private const int MAX_ID_VALUE = 65535;
        private const int INVALID_ID_VALUE = -1;
        [JavaFlags(24)]
        internal const int NAMED_SAVEPOINT_TYPE = 2;
        [JavaFlags(24)]
        internal const int UNNAMED_SAVEPOINT_TYPE = 1;
        [JavaFlags(24)]
        internal const int UNKNOWN_SAVEPOINT_TYPE = 0;
        private static int s_seedId;
        private int m_id;
        private string m_name;
        private int m_type;

        [JavaFlags(0)]
        internal OracleSavepoint()
        {
            // Both constructors first write -1 and 0, the same values as the invalid-id and
            // unknown-type constants, and then overwrite them.
            this.m_id = -1;
            this.m_type = 0;
            this.m_type = 1;
            this.m_id = getNextId();
            this.m_name = null;
        }

        [JavaFlags(0)]
        internal OracleSavepoint(string paramString)
        {
            this.m_id = -1;
            this.m_type = 0;
            this.m_type = 2;
            this.m_name = paramString;
            this.m_id = -1;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getSavepointId()
        {
            if (this.m_type == 2)
                DBError.throwSqlException(118);
            return this.m_id;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getSavepointName()
        {
            if (this.m_type == 1)
                DBError.throwSqlException(119);
            return this.m_name;
        }

        [JavaFlags(0)]
        internal virtual int getType()
        {
            return this.m_type;
        }

        /// <summary>
        /// Increments modulo 65535 under the type's lock, so concurrent constructors never share a
        /// step. The first id is 1, and after 65534 the counter wraps to 0, so ids lie in 0..65534
        /// and repeat after 65535 unnamed savepoints.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static int getNextId()
        {
            OracleSavepoint.s_seedId = (OracleSavepoint.s_seedId + 1) % 65535;
            return OracleSavepoint.s_seedId;
        }

        [JavaFlags(4227072)]
        public override string ToString()
        {
            OracleSavepoint localOracleSavepoint1 = this;
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(localOracleSavepoint1);
        }

        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            OracleSavepoint localOracleSavepoint = this;
            com.ms.vjsharp.lang.ObjectImpl.clone(localOracleSavepoint);
            return base.MemberwiseClone();
        }
    }
}
