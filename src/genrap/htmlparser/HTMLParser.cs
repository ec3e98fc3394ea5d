using genrap.htmlparser.resourcereader;
using genrap.htmlparser.parser.html;
using genrap.htmlparser.parser.css;
using genrap.htmlparser.parser.css.intf;
using genrap.htmlparser.parser.html.intf;
using genrap.convertschema;
using genrap.reportschema.@base;

namespace genrap.htmlparser
{
	using Err = ocean.common.Err;
	using Resources = genrap.convertschema.Resources;
	/// <summary>
	/// Holds the HTML parser, a CSS expander built from the CSS parser, and the download queue.
	/// </summary>
	public class HTMLParser
	{
		private ParserHtml htmlParser;
		private genrap.htmlparser.parser.css.CSSNodeExpander cssNodeExpander;
		private ocean.common.ProcQueue downloadQueue;
		public HTMLParser(ParserHtml htmlParser, CSSParser cssParser, ocean.common.ProcQueue downloadQueue)
		{
			this.htmlParser = htmlParser;
			this.cssNodeExpander = new genrap.htmlparser.parser.css.CSSNodeExpander(cssParser);
			this.downloadQueue = downloadQueue;
		}
		
		/// <summary>
		/// Parses the bytes, applies the document's styles to every tag, then downloads the images
		/// the styled tree names (IMG sources and image style values) through the URL reader.
		/// Returns null when the bytes do not parse as HTML.
		/// </summary>
		public virtual genrap.convertschema.HtmlData tryParseHtml(sbyte[] html, genrap.htmlparser.urlreader.intf.URLReader urlReader, ImageReader imageReader)
		{
			genrap.convertschema.NodeArray nodes = htmlParser.tryParse(html);
			if (nodes == null)
				return null;
			nodes = cssNodeExpander.expand(nodes, ResourceReader.create(nodes, urlReader));
			DownloadedResources downloaded = ResourceLoader.loadResources(nodes, urlReader, downloadQueue);
			return genrap.convertschema.HtmlData.create(nodes, extractImages(downloaded, imageReader));
		}
		
		/// <summary>
		/// Collects every downloaded resource that reads as an image, keyed by the resource key. A
		/// resource that does not read as an image is skipped without an error.
		/// </summary>
		private static Resources extractImages(DownloadedResources d, ImageReader image)
		{
			Resources result = Resources.EMPTY;
			{
				System.Collections.IEnumerator i_14 = d.getAll().GetEnumerator();
				while (i_14.MoveNext())
				{
					DownloadedResource kv = (DownloadedResource) i_14.Current;
					Err.errN(kv);
					RSImage img = image.tryReadImage(kv.getValue());
					if (img != null)
					{
						result = result.put(genrap.convertschema.Resource.create(kv.getKey(), img));
					}
				}
			}
			return result;
		}
	}
}
