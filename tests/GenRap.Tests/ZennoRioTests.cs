using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using ZennoRio;
using Xunit;
using WF = System.Windows.Forms;

namespace GenRap.Tests
{
	// ZennoRio's report dialog offers the built-in templates its data resource carries (one set per list and card,
	// plus the initial one a new report starts from); the engine reads each as a .grs report.
	public class ZennoRioTests
	{
		[Fact]
		public void theBuiltInInvoiceTemplatesReadAsReports()
		{
			CultureInfo en = new CultureInfo("en");
			byte[][] list = ContextHelper.getInvoiceListBuiltInGrs(en);
			Assert.Equal(ContextHelper.getInvoiceListBuiltInGrsNames(en).Length, list.Length);
			foreach (byte[] grs in new byte[][] { list[0], ContextHelper.getInvoiceEditBuiltInGrs(en)[0], ContextHelper.getInvoiceListInitGrs(en) })
			{
				genrap.fileformat.GenrapGrs.Constr c = genrap.fileformat.GenrapGrs.constructor();
				schema.schemaxml.SchemaXML.readXMLString(Encoding.UTF8.GetString(grs), genrap.fileformat.GenrapGrs.SCHEMA, "GenrapGrs", c.asUntyped(), genrap.reportschema.@base.LengthConverter.CONVERTER_COL);
				Assert.True(genrap.fileformat.mapper.MapperFromFF.map(c.dispose()).isGrs());
			}
		}

		// A user template renamed in the report dialog's tree (label edit) is the one Preview, Print and PDF then
		// take: the selected report's file follows the new name.
		[Fact]
		public void aRenamedUserTemplateIsTheFileTheActionsTake()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			CultureInfo en = new CultureInfo("en");
			string dir = Path.Combine(Path.GetTempPath(), "zr-rename-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllBytes(Path.Combine(dir, "Mine.grs"), ContextHelper.getInvoiceListInitGrs(en));
			ResourceManager rm = new ResourceManager(Config.UI_RESOURCES, typeof(ContextHelper).Assembly);
			PreviewContext ctx = new PreviewContext(ZennoRio.ds.DataSet.createDataSet(en), ContextHelper.getInvoiceListBuiltInGrs(en),
				ContextHelper.getInvoiceListBuiltInGrsNames(en), ContextHelper.getInvoiceListInitGrs(en), ZennoRio.ds.RepParams.EMPTY, dir, rm, en);
			const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
			// The dialog asks the engine whether editing is offered; the engine finds lang/ in the install folder the registry names.
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalneRix\OCEAN GenRap\4.0").SetValue("InstallDir", AppDomain.CurrentDomain.BaseDirectory);
			RepForm form;
			try
			{
				form = (RepForm)Activator.CreateInstance(typeof(RepForm), priv, null, new object[] { ctx, rm, en, "Reports" }, null);
			}
			finally
			{
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalneRix");
			}
			using (form)
			{
				WF.TreeView tree = (WF.TreeView)typeof(RepForm).GetField("tree", priv).GetValue(form);
				form.Show();
				WF.TreeNode mine = tree.Nodes[1].Nodes[0];
				tree.SelectedNode = mine;
				typeof(WF.TreeView).GetMethod("OnAfterLabelEdit", priv).Invoke(tree, new object[] { new WF.NodeLabelEditEventArgs(mine, "Renamed") });
				object handle = typeof(RepForm).GetField("reportFile", priv).GetValue(form);
				java.io.File file = (java.io.File)handle.GetType().GetMethod("getJFile").Invoke(handle, null);
				Assert.Equal(Path.Combine(dir, "Renamed.grs"), file.getAbsolutePath());
				Assert.True(File.Exists(file.getAbsolutePath()));
			}
			Directory.Delete(dir, true);
		}

		// Editing an invoice's item (the item dialog) shows the item's own VAT, net and gross, not its product's
		// current prices: OK then keeps the prices the invoice was made with.
		[Fact]
		public void anEditedItemShowsItsOwnPrices()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			CultureInfo en = new CultureInfo("en");
			ResourceManager rm = new ResourceManager(Config.UI_RESOURCES, typeof(ContextHelper).Assembly);
			const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
			ZennoRio.ds.Item item = ZennoRio.ds.Item.create(1, 1, 1, 2, 8, 97.2, 90);
			using (WF.Form form = (WF.Form)Activator.CreateInstance(typeof(ItemEditForm), priv, null, new object[] { item, 1, ZennoRio.ds.DataSet.createDataSet(en), rm, en, "Item" }, null))
			{
				Assert.Equal("Office chair", ((WF.ComboBox)typeof(ItemEditForm).GetField("prodBox", priv).GetValue(form)).Text);
				Assert.Equal("90", ((WF.TextBox)typeof(ItemEditForm).GetField("nettoBox", priv).GetValue(form)).Text);
				Assert.Equal("8", ((WF.TextBox)typeof(ItemEditForm).GetField("vatBox", priv).GetValue(form)).Text);
			}
		}

		// An invoice date goes into the data set as an xs:dateTime whatever the current culture: a 12-hour clock
		// (en-US), a '.' time separator (fi-FI) or another calendar (th-TH) must not leak into it.
		[Fact]
		public void anInvoiceDateIsAnXmlDateTimeInAnyCulture()
		{
			CultureInfo saved = CultureInfo.CurrentCulture;
			try
			{
				foreach (string name in new string[] { "en-US", "fi-FI", "th-TH" })
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
					Assert.Equal("2007-01-15T13:05:09", EditHelper.toXMLString(new DateTime(2007, 1, 15, 13, 5, 9)));
				}
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = saved;
			}
		}
	}
}
