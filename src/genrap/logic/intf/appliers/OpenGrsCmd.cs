/*
 * Bundles a GenrapGrs report, an FSPath, a SimpleDataDict and a DatabaseServerResult into one
 * immutable value. Instances come only from create or a set method, and each checks its non-null
 * conditions with SchemaException.ensure first. A set method returns a new object with one field
 * replaced. Equality runs the fields' own eq methods in declaration order. The hash is computed
 * once and cached in a field.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenGrsCmd : ImmObject
    {

        /// <summary>
        /// Hash seed, and the value cached instead of 0 when the mixed result is 0.
        /// </summary>
        private const int TYPE_HASH = 1996652092;

        /// <summary>
        /// Lazily filled hash cache; 0 marks it empty. It is the only mutable state, and the fields
        /// it depends on are readonly.
        /// </summary>
        private int hash;

        private readonly genrap.reportschema.fileFormat.GenrapGrs report;

        private readonly FSPath path;

        private readonly genrap.reportschema.SimpleDataDict sdd;

        private readonly DatabaseServerResult dsr;

        /// <summary>
        /// Private, so construction always passes through the ensure checks in create and the set
        /// methods.
        /// </summary>
        private OpenGrsCmd(genrap.reportschema.fileFormat.GenrapGrs report, FSPath path, genrap.reportschema.SimpleDataDict sdd, DatabaseServerResult dsr)
        {
            hash = 0;
            this.report = report;
            this.path = path;
            this.sdd = sdd;
            this.dsr = dsr;
        }

        /// <summary>
        /// All four arguments are checked against null in order report, path, sdd, dsr before
        /// construction.
        /// </summary>
        public static OpenGrsCmd create(genrap.reportschema.fileFormat.GenrapGrs report, FSPath path, genrap.reportschema.SimpleDataDict sdd, DatabaseServerResult dsr)
        {
            SchemaException.ensure(report != null);
            SchemaException.ensure(path != null);
            SchemaException.ensure(sdd != null);
            SchemaException.ensure(dsr != null);
            return new OpenGrsCmd(report, path, sdd, dsr);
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

        public virtual DatabaseServerResult getDsr()
        {
            return dsr;
        }

        /// <summary>
        /// Returns a new command with report replaced and the other three references shared. The
        /// receiver is untouched and the copy starts with an empty hash cache. The other set
        /// methods work the same way.
        /// </summary>
        public virtual OpenGrsCmd setReport(genrap.reportschema.fileFormat.GenrapGrs report)
        {
            SchemaException.ensure(report != null);
            return new OpenGrsCmd(report, path, sdd, dsr);
        }

        public virtual OpenGrsCmd setPath(FSPath path)
        {
            SchemaException.ensure(path != null);
            return new OpenGrsCmd(report, path, sdd, dsr);
        }

        public virtual OpenGrsCmd setSdd(genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(sdd != null);
            return new OpenGrsCmd(report, path, sdd, dsr);
        }

        public virtual OpenGrsCmd setDsr(DatabaseServerResult dsr)
        {
            SchemaException.ensure(dsr != null);
            return new OpenGrsCmd(report, path, sdd, dsr);
        }

        /// <summary>
        /// The is test rejects null and other types with false before the typed eq runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is OpenGrsCmd && eq((OpenGrsCmd)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise report, path, sdd and dsr
        /// must all compare equal, and evaluation stops at the first difference.
        /// </summary>
        public virtual bool eq(OpenGrsCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqReport(this, obj) && eqPath(this, obj) && eqSdd(this, obj) && eqDsr(this, obj);
        }

        /// <summary>
        /// Treats two nulls as equal and exactly one null as unequal; otherwise GenrapGrs.eq
        /// decides. The path, sdd and dsr helpers repeat this rule for their types.
        /// </summary>
        private static bool eqReport(OpenGrsCmd o1, OpenGrsCmd o2)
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

        private static bool eqPath(OpenGrsCmd o1, OpenGrsCmd o2)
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

        private static bool eqSdd(OpenGrsCmd o1, OpenGrsCmd o2)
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

        private static bool eqDsr(OpenGrsCmd o1, OpenGrsCmd o2)
        {
            DatabaseServerResult dsr1 = o1.getDsr();
            DatabaseServerResult dsr2 = o2.getDsr();
            if (dsr1 == null)
            {
                if (dsr2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (dsr2 == null || !dsr1.eq(dsr2))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds {report=..., path=..., sdd=..., dsr=...} from each field's string form.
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
            sb.append(", ");
            sb.append("dsr=");
            sb.append((object)getDsr());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// First call XORs each field's hash, offset by a per-field constant, into TYPE_HASH. The
        /// fields are dereferenced without null checks.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= report.GetHashCode() + 2035981956;
                result ^= path.GetHashCode() + -605765259;
                result ^= sdd.GetHashCode() + 1227388131;
                result ^= dsr.GetHashCode() + 1227374195;
                // Example: if the XORs cancel to 0, TYPE_HASH (1996652092) is cached instead, so
                // the zero test still means not computed.
                hash = (result != 0) ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns a shallow copy that shares all field
        /// references and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
