/*
 * Pairs an InitReport, stored as grid, with a SimpleDataDict in one immutable value. Instances
 * come only from create or a set method, each guarded by SchemaException.ensure non-null checks. A
 * set method produces a replacement instance rather than changing the receiver. Equality uses the
 * fields' eq methods, and the hash is cached after its first computation.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenNewGrsWithInitReportCmd : ImmObject
    {

        /// <summary>
        /// Hash seed, and also the value cached when the mixed result is 0.
        /// </summary>
        private const int TYPE_HASH = -1569342178;

        /// <summary>
        /// Lazily filled hash cache, where 0 means empty.
        /// </summary>
        private int hash;

        private readonly genrap.reportschema.document.InitReport grid;

        private readonly genrap.reportschema.SimpleDataDict sdd;

        private OpenNewGrsWithInitReportCmd(genrap.reportschema.document.InitReport grid, genrap.reportschema.SimpleDataDict sdd)
        {
            hash = 0;
            this.grid = grid;
            this.sdd = sdd;
        }

        /// <summary>
        /// Checks grid, then sdd, against null before building the instance.
        /// </summary>
        public static OpenNewGrsWithInitReportCmd create(genrap.reportschema.document.InitReport grid, genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(grid != null);
            SchemaException.ensure(sdd != null);
            return new OpenNewGrsWithInitReportCmd(grid, sdd);
        }

        public virtual genrap.reportschema.document.InitReport getGrid()
        {
            return grid;
        }

        public virtual genrap.reportschema.SimpleDataDict getSdd()
        {
            return sdd;
        }

        /// <summary>
        /// Returns a new command with grid replaced and sdd shared, starting with an empty hash
        /// cache. setSdd works likewise.
        /// </summary>
        public virtual OpenNewGrsWithInitReportCmd setGrid(genrap.reportschema.document.InitReport grid)
        {
            SchemaException.ensure(grid != null);
            return new OpenNewGrsWithInitReportCmd(grid, sdd);
        }

        public virtual OpenNewGrsWithInitReportCmd setSdd(genrap.reportschema.SimpleDataDict sdd)
        {
            SchemaException.ensure(sdd != null);
            return new OpenNewGrsWithInitReportCmd(grid, sdd);
        }

        /// <summary>
        /// Null or a different type fails the is test and yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is OpenNewGrsWithInitReportCmd && eq((OpenNewGrsWithInitReportCmd)obj);
        }

        /// <summary>
        /// False for null, true for the same reference; otherwise grid and sdd must both match,
        /// grid checked first.
        /// </summary>
        public virtual bool eq(OpenNewGrsWithInitReportCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqGrid(this, obj) && eqSdd(this, obj);
        }

        /// <summary>
        /// Both null counts as equal and one null as unequal; otherwise InitReport.eq decides.
        /// eqSdd follows the same pattern.
        /// </summary>
        private static bool eqGrid(OpenNewGrsWithInitReportCmd o1, OpenNewGrsWithInitReportCmd o2)
        {
            genrap.reportschema.document.InitReport grid1 = o1.getGrid();
            genrap.reportschema.document.InitReport grid2 = o2.getGrid();
            if (grid1 == null)
            {
                if (grid2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (grid2 == null || !grid1.eq(grid2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqSdd(OpenNewGrsWithInitReportCmd o1, OpenNewGrsWithInitReportCmd o2)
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
            sb.append("grid=");
            sb.append((object)getGrid());
            sb.append(", ");
            sb.append("sdd=");
            sb.append((object)getSdd());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs each field's hash, offset by a per-field constant, into TYPE_HASH; sdd uses the
        /// same offset as in the sibling command types.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= grid.GetHashCode() + -606017386;
                result ^= sdd.GetHashCode() + 1227388131;
                // Example: a zero result is stored as TYPE_HASH (-1569342178), so the cache test
                // stays meaningful.
                hash = (result != 0) ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns a shallow copy sharing grid, sdd and the
        /// cached hash.
        /// </summary>
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
