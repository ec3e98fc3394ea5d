/*
 * Holds three strings as an immutable command value: a base expression id, an expression text and
 * a new expression id. Every factory and set path rejects null for each of them. Set methods
 * return a copy with one field replaced. Equality compares the three strings with ordinal string
 * Equals, and the hash combines them once and caches the result.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class ChangeExpressionCmd : ImmObject
    {
        const int TYPE_HASH = -417943150;
        /// <summary>
        /// Cached hash code, where zero stands for not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly string baseExprId;
        private readonly string expr;
        private readonly string newExprId;
        private ChangeExpressionCmd(string baseExprId, string expr, string newExprId)
        {
            this.baseExprId = baseExprId;
            this.expr = expr;
            this.newExprId = newExprId;
        }

        /// <summary>
        /// Empty strings pass these checks, so only null is refused.
        /// </summary>
        public static ChangeExpressionCmd create(string baseExprId, string expr, string newExprId)
        {
            SchemaException.ensure(baseExprId != null);
            SchemaException.ensure(expr != null);
            SchemaException.ensure(newExprId != null);
            return new ChangeExpressionCmd(baseExprId, expr, newExprId);
        }

        public virtual string getBaseExprId()
        {
            return baseExprId;
        }

        public virtual string getExpr()
        {
            return expr;
        }

        public virtual string getNewExprId()
        {
            return newExprId;
        }

        public virtual ChangeExpressionCmd setBaseExprId(string baseExprId)
        {
            SchemaException.ensure(baseExprId != null);
            return new ChangeExpressionCmd(baseExprId, expr, newExprId);
        }

        public virtual ChangeExpressionCmd setExpr(string expr)
        {
            SchemaException.ensure(expr != null);
            return new ChangeExpressionCmd(baseExprId, expr, newExprId);
        }

        public virtual ChangeExpressionCmd setNewExprId(string newExprId)
        {
            SchemaException.ensure(newExprId != null);
            return new ChangeExpressionCmd(baseExprId, expr, newExprId);
        }

        public override bool Equals(object obj)
        {
            return obj is ChangeExpressionCmd && eq((ChangeExpressionCmd)obj);
        }

        public virtual bool eq(ChangeExpressionCmd obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // The comparison is case-sensitive and short-circuits at the first string that
            // differs, checking baseExprId, then expr, then newExprId.
            return eqBaseExprId(this, obj) && eqExpr(this, obj) && eqNewExprId(this, obj);
        }

        private static bool eqBaseExprId(ChangeExpressionCmd o1, ChangeExpressionCmd o2)
        {
            string v1 = o1.getBaseExprId();
            string v2 = o2.getBaseExprId();
            // Two nulls count as equal and null against non-null as unequal; string.Equals decides
            // the rest.
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
        }

        private static bool eqExpr(ChangeExpressionCmd o1, ChangeExpressionCmd o2)
        {
            string v1 = o1.getExpr();
            string v2 = o2.getExpr();
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
        }

        private static bool eqNewExprId(ChangeExpressionCmd o1, ChangeExpressionCmd o2)
        {
            string v1 = o1.getNewExprId();
            string v2 = o2.getNewExprId();
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            // Strings are written raw, without quotes or escaping.
            sb.Append("baseExprId="); sb.Append(getBaseExprId()); sb.Append(", ");
            sb.Append("expr="); sb.Append(getExpr()); sb.Append(", ");
            sb.Append("newExprId="); sb.Append(getNewExprId());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                int r = TYPE_HASH;
                // Null maps to 0 before the offset is added, so each field always contributes at
                // least its constant.
                r ^= (baseExprId != null ? baseExprId.GetHashCode() : 0) + 985599345;
                r ^= (expr != null ? expr.GetHashCode() : 0) + -606070971;
                r ^= (newExprId != null ? newExprId.GetHashCode() : 0) + -229151648;
                // Zero is replaced by TYPE_HASH so that the hash field's zero keeps meaning
                // uncomputed.
                hash = r != 0 ? r : TYPE_HASH;
            }
            return hash;
        }

    } //class
} //package
