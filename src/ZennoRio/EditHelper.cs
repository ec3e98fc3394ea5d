/*
 * Static helpers for edit forms that read TextBoxes, report empty or malformed input in localized
 * message boxes naming the box, and format numbers and dates. A failed read returns a marker
 * instead of throwing: null for text and dates, NaN for numbers. Callers must therefore test the
 * result before using it.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using ZennoRio.types;
using ZennoRio.ds;
using System.Globalization;
using genrap.engine;

namespace ZennoRio
{
public class /*module*/ EditHelper {

	public static string tryGetText(TextBox box, bool showError, System.Resources.ResourceManager rm, CultureInfo culture) {
		String result = box.Text;
		// An empty box counts as missing, the same as null.
		if (result != null && result.Length != 0)
			return result;
		
		if (showError) {
			noFieldMsg(box.Name, rm, culture);
			// Focus returns to the box so the user can correct it.
			box.Focus();
		}
		return null;
	}

	public static void noFieldMsg(String name, System.Resources.ResourceManager rm, CultureInfo culture) {
		MessageBox.Show(rm.GetString("edithlp_field", culture) + " \"" + name + "\" "+ rm.GetString("edithlp_has_not_value", culture)
			, rm.GetString("edithlp_error_in_form", culture), MessageBoxButtons.OK);
	}

	public static void wrongNumberMsg(String name, System.Resources.ResourceManager rm, CultureInfo culture) {
		MessageBox.Show(rm.GetString("edithlp_field", culture) + " \"" + name + "\" "+ rm.GetString("edithlp_has_not_number", culture)
			, rm.GetString("edithlp_error_in_form", culture), MessageBoxButtons.OK);
	}

	public static void numberExistsMsg(String name, System.Resources.ResourceManager rm, CultureInfo culture) {
		MessageBox.Show(rm.GetString("dialog_invoice_exists", culture)
			, rm.GetString("edithlp_error_in_form", culture), MessageBoxButtons.OK);
	}

	public static void wrongDateMsg(String name, System.Resources.ResourceManager rm, CultureInfo culture) {
		MessageBox.Show(rm.GetString("edithlp_field", culture) + " \"" + name + "\" "+ rm.GetString("edithlp_has_not_date", culture)
			, rm.GetString("edithlp_error_in_form", culture), MessageBoxButtons.OK);
	}

	public static string toString(double d) {
		return d.ToString();
	}

	public static string toDateString(string date) {
		try {
			System.DateTime t = System.DateTime.Parse(date);
			// A value at exactly midnight is shown as the date only; any other time appends the
			// culture's long time pattern.
			string time = (t.Hour == 0 && t.Millisecond == 0 && t.Minute == 0 && t.Second == 0) ? "" : " " + t.ToString("T");
			return t.ToString("yyyy-MM-dd") + time;
		}
		catch (Exception) {
			// Text that does not parse gives an empty string.
			return "";
		}
	}

	public static double tryGetDouble(TextBox box, bool showError, System.Resources.ResourceManager rm, CultureInfo culture) {
		String s = box.Text;
		if (s == null || s.Length == 0) {
			if (showError) {
				noFieldMsg(box.Name, rm, culture);
				box.Focus();
			}
			// NaN marks failure; test it with Double.IsNaN, since NaN == NaN is false.
			return Double.NaN;
		}
		try {
			// Parsed with the current culture's number format.
			return Double.Parse(s);
		} catch (Exception) { 
			if (showError) {
				wrongNumberMsg(box.Name, rm, culture);
				box.Focus();
			}
			return Double.NaN;
		}
	}

	public static string tryGetXMLDate(TextBox box, bool showError, System.Resources.ResourceManager rm, CultureInfo culture) {
		String text = tryGetText(box, showError, rm, culture);
		if (text == null)
			return null;
		
		try {
			// Read in the current culture but written by toXMLString in the invariant format.
			DateTime d = DateTime.Parse(text);
			return toXMLString(d);
		} catch (Exception) {
			if (showError) {
				wrongDateMsg(box.Name, rm, culture);
				box.Focus();
			}
			return null;
		}
	}
	
	/// <summary>
	/// Formats with the invariant culture, so the output is an xs:dateTime (yyyy-MM-ddTHH:mm:ss)
	/// whatever the current culture's calendar, clock or time separator.
	/// </summary>
	public static string toXMLString(DateTime t) {
		return t.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
	}

	public static string notNull(String vOrNull, String defVal) {
		if (vOrNull != null)
			return vOrNull;
		return defVal;
	}

	public static string notNull(String vOrNull) {
		return notNull(vOrNull, "");
	}

	public static double notNull(double d) {
		// Double.Equals treats NaN as equal to NaN, unlike ==, so NaN and both infinities map to
		// 0.
		if (d.Equals(Double.NaN) || d.Equals(Double.PositiveInfinity) || d.Equals(Double.NegativeInfinity))
			return 0;
		return d;
	}
}
}
