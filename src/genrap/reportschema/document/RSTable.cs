/*
 * Models a table as an immutable value: horizontal alignment, indent length, margin, horizontal
 * and vertical border-line arrays, column and row collections, a border-thickness flag and a
 * background style. create asserts that each reference argument is non-null through
 * SchemaException.ensure, so every reference field of a built table is set. Each set method
 * repeats that check for its one field and returns a new table that carries the other eight over
 * by reference. Equality runs from Equals to eq and then to nine per-field helpers, and
 * GetHashCode folds all nine fields into one value that is cached after the first call.
 */
namespace genrap.reportschema.document {
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTable : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value of the hash fold and the value stored in place of a computed 0.
        /// </summary>
        private const int TYPE_HASH = -2077326835;
        
        /// <summary>
        /// Lazily filled hash code, where 0 means it has not been computed; this is the only field
        /// written after construction.
        /// </summary>
        private int hash;
        
        private readonly RSHAlign hAlign;
        
        private readonly genrap.reportschema.@base.Length indent;
        
        private readonly RSMargin margin;
        
        private readonly RSBorderLinesArray horizBorders;
        
        private readonly RSBorderLinesArray vertBorders;
        
        private readonly RSTableCols cols;
        
        private readonly RSTableRows rows;
        
        /// <summary>
        /// A plain bool with no null state, so unlike the other eight fields it needs no null
        /// check.
        /// </summary>
        private readonly bool addBorderThickness;
        
        private readonly BackgroundStyle backgroundStyle;
        
        /// <summary>
        /// Assigns the fields without validation; it is private, and both create and the set
        /// methods assert non-null reference arguments before calling it.
        /// </summary>
        private RSTable(RSHAlign hAlign, genrap.reportschema.@base.Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness, BackgroundStyle backgroundStyle) {
            this.hash = 0;
            this.hAlign = hAlign;
            this.indent = indent;
            this.margin = margin;
            this.horizBorders = horizBorders;
            this.vertBorders = vertBorders;
            this.cols = cols;
            this.rows = rows;
            this.addBorderThickness = addBorderThickness;
            this.backgroundStyle = backgroundStyle;
        }
        
        /// <summary>
        /// The checks run in parameter order, so when several arguments are null, the first null in
        /// that order is the one whose ensure fails.
        /// </summary>
        public static RSTable create(RSHAlign hAlign, genrap.reportschema.@base.Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness, BackgroundStyle backgroundStyle) {
            int tmp;
            if ((hAlign == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            int tmp1;
            if ((indent == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            int tmp2;
            if ((margin == null)) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp2 != 0));
            int tmp3;
            if ((horizBorders == null)) {
                tmp3 = 0;
            }
            else {
                tmp3 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp3 != 0));
            int tmp4;
            if ((vertBorders == null)) {
                tmp4 = 0;
            }
            else {
                tmp4 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp4 != 0));
            int tmp5;
            if ((cols == null)) {
                tmp5 = 0;
            }
            else {
                tmp5 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp5 != 0));
            int tmp6;
            if ((rows == null)) {
                tmp6 = 0;
            }
            else {
                tmp6 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp6 != 0));
            // addBorderThickness is a bool and cannot be null, so its check is the constant true.
            schema.runtime.err.SchemaException.ensure(true);
            int tmp7;
            if ((backgroundStyle == null)) {
                tmp7 = 0;
            }
            else {
                tmp7 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp7 != 0));
            // Every reference argument has passed its check by this point, which GetHashCode
            // depends on because it dereferences each field without testing.
            return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
        }
        
        /// <summary>
        /// Never null for a table built through create or a set method.
        /// </summary>
        public virtual RSHAlign getHAlign() {
            return this.hAlign;
        }
        
        public virtual genrap.reportschema.@base.Length getIndent() {
            return this.indent;
        }
        
        public virtual RSMargin getMargin() {
            return this.margin;
        }
        
        public virtual RSBorderLinesArray getHorizBorders() {
            return this.horizBorders;
        }
        
        public virtual RSBorderLinesArray getVertBorders() {
            return this.vertBorders;
        }
        
        public virtual RSTableCols getCols() {
            return this.cols;
        }
        
        public virtual RSTableRows getRows() {
            return this.rows;
        }
        
        /// <summary>
        /// Returns the flag value itself; there is no unset state to distinguish.
        /// </summary>
        public virtual bool getAddBorderThickness() {
            return this.addBorderThickness;
        }
        
        public virtual BackgroundStyle getBackgroundStyle() {
            return this.backgroundStyle;
        }
        
        /// <summary>
        /// Replaces only the alignment after the same non-null check as create; the other eight
        /// fields are carried over by reference, and the receiver is unchanged.
        /// </summary>
        public virtual RSTable setHAlign(RSHAlign hAlign) {
            int tmp;
            if ((hAlign == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Same pattern as setHAlign, applied to the indent length.
        /// </summary>
        public virtual RSTable setIndent(genrap.reportschema.@base.Length indent) {
            int tmp;
            if ((indent == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(this.hAlign, indent, this.margin, this.horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Follows the same pattern for the margin: the new value must be non-null and all other
        /// fields are copied across.
        /// </summary>
        public virtual RSTable setMargin(RSMargin margin) {
            int tmp;
            if ((margin == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(this.hAlign, this.indent, margin, this.horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Only the horizontal border array changes and vertBorders is copied as it is, so the two
        /// arrays are replaced independently.
        /// </summary>
        public virtual RSTable setHorizBorders(RSBorderLinesArray horizBorders) {
            int tmp;
            if ((horizBorders == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(this.hAlign, this.indent, this.margin, horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Mirror of setHorizBorders for the vertical border array.
        /// </summary>
        public virtual RSTable setVertBorders(RSBorderLinesArray vertBorders) {
            int tmp;
            if ((vertBorders == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, vertBorders, this.cols, this.rows, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Only the column collection changes; rows, borders and the other fields come across
        /// unchanged.
        /// </summary>
        public virtual RSTable setCols(RSTableCols cols) {
            int tmp;
            if ((cols == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, cols, this.rows, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Only the row collection changes; the columns are copied as they are.
        /// </summary>
        public virtual RSTable setRows(RSTableRows rows) {
            int tmp;
            if ((rows == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, this.cols, rows, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Either bool value is accepted, so the check is the constant true and the call always
        /// builds the new table.
        /// </summary>
        public virtual RSTable setAddBorderThickness(bool addBorderThickness) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, this.cols, this.rows, addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// Requires a non-null background style, like create, so the non-null rule for all
        /// reference fields holds after every set call.
        /// </summary>
        public virtual RSTable setBackgroundStyle(BackgroundStyle backgroundStyle) {
            int tmp;
            if ((backgroundStyle == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness, backgroundStyle);
        }
        
        /// <summary>
        /// Returns false for null or any non-RSTable argument before eq runs.
        /// </summary>
        public override bool Equals(object obj) {
            int tmp;
            if ((!((obj is RSTable)) 
                        || !this.eq(((RSTable)(obj))))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields. Otherwise
        /// the nine helpers run in field declaration order, and the || chain stops at the first
        /// field that differs.
        /// </summary>
        public virtual bool eq(RSTable obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp;
            if (((((((((!RSTable.eqHAlign(this, obj) 
                        || !RSTable.eqIndent(this, obj)) 
                        || !RSTable.eqMargin(this, obj)) 
                        || !RSTable.eqHorizBorders(this, obj)) 
                        || !RSTable.eqVertBorders(this, obj)) 
                        || !RSTable.eqCols(this, obj)) 
                        || !RSTable.eqRows(this, obj)) 
                        || !RSTable.eqAddBorderThickness(this, obj)) 
                        || !RSTable.eqBackgroundStyle(this, obj))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Two nulls count as equal, one null as unequal, and two values are compared with
        /// RSHAlign.eq. The null branches keep the helper total even though create and the set
        /// methods never leave these fields null.
        /// </summary>
        private static bool eqHAlign(RSTable o1, RSTable o2) {
            RSHAlign a = o1.getHAlign();
            RSHAlign b = o2.getHAlign();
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
        
        /// <summary>
        /// Indents are compared with Length.eq rather than by reference, so two separately built
        /// Length objects are judged by that method.
        /// </summary>
        private static bool eqIndent(RSTable o1, RSTable o2) {
            genrap.reportschema.@base.Length a = o1.getIndent();
            genrap.reportschema.@base.Length b = o2.getIndent();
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
        
        private static bool eqMargin(RSTable o1, RSTable o2) {
            RSMargin a = o1.getMargin();
            RSMargin b = o2.getMargin();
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
        
        /// <summary>
        /// Horizontal and vertical arrays are compared field to field, so two tables whose
        /// horizontal and vertical arrays are swapped are equal only if the two arrays are
        /// themselves equal.
        /// </summary>
        private static bool eqHorizBorders(RSTable o1, RSTable o2) {
            RSBorderLinesArray a = o1.getHorizBorders();
            RSBorderLinesArray b = o2.getHorizBorders();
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
        
        private static bool eqVertBorders(RSTable o1, RSTable o2) {
            RSBorderLinesArray a = o1.getVertBorders();
            RSBorderLinesArray b = o2.getVertBorders();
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
        
        /// <summary>
        /// Columns and rows each go through their own type's eq, with the same null handling as the
        /// other helpers.
        /// </summary>
        private static bool eqCols(RSTable o1, RSTable o2) {
            RSTableCols a = o1.getCols();
            RSTableCols b = o2.getCols();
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
        
        private static bool eqRows(RSTable o1, RSTable o2) {
            RSTableRows a = o1.getRows();
            RSTableRows b = o2.getRows();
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
        
        /// <summary>
        /// A plain value comparison, so two tables that differ only in this flag compare unequal.
        /// </summary>
        private static bool eqAddBorderThickness(RSTable o1, RSTable o2) {
            bool a = o1.getAddBorderThickness();
            bool b = o2.getAddBorderThickness();
            return ((a == b) == true);
        }
        
        private static bool eqBackgroundStyle(RSTable o1, RSTable o2) {
            BackgroundStyle a = o1.getBackgroundStyle();
            BackgroundStyle b = o2.getBackgroundStyle();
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
        
        /// <summary>
        /// Writes {hAlign=..., indent=..., ...} in field declaration order, and
        /// StringBuffer.append(bool) writes the flag as the text true or false.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("hAlign=");
            buf.append(this.getHAlign());
            buf.append(", ");
            buf.append("indent=");
            buf.append(this.getIndent());
            buf.append(", ");
            buf.append("margin=");
            buf.append(this.getMargin());
            buf.append(", ");
            buf.append("horizBorders=");
            buf.append(this.getHorizBorders());
            buf.append(", ");
            buf.append("vertBorders=");
            buf.append(this.getVertBorders());
            buf.append(", ");
            buf.append("cols=");
            buf.append(this.getCols());
            buf.append(", ");
            buf.append("rows=");
            buf.append(this.getRows());
            buf.append(", ");
            buf.append("addBorderThickness=");
            buf.append(this.getAddBorderThickness());
            buf.append(", ");
            buf.append("backgroundStyle=");
            buf.append(this.getBackgroundStyle());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and, for each field in declaration order, XORs in that field's
        /// hash plus a constant for that field. Each reference field is dereferenced without a null
        /// test, which relies on the non-null rule kept by create and the set methods.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = RSTable.TYPE_HASH;
                h = (h ^ (this.hAlign.GetHashCode() 
                            + 1716318413));
                h = (h ^ (this.indent.GetHashCode() 
                            + 1786264060));
                h = (h ^ (this.margin.GetHashCode() 
                            + 1889193726));
                h = (h ^ (this.horizBorders.GetHashCode() 
                            + -1911902021));
                h = (h ^ (this.vertBorders.GetHashCode() 
                            + 1679522822));
                h = (h ^ (this.cols.GetHashCode() 
                            + -606139325));
                h = (h ^ (this.rows.GetHashCode() 
                            + -605692119));
                // The bool contributes one of two fixed constants instead of a hash, so two tables
                // that differ only in this flag get different results.
                h = (h ^ (!this.addBorderThickness 
                            ? 1606209768 
                            : -1606209769));
                h = (h ^ (this.backgroundStyle.GetHashCode() 
                            + 881006035));
                // A fold that lands on 0 is stored as TYPE_HASH instead, so the 0 marker in hash
                // always means not computed.
                this.hash = ((h != 0) 
                                ? h 
                                : RSTable.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Shallow copy: the clone shares all nine field objects with this table and copies the
        /// cached hash, which stays correct because none of those fields can be reassigned.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
         com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
