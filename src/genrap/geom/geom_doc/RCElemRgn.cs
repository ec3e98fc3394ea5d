/*
 * Tagged union over five region kinds: ParRgn, TableRgn, GridRgn, PageBrRgn and ChartRgn. It is
 * kept as an int variant from 0 to 4 plus the wrapped object. Each createX method fixes the
 * variant for its type, and each mkX method builds the inner region through that type's create and
 * wraps it in one step. Each asX method checks the variant through ensure before casting. Equality
 * needs the same variant and an Equals-equal payload, and GetHashCode derives a value from both
 * and caches it.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.geom_doc
{
    public class RCElemRgn : ImmObject /* schema.runtime.datatypes.ImmObject */
    {
        private const int TYPE_HASH = -1376404647;

        //--
        private int hash;

        /// <summary>
        /// 0 for par, 1 for table, 2 for grid, 3 for pageBr and 4 for chart, as set by the five
        /// create methods.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private RCElemRgn(int variant, object value)
        {
            this.hash = 0;
            // Every create and mk method reaches this check, so value is non-null for every
            // constructed instance. A null passed to createPar or its siblings fails here.
            SchemaException.ensure((value != null ? 1 : 0) != 0);
            this.variant = variant;
            this.value = value;
        }

        public static RCElemRgn createPar(ParRgn value)
        {
            return new RCElemRgn(0, value);
        }

        public static RCElemRgn createTable(TableRgn value)
        {
            return new RCElemRgn(1, value);
        }

        public static RCElemRgn createGrid(GridRgn value)
        {
            return new RCElemRgn(2, value);
        }

        public static RCElemRgn createPageBr(PageBrRgn value)
        {
            return new RCElemRgn(3, value);
        }

        public static RCElemRgn createChart(ChartRgn value)
        {
            return new RCElemRgn(4, value);
        }

        /// <summary>
        /// Forwards all eleven arguments to ParRgn.create, so that method's null checks on lines
        /// and bgStyle apply before the wrapper is built.
        /// </summary>
        public static RCElemRgn mkPar(long x, long y, long w, long h, bool isTop, bool isBottom, int contentPos, TextLines lines, bool isHidden, bool addBorderThickness, GeomBackgroundStyle bgStyle)
        {
            return createPar(ParRgn.create(x, y, w, h, isTop, isBottom, contentPos, lines, isHidden, addBorderThickness, bgStyle));
        }

        /// <summary>
        /// mkTable, mkGrid, mkPageBr and mkChart follow the same pattern: each passes its arguments
        /// unchanged and in order to the inner type's create method, which applies its own checks.
        /// </summary>
        public static RCElemRgn mkTable(long x, long y, long w, long h, int contentPos, TCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, int rowFirst, int rowNum, int lastCol, GeomBackgroundStyle bgStyle)
        {
            return createTable(TableRgn.create(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, isHidden, rowFirst, rowNum, lastCol, bgStyle));
        }

        public static RCElemRgn mkGrid(long x, long y, long w, long h, int contentPos, GCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, GridColSigns gridColSigns, bool isHidden, int rowFirst, int rowNum, int lastCol, bool isFirstBreaked, bool isLastBreaked, GeomBackgroundStyle bgStyle)
        {
            return createGrid(GridRgn.create(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked, bgStyle));
        }

        public static RCElemRgn mkPageBr(long x, long y, long w, long h, int contentPos, DelimitingSign pageBrSign, DelimitingSign afterElemSignOrNull, bool isHidden)
        {
            return createPageBr(PageBrRgn.create(x, y, w, h, contentPos, pageBrSign, afterElemSignOrNull, isHidden));
        }

        public static RCElemRgn mkChart(long x, long y, long w, long h, genrap.geom.chart.intf.types.doc.VChartRgn chart, int contentPos, TextLines lines, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, bool isHidden)
        {
            return createChart(ChartRgn.create(x, y, w, h, chart, contentPos, lines, beforeElemSign, afterElemSign, isHidden));
        }

        public virtual bool isPar()
        {
            return this.variant == 0;
        }

        public virtual ParRgn asPar()
        {
            // The ensure runs before the cast. Calling asPar on another variant therefore fails
            // the check instead of reaching an invalid cast.
            SchemaException.ensure(this.isPar());
            return (ParRgn)this.value;
        }

        public virtual bool isTable()
        {
            return this.variant == 1;
        }

        public virtual TableRgn asTable()
        {
            SchemaException.ensure(this.isTable());
            return (TableRgn)this.value;
        }

        public virtual bool isGrid()
        {
            return this.variant == 2;
        }

        public virtual GridRgn asGrid()
        {
            SchemaException.ensure(this.isGrid());
            return (GridRgn)this.value;
        }

        public virtual bool isPageBr()
        {
            return this.variant == 3;
        }

        public virtual PageBrRgn asPageBr()
        {
            SchemaException.ensure(this.isPageBr());
            return (PageBrRgn)this.value;
        }

        public virtual bool isChart()
        {
            return this.variant == 4;
        }

        public virtual ChartRgn asChart()
        {
            SchemaException.ensure(this.isChart());
            return (ChartRgn)this.value;
        }

        /// <summary>
        /// The branches are empty. Calling match only confirms that the variant is one of the five
        /// known values, and throws Err.errM(this) otherwise.
        /// </summary>
        public virtual void match()
        {
            if (this.isPar())
            {
            }
            else if (this.isTable())
            {
            }
            else if (this.isGrid())
            {
            }
            else if (this.isPageBr())
            {
            }
            else if (this.isChart())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Walks the same cases as match, but also calls the matching asX accessor, which repeats
        /// the variant check. The unpacked values are not kept.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isPar())
            {
                this.asPar();
            }
            else
            {
                if (this.isTable())
                {
                    this.asTable();
                }
                else
                {
                    if (this.isGrid())
                    {
                        this.asGrid();
                    }
                    else
                    {
                        if (this.isPageBr())
                        {
                            this.asPageBr();
                        }
                        else
                        {
                            if (this.isChart())
                            {
                                this.asChart();
                            }
                            else
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the payload's own ToString in the kind's name. For example, a ParRgn payload
        /// prints as par({x=0, y=120, ...}).
        /// </summary>
        public override String ToString()
        {
            if (this.isPar())
            {
                return new global::java.lang.StringBuffer().append("par(").append(this.asPar()).append(")").ToString();
            }
            if (this.isTable())
            {
                return new global::java.lang.StringBuffer().append("table(").append(this.asTable()).append(")").ToString();
            }
            if (this.isGrid())
            {
                return new global::java.lang.StringBuffer().append("grid(").append(this.asGrid()).append(")").ToString();
            }
            if (this.isPageBr())
            {
                return new global::java.lang.StringBuffer().append("pageBr(").append(this.asPageBr()).append(")").ToString();
            }
            if (this.isChart())
            {
                return new global::java.lang.StringBuffer().append("chart(").append(this.asChart()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(RCElemRgn obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // The variant must match before value.Equals runs. For a ParRgn payload, that call
            // reaches ParRgn.Equals and so its field-by-field eq.
            return this.variant == obj.variant && (this.value != null ? obj.value != null && this.value.Equals(obj.value) : obj.value == null);
        }

        public override Boolean Equals(object obj)
        {
            return obj is RCElemRgn && this.eq((RCElemRgn)obj);
        }

        public override Int32 GetHashCode()
        {
            Int32 result;
            // A hash of 0 means not yet computed. The value is computed on the first call and
            // stored, which is sound because variant and value are readonly.
            if (this.hash == 0)
            {
                // The seed depends only on the variant. Variant 0 gives 0*(0-79)+1601 = 1601, and
                // variant 4 gives 4*(4-79)+1601 = 1301. The payload's hash is then XORed in.
                int calcHash = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object v = this.value;
                    calcHash ^= !(v is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(v) : com.ms.vjsharp.lang.StringImpl.hashCode((String)v);
                }
                else
                {
                    calcHash ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so the cache never holds 0. Otherwise
                // every later call would recompute.
                this.hash = calcHash != 0 ? calcHash : TYPE_HASH;
            }
            result = this.hash;
            return result;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
