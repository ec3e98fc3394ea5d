/*
 * Pairs a non-null FSPath with an integer id in readonly fields. Create and setPath reject a null
 * path, while the id is stored without checks. Each setter returns a new instance. Equality
 * compares the paths through FSPath.eq and the ids numerically. The hash combines both on first
 * use and is cached.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FileHistory : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 198593368;

        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly FSPath path;
        private readonly int id;
        
        private FileHistory(FSPath path, int id)
        {
            this.hash = 0;
            this.path = path;
            this.id = id;
        }

        /// <summary>
        /// The second ensure tests only true, so any id, zero and negative included, is accepted.
        /// </summary>
        public static FileHistory create(FSPath path, int id)
        {
            SchemaException.ensure(path != null);
            SchemaException.ensure(true);
            return new FileHistory(path, id);
        }

        public virtual FSPath getPath()
        {
            return path;
        }

        public virtual int getId()
        {
            return id;
        }

        /// <summary>
        /// Keeps id and replaces only the path; the receiver is unchanged, and setId works the same
        /// way for the id.
        /// </summary>
        public virtual FileHistory setPath(FSPath path)
        {
            SchemaException.ensure(path != null);
            return new FileHistory(path, id);
        }
        
        public virtual FileHistory setId(int id)
        {
            SchemaException.ensure(true);
            return new FileHistory(path, id);
        }

        public override bool Equals(object obj)
        {
            return obj is FileHistory && eq((FileHistory) obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the path is compared first
        /// and the id only when the paths match.
        /// </summary>
        public virtual bool eq(FileHistory obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqPath(this, obj)) && (eqId(this, obj));
        }

        /// <summary>
        /// Both null are equal and one null is not; otherwise FSPath.eq decides by comparing the
        /// path strings.
        /// </summary>
        private static bool eqPath(FileHistory o1, FileHistory o2)
        {
            FSPath a = o1.getPath();
            FSPath b = o2.getPath();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.eq(b));
            }
        }

        private static bool eqId(FileHistory o1, FileHistory o2)
        {
            int a = o1.getId();
            int b = o2.getId();
            return (a == b);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("path=");
            sb.append(getPath());
            sb.append(", ");
            sb.append("id=");
            sb.append(getId());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Adds a fixed offset to each of path.GetHashCode() and the raw id, and XORs both sums
        /// into TYPE_HASH. FSPath computes its own hash from the string and caches it.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h = h ^ ((this.path.GetHashCode()) + -605765259);
                h = h ^ ((this.id) + -1345880469);
                // Zero is kept as the "not computed" mark, so a zero result becomes TYPE_HASH.
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
