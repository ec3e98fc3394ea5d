// Commands of the repository tree (the report repository panel), carried out by the application component.
namespace genrap.ui.appLogic.portal.common
{
	/// <summary>
	/// What the repository tree asks of the application: edit a report of the tree, and change
	/// the tree (cut and paste, rename, add a report file, new folder, new empty report, delete).
	/// Paths are tree paths (ReposedReportPath).
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface RepositoryCompHandler
	{
		void editGrs(genrap.reportschema.document.ReposedReportPath path);
		/// <summary>
		/// Opens the report with the given parameter values instead of the stored ones.
		/// </summary>
		void editGrs(genrap.reportschema.document.ReposedReportPath path, genrap.odl.intf.types.query.RSQueryArgs argsOrNull);
		/// <summary>
		/// Pastes the node cut last into the given folder; false when no node was cut.
		/// </summary>
		bool pasteTreeNode(genrap.reportschema.document.ReposedReportPath to);
		/// <summary>
		/// Cuts the node: it moves at the next paste.
		/// </summary>
		void moveTreeNode(genrap.reportschema.document.ReposedReportPath path);
		void changeNodeName(genrap.reportschema.document.ReposedReportPath path, System.String label);
		void addGrsToRepository(genrap.ui.compLib.types.FSPath grsFile, genrap.reportschema.document.ReposedReportPath dirPath, System.String label);
		void createDirectory(genrap.reportschema.document.ReposedReportPath dirPath, System.String label);
		void createEmptyReport(genrap.reportschema.document.ReposedReportPath dirPath, System.String label);
		void delete(genrap.reportschema.document.ReposedReportPath path);
	}
}
