/*
 * Holds a GenrapGrs report, an FSPath and a SimpleDataDict as one immutable value with no
 * DatabaseServerResult. Construction goes only through create or a set method, and each checks its
 * non-null conditions with SchemaException.ensure first. Each set method yields a new instance.
 * Equality compares the three fields via their eq methods. The hash code is built on first use and
 * then cached.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenGrsForPrintingCmd : ImmObject
    {

        /// <summary>
        /// Hash seed; also cached in place of a computed 0.
        /// </summary>
        private const int TYPE_HASH = 332966938;

        /// <summary>
        /// Hash cache with 0 meaning empty. The fields behind it are readonly, so it never goes
        /// stale.
        /// </summary>
        private int hash;

        private readonly genrap.reportschema.fileFormat.GenrapGrs report;

        private readonly FSPath path;

        private readonly genrap.reportschema.SimpleDataDict sdd;

        private OpenGrsForPrintingCmd(genrap.reportschema.fileFormat.GenrapGrs report, FSPath path, genrap.reportschema.SimpleDataDict sdd)
        {
            hash = 0;
            this.report = report;
            this.path = path;
            this.sdd = sdd;
        }

        /// <summary>
        /// Checks report, path and sdd against null in that order, then builds the instance.
        /// </summary>
        public static OpenGrsForPrintingCmd create(genrap.reportschema.fileFormat.GenrapGrs report, FSPath path, genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(report != null);
            SchemaException.ensure(path != null);
            SchemaException.ensure(sdd != null);
            return new OpenGrsForPrintingCmd(report, path, sdd);
        }

        public virtual genrap.reportschema.fileFormat.GenrapGrs getReport()
        {
            return report;
        }

        public virtual FSPath getPath()
        {
            return path;
        }

        public virtual genrap.reportschema.SimpleDataDict getSdd()
        {
            return sdd;
        }

        /// <summary>
        /// Returns a copy with report replaced and path and sdd shared. The copy has an empty hash
        /// cache, and the original is unchanged. setPath and setSdd behave alike.
        /// </summary>
        public virtual OpenGrsForPrintingCmd setReport(genrap.reportschema.fileFormat.GenrapGrs report)
        {
            SchemaException.ensure(report != null);
            return new OpenGrsForPrintingCmd(report, path, sdd);
        }

        public virtual OpenGrsForPrintingCmd setPath(FSPath path)
        {
            SchemaException.ensure(path != null);
            return new OpenGrsForPrintingCmd(report, path, sdd);
        }

        public virtual OpenGrsForPrintingCmd setSdd(genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(sdd != null);
            return new OpenGrsForPrintingCmd(report, path, sdd);
        }

        /// <summary>
        /// Null or an object of another type fails the is test and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is OpenGrsForPrintingCmd && eq((OpenGrsForPrintingCmd)obj);
        }

        /// <summary>
        /// False for null, true for the same reference; otherwise report, path and sdd must all
        /// match, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(OpenGrsForPrintingCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqReport(this, obj) && eqPath(this, obj) && eqSdd(this, obj);
        }

        /// <summary>
        /// Two nulls are equal and a single null is unequal; otherwise GenrapGrs.eq decides. eqPath
        /// and eqSdd use the same rule.
        /// </summary>
        private static bool eqReport(OpenGrsForPrintingCmd o1, OpenGrsForPrintingCmd o2)
        {
            genrap.reportschema.fileFormat.GenrapGrs report1 = o1.getReport();
            genrap.reportschema.fileFormat.GenrapGrs report2 = o2.getReport();
            if (report1 == null)
            {
                if (report2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (report2 == null || !report1.eq(report2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqPath(OpenGrsForPrintingCmd o1, OpenGrsForPrintingCmd o2)
        {
            FSPath path1 = o1.getPath();
            FSPath path2 = o2.getPath();
            if (path1 == null)
            {
                if (path2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (path2 == null || !path1.eq(path2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqSdd(OpenGrsForPrintingCmd o1, OpenGrsForPrintingCmd o2)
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

        /// <summary>
        /// Format is {report=..., path=..., sdd=...}, built from each field's string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("report=");
            sb.append((object)getReport());
            sb.append(", ");
            sb.append("path=");
            sb.append((object)getPath());
            sb.append(", ");
            sb.append("sdd=");
            sb.append((object)getSdd());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Seeds with TYPE_HASH and XORs in each field's hash plus a per-field constant. The
        /// constants equal those used for the same field names in the sibling command types.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= report.GetHashCode() + 2035981956;
                result ^= path.GetHashCode() + -605765259;
                result ^= sdd.GetHashCode() + 1227388131;
                // Example: a result of 0 is replaced by TYPE_HASH (332966938) so the cache check
                // at the top stays meaningful.
                hash = (result != 0) ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns a shallow copy sharing the field references
        /// and cached hash.
        /// </summary>
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
