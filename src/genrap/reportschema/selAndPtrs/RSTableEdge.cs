/*
 * Immutable row and column pair with value equality. create accepts any two ints, negatives
 * included. setRow and setCol return a copy with one coordinate replaced. Equality compares both
 * coordinates, and the hash is cached after first use and mixes each coordinate with its own
 * offset.
 */
namespace genrap.reportschema.selAndPtrs {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableEdge : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -436890262;
        
        /// <summary>
        /// Cached hash code; zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly int row;
        
        private readonly int col;
        
        /// <summary>
        /// Stores row before col; create and the setters pass them in that order.
        /// </summary>
        private RSTableEdge(int row, int col) {
            this.hash = 0;
            this.row = row;
            this.col = col;
        }
        
        /// <summary>
        /// The two ensure(true) calls impose no condition, so every int pair is accepted.
        /// </summary>
        public static RSTableEdge create(int row, int col) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableEdge(row, col);
        }
        
        public virtual int getRow() {
            return this.row;
        }
        
        public virtual int getCol() {
            return this.col;
        }
        
        /// <summary>
        /// Returns a new edge keeping this column; the original is unchanged.
        /// </summary>
        public virtual RSTableEdge setRow(int row) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableEdge(row, this.col);
        }
        
        public virtual RSTableEdge setCol(int col) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableEdge(this.row, col);
        }
        
        public override bool Equals(object obj) {
            int tmp1;
            if ((!(obj is RSTableEdge) 
                        || !this.eq(((RSTableEdge)(obj))))) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            return (tmp1 != 0);
        }
        
        /// <summary>
        /// Equal exactly when row and column both match; the column is compared only if the rows
        /// match.
        /// </summary>
        public virtual bool eq(RSTableEdge obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp2;
            if (((!genrap.reportschema.selAndPtrs.RSTableEdge.eqRow(this, obj) 
                        || !genrap.reportschema.selAndPtrs.RSTableEdge.eqCol(this, obj)))) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            return (tmp2 != 0);
        }
        
        private static bool eqRow(RSTableEdge o1, RSTableEdge o2) {
            int x1 = o1.getRow();
            int x2 = o2.getRow();
            return (x1 == x2 ? 1 : 0) != 0;
        }
        
        private static bool eqCol(RSTableEdge o1, RSTableEdge o2) {
            int x1 = o1.getCol();
            int x2 = o2.getCol();
            return (x1 == x2 ? 1 : 0) != 0;
        }
        
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("row=");
            buffer.append(this.getRow());
            buffer.append(", ");
            buffer.append("col=");
            buffer.append(this.getCol());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // Row and column get different offsets before being XORed in, so the two
                // coordinates do not enter the hash the same way.
                h = (h ^ (this.row + 1227387530));
                h = (h ^ (this.col + 1227373104));
                // A zero result is swapped for TYPE_HASH so zero stays the not-yet-computed
                // marker.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RSTableEdge)(base.MemberwiseClone()));
        }
    }
}
