/*
 * Holds one aggregate node as an immutable value: an AggrFunction, a Core, an inner CExpr and a
 * SqlDataType. create and each setX reject null, and a setter returns a fresh instance with one
 * field replaced, so an existing instance's fields are never reassigned. Equality compares the
 * four fields pairwise through their own eq methods. The hash XORs each field's hash, offset by a
 * constant for that field, into TYPE_HASH and caches the result.
 */
using System;

namespace genrap.odl_sql.engine.planner.types
{
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    public class AggrCExpr : ImmObject
    {
        private static readonly int TYPE_HASH = 2146754503;

        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly genrap.odl.intf.types.expr.AggrFunction op;
        private readonly Core nest;
        private readonly CExpr expr;
        private readonly genrap.odl.intf.types.datatypes.SqlDataType type;

        /// <summary>
        /// Performs no checks; the null checks happen in create and in the setters, which are the
        /// only callers.
        /// </summary>
        private AggrCExpr(genrap.odl.intf.types.expr.AggrFunction op, Core nest, CExpr expr, genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            this.hash = 0;
            this.op = op;
            this.nest = nest;
            this.expr = expr;
            this.type = type;
        }


        /// <summary>
        /// Every argument must be non-null, so the getters of an instance built here never return
        /// null.
        /// </summary>
        public static AggrCExpr create(genrap.odl.intf.types.expr.AggrFunction op, Core nest, CExpr expr, genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            SchemaException.ensure((!Object.ReferenceEquals(op, null)));
            SchemaException.ensure((!Object.ReferenceEquals(nest, null)));
            SchemaException.ensure((!Object.ReferenceEquals(expr, null)));
            SchemaException.ensure((!Object.ReferenceEquals(type, null)));

            return new AggrCExpr(op, nest, expr, type);
        }


        public virtual genrap.odl.intf.types.expr.AggrFunction getOp()
        {
            return this.op;
        }


        public virtual Core getNest()
        {
            return this.nest;
        }


        public virtual CExpr getExpr()
        {
            return this.expr;
        }


        public virtual genrap.odl.intf.types.datatypes.SqlDataType getType()
        {
            return this.type;
        }


        /// <summary>
        /// Copy-on-write: a.setOp(f) yields a new node with f and a's nest, expr and type, while a
        /// keeps its old op. The other setters follow the same pattern for their field.
        /// </summary>
        public virtual AggrCExpr setOp(genrap.odl.intf.types.expr.AggrFunction op)
        {
            SchemaException.ensure((!Object.ReferenceEquals(op, null)));

            return new AggrCExpr(op, this.nest, this.expr, this.type);
        }


        public virtual AggrCExpr setNest(Core nest)
        {
            SchemaException.ensure((!Object.ReferenceEquals(nest, null)));

            return new AggrCExpr(this.op, nest, this.expr, this.type);
        }


        public virtual AggrCExpr setExpr(CExpr expr)
        {
            SchemaException.ensure((!Object.ReferenceEquals(expr, null)));

            return new AggrCExpr(this.op, this.nest, expr, this.type);
        }


        public virtual AggrCExpr setType(genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            SchemaException.ensure((!Object.ReferenceEquals(type, null)));

            return new AggrCExpr(this.op, this.nest, this.expr, type);
        }

        public override bool Equals(Object obj)
        {
            return obj is AggrCExpr && eq((AggrCExpr)obj);
        }

        public virtual bool eq(AggrCExpr obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            // No == operator is defined in this class, so this is a reference-identity shortcut
            // before the field comparisons.
            if (this == obj) return true;
            // Evaluation stops at the first differing field, checking in the order op, nest, expr,
            // type.
            return eqOp(this, obj) && eqNest(this, obj) && eqExpr(this, obj) && eqType(this, obj);
        }

        private static bool eqOp(AggrCExpr o1, AggrCExpr o2)
        {
            // Each eq helper treats two nulls as equal and one null as unequal, and otherwise
            // delegates to the field type's own eq.
            return o1.getOp() == null ? (o2.getOp() == null) : (o2.getOp() == null ? false : o1.getOp().eq(o2.getOp()));
        }

        private static bool eqNest(AggrCExpr o1, AggrCExpr o2)
        {
            return o1.getNest() == null ? (o2.getNest() == null) : (o2.getNest() == null ? false : o1.getNest().eq(o2.getNest()));
        }

        private static bool eqExpr(AggrCExpr o1, AggrCExpr o2)
        {
            return o1.getExpr() == null ? (o2.getExpr() == null) : (o2.getExpr() == null ? false : o1.getExpr().eq(o2.getExpr()));
        }

        private static bool eqType(AggrCExpr o1, AggrCExpr o2)
        {
            return o1.getType() == null ? (o2.getType() == null) : (o2.getType() == null ? false : o1.getType().eq(o2.getType()));
        }

        /// <summary>
        /// Prints the form "{op=..., nest=..., expr=..., type=...}", using each field's ToString.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("{");
            sb.Append("op=");
            sb.Append(getOp());
            sb.Append(", ");
            sb.Append("nest=");
            sb.Append(getNest());
            sb.Append(", ");
            sb.Append("expr=");
            sb.Append(getExpr());
            sb.Append(", ");
            sb.Append("type=");
            sb.Append(getType());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int m = TYPE_HASH;

                // Each field's hash gets a different constant added before the XOR. Two fields
                // with equal hashes therefore do not cancel each other out as they would with a
                // plain XOR.
                m = m ^ ((op.GetHashCode() + -1345880271));

                m = m ^ ((nest.GetHashCode() + -605821016));

                m = m ^ ((expr.GetHashCode() + -606070971));

                m = m ^ ((type.GetHashCode() + -605623158));
                // 0 is reserved to mean "not computed", so a computed 0 is replaced with
                // TYPE_HASH.
                hash = m == 0 ? TYPE_HASH : m;
            }
            return hash;
        }
        /// <summary>
        /// The copy is shallow: it shares all four field objects and the cached hash.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }


}
