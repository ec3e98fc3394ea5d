/*
 * Converts schema entity filters back into their file-format types, mirroring
 * MapperFilterEntFromFFHelper. Names are copied, and the filter expression is converted by
 * MapperRSQueryToFF.
 */
using genrap.odl.intf.types.erschema;
using ocean.common;
namespace genrap.fileformat.mapper.helpers
{
		public class MapperFilterEntToFFHelper
		{
				public static genrap.fileformat.types.filterent.EntWithFilter map(EntWithFilter e)
				{
						return genrap.fileformat.types.filterent.EntWithFilter.create(e.getName(), map(e.getBaseEntFilter()));
				}

				public static genrap.fileformat.types.filterent.BaseEntFilter map(BaseEntFilter e)
				{
						return genrap.fileformat.types.filterent.BaseEntFilter.create(e.getBaseName(), MapperRSQueryToFF.map(e.getExpr()));
				}

				/// <summary>
				/// Null maps to null, so an absent base filter stays absent in the output. Any
				/// other value is converted by map.
				/// </summary>
				public static genrap.fileformat.types.filterent.BaseEntFilter tryMap(BaseEntFilter eOrNull)
				{
						genrap.fileformat.types.filterent.BaseEntFilter result;
						if ((eOrNull == null))
						{
								result = null;
						}
						else
						{
								result = map((eOrNull));
						}
						return result;
				}
		}
}
