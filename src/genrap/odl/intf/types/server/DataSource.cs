/*
 * Immutable value pairing a name with a DataSourceBody. create and both set methods reject null
 * parts, and each set method returns a new DataSource instead of changing this one. Equality
 * compares the name by string equality and the body through its own eq. GetHashCode caches an XOR
 * of both parts' hashes. DataSources uses the name of each element as its key.
 */
namespace genrap.odl.intf.types.server
{
    #region Using Directives

    using System;
    using System.Text;

    #endregion

    public class DataSource : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1029031803;

        /// <summary>
        /// Cached hash, where zero means not computed yet; GetHashCode therefore never stores zero.
        /// </summary>
        private int hash;

        private readonly string name;

        private readonly DataSourceBody body;


        /// <summary>
        /// Private, so instances come only from create, setName and setBody, and each of those
        /// checks for null first.
        /// </summary>
        private DataSource(string name, DataSourceBody body)
        {

            this.hash = 0;
            this.name = name;
            this.body = body;
        }

        public static DataSource create(string name, DataSourceBody body)
        {

            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(body != null);
            return new DataSource(name, body);
        }

        public virtual string getName()
        {

            return this.name;
        }

        public virtual DataSourceBody getBody()
        {

            return this.body;
        }

        public virtual DataSource setName(string name)
        {

            schema.runtime.err.SchemaException.ensure(name != null);
            return new DataSource(name, this.body);
        }

        public virtual DataSource setBody(DataSourceBody body)
        {

            schema.runtime.err.SchemaException.ensure(body != null);
            return new DataSource(this.name, body);
        }

        public override bool Equals(object obj)
        {

            return obj is DataSource && this.eq((DataSource)obj);
        }

        public virtual bool eq(DataSource obj)
        {

            if ((obj) == null)
            {

                return false;
            }

            if (this == obj)
            {

                return true;
            }

            return eqName(this, obj) && eqBody(this, obj);
        }

        private static bool eqName(DataSource o1, DataSource o2)
        {

            string name1 = o1.getName();

            string name2 = o2.getName();

            return name1 == null ? name2 == null : name2 != null && name1.Equals(name2);
        }


        private static bool eqBody(DataSource o1, DataSource o2)
        {

            DataSourceBody body1 = o1.getBody();

            DataSourceBody body2 = o2.getBody();

            return body1 == null ? body2 == null : body2 != null && body1.eq(body2);
        }


        /// <exclude/>
        public override string ToString()
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("{");


            sb.Append("name=");

            sb.Append(this.getName());

            sb.Append(", ");

            sb.Append("body=");
            // Appends the body's own ToString. For example, name "a" with an ODBC body prints as
            // {name=a, body=odbc({...})}.
            sb.Append(this.getBody());

            sb.Append("}");

            return sb.ToString();
        }



        /// <exclude/>
        public override int GetHashCode()
        {

            if (this.hash == 0)
            {

                int h1 = TYPE_HASH;

                // The name hash plus a fixed offset is folded in with XOR, then the body's hash is
                // folded in the same way. Neither part can be null here, because every
                // construction path rejects nulls.
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
                h1 ^= (this.body.GetHashCode() + -606169358);
                // If h1 ends at zero, TYPE_HASH is stored instead, so a later call finds a
                // non-zero cache and skips recomputing.
                this.hash = (h1 != 0) ? h1 : TYPE_HASH;
            }
            return this.hash;
        }

    }
}
