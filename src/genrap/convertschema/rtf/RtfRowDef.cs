/*
 * Holds an immutable description of one RTF table row: a horizontal alignment, margins, an integer
 * indent, an optional height and the cell definitions. Instances come only from create, which
 * checks that alignment, margins and cell definitions are non-null and lets height be null. Each
 * set method builds a new instance with one field replaced and leaves the receiver unchanged. eq
 * compares the five fields in a fixed order, and GetHashCode computes its value once per instance
 * and caches it in the hash field.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;

namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfRowDef : ImmObject {
        
        private const int TYPE_HASH = 904935215;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; every new instance starts at 0,
        /// including those made by the set methods.
        /// </summary>
        private int hash;
        private readonly RSHAlign hAlign;
        private readonly RtfMargins margins;
        private readonly int indent;
        private readonly RtfRowHeight height;
        private readonly RtfCellDefs cellDefs;
        
        private RtfRowDef(RSHAlign hAlign, RtfMargins margins, int indent, RtfRowHeight height, RtfCellDefs cellDefs) {
            this.hash = 0;
            this.hAlign = hAlign;
            this.margins = margins;
            this.indent = indent;
            this.height = height;
            this.cellDefs = cellDefs;
        }
        
        /// <summary>
        /// The indent check is the constant true, so any int is accepted, including zero and
        /// negatives. heightOrNull is not checked at all, and null means the row has no height.
        /// </summary>
        public static RtfRowDef create(RSHAlign hAlign, RtfMargins margins, int indent, RtfRowHeight heightOrNull, RtfCellDefs cellDefs) {
            { SchemaException.ensure((hAlign) != (null)); }
            { SchemaException.ensure((margins) != (null)); }
            { SchemaException.ensure(true);}
            { SchemaException.ensure((cellDefs) != (null)); }
            return new RtfRowDef(hAlign, margins, indent, heightOrNull, cellDefs);
        }
        
        public virtual RSHAlign getHAlign() {
            return this.hAlign;
        }
        
        public virtual RtfMargins getMargins() {
            return this.margins;
        }
        
        public virtual int getIndent() {
            return this.indent;
        }
        
        /// <summary>
        /// May return null, because create and setHeight both accept a null height.
        /// </summary>
        public virtual RtfRowHeight tryGetHeight() {
            return this.height;
        }
        
        public virtual RtfCellDefs getCellDefs() {
            return this.cellDefs;
        }
        
        /// <summary>
        /// Returns a new row and leaves this one unchanged; the new alignment gets the same
        /// non-null check as in create.
        /// </summary>
        public virtual RtfRowDef setHAlign(RSHAlign hAlign) {
            { SchemaException.ensure((hAlign) != (null)); }
            return new RtfRowDef(hAlign, this.margins, this.indent, this.height, this.cellDefs);
        }
        
        public virtual RtfRowDef setMargins(RtfMargins margins) {
            { SchemaException.ensure((margins) != (null)); }
            return new RtfRowDef(this.hAlign, margins, this.indent, this.height, this.cellDefs);
        }
        
        public virtual RtfRowDef setIndent(int indent) {
            { SchemaException.ensure(true);}
            return new RtfRowDef(this.hAlign, this.margins, indent, this.height, this.cellDefs);
        }
        
        /// <summary>
        /// Passing null clears the height on the returned copy.
        /// </summary>
        public virtual RtfRowDef setHeight(RtfRowHeight heightOrNull) {
            return new RtfRowDef(this.hAlign, this.margins, this.indent, heightOrNull, this.cellDefs);
        }
        
        public virtual RtfRowDef setCellDefs(RtfCellDefs cellDefs) {
            { SchemaException.ensure((cellDefs) != (null)); }
            return new RtfRowDef(this.hAlign, this.margins, this.indent, this.height, cellDefs);
        }
        
        public override bool Equals(System.Object obj) {
            // Null, or anything that is not an RtfRowDef, compares unequal; otherwise eq does the
            // work.
            return ((obj) is RtfRowDef) && (this.eq(((RtfRowDef)(obj))));
        }
        
        public virtual bool eq(RtfRowDef obj) {
            if ((obj) == (null)) {
                return false;
            }
            // The same reference is equal without any field comparison.
            if ((this) == ((obj))) {
                return true;
            }
            // Short-circuits in field order, so a differing alignment ends the comparison before
            // margins, indent, height or cell definitions are read.
            return (RtfRowDef.eqHAlign(this, obj)) && ((RtfRowDef.eqMargins(this, obj)) && ((RtfRowDef.eqIndent(this, obj)) && ((RtfRowDef.eqHeight(this, obj)) && (RtfRowDef.eqCellDefs(this, obj)))));
        }
        
        private static bool eqHAlign(RtfRowDef o1, RtfRowDef o2) {
            RSHAlign a = o1.getHAlign();
            RSHAlign b = o2.getHAlign();
            // Two nulls count as equal and a single null as unequal, so this helper does not
            // depend on create's non-null checks.
            return (a) == null ? (b) == null : (b) != null && a.eq(b);
        }
        
        private static bool eqMargins(RtfRowDef o1, RtfRowDef o2) {
            RtfMargins a = o1.getMargins();
            RtfMargins b = o2.getMargins();
            return (a) == null ? (b) == null : (b) != null && a.eq(b);
        }
        
        private static bool eqIndent(RtfRowDef o1, RtfRowDef o2) {
            int a = o1.getIndent();
            int b = o2.getIndent();
            return (a) == (b);
        }
        
        private static bool eqHeight(RtfRowDef o1, RtfRowDef o2) {
            RtfRowHeight a = o1.tryGetHeight();
            RtfRowHeight b = o2.tryGetHeight();
            return (a) == null ? (b) == null : (b) != null && a.eq(b);
        }
        
        private static bool eqCellDefs(RtfRowDef o1, RtfRowDef o2) {
            RtfCellDefs a = o1.getCellDefs();
            RtfCellDefs b = o2.getCellDefs();
            return (a) == null ? (b) == null : (b) != null && a.eq(b);
        }
        
        public override System.String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("hAlign=");
            buf.append((System.Object)this.getHAlign());
            buf.append(", ");
            buf.append("margins=");
            buf.append((System.Object)this.getMargins());
            buf.append(", ");
            buf.append("indent=");
            buf.append(this.getIndent());
            buf.append(", ");
            buf.append("height=");
            buf.append((System.Object)this.tryGetHeight());
            buf.append(", ");
            buf.append("cellDefs=");
            buf.append((System.Object)this.getCellDefs());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Only the height is null-checked here; alignment, margins and cell definitions are
        /// dereferenced directly and rely on create and the set methods keeping them non-null.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash) == (0)) {
                // Arithmetic wraps instead of throwing. For example, an indent of int.MaxValue
                // plus 1786264060 overflows to a negative addend.
                unchecked {
                    int h = 904935215;
                    h ^= this.getHAlign().GetHashCode() + 1716318413;
                    h ^= this.getMargins().GetHashCode() + -1564536523;
                    h ^= this.getIndent() + 1786264060;
                    // A null height adds the bare constant, so a row with no height still hashes
                    // the same way on every call.
                    h ^= (this.tryGetHeight()) != null ? this.tryGetHeight().GetHashCode() + 1749473911 : 1749473911;
                    h ^= this.getCellDefs().GetHashCode() + 1877520096;
                    // A computed value of 0 is replaced by TYPE_HASH, because storing 0 would
                    // leave the cache looking empty and force a recomputation on every call.
                    this.hash = (h) != (0) ? h : RtfRowDef.TYPE_HASH;
                }
            }
            return this.hash;
        }
    }
}
