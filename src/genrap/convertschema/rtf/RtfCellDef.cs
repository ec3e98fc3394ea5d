/*
 * Describes one table cell for RTF output: its cellx value, span kind, borders, optional margins,
 * vertical alignment and background shading. It is built through create and changed only by set
 * methods that return new instances, and each set method re-checks the field it replaces. Margins
 * are the only field allowed to be null, which affects setMargins, equality, ToString and
 * GetHashCode. The other four reference fields are never null in any instance. The hash is
 * computed on first use and cached.
 */
namespace genrap.convertschema.rtf
{
    using System;
    using System.Text;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    using genrap.reportschema.@base;
    
    public class RtfCellDef: ImmObject
    {
        private const int TYPE_HASH = 1560244319;
        /// <summary>
        /// Cache for GetHashCode, filled on first use; 0 marks it as empty.
        /// </summary>
        private int hash;
    
        /// <summary>
        /// Stored as given with no range check; it is compared and hashed as a plain int.
        /// </summary>
        private readonly int cellxVal;
        private readonly SpanKind spanKind;
        private readonly RtfBorderSet borders;
        /// <summary>
        /// May be null; every other reference field is non-null in instances made through create or
        /// the set methods.
        /// </summary>
        private readonly RtfMargins margins;
        private readonly RtfVertAlign vAlign;
        private readonly RtfCellBgShading bgShading;
    
        private RtfCellDef(int cellxVal, SpanKind spanKind, RtfBorderSet borders, RtfMargins margins, RtfVertAlign vAlign,
                           RtfCellBgShading bgShading)
        {
            this.hash = 0;
            this.cellxVal = cellxVal;
            this.spanKind = spanKind;
            this.borders = borders;
            this.margins = margins;
            this.vAlign = vAlign;
            this.bgShading = bgShading;
        }
    
        /// <summary>
        /// marginsOrNull is the only argument not passed to ensure, so callers may omit margins.
        /// </summary>
        public static RtfCellDef create(int cellxVal, SpanKind spanKind, RtfBorderSet borders, RtfMargins marginsOrNull, RtfVertAlign vAlign, RtfCellBgShading bgShading)
        {
            SchemaException.ensure((true));
            SchemaException.ensure((spanKind != null));
            SchemaException.ensure((borders != null));
            SchemaException.ensure((vAlign != null));
            SchemaException.ensure((bgShading != null));
            return new RtfCellDef(cellxVal, spanKind, borders, marginsOrNull, vAlign, bgShading);
        }
    
        public virtual int getCellxVal()
        {
            return cellxVal;
        }
    
        public virtual SpanKind getSpanKind()
        {
            return spanKind;
        }
    
        public virtual RtfBorderSet getBorders()
        {
            return borders;
        }
    
        /// <summary>
        /// Returns null when no margins were supplied, so callers must check before using the
        /// result.
        /// </summary>
        public virtual RtfMargins tryGetMargins()
        {
            return margins;
        }
    
        public virtual RtfVertAlign getVAlign()
        {
            return vAlign;
        }
    
        public virtual RtfCellBgShading getBgShading()
        {
            return bgShading;
        }
    
        public virtual RtfCellDef setCellxVal(int cellxVal)
        {
            SchemaException.ensure((true));
            return new RtfCellDef(cellxVal, this.spanKind, this.borders, this.margins, this.vAlign, this.bgShading);
        }
    
        public virtual RtfCellDef setSpanKind(SpanKind spanKind)
        {
            SchemaException.ensure((spanKind != null));
            return new RtfCellDef(this.cellxVal, spanKind, this.borders, this.margins, this.vAlign, this.bgShading);
        }
    
        public virtual RtfCellDef setBorders(RtfBorderSet borders)
        {
            SchemaException.ensure((borders != null));
            return new RtfCellDef(this.cellxVal, this.spanKind, borders, this.margins, this.vAlign, this.bgShading);
        }
    
        /// <summary>
        /// Accepts null to clear the margins, unlike the other set methods, which reject null.
        /// </summary>
        public virtual RtfCellDef setMargins(RtfMargins marginsOrNull)
        {
            return new RtfCellDef(this.cellxVal, this.spanKind, this.borders, marginsOrNull, this.vAlign, this.bgShading);
        }
    
        public virtual RtfCellDef setVAlign(RtfVertAlign vAlign)
        {
            SchemaException.ensure((vAlign != null));
            return new RtfCellDef(this.cellxVal, this.spanKind, this.borders, this.margins, vAlign, this.bgShading);
        }
    
        public virtual RtfCellDef setBgShading(RtfCellBgShading bgShading)
        {
            SchemaException.ensure((bgShading != null));
            return new RtfCellDef(this.cellxVal, this.spanKind, this.borders, this.margins, this.vAlign, bgShading);
        }
    
        public override Boolean Equals(object obj)
        {
            return obj is RtfCellDef &&
                   eq((RtfCellDef) obj);
        }
    
        /// <summary>
        /// Compares the six fields in declaration order and stops at the first difference; two
        /// cells without margins count as equal in that field.
        /// </summary>
        public virtual Boolean eq(RtfCellDef obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqCellxVal(this, obj) &&
                   eqSpanKind(this, obj) &&
                   eqBorders(this, obj) &&
                   eqMargins(this, obj) &&
                   eqVAlign(this, obj) &&
                   eqBgShading(this, obj);
        }
    
        private static Boolean eqCellxVal(RtfCellDef o1, RtfCellDef o2)
        {
            int a = o1.getCellxVal();
            int b = o2.getCellxVal();
            return (a == b);
        }
    
        private static Boolean eqSpanKind(RtfCellDef o1, RtfCellDef o2)
        {
            SpanKind a = o1.getSpanKind();
            SpanKind b = o2.getSpanKind();
            return (a == null ? b == null :    (b != null && a.eq(b)));
        }
    
        private static Boolean eqBorders(RtfCellDef o1, RtfCellDef o2)
        {
            RtfBorderSet a = o1.getBorders();
            RtfBorderSet b = o2.getBorders();
            return (a == null ? b == null :    (b != null && a.eq(b)));
        }
    
        /// <summary>
        /// Two null margins are equal and a null and a non-null are not; two present margins are
        /// compared with RtfMargins.eq.
        /// </summary>
        private static Boolean eqMargins(RtfCellDef o1, RtfCellDef o2)
        {
            RtfMargins a = o1.tryGetMargins();
            RtfMargins b = o2.tryGetMargins();
            return (a == null ? b == null :    (b != null && a.eq(b)));
        }
    
        private static Boolean eqVAlign(RtfCellDef o1, RtfCellDef o2)
        {
            RtfVertAlign a = o1.getVAlign();
            RtfVertAlign b = o2.getVAlign();
            return (a == null ? b == null :    (b != null && a.eq(b)));
        }
    
        private static Boolean eqBgShading(RtfCellDef o1, RtfCellDef o2)
        {
            RtfCellBgShading a = o1.getBgShading();
            RtfCellBgShading b = o2.getBgShading();
            return (a == null ? b == null :    (b != null && a.eq(b)));
        }
    
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("cellxVal=");
            buf.Append(this.getCellxVal());
            buf.Append(", ");
            buf.Append("spanKind=");
            buf.Append(this.getSpanKind());
            buf.Append(", ");
            buf.Append("borders=");
            buf.Append(this.getBorders());
            buf.Append(", ");
            buf.Append("margins=");
            // Writes the text null when margins are absent, because StringBuilder.Append of a null
            // object would add nothing.
            buf.Append(this.tryGetMargins() != null ? this.tryGetMargins().ToString() : "null");
            buf.Append(", ");
            buf.Append("vAlign=");
            buf.Append(this.getVAlign());
            buf.Append(", ");
            buf.Append("bgShading=");
            buf.Append(this.getBgShading());
            buf.Append("}");
            return buf.ToString();
        }
    
        public override int GetHashCode()
        {
            if (this.hash == 0) {
                int r = RtfCellDef.TYPE_HASH;
                // Each field is offset by its own constant and then XORed in. In the default
                // unchecked context the int additions wrap instead of throwing. For example, a
                // cellxVal of 0 contributes 1879054651.
                r ^= (this.cellxVal + 1879054651);
                r ^= (this.spanKind.GetHashCode() + 557459278);
                r ^= (this.borders.GetHashCode() + 1958539895);
                // When margins are absent, only the offset -1564536523 is XORed in, so all cells
                // without margins get the same fixed contribution and equal cells still hash
                // alike.
                r ^= (this.margins != null ? this.margins.GetHashCode() + -1564536523 : -1564536523);
                r ^= (this.vAlign.GetHashCode() + 2117126527);
                r ^= (this.bgShading.GetHashCode() + -1728828331);
                // A zero result is replaced by TYPE_HASH so the check above sees a stored value
                // next time.
                this.hash = (r != 0 ? r : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
