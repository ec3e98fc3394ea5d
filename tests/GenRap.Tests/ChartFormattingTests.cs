using genrap.lang;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ui.appLogic.helpers;
using LengthUnit = genrap.ui.appLogic.helpers.types.LengthUnit;
using genrap.ui.appLogic.mgrs.charts;
using ocean.models;
using Xunit;

namespace GenRap.Tests
{
	// 003: the chart formatting step edits width, height and indent as text that ChartDialog parses
	// back in centimetres on OK.
	public class ChartFormattingTests
	{
		// The texts the dialog starts with ("16 cm": number, space, unit) parse back, in centimetres, to
		// the chart's own lengths, so an unchanged formatting step is valid and keeps the chart's size.
		[Fact]
		public void theStartingSizeTextsParseBackToTheChartsLengths()
		{
			genrap.ui.lang.Dictionary dictionary = new genrap.ui.lang.Dictionary(new SimpleModel(DictLabels.create()
				.put(DictLabel.create("DECIMAL_POINT_OTHER", ","))
				.put(DictLabel.create("CHART_DEF_TITLE", "Sales")).put(DictLabel.create("CHART_DEF_LABELS_EXPR_OTHERLABEL", "Month"))
				.put(DictLabel.create("CHART_NEW_SERIE_NAME_OTHERLABEL", "Serie")).put(DictLabel.create("CHART_NEW_SERIE_EXPR_OTHERLABEL", "1"))).getModel());
			ChartDesc desc = ChartStylesHelper.getDefaultDesc(dictionary);
			// ChartDialogHelper.createChartInputsFromDesc prints the lengths this way; ChartDialog.getLength parses them so.
			Length width = LengthInterpreter.tryParse(LengthInterpreter.print(desc.getWidth(), ','), LengthUnit.createCentimiter(), ',');
			Length height = LengthInterpreter.tryParse(LengthInterpreter.print(desc.getHeight(), ','), LengthUnit.createCentimiter(), ',');
			Assert.NotNull(width);
			Assert.NotNull(height);
			Assert.Equal(LengthHelper.calcMm(desc.getWidth()), LengthHelper.calcMm(width), 1);
			Assert.Equal(LengthHelper.calcMm(desc.getHeight()), LengthHelper.calcMm(height), 1);
		}
	}
}
