using System;
using System.IO;
using genrap.logic.appliers;
using genrap.logic.intf.appliers;
using genrap.reportschema.document;
using genrap.reportschema.repository;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.intf;
using genrap.ui.host.dotnet.fileop;
using Xunit;
using FSPath = genrap.ui.compLib.types.FSPath;

namespace GenRap.Tests
{
	// J19: the report repository (.rep): the tree operations of the repository logic, then the file written and read
	// by the host's file handler.
	public class RepositoryTests
	{
		// A new repository with a folder and an empty report in it, saved as .rep, reads back equal.
		[Fact]
		public void aRepositoryWithAFolderAndAReportSavedAsRepReadsBackEqual()
		{
			RepositoryApplier applier = new RepositoryApplier(RepositoryDocOption.createNone());
			RepositoryCmd.MMIntf mm = applier.getMM();
			mm.setNewEmptyRepository("Reports");
			ReposedReportPath root = ReposedReportPath.EMPTY.add("0");
			mm.createDirectory(root, "Sales");
			mm.createEmptyReport(root.add("1001"), "Monthly");
			RepositoryDoc doc = applier.dispose().asValue();
			Assert.True(doc.getFileState().getIsChanged());
			ReportRepositoryFile file = ReportRepositoryFile.create(doc.getRep(), UFNFactory.create().compactify(UFNHelpers.getEmptySchema(null)));

			FileOperationsHandlerImpl handler = new FileOperationsHandlerImpl(new ErrorImpl(new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()))));
			string path = Path.Combine(Path.GetTempPath(), "genrap-test-" + Guid.NewGuid().ToString("N") + ".rep");
			try
			{
				Assert.True(handler.saveRepository(FSPath.create(path), file));
				ReportRepositoryFile back = handler.tryReadRepository(FSPath.create(path));
				Assert.Equal(file, back);
				RRepDirectory sales = back.getRep().getRoot().getSubDirs().get(0);
				Assert.Equal("Sales", sales.getLabel());
				Assert.Equal("Monthly", sales.getReports().get(0).getLabel());
				Assert.Equal("1002", sales.getReports().get(0).getId());
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
