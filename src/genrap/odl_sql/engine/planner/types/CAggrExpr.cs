/*
 * Holds an aggregate expression as an immutable value: two strings, valref and colAlias, plus a
 * CAggrExprBody. create and each setter reject null, and a setter returns a new instance with one
 * field replaced. Equality compares the strings by content and the body through its eq. The hash
 * XORs each field's hash, offset by a constant for that field, into TYPE_HASH and caches it.
 */
using System;

namespace genrap.odl_sql.engine.planner.types
{
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    public class CAggrExpr : ImmObject
    {
        private static readonly int TYPE_HASH = 753014409;

        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly string valref;
        private readonly string colAlias;
        private readonly CAggrExprBody body;

        /// <summary>
        /// Performs no checks; create and the setters are its only callers and validate first.
        /// </summary>
        private CAggrExpr(string valref, string colAlias, CAggrExprBody body)
        {
            this.hash = 0;
            this.valref = valref;
            this.colAlias = colAlias;
            this.body = body;
        }

        public static CAggrExpr create(string valref, string colAlias, CAggrExprBody body)
        {
            SchemaException.ensure((!Object.ReferenceEquals(valref, null)));
            SchemaException.ensure((!Object.ReferenceEquals(colAlias, null)));
            SchemaException.ensure((!Object.ReferenceEquals(body, null)));
            return new CAggrExpr(valref, colAlias, body);
        }

        public virtual string getValref()
        {
            return this.valref;
        }


        public virtual string getColAlias()
        {
            return this.colAlias;
        }


        public virtual CAggrExprBody getBody()
        {
            return this.body;
        }

        /// <summary>
        /// Copy-on-write: x.setValref("v2") returns a new instance with "v2" and x's colAlias and
        /// body, and x keeps its old valref.
        /// </summary>
        public virtual CAggrExpr setValref(string valref)
        {
            SchemaException.ensure((!Object.ReferenceEquals(valref, null)));
            return new CAggrExpr(valref, this.colAlias, this.body);
        }


        public virtual CAggrExpr setColAlias(string colAlias)
        {
            SchemaException.ensure((!Object.ReferenceEquals(colAlias, null)));
            return new CAggrExpr(this.valref, colAlias, this.body);
        }


        public virtual CAggrExpr setBody(CAggrExprBody body)
        {
            SchemaException.ensure((!Object.ReferenceEquals(body, null)));
            return new CAggrExpr(this.valref, this.colAlias, body);
        }

        public override bool Equals(Object obj)
        {
            return obj is CAggrExpr && eq((CAggrExpr)obj);
        }

        public virtual bool eq(CAggrExpr obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (this == obj) return true;
            // Evaluation stops at the first difference, checking in the order valref, colAlias,
            // body.
            return eqValref(this, obj) && eqColAlias(this, obj) && eqBody(this, obj);
        }

        private static bool eqValref(CAggrExpr o1, CAggrExpr o2)
        {
            // string == compares the text, so equal names held in different string instances
            // match.
            return o1.getValref() == null ? (o2.getValref() == null) : (o2.getValref() == null ? false : o1.getValref() == o2.getValref());
        }

        private static bool eqColAlias(CAggrExpr o1, CAggrExpr o2)
        {
            return o1.getColAlias() == null ? (o2.getColAlias() == null) : (o2.getColAlias() == null ? false : o1.getColAlias() == o2.getColAlias());
        }

        private static bool eqBody(CAggrExpr o1, CAggrExpr o2)
        {
            return o1.getBody() == null ? (o2.getBody() == null) : (o2.getBody() == null ? false : o1.getBody().eq(o2.getBody()));
        }

        /// <summary>
        /// Prints the form "{valref=v, colAlias=c, body=...}", where body uses its own ToString.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("{");
            sb.Append("valref=");
            sb.Append(getValref());
            sb.Append(", ");
            sb.Append("colAlias=");
            sb.Append(getColAlias());
            sb.Append(", ");
            sb.Append("body=");
            sb.Append(getBody());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int m = TYPE_HASH;

                // The per-field constants keep valref and colAlias from cancelling out when both
                // hold the same string.
                m = m ^ ((valref.GetHashCode() + 2146687778));

                m = m ^ ((colAlias.GetHashCode() + 2124106240));

                m = m ^ ((body.GetHashCode() + -606169358));
                // A computed 0 is replaced with TYPE_HASH so the cache check at the top treats it
                // as computed.
                hash = m == 0 ? TYPE_HASH : m;
            }
            return hash;
        }
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }


}
