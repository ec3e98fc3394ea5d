// The values an edited static value list passes to the query.
using genrap.odl.intf.types.datatypes;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.prompting.types;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	/// <summary>
	/// Result of a value list the user edits (a list parameter).
	/// </summary>
	public class PromptSetFromStaticListFunc
	{
		/// <summary>
		/// All the entries of the list, in order, as query values: decimal entries are shown with
		/// the local separator and travel in queries with '.', so they are unified first.
		/// </summary>
		public static DataValueArray getResult(PromptSetFromStaticList list, DataType type, char decimalPoint)
		{
			StaticValueList entries = PromptingArgFunc.unifyValue(list.getEntries(), type, decimalPoint);
			DataValueArray result = DataValueArray.EMPTY;
			int i = 0, n = entries.size();
			while (i < n)
			{
				result = result.add(entries.get(i));
				++i;
			}
			return result;
		}
	}
}
