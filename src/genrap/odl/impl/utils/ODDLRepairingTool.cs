/*
 * Routes schema repair by the schema's mapping kind: an SQL mapping goes to the SQL repairing tool
 * and an XML mapping to the XML one, each given the error collector, the ER part and its typed
 * mapping; any other kind throws the error from Err.errM.
 */
#define _USE_ORCAS_SQLSERVER_SUPPORT_CV_
#define _USE_ORCAS_XMLSERVER_SUPPORT_CV_

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.misc;

using ocean.common;

namespace genrap.odl.impl.utils
{
	public class ODDLRepairingTool
	{
		public ODDLRepairingTool()
		{
		}
		public static ODDLSchema check(ODDLSchemaErrors errors, ODDLSchema sch)
		{
			Mapping mapping = sch.getMapping();
			ODDLSchema res;
			if (mapping.isSql()) {
				res = ODDLSqlRepairingTool.repair(errors, sch.getEr(), mapping.asSql());
			}
			else {
				if (mapping.isXml()) {
					res = ODDLXMLRepairingTool.repair(errors, sch.getEr(), mapping.asXml());
				}
				else {
					throw Err.errM(mapping);
				}
			}
			return res;
		}
	}

} // namespace genrap.odl.impl.utils
