/*
 * Holds an immutable pair of two flags named sql and where. create and the setters each return a
 * new instance. They have no preconditions, so all four flag combinations can be built. Equality
 * compares both flags, and the hash, cached after its first use, XORs a constant for each flag
 * into TYPE_HASH.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    using System;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using StringBuffer = java.lang.StringBuffer;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpecialFunctionsAccess : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1984152326;
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash = 0;
        private readonly bool sql;
        private readonly bool @where;

        private SpecialFunctionsAccess(bool sql, bool @where)
        {
            this.hash = 0;
            this.sql = sql;
            this.@where = @where;
        }

        public static SpecialFunctionsAccess create(bool sql, bool @where)
        {
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            return new SpecialFunctionsAccess(sql, @where);
        }

        public virtual bool getSql()
        {
            return this.sql;
        }

        public virtual bool getWhere()
        {
            return this.@where;
        }

        /// <summary>
        /// Copies where and replaces only sql; setWhere does the reverse.
        /// </summary>
        public virtual SpecialFunctionsAccess setSql(bool sql)
        {
            SchemaException.ensure((true));
            return new SpecialFunctionsAccess(sql, this.@where);
        }

        public virtual SpecialFunctionsAccess setWhere(bool @where)
        {
            SchemaException.ensure((true));
            return new SpecialFunctionsAccess(this.sql, @where);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is SpecialFunctionsAccess && this.eq((SpecialFunctionsAccess)obj);
        }

        public virtual bool eq(SpecialFunctionsAccess obj)
        {
            // Two instances are equal when they are the same reference or when both flags match.
            return obj != null && (this == obj || (eqSql(this, obj) && eqWhere(this, obj)));
        }

        private static bool eqSql(SpecialFunctionsAccess o1, SpecialFunctionsAccess o2)
        {
            bool v1 = o1.getSql();
            bool v2 = o2.getSql();
            return (v1 == v2);
        }

        private static bool eqWhere(SpecialFunctionsAccess o1, SpecialFunctionsAccess o2)
        {
            bool v1 = o1.getWhere();
            bool v2 = o2.getWhere();
            return (v1 == v2);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("sql=");
            buf.append(this.getSql());
            buf.append(", ");
            buf.append("where=");
            buf.append(this.getWhere());
            // The output looks like {sql=true, where=false}.
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int res = TYPE_HASH;
                // Each flag picks either a constant or its bitwise complement (~1227388542 is
                // -1227388543, and ~-1592194665 is 1592194664). Because ~a ^ ~b equals a ^ b, the
                // pairs true/true and false/false hash alike, as do the two mixed pairs. eq still
                // tells them apart.
                res ^= (this.sql ? 1227388542 : -1227388543);
                res ^= (this.@where ? -1592194665 : 1592194664);
                // A zero result would be mistaken for the uncomputed marker, so TYPE_HASH is
                // stored instead.
                this.hash = res == 0 ? TYPE_HASH : res;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this instance, then returns a shallow copy that keeps both
            // flags and the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
