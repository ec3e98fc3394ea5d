/*
 * Merges a supplementary schema into a base schema by handing both, with the synch structure, to
 * the SQL or XML appender chosen from the base schema's mapping kind; any other kind throws the
 * error from Err.errM.
 */
#define _USE_ORCAS_SQLSERVER_SUPPORT_CV_
#define _USE_ORCAS_XMLSERVER_SUPPORT_CV_

using com.ms.vjsharp.cor;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.misc;
using ocean.common;

namespace genrap.odl.impl.utils
{
	public class ODDLSchemaAppender
	{

		public static ODDLSchema append(ODDLSchema baseOddl, ODDLSchema appOddl, ODDLSynchStruct synchStruct)
		{
			Mapping baseMappng = baseOddl.getMapping();
			ODDLSchema res;
			if (baseMappng.isSql()) {
				res = ODDLSchemaSQLAppender.append(baseOddl, appOddl, synchStruct);
			}
			else {
				if (baseMappng.isXml()) {
					res = ODDLSchemaXMLAppender.append(baseOddl, appOddl, synchStruct);
				}
				else {
					throw Err.errM(baseMappng);
				}
			}
			return res;
		}
	}

} // namespace genrap.odl.impl.utils
