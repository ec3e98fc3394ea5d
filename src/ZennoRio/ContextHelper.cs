/*
 * Serves six views (invoice, client and product, each as a list and an edit view) from one
 * embedded resource set. Each view gets three resources: an array of template byte arrays, their
 * names, and one initial template. Each view also gets a per-user folder path. Every resource
 * getter creates a fresh ResourceManager through getRm and looks up a fixed key with the caller's
 * culture, so a culture without its own entry falls back through its parent cultures to the
 * neutral resources. Path getters join the static appPath, the culture's two-letter language and a
 * view-specific suffix; appPath is the only shared state.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using ZennoRio.ds;
using System.Globalization;

namespace ZennoRio
{

	/// <summary>
	/// Supplies each list and edit view with its bundled report templates from the data resource,
	/// and builds its per-user report folder.
	/// </summary>
	public class ContextHelper
	{
		/// <summary>
		/// Built once at type initialization: ApplicationData + "\ExampleSoft\OCEAN Demo\4.0".
		/// </summary>
		static readonly string appPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + 
			"/ExampleSoft/OCEAN Demo/" + Config.VERSIONNUMBER;

		/// <summary>
		/// Each resource must be stored with the exact type cast here, or the cast throws. A name
		/// not found in the resources yields null.
		/// </summary>
		public static byte[][] getInvoiceListBuiltInGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			// The matching names come from a separate key, invoice_list_grs_names, and nothing
			// here checks that the two arrays have the same length.
			return (byte[][]) resman.GetObject("invoice_list_grs", culture);
		}

		public static String[] getInvoiceListBuiltInGrsNames(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (String[]) resman.GetObject("invoice_list_grs_names", culture);
		}			

		public static byte[] getInvoiceListInitGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			// This key holds a single byte array rather than an array of them, so a resource
			// stored as byte[][] under it makes the cast throw.
			return (byte[]) resman.GetObject("invoice_list_init_grs", culture);
		}

		/// <summary>
		/// Only the two-letter language is used, so de-DE and de-AT both map to appPath +
		/// "\de\invoice\list".
		/// </summary>
		public static string getInvoiceListPath(CultureInfo culture)
		{
			getRm();
			// For culture fr-CA the result is appPath + "/fr/invoice/list"; the invariant
			// culture's two-letter name is "iv", so it maps to appPath + "/iv/invoice/list".
			return appPath + "/" + culture.TwoLetterISOLanguageName + "/invoice/list";
		}

		public static byte[][] getClientListBuiltInGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			// Keys follow the pattern view_kind_grs, view_kind_grs_names and view_kind_init_grs; a
			// misspelled key returns null instead of throwing, so the error shows up only where
			// the caller uses the result.
			return (byte[][]) resman.GetObject("client_list_grs", culture);
		}

		public static String[] getClientListBuiltInGrsNames(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (String[]) resman.GetObject("client_list_grs_names", culture);
		}			

		public static byte[] getClientListInitGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[]) resman.GetObject("client_list_init_grs", culture);
		}

		public static string getClientListPath(CultureInfo culture)
		{
			getRm();
			return appPath + "/" + culture.TwoLetterISOLanguageName + "/client/list";
		}

		public static byte[][] getProductListBuiltInGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[][]) resman.GetObject("product_list_grs", culture);
		}

		public static String[] getProductListBuiltInGrsNames(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (String[]) resman.GetObject("product_list_grs_names", culture);
		}			

		public static byte[] getProductListInitGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[]) resman.GetObject("product_list_init_grs", culture);
		}

		public static string getProductListPath(CultureInfo culture)
		{
			getRm();
			return appPath + "/" + culture.TwoLetterISOLanguageName + "/product/list";
		}

		public static byte[][] getInvoiceEditBuiltInGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			// Edit views use the same three-key pattern as the list views, with edit in place of
			// list.
			return (byte[][]) resman.GetObject("invoice_edit_grs", culture);
		}

		public static String[] getInvoiceEditBuiltInGrsNames(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (String[]) resman.GetObject("invoice_edit_grs_names", culture);
		}			

		public static byte[] getInvoiceEditInitGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[]) resman.GetObject("invoice_edit_init_grs", culture);
		}

		public static string getInvoiceEditPath(CultureInfo culture)
		{
			getRm();
			// Edit paths differ from list paths only in the last segment, so the list and edit
			// folders for one entity are siblings under the same language folder.
			return appPath + "/" + culture.TwoLetterISOLanguageName + "/invoice/edit";
		}

		public static byte[][] getClientEditBuiltInGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[][]) resman.GetObject("client_edit_grs", culture);
		}

		public static String[] getClientEditBuiltInGrsNames(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (String[]) resman.GetObject("client_edit_grs_names", culture);
		}			

		public static byte[] getClientEditInitGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[]) resman.GetObject("client_edit_init_grs", culture);
		}

		public static string getClientEditPath(CultureInfo culture)
		{
			getRm();
			return appPath + "/" + culture.TwoLetterISOLanguageName + "/client/edit";
		}

		public static byte[][] getProductEditBuiltInGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[][]) resman.GetObject("product_edit_grs", culture);
		}

		public static String[] getProductEditBuiltInGrsNames(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (String[]) resman.GetObject("product_edit_grs_names", culture);
		}			

		public static byte[] getProductEditInitGrs(CultureInfo culture)
		{
			ResourceManager resman = getRm();
			return (byte[]) resman.GetObject("product_edit_init_grs", culture);
		}

		public static string getProductEditPath(CultureInfo culture)
		{
			getRm();
			return appPath + "/" + culture.TwoLetterISOLanguageName + "/product/edit";
		}

		/// <summary>
		/// The base name equals Config.DATA_RESOURCES, so both must change together. A new manager
		/// is created on every call; nothing is cached.
		/// </summary>
		private static ResourceManager getRm()
		{
			// The resources are looked up in the assembly that contains this class, so the
			// embedded resource and any satellite assemblies for other cultures must belong to
			// that assembly.
			return new ResourceManager("ZennoRio.Resources.data", Assembly.GetExecutingAssembly());
		}
	}
}
