/*
 * Exposes a fixed array of TableDesc entries as Lotus metadata: the view names in array order, and
 * one column reference for each column of each view.
 */
using genrap.odl_xml.lotus.intf;
using genrap.odl_xml.lotus.intf.types;
using genrap.ui.host.dotnet.lotusapi;

namespace genrap.ui.host.dotnet.sqldriver {

public class LotusMetadata : LotusMetadataIntf {

	private readonly TableDesc[] meta;

	public LotusMetadata(TableDesc[] meta) {
		this.meta = meta;
	}

	/* (non-Javadoc)
	 * @see genrap.odl_xml.lotus.LotusMetadataIntf#retrieveTablesMeta()
	 */
	public ViewNames tryRetrieveTablesMeta() {
		var result = ViewNames.EMPTY;
		for(int ii = 0; ii < meta.Length; ++ii) {
			var tableName = meta[ii].viewName; 
			result = result.add(tableName);
		} 
		return result;
	}

	/* (non-Javadoc)
	 * @see genrap.odl_xml.lotus.LotusMetadataIntf#retrieveColsMeta()
	 */
	public ColumnMetas tryRetrieveColsMeta() {
		// Every column is typed "VARCHAR" with a null last argument, listed view by view; two
		// views with 3 and 2 columns give 5 references, the first three from the first view.
		var ignoreResult = ColumnMetas.EMPTY;
		for(int ii = 0; ii < meta.Length; ++ii) {
			var tableDesc = meta[ii];
			var tableName = meta[ii].viewName; 
			var colsDesc = meta[ii].columns;
			for(int jj = 0; jj < colsDesc.Length; ++jj) {
				var colDesc = LotusColRef.create(colsDesc[jj].columnName, tableName, "VARCHAR", null);
				ignoreResult = ignoreResult.add(colDesc);
			} 
		}
		return ignoreResult;
	}

	/* (non-Javadoc)
	 * @see genrap.util.Disposable#dispose()
	 */
	public void dispose() {
		
	}
}
}
