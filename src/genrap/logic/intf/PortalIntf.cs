/*
 * Finds reports in a ReportRepositoryFile and renders them to HTML. The two tryFindReport
 * overloads differ in both key and result. A ReposedReportPath yields a ReposedReport, while a
 * plain name yields a LinkedReposedReport, which is the type convertToHtml takes as reportAddr
 * together with a LinkGeneratorIntf.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface PortalIntf
	{

		genrap.reportschema.repository.ReposedReport tryFindReport(genrap.reportschema.repository.ReportRepositoryFile repository, genrap.reportschema.document.ReposedReportPath path);

		genrap.renderschema.HTMLPage convertToHtml(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.TreeData dataOrNull, genrap.reportschema.LinkedReposedReport reportAddr, LinkGeneratorIntf linkGen, genrap.reportschema.SimpleDataDict sdd);

		genrap.reportschema.LinkedReposedReport tryFindReport(genrap.reportschema.repository.ReportRepositoryFile repository, string wantedName);

	}
}
