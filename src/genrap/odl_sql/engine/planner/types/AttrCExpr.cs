/*
 * Holds an attribute reference as an immutable value: an int core, a table string tbl, an AttrRef
 * and a SqlDataType. create and the setters reject null for the three reference fields and accept
 * any core. Each setter returns a copy with one field changed. Equality compares core as an int,
 * tbl by string content, and attr and type through their own eq. The hash mixes all four fields
 * with per-field offsets and is cached.
 */
using System;

namespace genrap.odl_sql.engine.planner.types
{
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    public class AttrCExpr : ImmObject
    {
        private static readonly int TYPE_HASH = 1981098343;

        private int hash;
        /// <summary>
        /// Any int is accepted; it is compared by value and used directly in the hash.
        /// </summary>
        private readonly int core;
        private readonly string tbl;
        private readonly genrap.odl.intf.types.expr.AttrRef attr;
        private readonly genrap.odl.intf.types.datatypes.SqlDataType type;

        /// <summary>
        /// Performs no checks; create and the setters validate before calling it.
        /// </summary>
        private AttrCExpr(int core, string tbl, genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            this.hash = 0;
            this.core = core;
            this.tbl = tbl;
            this.attr = attr;
            this.type = type;
        }

        public static AttrCExpr create(int core, string tbl, genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            // core is an int and cannot be null; ensure(true) always passes and stands in the
            // place of a null check.
            SchemaException.ensure(true);
            SchemaException.ensure((!Object.ReferenceEquals(tbl, null)));
            SchemaException.ensure((!Object.ReferenceEquals(attr, null)));
            SchemaException.ensure((!Object.ReferenceEquals(type, null)));

            return new AttrCExpr(core, tbl, attr, type);
        }

        public virtual int getCore()
        {
            return this.core;
        }


        public virtual string getTbl()
        {
            return this.tbl;
        }


        public virtual genrap.odl.intf.types.expr.AttrRef getAttr()
        {
            return this.attr;
        }


        public virtual genrap.odl.intf.types.datatypes.SqlDataType getType()
        {
            return this.type;
        }

        /// <summary>
        /// Returns a copy with only core changed; there is no range check, so any int is accepted.
        /// </summary>
        public virtual AttrCExpr setCore(int core)
        {
            SchemaException.ensure(true);

            return new AttrCExpr(core, this.tbl, this.attr, this.type);
        }


        public virtual AttrCExpr setTbl(string tbl)
        {
            SchemaException.ensure((!Object.ReferenceEquals(tbl, null)));

            return new AttrCExpr(this.core, tbl, this.attr, this.type);
        }


        public virtual AttrCExpr setAttr(genrap.odl.intf.types.expr.AttrRef attr)
        {
            SchemaException.ensure((!Object.ReferenceEquals(attr, null)));

            return new AttrCExpr(this.core, this.tbl, attr, this.type);
        }


        public virtual AttrCExpr setType(genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            SchemaException.ensure((!Object.ReferenceEquals(type, null)));

            return new AttrCExpr(this.core, this.tbl, this.attr, type);
        }

        public override bool Equals(Object obj)
        {
            return obj is AttrCExpr && eq((AttrCExpr)obj);
        }

        public virtual bool eq(AttrCExpr obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (this == obj) return true;
            // Evaluation stops at the first difference, checking in the order core, tbl, attr,
            // type.
            return eqCore(this, obj) && eqTbl(this, obj) && eqAttr(this, obj) && eqType(this, obj);
        }

        private static bool eqCore(AttrCExpr o1, AttrCExpr o2)
        {
            int ov1 = o1.getCore();
            int ov2 = o2.getCore();
            return ov1 == ov2;
        }

        private static bool eqTbl(AttrCExpr o1, AttrCExpr o2)
        {
            // In C#, string == compares the text, so two different string instances with the same
            // table name are equal.
            return o1.getTbl() == null ? (o2.getTbl() == null) : (o2.getTbl() == null ? false : o1.getTbl() == o2.getTbl());
        }

        private static bool eqAttr(AttrCExpr o1, AttrCExpr o2)
        {
            return o1.getAttr() == null ? (o2.getAttr() == null) : (o2.getAttr() == null ? false : o1.getAttr().eq(o2.getAttr()));
        }

        private static bool eqType(AttrCExpr o1, AttrCExpr o2)
        {
            return o1.getType() == null ? (o2.getType() == null) : (o2.getType() == null ? false : o1.getType().eq(o2.getType()));
        }

        /// <summary>
        /// Prints the form "{core=3, tbl=t, attr=..., type=...}", using each field's ToString.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("{");
            sb.Append("core=");
            sb.Append(getCore());
            sb.Append(", ");
            sb.Append("tbl=");
            sb.Append(getTbl());
            sb.Append(", ");
            sb.Append("attr=");
            sb.Append(getAttr());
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

                // core serves as its own hash; for example, core 0 contributes only the constant.
                m = m ^ ((core + -606139153));

                m = m ^ ((tbl.GetHashCode() + 1227389038));

                m = m ^ ((attr.GetHashCode() + -606193855));

                m = m ^ ((type.GetHashCode() + -605623158));
                // 0 is reserved as "not computed", so a computed 0 becomes TYPE_HASH.
                hash = m == 0 ? TYPE_HASH : m;
            }
            return hash;
        }
        /// <summary>
        /// The copy is shallow: it shares tbl, attr, type and the cached hash.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }


}
