/*
 * Holds an immutable value pairing a procedure name with an integer parameter count. create and
 * the two setters check that the name is not null and build a fresh instance, so an existing spec
 * never changes apart from its lazily cached hash. Equality compares both fields, and ToString
 * prints them as {name=..., params=...}.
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
    public class ProcedureSpec : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 101416206;
        /// <summary>
        /// Hash cache, where zero means not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly String name;
        private readonly int @params;

        private ProcedureSpec(String name, int @params)
        {
            this.hash = 0;
            this.name = name;
            this.@params = @params;
        }

        public static ProcedureSpec create(String name, int @params)
        {
            // A null name fails here. The parameter count has no range check, so negative values
            // are accepted.
            SchemaException.ensure(name != null);
            SchemaException.ensure((true));
            return new ProcedureSpec(name, @params);
        }

        public virtual String getName()
        {
            return this.name;
        }

        public virtual int getParams()
        {
            return this.@params;
        }

        /// <summary>
        /// Returns a copy with the new name and the same params; the original stays as it was.
        /// </summary>
        public virtual ProcedureSpec setName(String name)
        {
            SchemaException.ensure(name != null);
            return new ProcedureSpec(name, this.@params);
        }

        public virtual ProcedureSpec setParams(int @params)
        {
            SchemaException.ensure((true));
            return new ProcedureSpec(this.name, @params);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is ProcedureSpec && this.eq((ProcedureSpec)obj);
        }

        public virtual bool eq(ProcedureSpec obj)
        {
            // The same reference short-circuits to true; otherwise both name and params must
            // match.
            return obj != null && (this == obj || (eqName(this, obj) && eqParams(this, obj)));
        }

        private static bool eqName(ProcedureSpec o1, ProcedureSpec o2)
        {
            String v1 = o1.getName();
            String v2 = o2.getName();
            // The comparison tolerates null, though create and setName never store a null name.
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
        }

        private static bool eqParams(ProcedureSpec o1, ProcedureSpec o2)
        {
            int v1 = o1.getParams();
            int v2 = o2.getParams();
            return (v1 == v2);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(this.getName());
            buf.append(", ");
            buf.append("params=");
            // Appends the int as decimal text, so a name of f with 2 params prints {name=f,
            // params=2}.
            buf.append(this.getParams());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // XORs TYPE_HASH with offset hashes of name and params, once per instance. A zero
            // result is stored as TYPE_HASH so the cache marker stays distinct.
            if (this.hash == 0)
            {
                int res = TYPE_HASH;
                res ^= (StringImpl.hashCode(this.name) + -605825061);
                res ^= (this.@params + 1975075542);
                this.hash = res == 0 ? TYPE_HASH : res;
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
