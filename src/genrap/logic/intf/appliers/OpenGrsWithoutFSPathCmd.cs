/*
 * Pairs a GenrapGrs with a SimpleDataDict as one immutable value with no path field. Instances
 * come only from create or a set method, each guarded by SchemaException.ensure non-null checks.
 * Equality compares both fields via their eq methods. The hash is computed lazily and cached.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenGrsWithoutFSPathCmd : ImmObject
    {

        /// <summary>
        /// Hash seed and the substitute cached when the mixed value is 0.
        /// </summary>
        private const int TYPE_HASH = 1360759742;

        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;

        private readonly genrap.reportschema.fileFormat.GenrapGrs grs;

        private readonly genrap.reportschema.SimpleDataDict sdd;

        private OpenGrsWithoutFSPathCmd(genrap.reportschema.fileFormat.GenrapGrs grs, genrap.reportschema.SimpleDataDict sdd)
        {
            hash = 0;
            this.grs = grs;
            this.sdd = sdd;
        }

        /// <summary>
        /// Checks grs, then sdd, against null before construction.
        /// </summary>
        public static OpenGrsWithoutFSPathCmd create(genrap.reportschema.fileFormat.GenrapGrs grs, genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(grs != null);
            SchemaException.ensure(sdd != null);
            return new OpenGrsWithoutFSPathCmd(grs, sdd);
        }

        public virtual genrap.reportschema.fileFormat.GenrapGrs getGrs()
        {
            return grs;
        }

        public virtual genrap.reportschema.SimpleDataDict getSdd()
        {
            return sdd;
        }

        /// <summary>
        /// Returns a new command with grs replaced and sdd shared, with a fresh hash cache. setSdd
        /// mirrors it.
        /// </summary>
        public virtual OpenGrsWithoutFSPathCmd setGrs(genrap.reportschema.fileFormat.GenrapGrs grs)
        {
            SchemaException.ensure(grs != null);
            return new OpenGrsWithoutFSPathCmd(grs, sdd);
        }

        public virtual OpenGrsWithoutFSPathCmd setSdd(genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(sdd != null);
            return new OpenGrsWithoutFSPathCmd(grs, sdd);
        }

        /// <summary>
        /// Null and other types return false through the is test.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is OpenGrsWithoutFSPathCmd && eq((OpenGrsWithoutFSPathCmd)obj);
        }

        /// <summary>
        /// False for null, true for the same reference; otherwise both grs and sdd must compare
        /// equal.
        /// </summary>
        public virtual bool eq(OpenGrsWithoutFSPathCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqGrs(this, obj) && eqSdd(this, obj);
        }

        /// <summary>
        /// Two nulls match and one null does not; otherwise GenrapGrs.eq decides. eqSdd applies the
        /// same rule.
        /// </summary>
        private static bool eqGrs(OpenGrsWithoutFSPathCmd o1, OpenGrsWithoutFSPathCmd o2)
        {
            genrap.reportschema.fileFormat.GenrapGrs grs1 = o1.getGrs();
            genrap.reportschema.fileFormat.GenrapGrs grs2 = o2.getGrs();
            if (grs1 == null)
            {
                if (grs2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (grs2 == null || !grs1.eq(grs2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqSdd(OpenGrsWithoutFSPathCmd o1, OpenGrsWithoutFSPathCmd o2)
        {
            genrap.reportschema.SimpleDataDict sdd1 = o1.getSdd();
            genrap.reportschema.SimpleDataDict sdd2 = o2.getSdd();
            if (sdd1 == null)
            {
                if (sdd2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (sdd2 == null || !sdd1.eq(sdd2))
                {
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("grs=");
            sb.append((object)getGrs());
            sb.append(", ");
            sb.append("sdd=");
            sb.append((object)getSdd());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Example: if TYPE_HASH XOR both offset field hashes gives 0, 1360759742 is cached
        /// instead, keeping 0 free to mean not computed.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= grs.GetHashCode() + 1227377048;
                result ^= sdd.GetHashCode() + 1227388131;
                hash = (result != 0) ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns a shallow copy sharing both references and
        /// the cached hash.
        /// </summary>
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
