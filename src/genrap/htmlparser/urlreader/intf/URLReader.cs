/*
 * Declares URL access for the HTML parser: one call reads a resource as signed bytes, the other
 * combines a base URL and a child into one string.
 */
using genrap.htmlparser.urlreader.intf;
using com.ms.vjsharp.cor;

namespace genrap.htmlparser.urlreader.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface URLReader
	{

		sbyte[] tryReadResource(string uri);

		string tryResolveURL(string @base, string child);

	}
}
