/*
 * Reads result sets into either an ODDLSchema or TreeData, and the TreeData is limited by a
 * DataLimit from the query types.
 */
namespace genrap.odl_xml.resultSets.intf
{
	using com.ms.vjsharp.cor;
	using TreeData = genrap.odl.intf.types.datatypes.TreeData;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;
	
	[JavaInterface]
	public interface ResultSetsReader
	{
		ODDLSchema tryGetODDLSchema();
		
		TreeData tryComputeTreeData(DataLimit limit);
	}
}
