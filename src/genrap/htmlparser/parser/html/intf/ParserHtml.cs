/*
 * Parses HTML given as signed bytes into a NodeArray.
 */
namespace genrap.htmlparser.parser.html.intf
{
    [com.ms.vjsharp.cor.JavaInterface]public interface ParserHtml
	{
		genrap.convertschema.NodeArray tryParse(sbyte[] bytes);
	}
}
