/*
 * Pairs a ValueExpr with an ExprFormat in an immutable value. The private constructor is reached
 * only through create, setExpr and setFormat, and each of these checks that the incoming field is
 * not null. So both fields are non-null in every instance. The setters copy the untouched field
 * from the receiver into a new instance. Equality compares both fields through their own eq
 * methods, and the hash code is built from both field hashes and cached on first use.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema {
    public class ValueExprWithFormat : ImmObject {
        private const System.Int32 TYPE_HASH = 1636244451;
        /// <summary>
        /// Lazy hash cache; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly genrap.odl.intf.types.expr.ValueExpr expr;
        private readonly genrap.reportschema.document.ExprFormat format;
        private ValueExprWithFormat(genrap.odl.intf.types.expr.ValueExpr expr, genrap.reportschema.document.ExprFormat format) {
            hash = 0;
            this.expr = expr;
            this.format = format;
        }
        /// <summary>
        /// The only public way to build an instance; it fails through ensure when either argument
        /// is null.
        /// </summary>
        public static genrap.reportschema.ValueExprWithFormat create(genrap.odl.intf.types.expr.ValueExpr expr, genrap.reportschema.document.ExprFormat format) {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(format != null);
            return new genrap.reportschema.ValueExprWithFormat(expr, format);
        }
        public virtual genrap.odl.intf.types.expr.ValueExpr getExpr() {
            return expr;
        }
        public virtual genrap.reportschema.document.ExprFormat getFormat() {
            return format;
        }
        /// <summary>
        /// Returns a copy with a new expr and the receiver's format; the receiver itself is
        /// unchanged.
        /// </summary>
        public virtual genrap.reportschema.ValueExprWithFormat setExpr(genrap.odl.intf.types.expr.ValueExpr expr) {
            SchemaException.ensure(expr != null);
            return new genrap.reportschema.ValueExprWithFormat(expr, this.getFormat());
        }
        /// <summary>
        /// Returns a copy with a new format and the receiver's expr.
        /// </summary>
        public virtual genrap.reportschema.ValueExprWithFormat setFormat(genrap.reportschema.document.ExprFormat format) {
            SchemaException.ensure(format != null);
            return new genrap.reportschema.ValueExprWithFormat(this.getExpr(), format);
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.ValueExprWithFormat) && eq((genrap.reportschema.ValueExprWithFormat)obj);
        }
        public virtual bool eq(genrap.reportschema.ValueExprWithFormat obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The reference check skips field comparison when both sides are the same object.
            return eqExpr(this, obj) && eqFormat(this, obj);
        }
        private static bool eqExpr(genrap.reportschema.ValueExprWithFormat o1, genrap.reportschema.ValueExprWithFormat o2) {
            genrap.odl.intf.types.expr.ValueExpr p1 = o1.getExpr();
            genrap.odl.intf.types.expr.ValueExpr p2 = o2.getExpr();
            // The null branches are kept although the factories never store null; non-null fields
            // compare with ValueExpr.eq.
            return p1 == null ? p2 == null : p2 != null && p1.eq(p2);
        }
        private static bool eqFormat(genrap.reportschema.ValueExprWithFormat o1, genrap.reportschema.ValueExprWithFormat o2) {
            genrap.reportschema.document.ExprFormat p3 = o1.getFormat();
            genrap.reportschema.document.ExprFormat p4 = o2.getFormat();
            // Same pattern for the format, using ExprFormat.eq.
            return p3 == null ? p4 == null : p4 != null && p3.eq(p4);
        }
        /// <summary>
        /// Produces "{expr=…, format=…}" from each field's own ToString output.
        /// </summary>
        public override string ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("expr=");
            buf.Append(this.getExpr());
            buf.Append(", ");
            buf.Append("format=");
            buf.Append(this.getFormat());
            buf.Append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset. A
        /// zero result falls back to TYPE_HASH, so the cache never holds 0 after it has been
        /// computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= expr.GetHashCode() + -606070971;
                result ^= format.GetHashCode() + 1701724487;
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
    }
}
