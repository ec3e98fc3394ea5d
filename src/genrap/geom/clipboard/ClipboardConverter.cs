/*
 * Converts clipboard data into report clipboard content or into a report. HTML goes through one
 * private pipeline. HTMLConverter simplifies the node array and resources, then RSContentConverter
 * builds RSContent for a given context width. A null at either step gives a null result to the
 * public callers. One public HTML overload takes the width from the report and selection and wraps
 * the content in an RSClipboard; the other uses a fixed width and wraps it in a default
 * ReportSchema. Text import is delegated, and image import builds a one-paragraph content around
 * the image directly.
 */
namespace genrap.geom.clipboard
{
	/// <summary>
	/// Giao diện để xử lý nhập/xuất dữ liệu vào ra trong (giữa) clipboard 
	/// </summary>
	public class ClipboardConverter
	{
		public static genrap.reportschema.clipboard.RSClipboard tryImportHtml(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.convertschema.HtmlData htmlData, genrap.geom.common.TextMetrics tm)
		{
			// The width comes from the target report and selection, and is passed down as the
			// context width for content conversion.
			genrap.reportschema.@base.Length cw = genrap.geom.common.ContextWidth.getContextWidth(report, sel);
			genrap.reportschema.document.RSContent rsc = tryImportHtml(htmlData, tm, cw);
			genrap.reportschema.clipboard.RSClipboard rsCB;
			// Null means the HTML could not be converted; the caller gets null rather than an
			// empty clipboard.
			if (rsc != null)
			{
				genrap.reportschema.clipboard.ClipboardDataContext cdc = genrap.reportschema.clipboard.ClipboardDataContext.create(genrap.reportschema.clipboard.EntityTails.EMPTY, genrap.reportschema.clipboard.ValueTails.EMPTY);
				string cde = null;
				// Wrapped with empty entity and value tails, no report properties, false for the
				// flag and a null string; importImage passes true for the same flag instead.
				rsCB = genrap.reportschema.clipboard.RSClipboard.mkContent(cdc, rsc, (genrap.reportschema.clipboard.ReportProperties)null, false, cde);
			}
			else
			{
				rsCB = null;
			}
			return rsCB;
		}

		/**
		* Używane w html converterze
		*/
		public static genrap.reportschema.document.ReportSchema tryImportHtml(genrap.convertschema.HtmlData htmlData, genrap.geom.common.TextMetrics tm)
		{
			genrap.reportschema.@base.Length rw = genrap.reportschema.@base.LengthHelper.createCm(19.0D);  //19 cm dla A4 bez marginesów
			genrap.reportschema.document.RSContent rsc = tryImportHtml(htmlData, tm, rw);
			genrap.reportschema.document.ReportSchema rep;
			if (rsc != null)
			{
				// The converted content replaces the content of a freshly created default report
				// schema.
				rep = genrap.geom.clipboard.html.importHtml.helpers.Defaults.createInitReportSchema().setContent(rsc);
			}
			else
			{
				rep = null;
			}
			return rep;
		}

		private static genrap.reportschema.document.RSContent tryImportHtml(genrap.convertschema.HtmlData htmlData, genrap.geom.common.TextMetrics tm, genrap.reportschema.@base.Length contextWidth)
		{
			genrap.convertschema.NodeArray nA = htmlData.getNodeArray();
			genrap.convertschema.Resources resources = htmlData.getResources();
			// A null result here makes the whole import return null without building a converter.
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLNode shn = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.HTMLConverter.tryConvert(nA, resources);
			genrap.geom.clipboard.html.importHtml.to_rscontent.RSContentConverter rscc;
			genrap.reportschema.document.RSContent rscon, Func_Result;
			if (shn == null)
			{
				Func_Result = null;
			}
			else
			{
				// A new converter is made per call, bound to the given text metrics.
				rscc = new genrap.geom.clipboard.html.importHtml.to_rscontent.RSContentConverter(tm);
				rscon = rscc.convert(shn, contextWidth);
				Func_Result = rscon;
			}
			return Func_Result;
		}

		/**
		* Specjalna wersja importu używana przy wklejaniu do raportu   Rpt(ctrl) + V
		* @param txt
		* @param style
		*/
		public static genrap.reportschema.clipboard.RSClipboard importTxt(string txt, genrap.reportschema.document.RSPar style)
		{
			return genrap.geom.clipboard.txt.importTxt.TxtImport.importTxt(txt, style);
		}

		/**
		* Specjalna wersja importu używana przy wklejaniu do raportu   Rpt(ctrl) + V
		* @param img
		* @param style
		*/
		public static genrap.reportschema.clipboard.RSClipboard importImage(genrap.reportschema.@base.RSImage img, genrap.reportschema.document.RSPar style)
		{
			// The style is reused as the paragraph, with its elements set to a list holding only
			// one image element in the style's own font.
			genrap.reportschema.document.RSParElems pe = genrap.reportschema.document.RSParElems.EMPTY;
			pe = pe.add(genrap.reportschema.document.RSParElem.create(style.getFont(), genrap.reportschema.document.RSParElemKind.createImage(img)));
			style = style.setElems(pe);
			genrap.reportschema.document.RSContentElems ce = genrap.reportschema.document.RSContentElems.EMPTY;
			// The paragraph becomes the sole content element, with no modifiers or links.
			ce = ce.add(genrap.reportschema.document.RSContentElem.createPar(style));
			genrap.reportschema.document.RSContent content = genrap.reportschema.document.RSContent.create(genrap.reportschema.document.RSContentModifierArray.EMPTY, genrap.reportschema.document.RSContentLinks.EMPTY, ce);
			genrap.reportschema.clipboard.ClipboardDataContext context = genrap.reportschema.clipboard.ClipboardDataContext.create(genrap.reportschema.clipboard.EntityTails.EMPTY, genrap.reportschema.clipboard.ValueTails.EMPTY);
			string cde = null;
			// Built through ContentClipboardExt.create rather than mkContent, with true for the
			// flag that the HTML path passes as false.
			return genrap.reportschema.clipboard.RSClipboard.createContent(genrap.reportschema.clipboard.ContentClipboardExt.create(context, content, (genrap.reportschema.clipboard.ReportProperties)null, true, cde));
		}
	}
}
