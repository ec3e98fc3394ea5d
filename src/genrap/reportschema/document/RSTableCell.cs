/*
 * Represents one entry of a table grid as an immutable triple: a column span, a row span and a
 * required RSCell. create and setCell assert through SchemaException.ensure that the cell is
 * non-null, while the two spans take any int with no range check. Equals defers to eq, which
 * compares the spans as ints and the cell with RSCell.eq, and GetHashCode mixes the three values
 * into a hash that is cached on first use.
 */
namespace genrap.reportschema.document {
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableCell : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -436948721;
        
        /// <summary>
        /// Cached hash code, where 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly int colspan;
        
        private readonly int rowspan;
        
        private readonly RSCell cell;
        
        private RSTableCell(int colspan, int rowspan, RSCell cell) {
            this.hash = 0;
            this.colspan = colspan;
            this.rowspan = rowspan;
            this.cell = cell;
        }
        
        /// <summary>
        /// colspan and rowspan are accepted as any int, including 0 or negative values, so their
        /// checks are the constant true; only the cell is tested for null.
        /// </summary>
        public static RSTableCell create(int colspan, int rowspan, RSCell cell) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            int tmp;
            if ((cell == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTableCell(colspan, rowspan, cell);
        }
        
        public virtual int getColspan() {
            return this.colspan;
        }
        
        public virtual int getRowspan() {
            return this.rowspan;
        }
        
        public virtual RSCell getCell() {
            return this.cell;
        }
        
        /// <summary>
        /// Returns a copy with only the column span changed; the RSCell reference is shared with
        /// the receiver.
        /// </summary>
        public virtual RSTableCell setColspan(int colspan) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableCell(colspan, this.rowspan, this.cell);
        }
        
        public virtual RSTableCell setRowspan(int rowspan) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableCell(this.colspan, rowspan, this.cell);
        }
        
        /// <summary>
        /// Keeps the non-null cell rule from create, which GetHashCode relies on when it
        /// dereferences cell.
        /// </summary>
        public virtual RSTableCell setCell(RSCell cell) {
            int tmp;
            if ((cell == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTableCell(this.colspan, this.rowspan, cell);
        }
        
        public override bool Equals(object obj) {
            int tmp;
            if ((!((obj is RSTableCell)) 
                        || !this.eq(((RSTableCell)(obj))))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// The &amp;&amp; chain stops at the first part that differs, and comparing the result with
        /// false makes eq true only when both spans and the cell match.
        /// </summary>
        public virtual bool eq(RSTableCell obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp;
            if ((((RSTableCell.eqColspan(this, obj) 
                        && RSTableCell.eqRowspan(this, obj)) 
                        && RSTableCell.eqCell(this, obj)) 
                        == false)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        private static bool eqColspan(RSTableCell o1, RSTableCell o2) {
            int a = o1.getColspan();
            int b = o2.getColspan();
            return ((a == b) == true);
        }
        
        private static bool eqRowspan(RSTableCell o1, RSTableCell o2) {
            int a = o1.getRowspan();
            int b = o2.getRowspan();
            return ((a == b) == true);
        }
        
        /// <summary>
        /// Two nulls count as equal, one null as unequal, and RSCell.eq decides when both cells are
        /// present.
        /// </summary>
        private static bool eqCell(RSTableCell o1, RSTableCell o2) {
            RSCell a = o1.getCell();
            RSCell b = o2.getCell();
            int tmp;
            if ((a == null)) {
                if ((b != null)) {
                    tmp = 0;
                }
                else {
                    tmp = 1;
                }
            }
            else if (((b == null) 
                        || !a.eq(b))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("colspan=");
            buf.append(this.getColspan());
            buf.append(", ");
            buf.append("rowspan=");
            buf.append(this.getRowspan());
            buf.append(", ");
            buf.append("cell=");
            buf.append(this.getCell());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// The spans are added to their constants directly rather than hashed; for example, colspan
        /// 2 contributes 2 + -1454007942 = -1454007940 to the XOR.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = RSTableCell.TYPE_HASH;
                h = (h ^ (this.colspan 
                            + -1454007942));
                h = (h ^ (this.rowspan 
                            + -1016195884));
                h = (h ^ (this.cell.GetHashCode() 
                            + -606148942));
                // A fold that lands on 0 is stored as TYPE_HASH, so the 0 marker always means not
                // computed.
                this.hash = ((h != 0) 
                                ? h 
                                : RSTableCell.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Shallow copy that shares the RSCell and the cached hash with this instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), 
         com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
