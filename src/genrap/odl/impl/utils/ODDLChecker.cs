/*
 * Validates an ODDL schema by choosing the SQL or XML checker from the schema's mapping kind and
 * passing it the ER part; any other mapping kind raises Err.errM.
 */
namespace genrap.odl.impl.utils
{
    using ocean.common;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.misc;

    public class ODDLChecker
    {

        public ODDLChecker()
        {
        }

        public static ODDLSchemaErrors check(ODDLSchema sch)
        {
            Mapping map = sch.getMapping();
            if (map.isSql())
                return ODDLSqlChecker.check(sch.getEr(), map.asSql());
            if (map.isXml())
                return ODDLXMLChecker.check(sch.getEr(), map.asXml());
            throw Err.errM(map);
        }
    }
}
