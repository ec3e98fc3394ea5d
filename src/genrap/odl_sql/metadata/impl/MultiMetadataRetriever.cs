/*
 * Supplies metadata through the MetadataRetriever contract, using the SQL driver given to the
 * constructor. Schema and stored-procedure lookups return empty results and never touch the
 * driver. Only query lookups reach the driver, choosing one of two paths by the executeOnly flag.
 */
using genrap.odl_sql.metadata.intf;
using genrap.odl_sql.metadata.types;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.misc;
using genrap.odl_sql.sql.connection;
using genrap.odl.intf.types.erschema;
using genrap.odl_sql.sql.types;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql.metadata.impl
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/odl_sql/metadata/intf/MetadataRetriever;")]
    public class MultiMetadataRetriever : MetadataRetriever
    {
        /// <summary>
        /// Set once by the constructor; retrieveQueryMetadata is the only method here that uses it.
        /// </summary>
        private readonly SQLDriver driver;

        public MultiMetadataRetriever(SQLDriver driver)
        {
            this.driver = driver;
        }

        public virtual ODDLSchemaResult retrieveMetadata()
        {
            // Every entity, relationship and function collection is EMPTY, so callers receive a
            // well-formed schema and SQL mapping with nothing in them.
            return ODDLSchemaResult.createSchema(ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY), Mapping.createSql(SQLMapping.create(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY, FunctionMapping.EMPTY))));
        }

        public virtual ISColumnsResult retrieveProcMetadata(SqlProc proc)
        {
            return ISColumnsResult.createResult(ISColumns.EMPTY);
        }

        public virtual QueryMetaRes retrieveQueryMetadata(System.String query, System.Boolean executeOnly)
        {
            SQLMetadataQueryResult metadataQueryResult;
            QueryMetaRes queryMetaRes;
            // When true, the query is executed under a test data limit and placeholder metadata is
            // built from that result; otherwise the driver describes the query and the description
            // is converted with ODBC formatting.
            if (executeOnly)
            {
                queryMetaRes = QueryMetadataHelper.getDummyMeta(driver.executeQuery(query,DataLimit.createForTest()));
            }
            else
            {
                metadataQueryResult = driver.getQueryMetadata(query);
                queryMetaRes = QueryMetadataHelper.retrieveQueryMetadata(metadataQueryResult, SqlFormatType.createOdbc());
            }
            return queryMetaRes;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public new virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
