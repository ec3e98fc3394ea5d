/*
 * Builds the query for a report schema from the schema's ER model, either as extracted or passed
 * through a query fixer that also gets the privileges and mapping.
 */
namespace genrap.logic.impl
{
    using genrap.odl;
    using genrap.odl.intf;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.query;
    using genrap.odl_rs;
    using genrap.reportschema.document;

    public class RSQueryExtractor
    {
        public static RSQuery extractQuery(ReportSchema rs, ERSchemaWithPKInfo schema, SchemaPrivileges privilegesOrNull, Mapping mapping)
        {
            RSQuery query = OdlRsFunc.extractQuery(rs, schema.getEr());

            // The fixed query replaces the extracted one, and privileges may be null.
            genrap.odl.intf.QueryFixerIntf f = ODLFactory.createQueryFixer(schema, privilegesOrNull, mapping);
            query = f.fixQuery(query);
            return query;
        }

        public static RSQuery extractQueryWithoutFix(ReportSchema rs, ERSchema schema)
        {
            return OdlRsFunc.extractQuery(rs, schema);
        }
    }
}
