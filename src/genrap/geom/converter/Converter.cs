/*
 * Turns a report layout, or the content held in a clipboard for a selection, into HTML, RTF or
 * plain text, and imports RTF back into report layouts. Each export first builds an EV report
 * through EVReportFactory from a layout, a DataContext and text metrics, then hands it to the
 * converter for that format. Whole-report exports use the root data context and no fixed context
 * size. Selection exports first work out the width and the data rows where the selection sits,
 * then swap the clipboard content into the layout before building the EV report. The nested link
 * generators supply the image and report link text used by the HTML output.
 */
namespace genrap.geom.converter
{
		
		using RSReportLayout = genrap.reportschema.document.ReportSchema;
		using Length = genrap.reportschema.@base.Length;
		using LengthHelper = genrap.reportschema.@base.LengthHelper;
		using RSGrid = genrap.reportschema.document.RSGrid;
		using RSCell = genrap.reportschema.document.RSCell;
		using RSTable = genrap.reportschema.document.RSTable;
		using EVDOM = genrap.geom.converter.evdom.intf.EVDOM;
		using EVReportFactory = genrap.geom.converter.evdom.EVReportFactory;
		using DataMode = genrap.geom.intf.types.DataMode;
		using ColumnWidths = genrap.geom.converter.evdom.helpers.ColumnWidths;
		using DataContext = genrap.geom.data.DataContext;
		using TextMetrics = genrap.geom.common.TextMetrics;
		using RSContent = genrap.reportschema.document.RSContent;
		using RSChart = genrap.reportschema.document.RSChart;
		using ContextWidth = genrap.geom.common.ContextWidth;
		using HTMLConverter = genrap.geom.converter.html.HTMLConverter;
		using URIGenerator = genrap.geom.converter.html.external.URIGenerator;
		using HTMLPage = genrap.renderschema.HTMLPage;
		using RtfElems = genrap.renderschema.RtfElems;
		using RtfConverter = genrap.geom.converter.rtf.RtfConverter;
		using RtfExportOptions = genrap.geom.intf.types.RtfExportOptions;
		using TXTConverter = genrap.geom.converter.txt.TXTConverter;
		using DataRowPtr = genrap.geom.data.types.DataRowPtr;
		using ExprEnv = genrap.geom.data.expr.ExprEnv;
		using DataContextArray = genrap.geom.data.DataContextArray;
		using RSSel = genrap.reportschema.selAndPtrs.RSSel;
		using RSClipboard = genrap.reportschema.clipboard.RSClipboard;
		using RtfDocument = genrap.convertschema.rtf.RtfDocument;
		using RtfImport = genrap.geom.converter.rtfimport.RtfImport;
		using ImageURIGenerator = genrap.geom.converter.html.external.ImageURIGenerator;
		using LinkGeneratorIntf = genrap.geom.intf.LinkGeneratorIntf;
		public class Converter
		{
			/// <summary>
			/// Image links are built as paths under imagesDir by StandaloneLinkGenerator. The
			/// images and vector images held by uriGen are read after the conversion that used it,
			/// and are packed into the page together with the markup.
			/// </summary>
			public static HTMLPage convertReportToHtml(RSReportLayout report, DataMode data, TextMetrics tm, string imagesDir, bool xhtml)
			{
				genrap.geom.intf.LinkGeneratorIntf imgUriGen = new StandaloneLinkGenerator(imagesDir);
				URIGenerator uriGen = URIGenerator.create(imgUriGen);
				string html = convertReportToHtml(report, DataContext.create(data), tm, uriGen, xhtml);
				return HTMLPage.create(html, uriGen.getImages(), uriGen.getVectorImages());
			}

			/// <summary>
			/// Works like the imagesDir overload but uses the caller's link generator, and the
			/// output is never XHTML.
			/// </summary>
			public static HTMLPage convertReportToHtml(RSReportLayout report, DataMode data, TextMetrics tm, genrap.geom.intf.LinkGeneratorIntf linkGen)
			{
				URIGenerator uriGen = URIGenerator.create(linkGen);
				string html = convertReportToHtml(report, DataContext.create(data), tm, uriGen, false);
				return HTMLPage.create(html, uriGen.getImages(), uriGen.getVectorImages());
			}

			/// <summary>
			/// RTF export caps the context at RtfConverter.MAX_PAGE_SIZE and passes -1 for both
			/// width and height, so EVReportFactory builds no fixed context dimension.
			/// </summary>
			public static RtfElems convertReportToRtf(RSReportLayout report, DataMode data, TextMetrics tm, RtfExportOptions options)
			{
				RtfElems rtfElems = RtfConverter.convertToRtf(EVReportFactory.createEVReport(report, DataContext.create(data), tm, RtfConverter.MAX_PAGE_SIZE, - 1L, - 1L), options);

				return rtfElems;
			}
			
			
			/// <summary>
			/// Clipboard states are checked in this order: empty, entity parts and single values
			/// give RtfElems.EMPTY, content is exported, and any other state throws. The RTF
			/// options are fixed here and are not taken from the caller.
			/// </summary>
			public static RtfElems convertSelContentToRTF(RSReportLayout report, RSSel sel, RSClipboard clipboard, DataMode dataMode, TextMetrics tm)
			{
				if (clipboard.isEmpty() || clipboard.isEntityPart() || clipboard.isValue())
				{
					return RtfElems.EMPTY;
				}
				else if (clipboard.isContent())
				{
					EVDOM.EVReport evReport = convertSelContentToEVReport(clipboard.asContent().getContent(), report, sel, dataMode, tm, RtfConverter.MAX_PAGE_SIZE);
					RtfExportOptions options = RtfExportOptions.create(false, false, true);
					return RtfConverter.convertToRtf(evReport, options);
				}
				else
				{
					throw ocean.common.Err.err("inconsistent schema");
				}
			}

			/// <summary>
			/// Uses the same clipboard checks as the RTF variant but returns an empty string for
			/// the non-content states. No maximum context size is passed, and image links come from
			/// PlaceholderImageURIGenerator.
			/// </summary>
			public static string convertSelContentToHtml(RSReportLayout report, RSSel sel, RSClipboard clipboard, DataMode data, TextMetrics tm)
			{
				if (clipboard.isEmpty() || clipboard.isEntityPart() || clipboard.isValue())
				{
					return string.Empty;
				}
				else if (clipboard.isContent())
				{
					EVDOM.EVReport evReport = convertSelContentToEVReport(clipboard.asContent().getContent(), report, sel, data, tm, null);
					URIGenerator uriGen = URIGenerator.create(createImgUriGen());
					return HTMLConverter.convertToHTML(evReport, uriGen, false);
				}
				else
				{
					throw ocean.common.Err.err("inconsistent schema");
				}
			}

			/// <summary>
			/// Plain-text counterpart of the HTML selection export, with the same clipboard checks
			/// and no maximum context size.
			/// </summary>
			public static string convertSelContentToTxt(RSReportLayout report, RSSel sel, RSClipboard clipboard, DataMode data, TextMetrics tm)
			{
				if (clipboard.isEmpty() || clipboard.isEntityPart() || clipboard.isValue())
				{
					return string.Empty;
				}
				else if (clipboard.isContent())
				{
					EVDOM.EVReport evReport = convertSelContentToEVReport(clipboard.asContent().getContent(), report, sel, data, tm, null);
					return TXTConverter.convertToTXT(evReport);
				}
				else
				{
					throw ocean.common.Err.err("inconsistent schema");
				}
			}

			/// <summary>
			/// Shared by both public HTML overloads. Passing -1 for width and height means the EV
			/// report gets no fixed context dimension.
			/// </summary>
			private static string convertReportToHtml(RSReportLayout report, DataContext data, TextMetrics tm, URIGenerator uriGen, bool xhtml)
			{
				return HTMLConverter.convertToHTML(EVReportFactory.createEVReport(report, data, tm, null, - 1L, - 1L), uriGen, xhtml);
			}

			/// <summary>
			/// The context width and the data context are taken from the original report, which is
			/// where sel points, before setContent puts the clipboard content in. That width and
			/// the full page height then become the fixed context size in logical pixels; unlike
			/// ContextDim, this height is not reduced by the margins.
			/// </summary>
			private static EVDOM.EVReport convertSelContentToEVReport(RSContent content, RSReportLayout report, RSSel sel, DataMode data, TextMetrics tm, Length maxContextDimOrNull)
			{
				Length contextWidth = ContextWidth.getContextWidth(report, sel);

				DataContext dataContext = getSelDataContext(report, sel, data);

				RSReportLayout RSModel = report.setContent(content);

				return EVReportFactory.createEVReport(RSModel, dataContext, tm, maxContextDimOrNull, LengthHelper.calcLogPx(contextWidth), LengthHelper.calcLogPx(report.getPageSize().getHeight()));
			}

			/// <summary>
			/// Finds the chain of data row pointers that leads to the grid around the selection,
			/// then resolves that chain to a data context.
			/// </summary>
			private static DataContext getSelDataContext(RSReportLayout report, RSSel sel, DataMode dataMode)
			{
				DataRowPtr dataRowPtrsPath = genrap.geom.data.GridContext.getGridContext(report, sel);
				return createActualDataContext(dataRowPtrsPath, dataMode);
			}

			/// <summary>
			/// Starts at the root context and goes down one level per pointer: each step picks the
			/// array for the pointer's expression id and moves into that array's row. For example,
			/// the path (exprA row 3, exprB row 0) ends in row 0 of exprB inside row 3 of exprA. An
			/// empty path returns the root context.
			/// </summary>
			private static DataContext createActualDataContext(DataRowPtr sdc, DataMode dataMode)
			{
				DataContext ctx = DataContext.create(dataMode, ExprEnv.createPage(1, 1));
				for (int i = 0; i < sdc.size(); ++i)
				{
					DataContextArray array = ctx.getArray(sdc.get(i).getExprId());
					ctx = array.get(sdc.get(i).getRowNo());
				}
				return ctx;
			}

			private static ImageURIGenerator createImgUriGen()
			{
				return new PlaceholderImageURIGenerator();
			}

			public static RSReportLayout importRtfToRS(RtfDocument rtfData)
			{
				return RtfImport.importRtfToRS(rtfData);
			}

			public static RSClipboard importRtfToClipboard(RtfDocument rtfData)
			{
				return RtfImport.importRtfToClipboard(rtfData);
			}

			/// <summary>
			/// Link generator for standalone HTML. An image link is imagesDir joined to the image
			/// name with a slash, so "images" and "logo.png" give "images/logo.png". Report link
			/// parameters are never decoded, and encoding a link always gives the invalidLink text.
			/// </summary>
			public class StandaloneLinkGenerator : LinkGeneratorIntf
			{
				public StandaloneLinkGenerator(string imagesDir)
				{
					this.imagesDir = imagesDir;
				}

				public virtual string invalidLink()
				{
					return "invalidLink";
				}

				public virtual genrap.reportschema.LinkedReposedReport tryDecodeLinkParams(genrap.reportschema.LinkParams @params)
				{
					return null;
				}

				public virtual string encodeLinkParams(genrap.reportschema.LinkedReposedReport link)
				{
					return invalidLink();
				}

				public virtual string createImageLink(string imageName)
				{
					return imagesDir + "/" + imageName;
				}
				public readonly string imagesDir;
			}

			/// <summary>
			/// Used by the HTML selection export; it returns the same fixed text for every image
			/// name.
			/// </summary>
			public class PlaceholderImageURIGenerator : ImageURIGenerator
			{
				public virtual string createLink(string imageName)
				{
					return "TODO";
				}
			}
		}
}
