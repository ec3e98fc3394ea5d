/*
 * Looks up reports in a repository tree and renders a report with its data to an HTML page through
 * Geom. Lookups by path return the found node's report, while lookups by name return a link with
 * empty query arguments built from the found path. For HTML output, the logic-layer link generator
 * is wrapped in an adapter that fixes the report address, so image links produced during rendering
 * are created for that report.
 */
using genrap.logic.intf;
using genrap.geom;
using genrap.geom.intf;
using genrap.logic.common;
using genrap.reportschema.document;
using genrap.reportschema.repository;
using genrap.renderschema;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema;
using genrap.logic.impl.helpers;
using genrap.odl.intf.types.query;

namespace genrap.logic.impl
{
    public class PortalImpl : PortalIntf
    {
        private readonly Geom geom;

        /// <summary>
        /// Builds the Geom from the given FontMS after converting it to the geom layer's FontMS
        /// type.
        /// </summary>
        public static PortalIntf create(genrap.logic.intf.FontMS fontms)
        {
            return new PortalImpl(GeomFactory.create(FontMSConverter.createGeomFontMS(fontms)));
        }

        public PortalImpl(Geom geom)
        {
            this.geom = geom;
        }

        public virtual ReposedReport tryFindReport(ReportRepositoryFile repository, ReposedReportPath path)
        {
            RRepDataNode tryFindNode = RepositoryTreeHelper.tryFindReportNode(repository.getRep().getRoot(), path);

            ReposedReport res;
            // A path that matches no node gives null instead of an error.
            if (tryFindNode == null)
            {
                res = null;
            }
            else
            {
                res = tryFindNode.getReport();
            }

            return res;
        }

        public virtual HTMLPage convertToHtml(ReportSchema rs, TreeData dataOrNull, LinkedReposedReport reportAddr, genrap.logic.intf.LinkGeneratorIntf linkGen, SimpleDataDict sdd)
        {
            PortalImpl h = this;
            // Data may be null; it is passed with the dictionary to the printing data mode helper.
            HTMLPage result = geom.convertReportToHtml(rs, DataModeHelper.createForPrinting(dataOrNull, sdd), h.convert(linkGen, reportAddr));

            return result;
        }

        public virtual LinkedReposedReport tryFindReport(ReportRepositoryFile repository, string wantedName)
        {
            PortalImpl h = this;
            RRepDirectory directories = repository.getRep().getRoot();
            ReposedReportPath path = h.tryFindPath(directories, wantedName);

            LinkedReposedReport res;
            if (path == null)
            {
                res = null;
            }
            else
            {
                res = LinkedReposedReport.create(path, RSQueryArgs.EMPTY);
            }

            return res;
        }

        /// <summary>
        /// If the wanted name finds no report, the search is repeated with a null name and that
        /// result is returned as is, so it can still be null; a null path makes the caller return
        /// null.
        /// </summary>
        private ReposedReportPath tryFindPath(RRepDirectory directory, string wantedName)
        {
            ReposedReportPath path = RepositoryTreeHelper.tryFindReportNode(directory, wantedName);
            ReposedReportPath res;

            if (path == null)
            {
                res = RepositoryTreeHelper.tryFindReportNode(directory, (string)null);
            }
            else
            {
                res = path;
            }

            return res;
        }

        private genrap.geom.intf.LinkGeneratorIntf convert(genrap.logic.intf.LinkGeneratorIntf linkGen, LinkedReposedReport reportAddr)
        {
            genrap.geom.intf.LinkGeneratorIntf res = new PortalImpl.LinkGeneratorImpl(linkGen, reportAddr);

            return res;
        }

        /// <summary>
        /// Adapter from the geom link interface to the logic one. Three methods forward unchanged;
        /// createImageLink adds the report address held here, since the geom side supplies only the
        /// image name.
        /// </summary>
        class LinkGeneratorImpl : genrap.geom.intf.LinkGeneratorIntf
        {
            private readonly genrap.logic.intf.LinkGeneratorIntf linkGen;
            private readonly LinkedReposedReport reportAddr;

            public LinkGeneratorImpl(genrap.logic.intf.LinkGeneratorIntf linkGen, LinkedReposedReport reportAddr)
            {
                this.linkGen = linkGen;
                this.reportAddr = reportAddr;
            }

            public virtual string invalidLink()
            {
                string result = linkGen.invalidLink();

                return result;
            }

            public virtual LinkedReposedReport tryDecodeLinkParams(LinkParams @params)
            {
                LinkedReposedReport result = linkGen.tryDecodeLinkParams(@params);

                return result;
            }

            public virtual string encodeLinkParams(LinkedReposedReport link)
            {
                string result = linkGen.encodeLinkParams(link);

                return result;
            }

            public virtual string createImageLink(string imageName)
            {
                string result = linkGen.createImageLink(imageName, reportAddr);

                return result;
            }
        }
    }
}
