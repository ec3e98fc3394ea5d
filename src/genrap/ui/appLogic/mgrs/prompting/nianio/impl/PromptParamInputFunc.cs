// The value a single-value-from-list input holds.
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.prompting.types;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	/// <summary>
	/// Reads the result of a parameter input whose value is picked from a list.
	/// </summary>
	public class PromptParamInputFunc
	{
		/// <summary>
		/// The selected entry of the list, or null when nothing in the list is selected (no
		/// selection, or an index past the fetched values, such as the "more data" item).
		/// </summary>
		public static string tryGetResult(SingleValueFromListInput input)
		{
			StaticValueList values = input.getValues();
			int selected = input.getSelected();
			if (selected < 0 || selected >= values.size())
			{
				return null;
			}
			return values.get(selected);
		}
	}
}
