/*
 * Wraps one non-null path string. Create and setPath reject null, and setPath builds a new
 * instance. Equality compares the strings with String.Equals, which is ordinal and case-sensitive.
 * The hash derives from StringImpl.hashCode of the string, computed on first use and cached.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FSPath : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 2083173010;

        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly String path;
        
        private FSPath(String path)
        {
            this.hash = 0;
            this.path = path;
        }

        public static FSPath create(String path)
        {
            SchemaException.ensure(path != null);
            return new FSPath(path);
        }

        public virtual String getPath()
        {
            return path;
        }

        /// <summary>
        /// Never reads the receiver's value, so it is equivalent to create(path).
        /// </summary>
        public virtual FSPath setPath(String path)
        {
            SchemaException.ensure(path != null);
            return new FSPath(path);
        }

        public override bool Equals(object obj)
        {
            return obj is FSPath && eq((FSPath) obj);
        }

        public virtual bool eq(FSPath obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqPath(this, obj));
        }

        /// <summary>
        /// Case-sensitive ordinal comparison, so paths that differ only in letter case or separator
        /// character count as unequal.
        /// </summary>
        private static bool eqPath(FSPath o1, FSPath o2)
        {
            String a = o1.getPath();
            String b = o2.getPath();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.Equals(b));
            }
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("path=");
            sb.append(getPath());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Adds a fixed offset to StringImpl.hashCode of the path and XORs the sum into TYPE_HASH.
        /// A zero result becomes TYPE_HASH so zero keeps meaning "not computed".
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h = h ^ ((StringImpl.hashCode(this.path)) + -605765259);
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
