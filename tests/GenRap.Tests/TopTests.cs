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
	// 009 and the HTML import: what opening an HTML file does in the .NET host.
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

		private static string readExternalUI(string name)
		{
			// read as ExternalUILoader reads it: the resource beside the host's types, its lines joined
			using (StreamReader reader = new StreamReader(typeof(genrap.fileformat.ui.MainMenuView).Assembly.GetManifestResourceStream("genrap.ui.host.resources.externalUI." + name)))
				return reader.ReadToEnd().Replace("\r", "").Replace("\n", "");
		}

		// The menu and toolbars read at start: every action they offer has its definition (an action without one
		// would be built empty and disabled).
		[Fact]
		public void everyMenuAndToolbarActionHasItsDefinition()
		{
			genrap.fileformat.ui.ActionDefinitions.Constr defsConstr = genrap.fileformat.ui.ActionDefinitions.constructor();
			schema.schemaxml.SchemaXML.readXMLString(readExternalUI("ActionDefs.xml"), genrap.fileformat.ui.ActionDefinitions.SCHEMA, "ActionDefinitions", defsConstr.asUntyped());
			genrap.fileformat.ui.ActionDefinitions defs = defsConstr.dispose();
			genrap.fileformat.ui.MainMenuView.Constr menuConstr = genrap.fileformat.ui.MainMenuView.constructor();
			schema.schemaxml.SchemaXML.readXMLString(readExternalUI("MainMenu.xml"), genrap.fileformat.ui.MainMenuView.SCHEMA, "MainMenuView", menuConstr.asUntyped());
			genrap.fileformat.ui.MainMenuView menu = menuConstr.dispose();
			genrap.fileformat.ui.AppToolbars.Constr toolbarsConstr = genrap.fileformat.ui.AppToolbars.constructor();
			schema.schemaxml.SchemaXML.readXMLString(readExternalUI("Toolbar.xml"), genrap.fileformat.ui.AppToolbars.SCHEMA, "AppToolbars", toolbarsConstr.asUntyped());
			genrap.fileformat.ui.AppToolbars toolbars = toolbarsConstr.dispose();

			System.Collections.Generic.List<genrap.fileformat.ui.ActionType> offered = new System.Collections.Generic.List<genrap.fileformat.ui.ActionType>();
			for (int i = 0; i < menu.size(); i++)
				for (int j = 0; j < menu.get(i).getItems().size(); j++)
					if (menu.get(i).getItems().get(j).isAction())
						offered.Add(menu.get(i).getItems().get(j).asAction());
			foreach (string key in new[] { "main", "ufs", "condSel", "repository", "links" })
			{
				genrap.fileformat.ui.ToolbarsView view = toolbars.tryGet(key).getView();
				for (int i = 0; i < view.size(); i++)
					for (int j = 0; j < view.get(i).getItems().size(); j++)
						if (view.get(i).getItems().get(j).isToolbarButton())
							offered.Add(view.get(i).getItems().get(j).asToolbarButton());
			}

			Assert.True(offered.Count > 100);
			foreach (genrap.fileformat.ui.ActionType action in offered)
			{
				bool defined = false;
				for (int i = 0; i < defs.size() && !defined; i++)
					defined = defs.get(i).getType().isNormal() && defs.get(i).getType().asNormal().eq(action);
				Assert.True(defined, action.ToString());
			}
		}
	}
}
