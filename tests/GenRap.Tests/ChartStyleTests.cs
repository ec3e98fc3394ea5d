using genrap.lang;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.charts;
using genrap.ui.appLogic.mgrs.types;
using ocean.models;
using Xunit;

namespace GenRap.Tests
{
	// appLogic: the chart dialogs' looks (ChartStyleConfig over the default chart of ChartStylesHelper).
	public class ChartStyleTests
	{
		// Choosing a look rebuilds the chart's styling but keeps its data: the print look turns the
		// series' transparency off, the default look turns it on, and the title text and series stay.
		[Fact]
		public void aChartLookKeepsTheDataAndOnlyThePrintLookIsOpaque()
		{
			genrap.ui.lang.Dictionary dictionary = new genrap.ui.lang.Dictionary(new SimpleModel(DictLabels.create()
				.put(DictLabel.create("CHART_DEF_TITLE", "Sales")).put(DictLabel.create("CHART_DEF_LABELS_EXPR_OTHERLABEL", "Month"))
				.put(DictLabel.create("CHART_NEW_SERIE_NAME_OTHERLABEL", "Serie")).put(DictLabel.create("CHART_NEW_SERIE_EXPR_OTHERLABEL", "1"))).getModel());
			ChartDesc desc = ChartStylesHelper.getDefaultDesc(dictionary);
			ChartDesc print = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createForPrinting());
			ChartDesc plain = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createDefault());
			Assert.False(print.getSeries().get(0).getFillColor().getIsAlpha());
			Assert.True(plain.getSeries().get(0).getFillColor().getIsAlpha());
			Assert.Equal(desc.getTitle().getTitle().getText(), print.getTitle().getTitle().getText());
			Assert.Equal(desc.getSeries().size(), print.getSeries().size());
			Assert.Equal(desc.getWidth(), print.getWidth());
		}
	}
}
