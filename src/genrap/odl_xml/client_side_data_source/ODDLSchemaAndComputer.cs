/*
 * Holds three values that are never reassigned: a schema, a query computer built from the result
 * sets' tree data, and the data limit used to compute that data. Creation returns null when the
 * reader yields no schema or no tree data, or when the computer can't be built. The static
 * accessors accept a null bundle and return null for it. trySetDataLimit rereads the reader only
 * when the requested limit differs from the stored one.
 */
namespace genrap.odl_xml.client_side_data_source {
	
	using XmlQueryComputer = genrap.odl_xml.engine.XmlQueryComputer;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;
	using TreeData = genrap.odl.intf.types.datatypes.TreeData;
	using ResultSetsReader = genrap.odl_xml.resultSets.intf.ResultSetsReader;
	
	public class ODDLSchemaAndComputer {
		/// <summary>
		/// Creation uses fetch-all unless a different limit is requested through trySetDataLimit.
		/// </summary>
		private static readonly DataLimit DEFAULT_DATA_LIMIT = DataLimit.createFetchAll();

		private readonly ODDLSchema schema;

		private readonly XmlQueryComputer computer;

		private readonly DataLimit dataLimit;

		private ODDLSchemaAndComputer(ODDLSchema schema, XmlQueryComputer computer, DataLimit dataLimit) {
			this.schema = schema;
			this.computer = computer;
			this.dataLimit = dataLimit;
		}
		
		public static ODDLSchemaAndComputer tryCreateSchemaAndComputer(ResultSetsReader rs) {
			return tryCreateSchemaAndComputer(rs, DEFAULT_DATA_LIMIT);
		}
		
		private static ODDLSchemaAndComputer tryCreateSchemaAndComputer(ResultSetsReader rs, DataLimit limit) {
			ODDLSchema schemaOrNull = rs.tryGetODDLSchema();
			if (schemaOrNull == null)
				return null;
			TreeData dataOrNull = rs.tryComputeTreeData(limit);
			if (dataOrNull == null)
				return null;
			// The computer is built from the tree data together with the schema's ER model and
			// mapping.
			XmlQueryComputer computerOrNull = XmlQueryComputer.tryCreateXmlQueryComputer(dataOrNull, schemaOrNull.getEr(), schemaOrNull.getMapping());
			
			if (computerOrNull == null)
				return null;
			else
				return new ODDLSchemaAndComputer(schemaOrNull, computerOrNull, limit);
		}
		
		public static ODDLSchema tryGetODDLSchema(ODDLSchemaAndComputer oOrNull) {
			ODDLSchemaAndComputer o = oOrNull;
			return (o != null)?o.schema:null;
		}
		
		public static XmlQueryComputer tryGetComputer(ODDLSchemaAndComputer oOrNull) {
			ODDLSchemaAndComputer o = oOrNull;
			return (o != null)?o.computer:null;
		}
		
		public static ODDLSchemaAndComputer trySetDataLimit(ODDLSchemaAndComputer oOrNull, DataLimit dataLimit, ResultSetsReader rs) {
			if (oOrNull == null)
				return null;
			// If the requested limit equals the stored one, the same instance is returned without
			// reading rs again. A different limit rebuilds the bundle from rs, and that rebuild
			// may return null.
			if (dataLimit.eq(oOrNull.dataLimit))
				return oOrNull;
			
			return tryCreateSchemaAndComputer(rs, dataLimit);
		}
	}
}
