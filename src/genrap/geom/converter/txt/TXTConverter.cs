/*
 * Turns a report's content into plain text by handing it to TxtReportConverter.
 */
namespace genrap.geom.converter.txt
{
public  class TXTConverter
{
		public static  string convertToTXT(genrap.geom.converter.evdom.intf.EVDOM.EVReport evReport)
	{
	        return genrap.geom.converter.txt.converters.TxtReportConverter.walk(evReport.getContent());
	}
}
}
