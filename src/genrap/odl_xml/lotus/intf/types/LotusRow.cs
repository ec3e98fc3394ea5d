/*
 * Represents one row as an immutable pair: a LotusColumns list that is always non-null, and an
 * optional string id. Rows are built only by create and the setters, and each returns a new row.
 * Equality compares the column lists with LotusColumns.eq, which defers to the wrapped arrays, and
 * compares the ids as strings. The hash combines the same two parts and is cached after the first
 * call.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class LotusRow : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1824165429;
        private int hash;
        private readonly LotusColumns columns;
        private readonly string id;
        /// <summary>
        /// The constructor is private, so the column check in create and setColumns cannot be
        /// bypassed.
        /// </summary>
        private LotusRow(LotusColumns columns, string id) {
            this.hash = 0;
            this.columns = columns;
            this.id = id;
        }
        public static LotusRow create(LotusColumns columns, string idOrNull) {
            schema.runtime.err.SchemaException.ensure(columns != null);
            return new LotusRow(columns, idOrNull);
        }
        public virtual LotusColumns getColumns() {
            return columns;
        }
        public virtual string tryGetId() {
            return id;
        }
        public virtual LotusRow setColumns(LotusColumns columns) {
            schema.runtime.err.SchemaException.ensure(columns != null);
            return new LotusRow(columns, id);
        }
        public virtual LotusRow setId(string idOrNull) {
            return new LotusRow(columns, idOrNull);
        }
        public override bool Equals(object obj) {
            return obj is LotusRow && eq((LotusRow)obj);
        }
        public virtual bool eq(LotusRow obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            // The columns are compared first; the ids are compared only when the columns match.
            return eqColumns(this, obj) && eqId(this, obj);
        }
        private static bool eqColumns(LotusRow o1, LotusRow o2) {
            LotusColumns x = o1.getColumns();
            LotusColumns y = o2.getColumns();
            // Columns cannot be null here, so this path never passes null to LotusColumns.eq.
            return x != null ? (y != null) ? x.eq(y) : false : y == null;
        }
        private static bool eqId(LotusRow o1, LotusRow o2) {
            string x = o1.tryGetId();
            string y = o2.tryGetId();
            // Null-aware: two missing ids are equal, and a missing id never equals a present one.
            return x != null ? (y != null) ? com.ms.vjsharp.lang.StringImpl.equals(x, (object)y) : false : y == null;
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"{"));
            sb.append(((string)"columns="));
            sb.append(getColumns());
            sb.append(((string)", "));
            sb.append(((string)"id="));
            sb.append(tryGetId());
            sb.append(((string)"}"));
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Computed once; a zero result is replaced by TYPE_HASH so the cache stays valid.
            if (this.hash == 0) {
                int v = TYPE_HASH;
                // Delegates to LotusColumns.GetHashCode, which is the wrapped array's hash, so
                // rows with equal column lists contribute the same term.
                v ^= this.columns.GetHashCode() + -1453950835;
                v ^= (this.id != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469 : -1345880469);
                this.hash = (v != 0 ? v : TYPE_HASH);
            }
            return hash;
        }
        /// <summary>
        /// Shallow copy that shares the columns list and the id with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
