using genrap.renderschema;
using genrap.ui.appLogic.mgrs;
using Xunit;

namespace GenRap.Tests
{
	// 003: the print preview's page source.
	public class PrintPreviewTests
	{
		// A finished document is previewed in data mode and handed back as it is; a generator access
		// without its accumulation state is in process mode but cannot be read.
		[Fact]
		public void aPreviewSourceIsEitherAFinishedDocumentOrAGeneration()
		{
			RenderDocDim dim = RenderDocDim.create(1000L, 2000L, RenderPageOrient.createPortrait(), RenderPageMargin.create(10L, 10L, 10L, 10L), 65536.0);
			PrintDoc doc = PrintDoc.create(PrintDocPages.EMPTY, dim);
			PrintPreviewDialog.PrintDocAccess data = PrintPreviewDialog.PrintDocAccess.createData(doc);
			Assert.True(data.isData());
			Assert.False(data.isProcess());
			Assert.Same(doc, data.asData());

			PrintPreviewDialog.PrintDocAccess process = PrintPreviewDialog.PrintDocAccess.createProcess(null, null);
			Assert.True(process.isProcess());
			Assert.ThrowsAny<System.Exception>(() => process.asProcess());
			Assert.ThrowsAny<System.Exception>(() => process.asData());
		}
	}
}
