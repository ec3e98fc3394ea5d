// Values read from the interface dictionary that the dialogs need as plain values.
using genrap.lang.helpers;

namespace genrap.ui.appLogic.mgrs
{
	public class DictHelper
	{
		/// <summary>
		/// The decimal separator of the current language: the first character of its
		/// DECIMAL_POINT label ("," or "."); "." when the label is empty.
		/// </summary>
		public static char decimalPoint(genrap.ui.lang.Dictionary dictionary)
		{
			string point = (string)dictionary.get(OtherDictLabelKeys.getDecimalPoint()).get();
			return point != null && point.Length > 0 ? point[0] : '.';
		}
	}
}
