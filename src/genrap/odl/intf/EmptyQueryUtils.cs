/*
 * Supplies QueryUtils answers that do nothing: test queries come back unchanged, no where slot is
 * ever found, no arguments are reported as used, and every token is an empty string.
 */
using com.ms.vjsharp;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.parameters;
using QueryArgsDict = genrap.odl.intf.types.query.QueryArgsDict;


namespace genrap.odl.intf
{
    public class EmptyQueryUtils:QueryUtils
    {
        #region QueryUtils Members

        /// <summary>
        /// Ignores both args and whereCols.
        /// </summary>
        public virtual string getTestQuery(string query, QueryArgsDict args, SPResultColArrayOption whereCols)
        {
            return query;
        }

        public virtual bool hasWherePlace(string query)
        {
            return false;
        }

        public virtual QueryArgsDict getUsedArgs(string query)
        {
            return QueryArgsDict.EMPTY; 
        }
        public virtual string getQueryToken(QueryTokenKind token)
        {
            return "";
        }

        #endregion
    }
}
