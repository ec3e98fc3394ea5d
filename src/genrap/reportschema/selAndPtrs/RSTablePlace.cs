/*
 * Immutable cell location inside a table: an RSContentElemPtr naming the table plus a column and a
 * row. create and setTablePtr check the table pointer for null, while any int is accepted for
 * column and row. Each setter returns a new place with one field replaced. Equality compares the
 * table pointer with its eq and then column and row, and the hash is computed on first use and
 * cached.
 */
namespace genrap.reportschema.selAndPtrs {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTablePlace : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -648304902;
        
        /// <summary>
        /// Cached hash code; zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Table the place belongs to; checked for null in create and setTablePtr, which
        /// GetHashCode relies on.
        /// </summary>
        private readonly RSContentElemPtr tablePtr;
        
        private readonly int col;
        
        private readonly int row;
        
        /// <summary>
        /// Parameter order is table, column, row, unlike RSTableEdge, which takes row before
        /// column.
        /// </summary>
        private RSTablePlace(RSContentElemPtr tablePtr, int col, int row) {
            this.hash = 0;
            this.tablePtr = tablePtr;
            this.col = col;
            this.row = row;
        }
        
        /// <summary>
        /// Only tablePtr is really checked; the two ensure(true) calls for col and row impose
        /// nothing.
        /// </summary>
        public static RSTablePlace create(RSContentElemPtr tablePtr, int col, int row) {
            int tmp1;
            if ((tablePtr == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTablePlace(tablePtr, col, row);
        }
        
        public virtual RSContentElemPtr getTablePtr() {
            return this.tablePtr;
        }
        
        public virtual int getCol() {
            return this.col;
        }
        
        public virtual int getRow() {
            return this.row;
        }
        
        /// <summary>
        /// Keeps column and row and swaps in a new table pointer after the null check.
        /// </summary>
        public virtual RSTablePlace setTablePtr(RSContentElemPtr tablePtr) {
            int tmp2;
            if ((tablePtr == null)) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp2 != 0));
            return new RSTablePlace(tablePtr, this.col, this.row);
        }
        
        /// <summary>
        /// Keeps table and row and replaces the column; no range check is made.
        /// </summary>
        public virtual RSTablePlace setCol(int col) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTablePlace(this.tablePtr, col, this.row);
        }
        
        public virtual RSTablePlace setRow(int row) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTablePlace(this.tablePtr, this.col, row);
        }
        
        public override bool Equals(object obj) {
            int tmp3;
            if ((!(obj is RSTablePlace) 
                        || !this.eq(((RSTablePlace)(obj))))) {
                tmp3 = 0;
            }
            else {
                tmp3 = 1;
            }
            return (tmp3 != 0);
        }
        
        /// <summary>
        /// Tests the table pointer, then the column, then the row, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(RSTablePlace obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp4;
            if (((!genrap.reportschema.selAndPtrs.RSTablePlace.eqTablePtr(this, obj) 
                        || !genrap.reportschema.selAndPtrs.RSTablePlace.eqCol(this, obj)) 
                        || !genrap.reportschema.selAndPtrs.RSTablePlace.eqRow(this, obj))) {
                tmp4 = 0;
            }
            else {
                tmp4 = 1;
            }
            return (tmp4 != 0);
        }
        
        /// <summary>
        /// Null-aware comparison: two null pointers match, a single null does not, otherwise
        /// RSContentElemPtr.eq decides.
        /// </summary>
        private static bool eqTablePtr(RSTablePlace o1, RSTablePlace o2) {
            RSContentElemPtr x1 = o1.getTablePtr();
            RSContentElemPtr x2 = o2.getTablePtr();
            int tmp5;
            if ((x1 == null)) {
                if ((x2 != null)) {
                    tmp5 = 0;
                }
                else {
                    tmp5 = 1;
                }
            }
            else {
                if (((x2 == null) 
                            || !x1.eq(x2))) {
                    tmp5 = 0;
                }
                else {
                    tmp5 = 1;
                }
            }
            return (tmp5 != 0);
        }
        
        private static bool eqCol(RSTablePlace o1, RSTablePlace o2) {
            int x1 = o1.getCol();
            int x2 = o2.getCol();
            return (x1 == x2 ? 1 : 0) != 0;
        }
        
        private static bool eqRow(RSTablePlace o1, RSTablePlace o2) {
            int x1 = o1.getRow();
            int x2 = o2.getRow();
            return (x1 == x2 ? 1 : 0) != 0;
        }
        
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("tablePtr=");
            buffer.append(this.getTablePtr());
            buffer.append(", ");
            buffer.append("col=");
            buffer.append(this.getCol());
            buffer.append(", ");
            buffer.append("row=");
            buffer.append(this.getRow());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // Uses the same column and row offsets as RSTableEdge, plus a separate offset for
                // the table pointer's hash; the table pointer is dereferenced without a null test.
                h = (h ^ (this.tablePtr.GetHashCode() + 1900149136));
                h = (h ^ (this.col + 1227373104));
                h = (h ^ (this.row + 1227387530));
                // A zero result is replaced by TYPE_HASH to keep zero free as the cache marker.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RSTablePlace)(base.MemberwiseClone()));
        }
    }
}
