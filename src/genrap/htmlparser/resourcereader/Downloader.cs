/*
 * Declares one download call: tryDownload takes a URL string and yields the content as a
 * SchemaBinary value.
 */
using genrap.htmlparser.resourcereader;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.htmlparser.resourcereader
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface Downloader
	{

		SchemaBinary tryDownload(string url);

	}
}
