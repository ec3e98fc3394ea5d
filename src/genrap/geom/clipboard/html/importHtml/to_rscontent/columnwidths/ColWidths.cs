/*
 * Computes table column widths for converted content in three passes sharing one text-metrics
 * source: explicit widths read from the HTML, then minimal widths, then optimal widths, after
 * which the columns are scaled.
 */
using java.lang;
using genrap.geom.common;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.scaling;
using genrap.reportschema.document;
using genrap.reportschema.@base;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths
{
	public class ColWidths
	{
		private readonly OptimalColWidths optimalColWidths;
		private readonly MinimalColWidths minimalColWidths;

		public ColWidths(TextMetrics tm)
		{
			this.minimalColWidths = new MinimalColWidths(tm);
			this.optimalColWidths = new OptimalColWidths(tm);
		}

		/// <summary>
		/// The order matters: minimal widths use the explicit ones, and optimal widths use both;
		/// scaling then fits the columns from the minimal and optimal data and the context length.
		/// </summary>
		public virtual RSContent compute(SimplifiedHTMLNode simplNode, RSContent rsContent, 
			Length context)
		{
			ExplicitContentData explicitTable = ExplicitColWidths.extract(simplNode);
			MinContentData minimalTable = this.minimalColWidths.extract(rsContent, explicitTable
				);
			OptContentData optimalTable = this.optimalColWidths.extract(rsContent, minimalTable
				, explicitTable);
			rsContent = Scaling.scaleColumns(rsContent, minimalTable, optimalTable, context);
			return rsContent;
		}
	}
}
