/*
 * Declares save, close and read operations for repository reports.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ReposedReportFileHandler
	{
		void saveGrs(genrap.reportschema.fileFormat.GenrapGrs grs);
		bool close(bool isExit);
		/// <summary>
		/// Takes genrap.logic.intf.appliers.FSPath, a different type from the compLib FSPath used
		/// by FileOperationsHandler.
		/// </summary>
		genrap.reportschema.repository.ReposedReport tryReadFromGrs(genrap.logic.intf.appliers.FSPath path);
	}
}
