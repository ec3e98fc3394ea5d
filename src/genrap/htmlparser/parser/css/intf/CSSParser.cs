/*
 * Parses CSS text into a whole style sheet or a single StyleDeclaration.
 */
namespace genrap.htmlparser.parser.css.intf
{
    [com.ms.vjsharp.cor.JavaInterface]public interface CSSParser
	{
		genrap.htmlparser.parser.css.intf.types.StyleSheet tryParseStyleSheet(string s);
		genrap.convertschema.StyleDeclaration tryParseStyleDeclaration(string s);
	}
}
