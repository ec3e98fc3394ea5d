/*
 * Declares lookups of the mappings for entity parameters and of the active linked report.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ReportParamsIntf
	{
		genrap.reportschema.DataRemapperArray tryGetMappings(genrap.reportschema.document.RSEntityParams @params);
		genrap.reportschema.LinkedReposedReport tryGetActiveLinkedReport();
	}
}
