/*
 * Extracts an RSQuery from a report schema. extractQuery also takes a schema carrying primary-key
 * information, a privileges argument named as nullable, and a mapping. extractQueryWithoutFix
 * needs only a plain ERSchema.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface RSQueryExtractorIntf
	{

		genrap.odl.intf.types.query.RSQuery extractQuery(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.erschema.ERSchemaWithPKInfo schema, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, genrap.odl.intf.types.erschema.Mapping mapping);

		genrap.odl.intf.types.query.RSQuery extractQueryWithoutFix(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.erschema.ERSchema schema);

	}
}
