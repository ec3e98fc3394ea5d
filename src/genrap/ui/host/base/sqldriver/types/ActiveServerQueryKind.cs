/*
 * Three-case enumeration, query, proc and metadata, stored as an int tag of 0, 1 or 2. One shared
 * instance per case is created at type initialisation and handed out by the create* methods. The
 * tests, ToString, equality and hashing all work from the tag alone.
 */
using ocean;
using ocean.common;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.host.@base.sqldriver.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActiveServerQueryKind : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1473801331;
        /// <summary>
        /// The private constructor is called only in these three initialisers, so these objects are
        /// the only instances.
        /// </summary>
        private static readonly ActiveServerQueryKind CONST_QUERY = new ActiveServerQueryKind(0);
        private static readonly ActiveServerQueryKind CONST_PROC = new ActiveServerQueryKind(1);
        private static readonly ActiveServerQueryKind CONST_METADATA = new ActiveServerQueryKind(2);

        private readonly int variant;

        private ActiveServerQueryKind(int variant)
        {
            this.variant = variant;
        }

        public static ActiveServerQueryKind createQuery()
        {
            return ActiveServerQueryKind.CONST_QUERY;
        }

        public static ActiveServerQueryKind createProc()
        {
            return ActiveServerQueryKind.CONST_PROC;
        }

        public static ActiveServerQueryKind createMetadata()
        {
            return ActiveServerQueryKind.CONST_METADATA;
        }

        /// <summary>
        /// Checks that the tag is one of the three known values and throws Err.errM otherwise;
        /// nothing is extracted.
        /// </summary>
        public virtual void match()
        {
            if (this.isQuery())
            {
                return;
            }
            if (this.isProc())
            {
                return;
            }
            if (this.isMetadata())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isQuery()
        {
            bool result;
            if (this.variant != 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        public virtual bool isProc()
        {
            return this.variant == 1;
        }

        public virtual bool isMetadata()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Any tag outside 0 to 2 reaches SchemaException.err.
        /// </summary>
        public override string ToString()
        {
            if (this.isQuery())
            {
                return "query";
            }
            if (this.isProc())
            {
                return "proc";
            }
            if (this.isMetadata())
            {
                return "metadata";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// No reference check is needed because the tag is the whole state; null gives false.
        /// </summary>
        public virtual bool eq(ActiveServerQueryKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is ActiveServerQueryKind) || !this.eq((ActiveServerQueryKind)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Not cached, since it costs only one multiply. By precedence this is
        /// (variant*(variant-79)+1601) ^ seed: 1601 for query, 1*(-78)+1601 = 1523 for proc and
        /// 2*(-77)+1601 = 1447 for metadata, each XORed with 1473801331.
        /// </summary>
        public override int GetHashCode()
        {
            return this.variant * (this.variant - 79) + 1601 ^ 1473801331;
        }
    }
}
