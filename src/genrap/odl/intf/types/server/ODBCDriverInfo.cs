/*
 * Immutable record of an ODBC driver setup: a name, an ODBCParameters value and an ODBCDriverKind.
 * create and each set method check all three for null. DataSourceBody wraps this record as its
 * ODBC case. Each set method returns a copy with one field replaced. Equality compares the name by
 * string equality and the other two through their own eq methods. GetHashCode caches an XOR of the
 * three field hashes over TYPE_HASH.
 */
namespace genrap.odl.intf.types.server
{
    #region Using Directives

    using System;
    using System.Text;

    #endregion

    public class ODBCDriverInfo : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Seed for the hash, and the fallback stored when the mix is zero.
        /// </summary>
        private const int TYPE_HASH = -1675667860;

        /// <summary>
        /// Hash cache, where zero means not computed yet.
        /// </summary>
        private int hash;

        private readonly string name;

        private readonly ODBCParameters parameters;

        /// <summary>
        /// Always one of the three shared ODBCDriverKind constants, since that type's constructor
        /// is private and only builds those.
        /// </summary>
        private readonly ODBCDriverKind kind;


        /// <summary>
        /// Reached only through create and the set methods, which perform the null checks.
        /// </summary>
        private ODBCDriverInfo(string name, ODBCParameters parameters, ODBCDriverKind kind)
        {

            this.hash = 0;
            this.name = name;
            this.parameters = parameters;
            this.kind = kind;
        }

        public static ODBCDriverInfo create(string name, ODBCParameters parameters, ODBCDriverKind kind)
        {

            schema.runtime.err.SchemaException.ensure(name != null);

            schema.runtime.err.SchemaException.ensure(parameters != null);

            schema.runtime.err.SchemaException.ensure(kind != null);
            return new ODBCDriverInfo(name, parameters, kind);
        }

        public virtual string getName()
        {

            return this.name;
        }

        public virtual ODBCParameters getParameters()
        {

            return this.parameters;
        }

        public virtual ODBCDriverKind getKind()
        {

            return this.kind;
        }

        public virtual ODBCDriverInfo setName(string name)
        {

            schema.runtime.err.SchemaException.ensure(name != null);

            return new ODBCDriverInfo(name, this.parameters, this.kind);
        }

        public virtual ODBCDriverInfo setParameters(ODBCParameters parameters)
        {

            schema.runtime.err.SchemaException.ensure(parameters != null);

            return new ODBCDriverInfo(this.name, parameters, this.kind);
        }

        /// <summary>
        /// The name and parameters carry over unchanged into the new instance.
        /// </summary>
        public virtual ODBCDriverInfo setKind(ODBCDriverKind kind)
        {

            schema.runtime.err.SchemaException.ensure(kind != null);

            return new ODBCDriverInfo(this.name, this.parameters, kind);
        }

        public override bool Equals(object obj)
        {

            return obj is ODBCDriverInfo && this.eq((ODBCDriverInfo)obj);
        }

        public virtual bool eq(ODBCDriverInfo obj)
        {

            if ((obj) == null)
            {

                return false;
            }

            if (this == obj)
            {

                return true;
            }


            // && stops at the first unequal field, so parameters and kind are compared only when
            // the names match.
            return eqName(this, obj) && eqParameters(this, obj) && eqKind(this, obj);
        }

        private static bool eqName(ODBCDriverInfo o1, ODBCDriverInfo o2)
        {

            string name1 = o1.getName();

            string name2 = o2.getName();

            return name1 == null ? name2 == null : name2 != null && name1.Equals(name2);
        }

        private static bool eqParameters(ODBCDriverInfo o1, ODBCDriverInfo o2)
        {

            ODBCParameters parameters1 = o1.getParameters();

            ODBCParameters parameters2 = o2.getParameters();

            return parameters1 == null ? parameters2 == null : parameters2 != null && parameters1.eq(parameters2);
        }


        private static bool eqKind(ODBCDriverInfo o1, ODBCDriverInfo o2)
        {

            ODBCDriverKind kind1 = o1.getKind();

            ODBCDriverKind kind2 = o2.getKind();

            // ODBCDriverKind.eq compares variants only, so two kinds with the same variant are
            // equal.
            return kind1 == null ? kind2 == null : kind2 != null && kind1.eq(kind2);
        }

        /// <exclude/>
        public override string ToString()
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("{");


            sb.Append("name=");

            sb.Append(this.getName());

            sb.Append(", ");

            sb.Append("parameters=");

            // Uses the parameters' and kind's own ToString. A DSN kind prints as dsn, giving for
            // example {name=n, parameters=..., kind=dsn}.
            sb.Append(this.getParameters());

            sb.Append(", ");

            sb.Append("kind=");
            sb.Append(this.getKind());

            sb.Append("}");

            return sb.ToString();
        }


        /// <exclude/>
        public override int GetHashCode()
        {

            if (this.hash == 0)
            {

                int h1 = TYPE_HASH;

                // Uses the same name offset as DataSource does, so for equal names the two types
                // differ only through their TYPE_HASH seeds and other fields.
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);

                // Parameters and kind hash through their own GetHashCode. Neither is null, because
                // create and the setters reject nulls.
                h1 ^= (this.parameters.GetHashCode() + -1635720390);

                h1 ^= (this.kind.GetHashCode() + -605906716);
                // A zero result is stored as TYPE_HASH, so the cache check keeps working.
                this.hash = (h1 != 0) ? h1 : TYPE_HASH;
            }
            return this.hash;
        }

    }
}
