/*
 * Immutable pair of a database file name and a server name. create and each set method require
 * both strings to be non-null. Each set method returns a new LotusServer and leaves this one
 * unchanged. Equality compares both strings with string equality, and GetHashCode caches an XOR of
 * the two string hashes mixed into TYPE_HASH.
 */
namespace genrap.odl.intf.types.server
{
    #region Using Directives

    using System;
    using System.Text;

    #endregion

    public class LotusServer : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Seed for the hash, and the replacement stored when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 528262578;

        /// <summary>
        /// Lazily filled hash cache, where zero means not computed yet.
        /// </summary>
        private int hash;

        private readonly string dbFileName;

        private readonly string serverName;


        /// <summary>
        /// Private, so it is reached only through create and the set methods, after their null
        /// checks.
        /// </summary>
        private LotusServer(string dbFileName, string serverName)
        {

            this.hash = 0;
            this.dbFileName = dbFileName;
            this.serverName = serverName;
        }

        public static LotusServer create(string dbFileName, string serverName)
        {

            schema.runtime.err.SchemaException.ensure(dbFileName != null);

            schema.runtime.err.SchemaException.ensure(serverName != null);
            return new LotusServer(dbFileName, serverName);
        }

        public virtual string getDbFileName()
        {

            return this.dbFileName;
        }

        public virtual string getServerName()
        {

            return this.serverName;
        }

        /// <summary>
        /// Only the file name changes in the copy; serverName is carried over from this instance.
        /// </summary>
        public virtual LotusServer setDbFileName(string dbFileName)
        {

            schema.runtime.err.SchemaException.ensure(dbFileName != null);

            return new LotusServer(dbFileName, this.serverName);
        }

        public virtual LotusServer setServerName(string serverName)
        {

            schema.runtime.err.SchemaException.ensure(serverName != null);

            return new LotusServer(this.dbFileName, serverName);
        }

        public override bool Equals(object obj)
        {

            return obj is LotusServer && this.eq((LotusServer)obj);
        }

        public virtual bool eq(LotusServer obj)
        {

            if ((obj) == null)
            {

                return false;
            }

            if (this == obj)
            {

                return true;
            }


            // Both comparisons use String.Equals, which is ordinal and case-sensitive, so "A" and
            // "a" differ.
            return eqDbFileName(this, obj) && eqServerName(this, obj);
        }

        private static bool eqDbFileName(LotusServer o1, LotusServer o2)
        {

            string dbFileName1 = o1.getDbFileName();

            string dbFileName2 = o2.getDbFileName();

            // Written to be null-safe, although instances built through create and the set methods
            // never hold null.
            return dbFileName1 == null ? dbFileName2 == null : dbFileName2 != null && dbFileName1.Equals(dbFileName2);
        }


        private static bool eqServerName(LotusServer o1, LotusServer o2)
        {

            string serverName1 = o1.getServerName();

            string serverName2 = o2.getServerName();

            return serverName1 == null ? serverName2 == null : serverName2 != null && serverName1.Equals(serverName2);
        }

        /// <exclude/>
        public override string ToString()
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("{");


            sb.Append("dbFileName=");

            // For example, file "a" on server "b" prints as {dbFileName=a, serverName=b}.
            sb.Append(this.getDbFileName());

            sb.Append(", ");

            sb.Append("serverName=");
            sb.Append(this.getServerName());

            sb.Append("}");

            return sb.ToString();
        }


        /// <exclude/>
        public override int GetHashCode()
        {

            if (this.hash == 0)
            {

                int h1 = TYPE_HASH;

                // Each string hash gets its own constant offset before the XOR. Both strings are
                // non-null here, since create and the setters ensure it.
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.dbFileName) + -1978926571);
                h1 ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.serverName) + 374400446);
                // A zero result is replaced by TYPE_HASH, so the zero check above keeps meaning
                // not computed yet.
                this.hash = (h1 != 0) ? h1 : TYPE_HASH;
            }
            return this.hash;
        }

    }
}
