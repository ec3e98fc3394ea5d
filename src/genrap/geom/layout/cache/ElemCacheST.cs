/*
 * Reuses paragraph and chart layouts from a page's previous layout pass and collects the entries
 * to keep for the next pass. The constructor reads the page's old paragraph and chart lists and
 * starts two empty new lists. Each tryLayoutPar or layoutChart call either returns an old result
 * whose key still matches or lays the element out again. In both cases the result is appended to
 * the new lists. Paragraphs are matched by position in call order, while charts are searched for
 * anywhere in the old list; getCache is called after the page is laid out.
 */
using genrap.geom.intf.cache.layout.types;
using genrap.geom.chart.intf.types.doc;
using static genrap.geom.rdom.intf.RDOM;
using genrap.reportschema;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout;
using genrap.geom.data;
using genrap.geom.data.expr;
using genrap.geom.layout.@base;
using genrap.geom.layout.typeset;
using genrap.geom.data.formating;
using genrap.geom.fontms;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

namespace genrap.geom.layout.cache
{
    /// <summary>
    /// How to use it:
    /// 
    /// ElemCacheST cache = new ElemCacheST(cachedElems);
    /// SingleParRgn rgn = cache.tryLayoutPar(node, dim, sel, ptr, nextBreakOrNull, false);
    /// GeomCacheElems newElems = cache.getCache();
    /// 
    /// </summary>
    public class ElemCacheST : ElemLayouter
    {
        private readonly ChartCacheElems oldCharts;
        private readonly ParCacheElems oldPars;
        private readonly string page;

        private ChartCacheElems newCharts;
        private ParCacheElems newPars;
        /// <summary>
        /// Cursor into oldPars: the n-th paragraph laid out is compared only with the n-th old
        /// entry. The cursor advances on every call that has an old entry, whether it hits or
        /// misses.
        /// </summary>
        private int parIx;

        public ElemCacheST(GeomCacheElems elems)
        {
            oldCharts = elems.getCharts();
            oldPars = elems.getPars();
            newCharts = ChartCacheElems.EMPTY;
            newPars = ParCacheElems.EMPTY;
            page = elems.getPage();
            parIx = 0;
        }

        public virtual GeomCacheElems getCache()
        {
            return GeomCacheElems.create(page, newPars, newCharts);
        }

        public virtual SingleParRgn tryLayoutPar(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
        {
            ParCacheElem elem = null;
            ParCacheEnv env = mkEnv(node, dim, sel, ptr, nextBreakOrNull, showHidden);
            int ix = parIx;
            if (ix < oldPars.size())
            {
                elem = tryGetElem(ix, node, env);
                parIx++;
            }
        
            if (elem == null)
            {
                SingleParRgn rOrNull = tokens.tryLayout(node, dim, sel, ptr, nextBreakOrNull, showHidden);
                // A failed layout adds nothing to newPars, so that list ends up shorter than the
                // number of calls.
                if (rOrNull == null)
                {
                    return null;
                }
                elem = ParCacheElem.create(node.getRS(), env, rOrNull);
            }
            newPars = newPars.add(elem);
            return elem.getValue();
        }

        /// <summary>
        /// The old entry is reused only when its schema node equals node.getRS() and its stored
        /// environment equals env; otherwise null is returned and the caller lays the paragraph out
        /// again.
        /// </summary>
        private ParCacheElem tryGetElem(int parIx2, ParNode node, ParCacheEnv env)
        {
            ParCacheElem elem = oldPars.get(parIx);
            bool rs = elem.getElem().eq(node.getRS());
            if (rs)
            {
                bool envOk = elem.getEnv().eq(env);
                if (!envOk)
                {
                    elem = null;
                }
            }
            else
            {
                elem = null;
            }
            return elem;
        }

        public virtual VChartRgn layoutChart(ChartWithData chart, FontMS fms, bool showHidden)
        {
            // The first old entry whose key equals the chart is reused, wherever it sits in the
            // old list.
            ChartCacheElem elem = tryFindChartElem(chart, oldCharts);
            if (elem == null)
            {
                VChartRgn r = VChartLayouter.layout(chart, fms, showHidden);
                newCharts = newCharts.add(ChartCacheElem.create(chart, r));
                return r;
            }
            else
            {
                // Reused entries are copied into newCharts as well, otherwise they would be
                // missing from getCache after this pass.
                newCharts = newCharts.add(elem);
                return elem.getValue();
            }
        }

        private ChartCacheElem tryFindChartElem(ChartWithData chart, ChartCacheElems charts)
        {
            for (int i = 0; i < charts.size(); i++)
            {
                ChartCacheElem elem = charts.get(i);
                if (elem.getKey().eq(chart))
                {
                    return elem;
                }
            }
            return null;
        }

        /// <summary>
        /// A cached paragraph fits only the same width, height, line pointer, next break, data
        /// context and selection state, so all of these go into the key. A change in any of them,
        /// such as the current row or pages count, forces a relayout.
        /// </summary>
        private static ParCacheEnv mkEnv(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
        {
            DataCtxKey dataCtx = getDataCtx(node.getDataCx());
            ParSelAccessorKey selElems = getParSelAccessorKey(sel);
            return ParCacheEnv.create(dim.getW(), dim.getH(), nextBreakOrNull, ptr, dataCtx, selElems);
        }

        private static DataCtxKey getDataCtx(DataContext dataCx)
        {
            return DataCtxKey.create(dataCx.tryGetIterIdent(), getExprEnv(dataCx.getEnv()));
        }

        private static ExprEnvKey getExprEnv(ExprEnv e)
        {
            return ExprEnvKey.create(e.tryGetCurrentPage(), e.tryGetPagesCount(), e.tryGetCurrentRow(), e.tryGetRowsCount(), e.getCurrentPageBreakRow(), e.getLastPageBreakRow());
        }

        private static ParSelAccessorKey getParSelAccessorKey(ParSelAccessor sel)
        {
            return ParSelAccessorKey.create(sel.getPos(), sel.getElemNr(), sel.getParentModifiers(), sel.getSelections());
        }
    }
}
