/*
 * Wraps a Throwable's message as an untyped SQL error inside a DataErrorInfo, taking the localized
 * message first, then the plain message, then an empty string.
 */
using java.lang;
using genrap.odl.intf.types.datatypes;
namespace genrap.ui.host.@base.sqldriver.jdbc.@base
{
	public class ExcUtil
	{
		public static genrap.odl.intf.types.datatypes.DataErrorInfo getErrorInfo(Throwable e)
		{
			return genrap.odl.intf.types.datatypes.DataErrorInfo.createSql(genrap.odl.intf.types.datatypes.SqlErrorInfo.createUntyped(ExcUtil.getMsg(e)));
		}

		static string getMsg(Throwable e)
		{
			string msgOrNull = e.getLocalizedMessage();
			if ((msgOrNull == null))
			{
				msgOrNull = e.getMessage();
				if ((msgOrNull == null))
				{
					msgOrNull = "";
				}
			}
			return msgOrNull;
		}
	}
}
