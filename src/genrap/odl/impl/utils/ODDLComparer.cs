// Compares two data-source schemas: both must map to the same kind of source (SQL or XML),
// otherwise the mapping differs; within one kind the kind's comparer decides.
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.misc;

namespace genrap.odl.impl.utils
{
	public class ODDLComparer
	{
		/// <summary>
		/// baseSch is the reference side.
		/// </summary>
		public static OddlSchemaCompareRes compare(ODDLSchema baseSch, ODDLSchema otherSch)
		{
			Mapping baseMap = baseSch.getMapping();
			Mapping otherMap = otherSch.getMapping();
			if (baseMap.isSql() && otherMap.isSql())
			{
				return ODDLSqlComparer.compare(baseSch.getEr(), otherSch.getEr(), baseMap.asSql(), otherMap.asSql());
			}
			else if (baseMap.isXml() && otherMap.isXml())
			{
				return ODDLXMLComparer.compare(baseSch.getEr(), otherSch.getEr(), baseMap.asXml(), otherMap.asXml());
			}
			else if ((baseMap.isSql() || baseMap.isXml()) && (otherMap.isSql() || otherMap.isXml()))
			{
				return OddlSchemaCompareRes.createDifferentMapping();
			}
			else
			{
				throw ocean.common.Err.errM(baseMap.isSql() || baseMap.isXml() ? otherMap : baseMap);
			}
		}
	}
}
