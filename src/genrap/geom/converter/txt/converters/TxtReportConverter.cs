/*
 * Walks top-level report content outside table mode into a new buffer and returns its text.
 */
namespace genrap.geom.converter.txt.converters
{
public  class TxtReportConverter
{
		public static  string walk(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content)
{
    java.lang.StringBuffer res = new java.lang.StringBuffer();
    TxtContentConverter.walk(res, content, false);
	    return res.ToString();
}
}
}
