/*
 * Replaces the location on a data error; among the kinds handled, this happens only for an SQL
 * query error nested inside an SQL error. Every other recognized kind is returned as it is, and an
 * unrecognized kind raises an error.
 */
namespace genrap.odl_sql.engine.planner.common {
    public class ErrHelper {
        public static genrap.odl.intf.types.datatypes.DataErrorInfo changeLocation(genrap.odl.intf.types.fixer.ErrorLocation loc, genrap.odl.intf.types.datatypes.DataErrorInfo dataErrorInfo) {
            // SQL errors are always rewrapped in a new DataErrorInfo, even when the inner info
            // comes back unchanged.
            if (dataErrorInfo.isSql()) {
                genrap.odl.intf.types.datatypes.SqlErrorInfo info = dataErrorInfo.asSql();
                return genrap.odl.intf.types.datatypes.DataErrorInfo.createSql(genrap.odl_sql.engine.planner.common.ErrHelper.changeLocation(loc, info));
            } else if (dataErrorInfo.isUnknown() || dataErrorInfo.isParser() || dataErrorInfo.isFixer() || dataErrorInfo.isXml() || dataErrorInfo.isLocal()) {
                return dataErrorInfo;
            } else {
                throw ocean.common.Err.errM(dataErrorInfo);
            }
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Error;")]
        private static genrap.odl.intf.types.datatypes.SqlErrorInfo changeLocation(genrap.odl.intf.types.fixer.ErrorLocation loc, genrap.odl.intf.types.datatypes.SqlErrorInfo info) {
            // Untyped errors and the kinds listed in the later branch pass through unchanged; only
            // a query error has its location replaced through setLoc before being rewrapped.
            if (info.isUntyped()) {
            } else if (info.isSqlQueryError()) {
                genrap.odl.intf.types.datatypes.SqlQueryErrorInfo sqlError = info.asSqlQueryError();
                sqlError = sqlError.setLoc(loc);
                info = genrap.odl.intf.types.datatypes.SqlErrorInfo.createSqlQueryError(sqlError);
            } else if (info.isNoRowsetWithMetaData()
                    || info.isManyRowsetsWithMetaData()
                    || info.isDiffRowAndColSize()
                    || info.isNoSqlQueryProduced()
                    || info.isUnsupportedClientSideQuery()
                    || info.isWrongSubqueryResSize()
                    || info.isWrongConstant()
                    || info.isInternalError()
                    || info.isSetServerError()) {
            } else {
                throw ocean.common.Err.errM(info);
            }
            return info;
        }
    }
}
