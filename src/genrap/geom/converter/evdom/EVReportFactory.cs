/*
 * Creates the EV report implementation from a report layout, a data context and text metrics. A
 * pair of context sizes in logical pixels becomes an optional fixed context dimension.
 */
namespace genrap.geom.converter.evdom
{
		
		using TextMetrics = genrap.geom.common.TextMetrics;
		using EVReportImpl = genrap.geom.converter.evdom.impl.EVReportImpl;
		using DataContext = genrap.geom.data.DataContext;
		using EVDOM = genrap.geom.converter.evdom.intf.EVDOM;
		using RSReportLayout = genrap.reportschema.document.ReportSchema;
		using Length = genrap.reportschema.@base.Length;
		using LengthHelper = genrap.reportschema.@base.LengthHelper;
		using Dim = genrap.geom.converter.evdom.helpers.types.Dim;
		public class EVReportFactory
		{			
			public static EVDOM.EVReport createEVReport(genrap.reportschema.document.ReportSchema report, DataContext data, TextMetrics tm, Length maxContextDimOrNull, long contextWidth, long contextHeight)
			{
				Dim contextDim = null;
				// A -1 in either width or height leaves contextDim null, so both values must be
				// given to fix the size. Whole-report exports pass -1 for both, while selection
				// exports pass real sizes.
				if (contextWidth != - 1 && contextHeight != - 1)
				{
					contextDim = Dim.create(contextWidth, contextHeight);
				}

				return new EVReportImpl(report, data, tm, maxContextDimOrNull, contextDim);
			}
		}
}
