using System.Drawing;
using System.IO;
using genrap.geom.chart.intf.types.desc;
using genrap.lang;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.charts;
using genrap.ui.brireRelmpLib.dotnet.intf;
using genrap.ui.host.dotnet.fmtr.impl;
using ocean.models;
using Xunit;

namespace GenRap.Tests
{
	// compLib.dotnet: the chart and barcode pictures (WinChartFactory, WinBarcodeFactory) drawn with System.Drawing to PNG blobs,
	// from the images the geom layer lays out (ChartPrint, BarcodePrint), as the RTF/HTML exports call them.
	public class ChartRenderTests
	{
		private static Bitmap decode(schema.runtime.datatypes.SchemaBinary blob)
		{
			sbyte[] s = blob.get();
			byte[] b = new byte[s.Length];
			for (int i = 0; i < s.Length; i++)
				b[i] = (byte)s[i];
			return new Bitmap(new MemoryStream(b));
		}

		// Pixels of the series' blue (#596DA7, half transparent over the white ground).
		private static int bluish(Bitmap bmp)
		{
			int n = 0;
			for (int y = 0; y < bmp.Height; y += 2)
				for (int x = 0; x < bmp.Width; x += 2)
				{
					Color c = bmp.GetPixel(x, y);
					if (c.B - c.R > 40) n++;
				}
			return n;
		}

		// A chart of the given type with three values (the designer's default chart otherwise), printed and
		// rendered to a PNG.
		private static Bitmap render(RSChartType type, out genrap.renderschema.ImageDesc image)
		{
			genrap.logic.intf.FontMS fms = new FontsMetricsImpl().getFontMS(65536);
			image = genrap.geom.chart.print.ChartPrint.printChart(chartWithData(type, new double[] { 3, 7, 5 }),
				genrap.logic.common.FontMSConverter.createGeomFontMS(fms));
			return decode(WinChartFactory.create().renderAsBlob(image, fms));
		}

		// The designer's default chart of the given type over the values of Jan, Feb and Mar.
		private static ChartWithData chartWithData(RSChartType type, double[] sales)
		{
			genrap.ui.lang.Dictionary dictionary = new genrap.ui.lang.Dictionary(new SimpleModel(DictLabels.create()
				.put(DictLabel.create("CHART_DEF_TITLE", "Sales")).put(DictLabel.create("CHART_DEF_LABELS_EXPR_OTHERLABEL", "Month"))
				.put(DictLabel.create("CHART_NEW_SERIE_NAME_OTHERLABEL", "Serie")).put(DictLabel.create("CHART_NEW_SERIE_EXPR_OTHERLABEL", "1"))).getModel());
			ChartDesc d = ChartStylesHelper.getDefaultDesc(dictionary);
			Serie s = d.getSeries().get(0);
			Expr none = Expr.create("e", ExprKind.createError(""));
			RSChart chart = RSChart.create(d.getTitle(), d.getWidth(), d.getHeight(), type,
				IterRef.create("", genrap.odl.intf.types.query.RSQueryBaseRef.create(genrap.odl.intf.types.query.OrderedForExpr.create(
					genrap.odl.intf.types.expr.ForExpr.createError(genrap.odl.intf.types.datatypes.DataErrorInfo.createUnknown()), genrap.odl.intf.types.query.SortOrder.EMPTY))),
				RSChartSerieArray.EMPTY.add(RSChartSerie.create(FormatExpr.create(none, s.getFormatting()), s.getLineStyle(), s.getFillColor(), s.getName(), s.getHasDesc())),
				RSChartLabels.create(none), RSChartModifierArray.EMPTY, d.getBackground(), d.getDataArea(), d.getLegend(), d.getAxes(), d.getValueRange(),
				d.getAutoscale(), d.getIs3D(), d.getLimit(), d.getRotation(), d.getVGridWall(), d.getHGridWall(), d.getHAlign(), d.getIndent());
			ChartDataLabels labels = ChartDataLabels.EMPTY;
			SerieDataArray values = SerieDataArray.EMPTY;
			string[] months = { "Jan", "Feb", "Mar" };
			for (int i = 0; i < 3; i++)
			{
				labels = labels.add(ChartLabel.create(months[i], genrap.manip.impl.common.ChartConfig.DEFAULT_RSFONT, false));
				values = values.add(SerieData.create(sales[i], sales[i].ToString(), s.getFillColor()));
			}
			ChartDataOpt data = ChartDataOpt.createData(ChartData.create(labels, ChartDataSerieArray.EMPTY.add(ChartDataSerie.createSerie(values)), false, false));
			return ChartWithData.create(chart, data, genrap.reportschema.@base.LengthHelper.calcLogPx(d.getWidth()), genrap.reportschema.@base.LengthHelper.calcLogPx(d.getHeight()));
		}

		// A bar chart of three values (the designer's default chart) becomes a PNG of the size the
		// layout asks for, with its bars painted.
		[Fact]
		public void aBarChartOfThreeValuesRendersToAPngOfItsSize()
		{
			genrap.renderschema.ImageDesc image;
			using (Bitmap bmp = render(RSChartType.createBar(), out image))
			{
				Assert.Equal(image.getWidth(), bmp.Width);
				Assert.Equal(image.getHeight(), bmp.Height);
				Assert.True(bmp.Width > 50 && bmp.Height > 50, bmp.Width + "x" + bmp.Height);
				// The three bars cover a good part of the plot.
				Assert.True(bluish(bmp) > bmp.Width * bmp.Height / 4 / 20, "bar pixels " + bluish(bmp));
			}
		}

		// The same values as a pie chart: its slices are filled paths, painted in their colours.
		[Fact]
		public void aPieChartPaintsItsSlices()
		{
			genrap.renderschema.ImageDesc image;
			using (Bitmap bmp = render(RSChartType.createPie(), out image))
			{
				// Strongly coloured pixels (every second one each way): the slices cover a good tenth of the
				// picture, the legend keys alone far less.
				int n = 0;
				for (int y = 0; y < bmp.Height; y += 2)
					for (int x = 0; x < bmp.Width; x += 2)
					{
						Color c = bmp.GetPixel(x, y);
						if (System.Math.Max(c.R, System.Math.Max(c.G, c.B)) - System.Math.Min(c.R, System.Math.Min(c.G, c.B)) > 80) n++;
					}
				Assert.True(n > bmp.Width * bmp.Height / 4 / 10, "slice pixels " + n);
			}
		}

		// A picture asked for twice (painted again) is decoded once: the second request gets the
		// cached image.
		[Fact]
		public void aPictureAskedForTwiceComesFromTheCache()
		{
			byte[] png;
			using (Bitmap bmp = new Bitmap(4, 3))
			using (MemoryStream ms = new MemoryStream())
			{
				bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				png = ms.ToArray();
			}
			sbyte[] s = new sbyte[png.Length];
			for (int i = 0; i < png.Length; i++)
				s[i] = (sbyte)png[i];
			genrap.ui.brireRelmpLib.dotnet.image.WinImageCache cache = genrap.ui.brireRelmpLib.dotnet.image.WinImageCache.create();
			Image first = cache.tryProcessImage(4, 3, schema.runtime.datatypes.SchemaBinary.create(s));
			Assert.NotNull(first);
			Assert.Same(first, cache.tryProcessImage(4, 3, schema.runtime.datatypes.SchemaBinary.create(s)));
		}

		// A pie of 3, 0 and 7: the zero draws no slice, and the second slice is Mar's, labelled 7 and
		// filled in Mar's legend colour.
		[Fact]
		public void aPieWithAZeroValueLabelsAndColoursEachSliceByItsOwnValue()
		{
			genrap.geom.fontms.FontMS fms = genrap.logic.common.FontMSConverter.createGeomFontMS(new FontsMetricsImpl().getFontMS(65536));
			genrap.geom.chart.intf.types.doc.VChartRgn rgn = genrap.geom.chart.layout.VChartLayouter.layout(chartWithData(RSChartType.createPie(), new double[] { 3, 0, 7 }), fms, false);
			genrap.geom.chart.types.Pieparts parts = rgn.getChartRgn().getDataRgn().asPie().getPies().get(0).getPieparts();
			Assert.Equal(2, parts.size());
			genrap.geom.chart.types.PiePart mar = parts.get(1).getPiepart();
			Assert.Equal("7", mar.getLabel().getTokens().get(0).getText());
			Assert.Equal(rgn.tryGetLegendRgn().getElemRgns().get(2).getPict().getFillColor(), mar.getFillcolor().asAlphaColor().getColor());
		}

		// Dark/light edges across a barcode picture near its top (through the bars, above any text).
		private static int edges(genrap.renderschema.ImageDesc image, genrap.logic.intf.FontMS fms)
		{
			using (Bitmap bmp = decode(WinBarcodeFactory.create().renderAsBlob(image, fms)))
			{
				Assert.Equal(image.getWidth(), bmp.Width);
				Assert.Equal(image.getHeight(), bmp.Height);
				int y = bmp.Height / 8, changes = 0;
				bool dark = false;
				for (int x = 0; x < bmp.Width; x++)
				{
					bool d = bmp.GetPixel(x, y).GetBrightness() < 0.5f;
					if (d != dark) changes++;
					dark = d;
				}
				return changes;
			}
		}

		// An EAN-8 barcode of a numeric text draws its 22 bars; letters are refused for the numeric
		// code (the evaluator then hands over an error value), and an error value draws no bars, only
		// its text in the frame.
		[Fact]
		public void anEan8BarcodeDrawsBarsAndLettersAreRefused()
		{
			RSBarcodeType ean8 = RSBarcodeType.createEan8();
			Assert.NotNull(genrap.geom.data.expr.BarcodeInterpreter.tryParse("55123457", ean8));
			Assert.Null(genrap.geom.data.expr.BarcodeInterpreter.tryParse("ABCDEFGH", ean8));
			genrap.logic.intf.FontMS fms = new FontsMetricsImpl().getFontMS(65536);
			genrap.geom.common.TextMetrics tms = new genrap.geom.common.TextMetrics(genrap.logic.common.FontMSConverter.createGeomFontMS(fms));
			RSBarcode barcode = RSBarcode.create(Expr.create("e", ExprKind.createError("")), ean8,
				genrap.reportschema.@base.LengthHelper.createPx(200), genrap.reportschema.@base.LengthHelper.createPx(100), genrap.reportschema.@base.Color.createColor("#000000"));
			genrap.reportschema.@base.Color white = genrap.reportschema.@base.Color.createColor("#FFFFFF");
			int bars = edges(genrap.geom.barcode.BarcodePrint.printBarcodeRgn(barcode,
				genrap.geom.data.types.DataString.create("55123457", genrap.geom.data.types.DataStringKind.createNormal()), tms, 0, white), fms);
			int none = edges(genrap.geom.barcode.BarcodePrint.printBarcodeRgn(barcode,
				genrap.geom.data.types.DataString.create("#ERR", genrap.geom.data.types.DataStringKind.createErr()), tms, 0, white), fms);
			Assert.True(bars >= 44, "edges " + bars);
			Assert.True(none <= 4, "edges " + none);
		}
	}
}
