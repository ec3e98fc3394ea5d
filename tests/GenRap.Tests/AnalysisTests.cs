using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.reportschema.document;
using genrap.ui.appLogic.intf;
using Xunit;

namespace GenRap.Tests
{
	// appLogic's mgrs/AnalysisMgr and manip/analysis: audit analytics on a list bound to an entity.
	public class AnalysisTests
	{
		// The designer's functions as far as the analyses ask them: the group items of the current selection,
		// read by the program's logic methods from the report as it stands.
		private class Selection : Functions, GroupByIntf
		{
			private readonly ReportEditingTests.Designer d;
			public Selection(ReportEditingTests.Designer d) { this.d = d; }
			private genrap.ui.appLogic.models.LogicMethods lm()
			{
				LogicDoc doc = d.getDoc();
				return new genrap.ui.appLogic.models.LogicMethods(doc.getDocumentLogicState().asLogic(), doc.getUfs(), new ReportEditingTests.FixedFontMS(),
					ReportEditingTests.ER, ReportEditingTests.DICT, null, false, false);
			}
			public GroupByIntf getGroupByFunc() { return this; }
			public genrap.odl.intf.types.expr.GroupByExpr tryGetGroupByExpr() { return lm().tryGetGroupByExpr(); }
			public java.lang.Boolean tryCanChangeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr expr) { return lm().tryCanChangeBaseRefGroupByExpr(expr); }
			public genrap.odl.intf.types.expr.GroupByExpr tryGetGroupItemsFromSelection() { return lm().tryGetGroupItemsFromSelection(); }
			public genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection() { return lm().tryGetItemsFromSelection(); }
			public ExpressionIntf getExpressionFunc() { return null; }
			public EntityIntf getEntityFunc() { return null; }
			public ConvertIntf getConvertFunc() { return null; }
			public FilterIntf getFilterFunc() { return null; }
			public PrintFactoryIntf getPrintFactoryIntf() { return null; }
			public RemapperIntf getRemapperFunc() { return null; }
			public ReportParamsIntf getReportParamsFunc() { return null; }
			public SelIntf getSelFunc() { return null; }
			public SortIntf getSortFunc() { return null; }
			public StyleIntf getStyleFunc() { return null; }
			public BackgroundStyleIntf getBackgroundStyleFunc() { return null; }
			public ExprTextIntf getExprTextFunc() { return null; }
			public SearchIntf getSearchFunc() { return null; }
			public MarginIntf getMarginFunc() { return null; }
			public ColWidthIntf getColWidthFunc() { return null; }
			public ErrorIntf getErrorFunc() { return null; }
			public BarcodeIntf getBarcodeFunc() { return null; }
			public ImageIntf getImageFunc() { return null; }
			public RowHeightIntf getRowHeightFunc() { return null; }
		}

		private static readonly genrap.ui.lang.Dictionary DICT = new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictLabels.create()
			.put(genrap.lang.DictLabel.create("ANALYSIS_BENFORD_CHART_TITLE_ONE_OTHERLABEL", "First digits"))
			.put(genrap.lang.DictLabel.create("ANALYSIS_BENFORD_CHART_SERIE_BENFORD_OTHERLABEL", "Benford"))
			.put(genrap.lang.DictLabel.create("ANALYSIS_BENFORD_CHART_SERIE_REAL_OTHERLABEL", "Real"))));

		// Benford's first-digit test on the amount column of a Sales list: right after the list comes a line chart titled
		// as the dictionary says, over the Sales rows with a non-zero amount grouped by the amount's first digit, with
		// Benford's expected counts and the real counts per digit as its two series.
		[Fact]
		public void benfordFirstDigitPutsAChartOfTheAmountsFirstDigitsAfterTheList()
		{
			ReportEditingTests.Designer d = new ReportEditingTests.Designer();
			d.getLogicMM().selectExpression("amount");
			genrap.ui.appLogic.mgrs.AnalysisMgr mgr = new genrap.ui.appLogic.mgrs.AnalysisMgr(null, null, null, null, null, d.getLogicMM(), DICT, null, null, null, null, null, null,
				new Selection(d), null, new ocean.models.ConstModel(ReportEditingTests.ER), null, null, false);

			mgr.benfordActionOneProc.run();

			RSContentElems elems = d.getReport().getContent().getElems();
			Assert.Equal(3, elems.size());
			Assert.True(elems.get(0).isGrid());
			RSChart chart = elems.get(1).asChart();
			Assert.True(chart.getType().isLine());
			Assert.Equal("First digits", chart.getTitle().getTitle().getText());
			genrap.odl.intf.types.expr.GroupByExpr byDigit = chart.getBaseRef().getQuery().getExpr().getIter().asGroupBy();
			string amount = "attribute({envRef=local({stackIx=0, itemIx=0}), attrRef={key=amount}, linkPath=[]})";
			string abs = "unary({expr=" + amount + ", kind=abs})";
			// toInteger(|amount| * 10 ^ (0 - floor(log10(|amount|))))
			Assert.Equal("[expr(unary({expr=binaryExpr({e1=" + abs + ", e2=binaryExpr({e1=constVal({value=10, type=integer}), e2=binaryExpr({e1=constVal({value=0, type=integer}), "
				+ "e2=unary({expr=unary({expr=" + abs + ", kind=log10}), kind=floor}), kind=sub}), kind=pow}), kind=mul}), kind=toInteger}))]", byDigit.getGroupItems().ToString());
			Assert.Equal("forEntity({domain=all({entityName=Sales}), filter=binaryExpr({e1=constVal({value=true, type=boolean}), e2=binaryExpr({e1=" + amount
				+ ", e2=constVal({value=0, type=decimal}), kind=cmp(neq)}), kind=and})})", byDigit.getIter().ToString());
			Assert.Equal(2, chart.getSeries().size());
			Assert.Equal("Benford", chart.getSeries().get(0).getLabel().getText());
			Assert.Equal("Real", chart.getSeries().get(1).getLabel().getText());
		}

		// Stratification of the amount column with a lower limit 50, an upper limit 300 and the bands counted from the
		// lower limit: the list is grouped by floor((amount - 50) / 100) within the limits, not by floor(amount / 100).
		[Fact]
		public void stratificationFromTheLowerLimitCountsTheBandsFromIt()
		{
			ReportEditingTests.Designer d = new ReportEditingTests.Designer();
			d.getLogicMM().selectExpression("amount");
			StratificationOption none = StratificationOption.create(false, "");
			d.getLogicMM().stratification(Stratification.create(100, new java.lang.Double(50), new java.lang.Double(300), true, none, none));

			genrap.odl.intf.types.expr.GroupByExpr byBand = d.getReport().getContent().getElems().get(0).asGrid().getBaseRef().getQuery().getExpr().getIter().asGroupBy();
			string amount = "attribute({envRef=local({stackIx=0, itemIx=0}), attrRef={key=amount}, linkPath=[]})";
			Assert.Contains("unary({expr=binaryExpr({e1=binaryExpr({e1=" + amount + ", e2=constVal({value=50.0, type=decimal}), kind=sub}), "
				+ "e2=constVal({value=100.0, type=decimal}), kind=div}), kind=floor})", byBand.getGroupItems().ToString());
		}
	}
}
