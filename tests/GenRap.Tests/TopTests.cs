using System.Drawing;
using System.IO;
using genrap.convertschema;
using genrap.htmlparser;
using genrap.htmlparser.urlreader.impl;
using genrap.reportschema.@base;
using genrap.ui.host.dotnet.parser.css;
using genrap.ui.host.dotnet.parser.html;
using ocean.common;
using schema.runtime.datatypes;
using Xunit;

namespace GenRap.Tests
{
	// The host and the HTML import: what opening an HTML file does in the .NET host.
	public class TopTests
	{
		private class HostImageReader : ImageReader
		{
			public RSImage tryReadImage(SchemaBinary content)
			{
				return new genrap.ui.host.dotnet.images.ImageReaderImpl().tryCreateImage(content);
			}
		}

		// Opening an HTML file: the page is parsed, and an image it names by a relative address is read
		// from beside the file and handed over with the page under that address.
		[Fact]
		public void anHtmlFilesImagesAreReadFromBesideIt()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			ProcQueue downloadQueue = new ProcQueue(new Monitor(), "Download");
			try
			{
				using (Bitmap bmp = new Bitmap(3, 2))
					bmp.Save(Path.Combine(dir, "pic.png"), System.Drawing.Imaging.ImageFormat.Png);
				string page = Path.Combine(dir, "page.html");
				File.WriteAllText(page, "<html><body><p>Invoice</p><img src=\"pic.png\"></body></html>");
				byte[] bytes = File.ReadAllBytes(page);
				sbyte[] content = new sbyte[bytes.Length];
				System.Buffer.BlockCopy(bytes, 0, content, 0, bytes.Length);

				HtmlData html = new HTMLParser(new HTMLParserImpl(), new CSSParserImpl(), downloadQueue)
					.tryParseHtml(content, new URLReaderImpl(page), new HostImageReader());

				Assert.NotNull(html);
				Assert.True(html.getNodeArray().size() > 0);
				Assert.Equal(1, html.getResources().size());
				Assert.True(html.getResources().hasKey("pic.png"));
			}
			finally
			{
				downloadQueue.dispose();
				// the queue's thread ends by itself once disposed; it is given the time to, before the test domain unloads
				System.Threading.Thread.Sleep(500);
				Directory.Delete(dir, true);
			}
		}
	}
}
