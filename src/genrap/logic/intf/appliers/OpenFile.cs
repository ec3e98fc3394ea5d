/*
 * Bundles a GenrapGrs, an FSPathOption, a SimpleDataDict, a DatabaseServerResult and a VisualFlags
 * into one immutable value. Instances come only from create or a set method, and each checks its
 * non-null conditions with SchemaException.ensure before calling the private constructor. A set
 * method returns a fresh instance and leaves the receiver unchanged. Equality compares the five
 * fields pairwise through their own eq methods. The hash code is built from the fields'
 * GetHashCode values on first use and then cached.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenFile : ImmObject
    {

        /// <summary>
        /// Seed for the hash. It is also the fallback stored when the mixed result comes out as 0,
        /// so a computed hash is never cached as 0.
        /// </summary>
        private const int TYPE_HASH = -440418554;

        /// <summary>
        /// Cached hash code, where 0 means not yet computed. The five value fields are readonly, so
        /// a cached value stays valid for the life of the instance.
        /// </summary>
        private int hash;

        private readonly genrap.reportschema.fileFormat.GenrapGrs grs;

        private readonly FSPathOption path;

        private readonly genrap.reportschema.SimpleDataDict sdd;

        private readonly DatabaseServerResult dsr;

        private readonly genrap.config.VisualFlags vf;

        private OpenFile(genrap.reportschema.fileFormat.GenrapGrs grs, FSPathOption path, genrap.reportschema.SimpleDataDict sdd, DatabaseServerResult dsr, genrap.config.VisualFlags vf)
        {
            hash = 0;
            this.grs = grs;
            this.path = path;
            this.sdd = sdd;
            this.dsr = dsr;
            this.vf = vf;
        }

        /// <summary>
        /// Factory entry point: all five arguments are checked against null, in parameter order,
        /// before the instance is built.
        /// </summary>
        public static OpenFile create(genrap.reportschema.fileFormat.GenrapGrs grs, FSPathOption path, genrap.reportschema.SimpleDataDict sdd, DatabaseServerResult dsr, genrap.config.VisualFlags vf)
        {
            SchemaException.ensure(grs != null);
            SchemaException.ensure(path != null);
            SchemaException.ensure(sdd != null);
            SchemaException.ensure(dsr != null);
            SchemaException.ensure(vf != null);
            return new OpenFile(grs, path, sdd, dsr, vf);
        }

        public virtual genrap.reportschema.fileFormat.GenrapGrs getGrs()
        {
            return grs;
        }

        public virtual FSPathOption getPath()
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

        public virtual genrap.config.VisualFlags getVf()
        {
            return vf;
        }

        /// <summary>
        /// Copy-with-change: builds a new instance with the new GenrapGrs and the receiver's other
        /// four references. The copy starts with a zero hash cache, so its hash is recomputed. The
        /// set methods below follow the same pattern for their fields.
        /// </summary>
        public virtual OpenFile setGrs(genrap.reportschema.fileFormat.GenrapGrs grs)
        {
            SchemaException.ensure(grs != null);
            return new OpenFile(grs, path, sdd, dsr, vf);
        }

        public virtual OpenFile setPath(FSPathOption path)
        {
            SchemaException.ensure(path != null);
            return new OpenFile(grs, path, sdd, dsr, vf);
        }

        public virtual OpenFile setSdd(genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(sdd != null);
            return new OpenFile(grs, path, sdd, dsr, vf);
        }

        public virtual OpenFile setDsr(DatabaseServerResult dsr)
        {
            SchemaException.ensure(dsr != null);
            return new OpenFile(grs, path, sdd, dsr, vf);
        }

        public virtual OpenFile setVf(genrap.config.VisualFlags vf)
        {
            SchemaException.ensure(vf != null);
            return new OpenFile(grs, path, sdd, dsr, vf);
        }

        /// <summary>
        /// Null and any object that is not an OpenFile fail the is test and yield false; otherwise
        /// the typed eq decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is OpenFile && eq((OpenFile)obj);
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise all five
        /// fields must match, checked in the order grs, path, sdd, dsr, vf; the &amp;&amp; chain
        /// stops at the first mismatch.
        /// </summary>
        public virtual bool eq(OpenFile obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqGrs(this, obj) && eqPath(this, obj) && eqSdd(this, obj) && eqDsr(this, obj) && eqVf(this, obj);
        }

        /// <summary>
        /// Two nulls count as equal and one null as unequal; two values defer to GenrapGrs.eq. The
        /// helpers for path, sdd, dsr and vf apply the same rule.
        /// </summary>
        private static bool eqGrs(OpenFile o1, OpenFile o2)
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

        private static bool eqPath(OpenFile o1, OpenFile o2)
        {
            FSPathOption path1 = o1.getPath();
            FSPathOption path2 = o2.getPath();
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

        private static bool eqSdd(OpenFile o1, OpenFile o2)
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

        private static bool eqDsr(OpenFile o1, OpenFile o2)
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

        private static bool eqVf(OpenFile o1, OpenFile o2)
        {
            genrap.config.VisualFlags vf1 = o1.getVf();
            genrap.config.VisualFlags vf2 = o2.getVf();
            if (vf1 == null)
            {
                if (vf2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (vf2 == null || !vf1.eq(vf2))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Produces {grs=..., path=..., sdd=..., dsr=..., vf=...} in fixed field order, using each
        /// field's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("grs=");
            sb.append((object)getGrs());
            sb.append(", ");
            sb.append("path=");
            sb.append((object)getPath());
            sb.append(", ");
            sb.append("sdd=");
            sb.append((object)getSdd());
            sb.append(", ");
            sb.append("dsr=");
            sb.append((object)getDsr());
            sb.append(", ");
            sb.append("vf=");
            sb.append((object)getVf());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant. A field
        /// name shared with the sibling command types, such as sdd or path, uses the same constant
        /// there. The fields are dereferenced without null checks.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= grs.GetHashCode() + 1227377048;
                result ^= path.GetHashCode() + -605765259;
                result ^= sdd.GetHashCode() + 1227388131;
                result ^= dsr.GetHashCode() + 1227374195;
                result ^= vf.GetHashCode() + -1345880064;
                // Example: if the XORs cancel to 0, hash becomes TYPE_HASH (-440418554), so later
                // calls read the cache instead of recomputing.
                hash = (result != 0) ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns a shallow memberwise copy that shares every
        /// field reference and the current hash value.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
