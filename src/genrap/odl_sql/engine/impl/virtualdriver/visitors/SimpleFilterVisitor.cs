/*
 * Statement visitor that turns a filter predicate into a self-contained form: column references
 * lose their table alias and each parameter is replaced by a typed SQL constant built from its
 * value. Unknown parameters become a string-typed null, and numeric or boolean values that do not
 * look like a plain number or word are turned into string constants.
 */
using System;
using System.Text.RegularExpressions;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using ocean.common;
using genrap.odl;
using genrap.odl_sql.sql;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors
{
    public class SimpleFilterVisitor : StatementVisitor
    {
        private static readonly Regex PLAIN_LITERAL =
            new Regex(@"^(?:[+-]?(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?|[A-Za-z]+)$");

        private readonly NamedParams   @params;

        public SimpleFilterVisitor(NamedParams   @params)
        {
            this.@params = @params;
        }

        /// <summary>
        /// Drops the table alias, keeping only the column name and type.
        /// </summary>
        public virtual SqlExpr visit(String tableAlias, String colName, SqlDataType colType, StmtEnv env)
        {
            return SqlExpr.mkColumn(colName, null, colType);
        }

        public virtual SqlExpr visitParam(string paramName, StmtEnv env)
        {
            NamedParam      param;

            param = ParamsHelper.tryGetParam(@params, paramName);
            if (param == null) {
                return SqlExpr.createConstant(getSqlConst(null, DataType.createString()));
            } else {
                return SqlExpr.createConstant(getSqlConst(param.tryGetValue(), param.getType()));
            }
        }

        /// <summary>
        /// Chooses the constant kind from the type and the text: integer 12 becomes a number,
        /// integer abc or 1; x becomes a string, and boolean true stays bare as an other value. A
        /// datetime is normalized when the factory can unify it and kept as given otherwise.
        /// </summary>
        private static SqlConstant getSqlConst(String valueOrNull, DataType colType)
        {
            if (valueOrNull == null) {
                return SqlConstant.createNull(getSqlConstantType(colType));
            } else if ((colType.isInteger() || colType.isDecimal() || colType.isBoolean())
                       && (!PLAIN_LITERAL.IsMatch(valueOrNull)
                           || !colType.isBoolean() && Regex.IsMatch(valueOrNull, "^[A-Za-z]+$"))) {
                return SqlConstant.createStringValue(valueOrNull);
            } else if (colType.isInteger() || colType.isDecimal()) {
                return SqlConstant.createNumberValue(valueOrNull);
            } else if (colType.isBoolean()) {
                return SqlConstant.createOtherValue(valueOrNull);
            } else if (colType.isString() || colType.isError()) {
                return SqlConstant.createStringValue(valueOrNull);
            } else if (colType.isDatetime()) {
                String normalized = ODLFactory.create().tryUnifyDatetime(valueOrNull);
                if(normalized == null) {
                    return SqlConstant.createDatetimeValue(valueOrNull);
                } else {
                    return SqlConstant.createDatetimeValue(normalized);
                }
            } else {
                throw Err.errM((Object)colType);
            }
        }

        /// <summary>
        /// Gives the type of a null constant; booleans map to the string constant type, like
        /// strings and error values.
        /// </summary>
        private static SqlConstantType getSqlConstantType(DataType type)
        {
            if (type.isInteger() || type.isDecimal()) {
                return SqlConstantType.createNumber();
            } else if (type.isBoolean() || type.isString() || type.isError()) {
                return SqlConstantType.createString();
            } else if (type.isDatetime()) {
                return SqlConstantType.createDatetime();
            } else {
                throw Err.errM((Object)type);
            }
        }
    }
}
