/*
 * Builds a report's expression dictionary by creating the starting query environment from the
 * report's parameters, walking the report with a new extractor and returning what it collected.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.odl_rs.impl.extractor
{
    public class ExpressionHelperFunc
    {
        public static ExprDict extractExprDict(ReportSchema rs, ERSchema schema)
        {
            ExpressionExtractorST extractor = new ExpressionExtractorST();
            QueryEnv initEnv = extractInitEnv(rs);
            ContentWalker.walk(rs, initEnv, extractor, schema);
            return extractor.getResult();
        }

        /// <summary>
        /// Starts from an empty stack, with entity parameters converted to query parameters and
        /// value parameters passed on as they are.
        /// </summary>
        public static QueryEnv extractInitEnv(ReportSchema rs)
        {
            return QueryEnv.create(EnvStack.EMPTY, extractRSQueryParams(rs.getEntityParams()), rs.getValueParams());
        }

        /// <summary>
        /// Each entry's key is mapped to the reference held by its value, in the order getAll
        /// returns them.
        /// </summary>
        private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
        {
            RSEntityParams.Entry[] entries = @params.getAll();
            RSQueryParams queryParams = RSQueryParams.EMPTY;
            for (int i = 0; (i < entries.Length); i++)
            {
                RSEntityParams.Entry entry = entries[i];
                ocean.common.Err.errN(entry);
                queryParams = queryParams.put(entry.key, entry.value.getRef());
            }

            return queryParams;
        }
    }
}
