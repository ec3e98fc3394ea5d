/*
 * Serves laid-out pages from a cache that is passed in and returned with each page: every setter
 * result is reassigned, so callers must keep the returned cache. getPage first drops cached data
 * made stale by changes to the report, data, header editing or page count. It then looks for a
 * unit keyed by the page's start pointer and either returns that unit or lays the page out again.
 * A fresh layout goes through a per-page element cache so unchanged paragraphs and charts are
 * reused, and the new page is appended as a unit. Units form a bounded list that evicts from the
 * front, and reused units move to the back.
 */
using System;
using Integer = com.ms.vjsharp.lang.IntegerImpl;
using String = com.ms.vjsharp.lang.StringImpl;
using genrap.geom.intf.cache.types;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.intf.types;
using genrap.geom.common;
using genrap.reportschema;
using genrap.reportschema.document;
using ocean.common;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

namespace genrap.geom.layout.cache
{
	public class PageCacheFunc 
	{

        // 100 caused out of memory error
        const int MAX_CACHE_SIZE = 50;

        public static GeomBoxCache box(GeomCache cache) {
            return GeomBoxCache.create(cache);
        }

        public static GeomCache unbox(GeomBoxCache cache) {
            return cache.getBox();
        }

        /// <summary>
        /// Starts with no page units and no element pages, so the first getPage always lays out.
        /// </summary>
        public static GeomCache mkEmptyCache()
        {
            
            GeomCache result = GeomCache.create(0, false,
                GeomCacheUnits.EMPTY, GeomCachePages.EMPTY, null, null);

            return result;
        }

        public static GeomPageCache getPage(ReportWithData rd, RSLinePtr ptr, int pageNo, int pagesCount, PageBreaks pbreaks, 
            bool editHeaderFooter, TextMetrics tm, GeomCache cache)
        {
            // Must run before the lookup so units built for an outdated report or data state are
            // not returned.
            cache = synchronizeCache(rd, pagesCount, editHeaderFooter, cache);

            SearchPage searchPage = findPage(pageNo, ptr, pagesCount, pbreaks.getFirstDirty(), cache.getCacheUnits());
            // The search may have removed a stale unit, so its returned list replaces the cached
            // one even when nothing is found.
            cache = cache.setCacheUnits(searchPage.getUnits());

            if (searchPage.getIx() == -1)
            {
                return layoutAndSave(rd, ptr, pageNo, pagesCount, pbreaks, editHeaderFooter, tm, cache);
            }

            GeomCacheUnit unit = cache.getCacheUnits().get(searchPage.getIx());
            PageWithNextBreak page = unit.getPage();
            // A found unit is still stale if the current breaks give this page a different limit
            // from the one stored with it.
            if (limitsDiffer(page, pageNo, pbreaks))
            {
                return layoutAndSave(rd, ptr, pageNo, pagesCount, pbreaks, editHeaderFooter, tm, cache);
            }
            else
            {
                // Moving a reused unit toward the back keeps it away from eviction at the front.
                cache = upPos(searchPage.getIx(), cache);
                return GeomPageCache.create(page, cache);
            }
        }

		
        private static GeomCache synchronizeCache(ReportWithData rd, int pagesCount, bool editHeaderFooter, GeomCache cache)
        {
			
            // No recorded schema, or a change outside the content, shows up when the report with
            // the old content swapped in no longer equals the old schema. Either case clears units
            // and element pages. A content-only change clears just the units, because element
            // caches recheck each paragraph against its own schema node.
            ReportSchema lastRS = cache.tryGetLastRS();
            if (lastRS == null)
            {
                cache = cache.setCacheUnits(GeomCacheUnits.EMPTY);
                cache = cache.setCacheElems(GeomCachePages.EMPTY);
            }
            else if (!rd.getReport().setContent(lastRS.getContent()).eq(lastRS))
            {
                cache = cache.setCacheUnits(GeomCacheUnits.EMPTY);
                cache = cache.setCacheElems(GeomCachePages.EMPTY);
            }
            else if (!rd.getReport().getContent().eq(lastRS.getContent()))
            {
                cache = cache.setCacheUnits(GeomCacheUnits.EMPTY);
            }
			
            if (editHeaderFooter != cache.getLastEditHeaders())
            {
                cache = cache.setCacheUnits(GeomCacheUnits.EMPTY);
                cache = cache.setLastEditHeaders(editHeaderFooter);
            }

            DataMode lastDM = cache.tryGetLastDM();
            if (lastDM == null || !rd.getData().eq(lastDM))
            {
                cache = cache.setCacheUnits(GeomCacheUnits.EMPTY);
                cache = cache.setPagesCount(pagesCount);
                cache = cache.setCacheElems(GeomCachePages.EMPTY);
            }

            // A changed pages count drops only the element pages, whose paragraph keys include the
            // pages count. Units stay, since findPage compares each unit's pagesCount itself.
            if (cache.getPagesCount() != pagesCount)
            {
                cache = cache.setPagesCount(pagesCount);
                cache = cache.setCacheElems(GeomCachePages.EMPTY);
            }

            // Recorded last so the next call compares against this call's report and data.
            cache = cache.setLastDM(rd.getData());
            cache = cache.setLastRS(rd.getReport());

            return cache;
        }
		

        /// <summary>
        /// Scans from the back, where the most recently added or reused units sit. A unit with the
        /// same start pointer is returned if its page number and pages count match, or whenever a
        /// dirty page number is set. With no dirty page, a mismatching unit is removed and -1 is
        /// returned so the page is laid out again; any other dirty state throws.
        /// </summary>
        private static SearchPage findPage(int pageNo, RSLinePtr ptr, int pagesCount, FirstDirtyPageNr firstDirty, GeomCacheUnits units)
        {
            for (int i = units.size() - 1; i >= 0; i--)
            {
                GeomCacheUnit unit = units.get(i);
                if (ptr.eq(unit.getKey()))
                {
                    if (pageNo == unit.getPageNo() && pagesCount == unit.getPagesCount())
                    {
                        return SearchPage.create(i, units);
                    }
                    if (firstDirty.isNumber())
                    {
                        return SearchPage.create(i, units);
                    }
                    if (firstDirty.isNone())
                    {
                        return SearchPage.create(-1, units.remove(i));
                    }
                    throw Err.errM(firstDirty);
                }
            }
            return SearchPage.create(-1, units);
        }

        private static GeomPageCache layoutAndSave(ReportWithData rd, RSLinePtr ptr, int pageNo, int pagesCount, 
            PageBreaks pbreaks, bool editHeaderFooter, TextMetrics tm, GeomCache cache)
        {
            PageLimit pageLimit = tryGetPageLimit(pageNo, pbreaks);
            // The element cache key is the zero-based page index, so page 3 uses key "2".
            ElemCacheST elemsCache = getElemsCache(pageNo - 1, cache); // pages counted from 1
            PageWithNextBreak page = Layouter.layoutPageWithCache(tm, rd, ptr, pageNo, pagesCount, pageLimit, elemsCache, editHeaderFooter);
            // The element lists gathered during this layout are stored under the page's key.
            cache = setElemsCache(elemsCache.getCache(), cache);
            cache = addUnitCache(ptr, pageNo, page, pagesCount, cache);
            return GeomPageCache.create(page, cache);
        }


        private static GeomCache upPos(int pos, GeomCache cache)
        {
            GeomCacheUnits units = cache.getCacheUnits();
            // Units already among the last five are left in place: with 50 units, index 45 stays
            // and index 44 moves to the back. A list of five or fewer units never changes here.
            if (pos >= units.size() - 5)
            {
                return cache;
            }
            units = units.remove(pos).add(units.get(pos));
            return cache.setCacheUnits(units);
        }

        private static GeomCache addUnitCache(RSLinePtr ptr, int pageNo, PageWithNextBreak page, int pagesCount,
            GeomCache cache)
        {
            GeomCacheUnits units = cache.getCacheUnits();
            // At MAX_CACHE_SIZE the front unit is evicted before appending, so the list never
            // grows past that size.
            if (units.size() >= MAX_CACHE_SIZE)
            {
                units = units.remove(0);
            }
            units = units.add(GeomCacheUnit.create(ptr, pageNo, page, pagesCount));
            return cache.setCacheUnits(units);
        }

        private static GeomCache setElemsCache(GeomCacheElems elems, GeomCache cache)
        {
            return cache.setCacheElems(cache.getCacheElems().put(elems));
        }

        private static ElemCacheST getElemsCache(int pageNo, GeomCache cache)
        {
            string pageKey = com.ms.vjsharp.lang.StringImpl.valueOf(pageNo);
            GeomCacheElems elems = cache.getCacheElems().tryGet(pageKey);
            // A page seen for the first time gets an empty entry under the same key, so
            // ElemCacheST finds nothing to reuse.
            if (elems == null)
            {
                elems = GeomCacheElems.create(pageKey, ParCacheElems.EMPTY, ChartCacheElems.EMPTY);
            }
            return new ElemCacheST(elems);
        }

        /// <summary>
        /// Returns null for a dirty page, so layout is not bound to outdated breaks. Page n ends at
        /// pointer n-1, and the page after the last break ends at the document end: with 3 breaks,
        /// page 2 ends at ptrs[1] and page 4 at the end.
        /// </summary>
        private static PageLimit tryGetPageLimit(int pageNo, PageBreaks pbreaks)
        {
            if (!isPageClean(pageNo, pbreaks))
            {
                return null;
            }
            RSLinePtrs ptrs = pbreaks.getPtrs();
            LBreak nextBreak;
            if (pageNo == ptrs.size() + 1) // pages counted from 1
            {
                nextBreak = LBreak.createEnd();
            }
            else
            {
                nextBreak = LBreak.createBreak(ptrs.get(pageNo - 1));
            }
            HeadersLimit hl = pbreaks.getHeadersLimits().get(pageNo - 1);
            return PageLimit.create(nextBreak, hl);
        }

        private static bool isPageClean(int pageNo, PageBreaks pbreaks)
        {
            FirstDirtyPageNr firstDirty = pbreaks.getFirstDirty();
            if (firstDirty.isNone())
            {
                return true;
            }
            if (firstDirty.isNumber())
            {
                // Pages up to the dirty number count as clean: with firstDirty 3, pages 1 to 3
                // give true and page 4 gives false.
                return pageNo < (firstDirty.asNumber() + 1);
            }
            throw Err.err();
        }

        /// <summary>
        /// While a dirty page number is set, limits never count as different, so a found unit is
        /// reused. With no dirty page, the page is laid out again when the current limit differs
        /// from the one stored with it.
        /// </summary>
        private static bool limitsDiffer(PageWithNextBreak page, int pageNo, PageBreaks pbreaks)
        {
            PageLimit cached = tryGetPageLimit(pageNo, pbreaks);
            FirstDirtyPageNr firstDirty = pbreaks.getFirstDirty();
            if (firstDirty.isNumber())
            {
                return false;
            }
            if (firstDirty.isNone())
            {
                return cached != null && !cached.eq(page.getLimit());
            }
            throw Err.errM(firstDirty);
        }
    }
}
