/*
 * Models one slot of a table grid as a tagged choice. Variant 0 is a real cell carrying an
 * RSTableCell, and variant 1 is a covered slot with no payload, served as one shared instance.
 * Callers test the slot with isTableCell or isCovered before calling asTableCell, which asserts
 * the variant. match, matchUnpack and ToString each handle the two variants and throw for any
 * other.
 */
namespace genrap.reportschema.document {
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableCellOption : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1956175460;
        
        private int hash;
        
        /// <summary>
        /// Every createCovered call returns this one instance, so all covered slots share identity.
        /// </summary>
        private static readonly RSTableCellOption CONST_COVERED = new RSTableCellOption(1);
        
        private readonly int variant;
        
        /// <summary>
        /// Holds the RSTableCell for variant 0 and null for the covered variant.
        /// </summary>
        private readonly object value;
        
        private RSTableCellOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// A payload variant must carry a non-null value, asserted before the fields are set, so
        /// createTableCell(null) fails here.
        /// </summary>
        private RSTableCellOption(int variant, object value) {
            this.hash = 0;
            int tmp;
            if ((value == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            this.variant = variant;
            this.value = value;
        }

        public static RSTableCellOption createTableCell(RSTableCell value) {
            return new RSTableCellOption(0, value);
        }
        
        public static RSTableCellOption createCovered() {
            return RSTableCellOption.CONST_COVERED;
        }
        
        /// <summary>
        /// Builds the cell and wraps it in one step, so RSTableCell.create's non-null cell check
        /// runs first.
        /// </summary>
        public static RSTableCellOption mkTableCell(int colspan, int rowspan, RSCell cell) {
            return RSTableCellOption.createTableCell(RSTableCell.create(colspan, rowspan, cell));
        }
        
        public virtual bool isTableCell() {
            int tmp;
            if ((this.variant != 0)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// On a covered slot the ensure fails instead of returning the null payload.
        /// </summary>
        public virtual RSTableCell asTableCell() {
            schema.runtime.err.SchemaException.ensure(this.isTableCell());
            return ((RSTableCell)(this.value));
        }
        
        public virtual bool isCovered() {
            return ((this.variant == 1) 
                        == true);
        }
        
        public virtual void match() {
            if (this.isTableCell()) {
                return;
            }
            if (this.isCovered()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        public virtual void matchUnpack() {
            if (this.isTableCell()) {
                RSTableCell tableCell = this.asTableCell();
                return;
            }
            if (this.isCovered()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        public override string ToString() {
            if (this.isTableCell()) {
                return new java.lang.StringBuffer().append("tableCell(").append(this.asTableCell()).append(")").ToString();
            }
            if (this.isCovered()) {
                return "covered";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// The variants must match first; the payloads are then compared with Equals, which for
        /// RSTableCell goes to its eq.
        /// </summary>
        public virtual bool eq(RSTableCellOption obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp;
            if ((this.variant != obj.variant)) {
                tmp = 0;
            }
            else if ((this.value == null)) {
                if ((obj.value != null)) {
                    tmp = 0;
                }
                else {
                    tmp = 1;
                }
            }
            else if (((obj.value == null) 
                        || !this.value.Equals(obj.value))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        public override bool Equals(object obj) {
            int tmp;
            if ((!((obj is RSTableCellOption)) 
                        || !this.eq(((RSTableCellOption)(obj))))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The seed depends only on the variant: a table cell gives 0*(0-79)+1601 = 1601,
                // and a covered slot gives 1*(1-79)+1601 = 1523.
                int h = ((this.variant 
                            * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    // String payloads use the string hash routine and other objects use the
                    // general object one; a covered slot has no payload and XORs in TYPE_HASH
                    // instead.
                    h = (h ^ ((this.value is string) 
                                    ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value))) 
                                    : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
                }
                else {
                    h = (h ^ RSTableCellOption.TYPE_HASH);
                }
                // A result of 0 is stored as TYPE_HASH, so the 0 marker always means not computed.
                this.hash = ((h != 0) 
                                ? h 
                                : RSTableCellOption.TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
         com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
