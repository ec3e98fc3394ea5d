/*
 * Converts entity filters read from the file format into the schema's filter types. The entity
 * name and base name are copied, and the filter expression is converted by MapperRSQueryFromFF.
 */
using genrap.odl.intf.types.erschema;
using ocean.common;
namespace genrap.fileformat.mapper.helpers
{
		public class MapperFilterEntFromFFHelper
		{
				public static EntWithFilter map(genrap.fileformat.types.filterent.EntWithFilter e)
				{
						return EntWithFilter.create(e.getName(), map(e.getBaseEntFilter()));
				}

				public static BaseEntFilter map(genrap.fileformat.types.filterent.BaseEntFilter e)
				{
						return BaseEntFilter.create(e.getBaseName(), MapperRSQueryFromFF.map(e.getExpr()));
				}

				/// <summary>
				/// A null filter maps to null instead of failing, so an optional filter can be
				/// passed straight in.
				/// </summary>
				public static BaseEntFilter tryMap(genrap.fileformat.types.filterent.BaseEntFilter eOrNull)
				{
						BaseEntFilter result;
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
