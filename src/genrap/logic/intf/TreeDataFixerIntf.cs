/*
 * Takes tree data and a report schema and returns tree data, through its single method,
 * fixTreeData.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface TreeDataFixerIntf
	{

		genrap.odl.intf.types.datatypes.TreeData fixTreeData(genrap.odl.intf.types.datatypes.TreeData td, genrap.reportschema.document.ReportSchema rs);

	}
}
