/*
 * Holds one laid-out page: its layout, height, width, page number and page count, plus a report
 * tree built from the report data when the object is constructed. The values come either as
 * explicit arguments or from a geometry document. The main content, header and footer are wrapped
 * as page-rooted content regions, with a new wrapper on each call. getContentNode maps a region
 * pointer's kind to the matching node of the report tree, which is how content regions resolve
 * their nodes.
 */
using ocean.common;

using com.ms.vjsharp.util;

using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.ldom.intf;
using genrap.geom.rdom.@base;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using LPage = genrap.geom.intf.types.LPage;

namespace genrap.geom.ldom.impl
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/geom/ldom/intf/LDOM+LPageObj;")]
    public class LPageObjImpl : LDOM.LPageObj
    {
        public LPageObjImpl(ReportWithData rd, LPage page, long h, long w, int pageNumber, int pagesCount)
        {
            this.page = page;
            this.h = h;
            this.w = w;
            // The page count is stored here and returned by getNumPages.
            this.size = pagesCount;
            this.pageNumber = pageNumber;
            // Each page object builds its own report tree from the report data.
            this.rdom = new Report(rd);
        }

        public LPageObjImpl(ReportWithData rd, GeomDoc geom)
        {
            this.page = geom.getPage();
            this.h = geom.getPageHeight();
            this.w = geom.getPageWidth();
            this.size = geom.getPagesCount();
            this.pageNumber = geom.getPageNumber();
            this.rdom = new Report(rd);
        }

        // core

        private readonly LPage page;
        private readonly long h;
        private readonly long w;
        private readonly int size;
        private readonly int pageNumber;
        private readonly Report rdom;

        public virtual LPage getLPage()
        {
            return this.page;
        }

        public virtual LDOM.ContentRegion getContent()
        {
            return new ContentRegionImpl(this.getLPage().getContent(), this);
        }

        /// <summary>
        /// Returns null when the laid-out page has no header, and likewise for the footer below.
        /// </summary>
        public virtual LDOM.ContentRegion tryGetHeader()
        {
            ContentRgn content = this.getLPage().tryGetHeader();
            if (content != null)
            {
                return new ContentRegionImpl(content, this);
            }
            else
            {
                return null;
            }
        }

        public virtual LDOM.ContentRegion tryGetFooter()
        {
            ContentRgn content = this.getLPage().tryGetFooter();
            if (content != null)
            {
                return new ContentRegionImpl(content, this);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Header and footer kinds must have a matching node in the report root, or a geometry
        /// error is raised. Any other kind raises an error naming it.
        /// </summary>
        public virtual RDOM.ContentNode getContentNode(ReportElemPtr kind)
        {
            if (kind.isMainContent())
            {
                return this.getRdom().getRoot().getContent();
            }
            else if (kind.isFooter())
            {
                RDOM.ContentNode footer = this.getRdom().getRoot().tryGetFooter(kind.asFooter());
                GeomErr.ensure(footer != null);

                return footer;
            }
            else if (kind.isHeader())
            {
                RDOM.ContentNode header = this.getRdom().getRoot().tryGetHeader(kind.asHeader());
                GeomErr.ensure(header != null);

                return header;
            }
            else throw Err.errM(kind);
        }

        public virtual long getPageHeight()
        {
            return this.h;
        }

        public virtual long getPageWidth()
        {
            return this.w;
        }

        public virtual int getNumPages()
        {
            return this.size;
        }

        public virtual int getPageNumber()
        {
            return this.pageNumber;
        }

        public virtual Report getRdom()
        {
            return this.rdom;
        }

        public virtual RSMargin getMargin()
        {
            return this.rdom.getRoot().getRS().getMargin();
        }

        public virtual RSPageOrient getPageOrient()
        {
            return this.rdom.getRoot().getRS().getPageSize().getOrient();
        }
    }
}
