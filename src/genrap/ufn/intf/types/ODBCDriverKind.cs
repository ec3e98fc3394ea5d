/*
 * Closed three-case enumeration of how an ODBC connection is identified: dsn, driver or fileDsn,
 * stored as variants 0, 1 and 2. The private constructor runs only for the three static constants,
 * and the create methods return those shared instances.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types {
    public class ODBCDriverKind : ImmObject {
        private readonly int variant;

        private const int TYPE_HASH = -1675612846;

        private static readonly ODBCDriverKind CONST_DSN = new ODBCDriverKind(0);
        private static readonly ODBCDriverKind CONST_DRIVER = new ODBCDriverKind(1);
        private static readonly ODBCDriverKind CONST_FILEDSN = new ODBCDriverKind(2);

        private ODBCDriverKind(int variant) {
            this.variant = variant;
        }

        public static ODBCDriverKind createDsn() {
            return CONST_DSN;
        }

        public static ODBCDriverKind createDriver() {
            return CONST_DRIVER;
        }

        public static ODBCDriverKind createFileDsn() {
            return CONST_FILEDSN;
        }

        public virtual void match() {
            if (isDsn()) {
            } else if(isDriver()) {
            } else if(isFileDsn()) {
            } else {
                // Only a variant outside 0..2 reaches this throw; the empty branches accept the
                // three known kinds.
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isDsn() {
            return this.variant == 0;
        }

        public virtual bool isDriver() {
            return this.variant == 1;
        }

        public virtual bool isFileDsn() {
            return this.variant == 2;
        }

        public override String ToString() {
            if (isDsn()) {
                return "dsn";
            }
            if (isDriver()) {
                return "driver";
            }
            if (isFileDsn()) {
                return "fileDsn";
            }
            // ToString throws rather than print an unknown variant, so it is defined only for the
            // three constants.
            throw SchemaException.err();
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        public virtual bool eq(ODBCDriverKind obj) {
            if (obj == null) {
                return false;
            }
            // Equality is by variant number, so it agrees with reference equality on the
            // singletons.
            return this.variant == obj.variant;
        }

        public override bool Equals(Object obj) {
            return obj is ODBCDriverKind && eq((ODBCDriverKind)obj);
        }

        public override int GetHashCode() {
            // Evaluates as (variant*(variant-79)+1601) ^ TYPE_HASH, giving 1601, 1523 and 1447
            // before the XOR for dsn, driver and fileDsn.
            return this.variant * (this.variant + 3 - 82) + 1601 ^ TYPE_HASH;
        }

        #endregion

    }
}
