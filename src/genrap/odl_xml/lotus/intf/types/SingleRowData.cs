/*
 * Pairs one required ColumnData with an optional string id as an immutable value. create and
 * setColumnData reject a null ColumnData, and the private constructor leaves no other way in.
 * Every setter returns a new instance. Equality uses ColumnData.eq plus a null-aware string
 * comparison of the ids. GetHashCode combines the same two parts and caches the result in hash.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class SingleRowData : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -21691620;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.odl_xml.lotus.intf.types.ColumnData columnData;
        private readonly string id;
        private SingleRowData(genrap.odl_xml.lotus.intf.types.ColumnData columnData, string id) {
            this.hash = 0;
            this.columnData = columnData;
            this.id = id;
        }
        /// <summary>
        /// The id may be null; the ColumnData may not.
        /// </summary>
        public static genrap.odl_xml.lotus.intf.types.SingleRowData create(genrap.odl_xml.lotus.intf.types.ColumnData columnData, string idOrNull) {
            schema.runtime.err.SchemaException.ensure(columnData != null);
            return new genrap.odl_xml.lotus.intf.types.SingleRowData(columnData, idOrNull);
        }
        public virtual genrap.odl_xml.lotus.intf.types.ColumnData getColumnData() {
            return columnData;
        }
        public virtual string tryGetId() {
            return id;
        }
        public virtual genrap.odl_xml.lotus.intf.types.SingleRowData setColumnData(genrap.odl_xml.lotus.intf.types.ColumnData columnData) {
            schema.runtime.err.SchemaException.ensure(columnData != null);
            return new genrap.odl_xml.lotus.intf.types.SingleRowData(columnData, id);
        }
        /// <summary>
        /// Keeps the existing columnData, which was checked when this instance was made.
        /// </summary>
        public virtual genrap.odl_xml.lotus.intf.types.SingleRowData setId(string idOrNull) {
            return new genrap.odl_xml.lotus.intf.types.SingleRowData(columnData, idOrNull);
        }
        public override bool Equals(object obj) {
            return obj is SingleRowData && eq((SingleRowData)obj);
        }
        public virtual bool eq(SingleRowData obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            // The reference test short-circuits; otherwise the column data must match before the
            // ids are compared.
            return eqColumnData(this, obj) && eqId(this, obj);
        }
        private static bool eqColumnData(genrap.odl_xml.lotus.intf.types.SingleRowData o1, genrap.odl_xml.lotus.intf.types.SingleRowData o2) {
            genrap.odl_xml.lotus.intf.types.ColumnData x = o1.getColumnData();
            genrap.odl_xml.lotus.intf.types.ColumnData y = o2.getColumnData();
            // columnData is never null after construction, so only the x.eq(y) branch runs here.
            return x != null ? (y != null) ? x.eq(y) : false : y == null;
        }
        private static bool eqId(genrap.odl_xml.lotus.intf.types.SingleRowData o1, genrap.odl_xml.lotus.intf.types.SingleRowData o2) {
            string x = o1.tryGetId();
            string y = o2.tryGetId();
            // Two null ids count as equal; null against a present id does not.
            return x != null ? (y != null) ? com.ms.vjsharp.lang.StringImpl.equals(x, (object)y) : false : y == null;
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"{"));
            sb.append(((string)"columnData="));
            sb.append(getColumnData());
            sb.append(((string)", "));
            sb.append(((string)"id="));
            sb.append(tryGetId());
            sb.append(((string)"}"));
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Computed on first use; if v ends at 0, TYPE_HASH is cached instead, so the field
            // never returns to its not-computed state.
            if (this.hash == 0) {
                int v = TYPE_HASH;
                // No null guard is needed, since create and setColumnData refuse null.
                v ^= this.columnData.GetHashCode() + 94551408;
                // This id term uses the same offset constant as LotusRow's id term. The TYPE_HASH
                // seeds and the first-field offsets differ between the two types.
                v ^= (this.id != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469 : -1345880469);
                this.hash = (v != 0 ? v : TYPE_HASH);
            }
            return hash;
        }
        /// <summary>
        /// Shallow copy that shares columnData and id with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
