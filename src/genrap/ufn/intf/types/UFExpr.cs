/*
 * Holds an immutable record that ties a temporary identifier to an entity reference, an attribute
 * reference, a value expression, a data type and an optional format. Instances come only from
 * create or the set methods, and each of these builds a fresh object while leaving the receiver
 * untouched. Equality compares all six fields through eq, and GetHashCode folds the same six
 * fields into a value cached in the one mutable field. The format is the only field allowed to be
 * null; create checks all the others for non-null before construction.
 */
using com.ms.vjsharp.lang;
using System;
using System.Text;

namespace genrap.ufn.intf.types {

    using schema.runtime.err;
    using UFExprJ = genrap.ufn.intf.types.UFExpr;

    public class UFExpr : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Seed for the hash, and also the value stored when the mixed hash comes out as zero,
        /// because zero marks the cache as empty.
        /// </summary>
        private const int TYPE_HASH = -1794668506;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; it is the only field written after
        /// construction.
        /// </summary>
        private int hash;
        private readonly String tmpIdent;
        private readonly genrap.odl.intf.types.expr.EntityRef entity;
        private readonly genrap.odl.intf.types.expr.AttrRef attr;
        private readonly genrap.odl.intf.types.expr.ValueExpr expr;
        private readonly genrap.odl.intf.types.datatypes.DataType type;
        /// <summary>
        /// May be null; tryGetFormat returns it as is, and equality and hashing treat null as a
        /// distinct value.
        /// </summary>
        private readonly ExprFormat format;

        /// <summary>
        /// Private so that callers must go through create or the setters and their null checks;
        /// hash starts at 0, so each new instance computes its own.
        /// </summary>
        private UFExpr(String tmpIdent, genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.datatypes.DataType type, ExprFormat format) {
            this.hash = 0;
            this.tmpIdent = tmpIdent;
            this.entity = entity;
            this.attr = attr;
            this.expr = expr;
            this.type = type;
            this.format = format;
        }

        /// <summary>
        /// Every argument except formatOrNull must be non-null, and each is checked through
        /// SchemaException.ensure before anything is built.
        /// </summary>
        public static UFExpr create(String tmpIdent, genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.datatypes.DataType type, ExprFormat formatOrNull) {

            SchemaException.ensure(tmpIdent != null);
            SchemaException.ensure(entity != null);
            SchemaException.ensure(attr != null);
            SchemaException.ensure(expr != null);
            SchemaException.ensure(type != null);

            return new UFExpr(tmpIdent, entity, attr, expr, type, formatOrNull);
        }

        public String getTmpIdent() {
            return tmpIdent;
        }

        public genrap.odl.intf.types.expr.EntityRef getEntity() {
            return entity;
        }

        public genrap.odl.intf.types.expr.AttrRef getAttr() {
            return attr;
        }

        public genrap.odl.intf.types.expr.ValueExpr getExpr() {
            return expr;
        }

        public genrap.odl.intf.types.datatypes.DataType getType() {
            return type;
        }

        public ExprFormat tryGetFormat() {
            return format;
        }

        /// <summary>
        /// Returns a copy with only tmpIdent replaced; the receiver keeps its value and its cached
        /// hash.
        /// </summary>
        public UFExpr setTmpIdent(String tmpIdent) {
            SchemaException.ensure(tmpIdent != null);

            return new UFExpr(tmpIdent, entity, attr, expr, type, format);
        }

        public UFExpr setEntity(genrap.odl.intf.types.expr.EntityRef entity) {
            SchemaException.ensure(entity != null);

            return new UFExpr(tmpIdent, entity, attr, expr, type, format);
        }

        public UFExpr setAttr(genrap.odl.intf.types.expr.AttrRef attr) {
            SchemaException.ensure(attr != null);

            return new UFExpr(tmpIdent, entity, attr, expr, type, format);
        }

        public UFExpr setExpr(genrap.odl.intf.types.expr.ValueExpr expr) {
            SchemaException.ensure(expr != null);

            return new UFExpr(tmpIdent, entity, attr, expr, type, format);
        }

        public UFExpr setType(genrap.odl.intf.types.datatypes.DataType type) {
            SchemaException.ensure(type != null);

            return new UFExpr(tmpIdent, entity, attr, expr, type, format);
        }

        /// <summary>
        /// Unlike the other setters, this one accepts null, which yields a copy with no format.
        /// </summary>
        public UFExpr setFormat(ExprFormat formatOrNull) {
            return new UFExpr(tmpIdent, entity, attr, expr, type, formatOrNull);
        }

        /// <summary>
        /// Any object that is not a UFExpr, including null, is unequal; otherwise the work is done
        /// by eq.
        /// </summary>
        public override bool Equals(Object obj) {
            return obj is UFExpr && eq((UFExpr)obj);
        }

        /// <summary>
        /// Reference identity returns true at once; otherwise all six fields must match, checked in
        /// declaration order and stopping at the first mismatch.
        /// </summary>
        public bool eq(UFExprJ obj) {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return EqTmpIdent(this, obj) && EqEntity(this, obj) && EqAttr(this, obj) && EqExpr(this, obj) && EqType(this, obj) && EqFormat(this, obj);
        }

        /// <summary>
        /// Null-aware comparison where two nulls count as equal; the same pattern repeats below,
        /// using eq for the nested types and String.Equals for strings.
        /// </summary>
        private static bool EqTmpIdent(UFExpr o1, UFExpr o2) {
            String v1 = o1.getTmpIdent();
            String v2 = o2.getTmpIdent();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        private static bool EqEntity(UFExpr o1, UFExpr o2) {
            genrap.odl.intf.types.expr.EntityRef v1 = o1.getEntity();
            genrap.odl.intf.types.expr.EntityRef v2 = o2.getEntity();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqAttr(UFExpr o1, UFExpr o2) {
            genrap.odl.intf.types.expr.AttrRef v1 = o1.getAttr();
            genrap.odl.intf.types.expr.AttrRef v2 = o2.getAttr();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqExpr(UFExpr o1, UFExpr o2) {
            genrap.odl.intf.types.expr.ValueExpr v1 = o1.getExpr();
            genrap.odl.intf.types.expr.ValueExpr v2 = o2.getExpr();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqType(UFExpr o1, UFExpr o2) {
            genrap.odl.intf.types.datatypes.DataType v1 = o1.getType();
            genrap.odl.intf.types.datatypes.DataType v2 = o2.getType();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqFormat(UFExpr o1, UFExpr o2) {
            ExprFormat v1 = o1.tryGetFormat();
            ExprFormat v2 = o2.tryGetFormat();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        public override String ToString() {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");

            sb.Append("tmpIdent");
            sb.Append("=");
            sb.Append(getTmpIdent());

            sb.Append(", ");

            sb.Append("entity");
            sb.Append("=");
            sb.Append(getEntity());

            sb.Append(", ");

            sb.Append("attr");
            sb.Append("=");
            sb.Append(getAttr());

            sb.Append(", ");

            sb.Append("expr");
            sb.Append("=");
            sb.Append(getExpr());

            sb.Append(", ");

            sb.Append("type");
            sb.Append("=");
            sb.Append(getType());

            sb.Append(", ");

            sb.Append("format");
            sb.Append("=");
            // The cast lets ?? print the word null for a missing format, since appending a null
            // object would add nothing.
            sb.Append((Object)tryGetFormat() ?? "null");

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Each field hash is offset by its own constant before being XORed in, so equal values in
        /// different fields are less likely to cancel. A missing format still contributes its
        /// constant alone. This relies on the non-format fields being non-null, as create ensures.
        /// </summary>
        override public int GetHashCode() {
            if (hash == 0) {
                int h0 = TYPE_HASH;
                // Uses the J# library string hash rather than String.GetHashCode for the
                // identifier.
                h0 ^= StringImpl.hashCode(getTmpIdent()) + 33766505;
                h0 ^= getEntity().GetHashCode() + 1672228147;
                h0 ^= getAttr().GetHashCode() + -606193855;
                h0 ^= getExpr().GetHashCode() + -606070971;
                h0 ^= getType().GetHashCode() + -605623158;
                h0 ^= tryGetFormat() != null ? (tryGetFormat().GetHashCode() + 1701724487) : 1701724487;
                // If the XORs happen to yield 0, TYPE_HASH is stored instead, so later calls do
                // not recompute.
                hash = h0 == 0 ? TYPE_HASH : h0;
            }

            return hash;
        }

    }
}
