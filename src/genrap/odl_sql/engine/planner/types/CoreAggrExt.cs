using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using genrap.odl.intf.types.expr;

namespace genrap.odl_sql.engine.planner.types
{
    /// <summary>
    /// Immutable record of seven fields, none of them null. Every setter returns a new instance, so
    /// a shared reference can be used freely without copying.
    /// </summary>
    public class CoreAggrExt : schema.runtime.datatypes.ImmObject
    {
        private readonly CAggrExprs aggrExpr;
        private readonly CEnv aggrEnv;
        private readonly ForExpr baseForExpr;
        private readonly CEnv forEnv;
        private readonly CoreSig sig;
        private readonly Core core;
        private readonly System.String tableAlias;

        private const int TYPE_HASH = 169575441;
        private int hash;

        /// <summary>
        /// The constructor does no checks. Only create and the setters enforce that no field is
        /// null, and GetHashCode relies on that.
        /// </summary>
        private CoreAggrExt(CAggrExprs aggrExpr, CEnv aggrEnv, ForExpr baseForExpr
            , CEnv forEnv, CoreSig sig, Core core, System.String tableAlias)
        {
            this.hash = 0;
            this.aggrExpr = aggrExpr;
            this.aggrEnv = aggrEnv;
            this.baseForExpr = baseForExpr;
            this.forEnv = forEnv;
            this.sig = sig;
            this.core = core;
            this.tableAlias = tableAlias;
        }

        /**
        * Constructs a CoreAggrExt object.
        */
        public static CoreAggrExt create(CAggrExprs aggrExpr, CEnv aggrEnv, ForExpr baseForExpr
            , CEnv forEnv, CoreSig sig, Core core, System.String tableAlias)
        {
            // Each ensure guards one field. A null here would make GetHashCode throw later, far
            // from the call that passed it.
            SchemaException.ensure(aggrExpr != null);
            SchemaException.ensure(aggrEnv != null);
            SchemaException.ensure(baseForExpr != null);
            SchemaException.ensure(forEnv != null);
            SchemaException.ensure(sig != null);
            SchemaException.ensure(core != null);
            SchemaException.ensure(tableAlias != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        public virtual CAggrExprs getAggrExpr()
        {
            return aggrExpr;
        }

        public virtual CEnv getAggrEnv()
        {
            return aggrEnv;
        }

        public virtual ForExpr getBaseForExpr()
        {
            return baseForExpr;
        }

        public virtual CEnv getForEnv()
        {
            return forEnv;
        }

        public virtual CoreSig getSig()
        {
            return sig;
        }

        public virtual Core getCore()
        {
            return core;
        }

        public virtual System.String getTableAlias()
        {
            return tableAlias;
        }

        /// <summary>
        /// Takes aggrExpr and returns a copy of this object with
        /// added constraint on the value of aggrExpr.
        /// </summary>
        public virtual CoreAggrExt setAggrExpr(CAggrExprs aggrExpr)
        {
            SchemaException.ensure(aggrExpr != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        /// <summary>
        /// Takes aggrEnv and returns a copy of this object with
        /// added constraint on the value of aggrEnv.
        /// </summary>
        public virtual CoreAggrExt setAggrEnv(CEnv aggrEnv)
        {
            SchemaException.ensure(aggrEnv != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        /// <summary>
        /// Takes baseForExpr and returns a copy of this object with
        /// added constraint on the value of baseForExpr.
        /// </summary>
        public virtual CoreAggrExt setBaseForExpr(ForExpr baseForExpr)
        {
            SchemaException.ensure(baseForExpr != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        /// <summary>
        /// Takes forEnv and returns a copy of this object with
        /// added constraint on the value of forEnv.
        /// </summary>
        public virtual CoreAggrExt setForEnv(CEnv forEnv)
        {
            SchemaException.ensure(forEnv != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        /// <summary>
        /// Takes sig and returns a copy of this object with
        /// added constraint on the value of sig.
        /// </summary>
        public virtual CoreAggrExt setSig(CoreSig sig)
        {
            SchemaException.ensure(sig != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        /// <summary>
        /// Takes core and returns a copy of this object with
        /// added constraint on the value of core.
        /// </summary>
        public virtual CoreAggrExt setCore(Core core)
        {
            SchemaException.ensure(core != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        /// <summary>
        /// Takes tableAlias and returns a copy of this object with
        /// added constraint on the value of tableAlias.
        /// </summary>
        public virtual CoreAggrExt setTableAlias(System.String tableAlias)
        {
            SchemaException.ensure(tableAlias != null);
            return new CoreAggrExt(aggrExpr, aggrEnv, baseForExpr, forEnv, sig, core, tableAlias);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is CoreAggrExt) && eq((CoreAggrExt)obj);
        }

        /// <summary>
        /// Returns true if obj is equal to this object
        /// according to a field-by-field comparison.
        /// </summary>
        public virtual System.Boolean eq(CoreAggrExt obj)
        {
            // eq(null) returns false instead of throwing. Checking for the same reference first
            // skips the seven field comparisons.
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // The fields are compared in declaration order and the comparison stops at the first
            // mismatch. Changing the order changes only cost, never the result.
            return eqAggrExpr(this, obj) && eqAggrEnv(this, obj) && eqBaseForExpr(this, obj) && eqForEnv(this, obj) && eqSig(this, obj) && eqCore(this, obj) && eqTableAlias(this, obj);
        }

        private static System.Boolean eqAggrExpr(CoreAggrExt o1, CoreAggrExt o2)
        {
            CAggrExprs f1 = o1.getAggrExpr();
            CAggrExprs f2 = o2.getAggrExpr();
            // The null branches cannot be reached for instances made through create, but they keep
            // eq total if a field ever becomes optional.
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        private static System.Boolean eqAggrEnv(CoreAggrExt o1, CoreAggrExt o2)
        {
            CEnv f1 = o1.getAggrEnv();
            CEnv f2 = o2.getAggrEnv();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        private static System.Boolean eqBaseForExpr(CoreAggrExt o1, CoreAggrExt o2)
        {
            ForExpr f1 = o1.getBaseForExpr();
            ForExpr f2 = o2.getBaseForExpr();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        private static System.Boolean eqForEnv(CoreAggrExt o1, CoreAggrExt o2)
        {
            CEnv f1 = o1.getForEnv();
            CEnv f2 = o2.getForEnv();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        private static System.Boolean eqSig(CoreAggrExt o1, CoreAggrExt o2)
        {
            CoreSig f1 = o1.getSig();
            CoreSig f2 = o2.getSig();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        private static System.Boolean eqCore(CoreAggrExt o1, CoreAggrExt o2)
        {
            Core f1 = o1.getCore();
            Core f2 = o2.getCore();
            return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
        }

        private static System.Boolean eqTableAlias(CoreAggrExt o1, CoreAggrExt o2)
        {
            System.String f1 = o1.getTableAlias();
            System.String f2 = o2.getTableAlias();
            // String comparison is ordinal and case-sensitive, so aliases that differ only in case
            // are unequal.
            return (f1 == null ? f2 == null : (f2 != null && f1.Equals((System.Object)f2)));
        }

        /// <summary>
        /// Returns a String representation of this object.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("aggrExpr=");
            buf.Append(this.getAggrExpr());
            buf.Append(", ");
            buf.Append("aggrEnv=");
            buf.Append(this.getAggrEnv());
            buf.Append(", ");
            buf.Append("baseForExpr=");
            buf.Append(this.getBaseForExpr());
            buf.Append(", ");
            buf.Append("forEnv=");
            buf.Append(this.getForEnv());
            buf.Append(", ");
            buf.Append("sig=");
            buf.Append(this.getSig());
            buf.Append(", ");
            buf.Append("core=");
            buf.Append(this.getCore());
            buf.Append(", ");
            buf.Append("tableAlias=");
            buf.Append(this.getTableAlias());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Zero marks the hash as not yet computed. Because a result of 0 is replaced by
            // TYPE_HASH, a cached value is never 0, and the work is done at most once per
            // instance. A race between threads only repeats the same computation.
            if (hash == 0)
            {
                int v = TYPE_HASH;
                // Each field gets its own added constant before the XOR, so swapping two fields of
                // the same type usually changes the hash. The addition may overflow and wrap
                // around, which is harmless in unchecked int arithmetic.
                v = v ^ (this.aggrExpr.GetHashCode() + 29350518);
                v = v ^ (this.aggrEnv.GetHashCode() + 832230476);
                v = v ^ (this.baseForExpr.GetHashCode() + 1119202045);
                v = v ^ (this.forEnv.GetHashCode() + 1701686452);
                v = v ^ (this.sig.GetHashCode() + 1227388289);
                v = v ^ (this.core.GetHashCode() + -606139153);
                // The string hash comes from StringImpl.hashCode, the J# runtime's string hash,
                // and not from String.GetHashCode. This keeps it the same as the rest of the
                // vjslib-based code.
                v = v ^ (StringImpl.hashCode(this.tableAlias) + 668122226);
                // If the XOR chain happens to give 0, TYPE_HASH is stored instead. Without this,
                // such an instance would recompute its hash on every call.
                hash = (v != 0 ? v : TYPE_HASH);
            }
            return hash;
        }


        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
