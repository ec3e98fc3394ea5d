/*
 * Fetches all the data for a report in one call. It builds an ER schema that carries primary-key
 * information and derives the query from the report schema and the privileges. It then runs the
 * query against the data source without a row limit and passes the resulting tree through the
 * fixer for that report.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.ui.appLogic.api.impl
{
	public class DataHelper
	{
		public static TreeData tryFetchData(AppODDLSchema oddl, ODDLDataSource dataSource, ReportSchema rs, RSQueryArgs queryArgs, SchemaPrivileges privilegesOrNull)
		{
			// Combines the ER model with the list of entities that have no primary key, as the
			// query extractor needs it.
			ERSchemaWithPKInfo eRSchemaAllPKInfo = ERSchemaWithPKInfo.create(oddl.getSchema().getEr(), oddl.getEntsWithoutPK());
			RSQuery query = LogicFactory.createQueryExtractor().extractQuery(rs, eRSchemaAllPKInfo, privilegesOrNull, oddl.getSchema().getMapping());
			// createFetchAll asks for every row, so the size of the result has no cap here.
			LimitedTreeDataResult fetchData = dataSource.fetchData(oddl.getSchema(), query, queryArgs, DataLimit.createFetchAll());
			TreeData result;
			// Cancel and error both return null, so a caller cannot tell them apart. Any other
			// result that is not data is thrown as an error built from the result.
			if (fetchData.isCancel() || fetchData.isError())
			{
				result = null;
			}
			else
			{
				if (fetchData.isData())
				{
					result = LogicFactory.createTreeDataFixer().fixTreeData(fetchData.asData().getData(), rs);
				}
				else
				{
					throw Err.errM(fetchData);
				}
			}
			return result;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
