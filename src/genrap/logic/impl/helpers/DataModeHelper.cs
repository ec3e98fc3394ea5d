/*
 * Builds printing-mode DataMode values, using an error-in-data body whenever the data tree is
 * missing. The TreeData overload wraps the tree with empty limits and delegates to the
 * LimitedTreeData overload. tryCreateForPrinting picks the data source from a TreeDataOption.
 */
using ocean.common;
using genrap.odl.intf.types.datatypes;

using genrap.geom.intf.types;
using genrap.logic.intf.types;
using genrap.reportschema;

namespace genrap.logic.impl.helpers
{
	public class DataModeHelper
	{
		public static DataMode createForPrinting( LimitedTreeData ldataOrNull, SimpleDataDict sdd )
		{
			LimitedTreeData a = ldataOrNull;
			if ( a == null )
			{
				return DataMode.create( DataModeKind.createForPrinting(), DataModeBody.createErrorInData(), sdd );
			}
			return DataMode.create( DataModeKind.createForPrinting(), DataModeBody.createData( a ), sdd );
		}
		public static DataMode createForPrinting( TreeData dataOrNull, SimpleDataDict sdd)
		{
			TreeData a = dataOrNull;
			if ( a == null )
			{
				return DataMode.create( DataModeKind.createForPrinting(), DataModeBody.createErrorInData(), sdd );
			}
			// Wraps the tree with TreeDataLimits.EMPTY so that both overloads end in one
			// construction path.
			return createForPrinting( LimitedTreeData.create( a, TreeDataLimits.EMPTY ), sdd );
		}

		public static DataMode tryCreateForPrinting( TreeData currDataOrNull, TreeDataOption dataOpt, SimpleDataDict sdd)
		{
			if ( dataOpt.isFullData() )
			{
				return createForPrinting( dataOpt.asFullData(), sdd );
			}
			else if ( dataOpt.isError() )
			{
				// An error option gives null rather than an error-in-data mode, so callers must
				// handle null.
				return null;
			}
			else if ( dataOpt.isUseCurrentData() )
			{
				// The caller's current data may be null, and that case gives an error-in-data
				// mode.
				return createForPrinting( currDataOrNull, sdd );
			}
			else
			{
				throw Err.errM( dataOpt );
			}
		}

	}//DataModeHelper
}//namespace
