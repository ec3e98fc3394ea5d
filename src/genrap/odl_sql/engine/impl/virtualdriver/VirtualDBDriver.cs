/*
 * Wraps a standard SQLDriver so that SelectStmt queries run either on that driver, when it
 * supports them, or on the client side, with failures turned into SQLQueryResult values. create
 * returns a SimpleVirtualDriver, which sends statements through VirtualDBDriver and raw SQL
 * strings straight to the standard driver. Each statement call builds a fresh
 * StateLessVirtualDriver around a new CachedSQLDriver, so what it holds lasts only for that call.
 * Inside it, failures are thrown as ConnectionError, Canceled or SqlError, and executeQuery
 * catches them and converts them back.
 */
using System;
using genrap.odl_common;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl_sql.engine.impl.virtualdriver.helpers;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;
using ocean.common;


namespace genrap.odl_sql.engine.impl.virtualdriver
{
    public class VirtualDBDriver
    {
        readonly SQLDriver driver;

        /// <summary>
        /// Private, so instances come only from create through SimpleVirtualDriver.
        /// </summary>
        VirtualDBDriver(SQLDriver standardDriver)
        {
            driver = standardDriver;
        }

        public virtual SQLQueryResult executeQuery(SelectStmt stmt,
            NamedParams @params)
        {
            try
            {
                // A new stateless executor is made per call, bound to these parameters.
                return SQLQueryResult.createData(
                    new StateLessVirtualDriver(driver, @params).executeQuery(stmt));
            }
            catch (ConnectionError e)
            {
                return SQLQueryResult.createConnectionError();
            }
            catch (Canceled e)
            {
                return SQLQueryResult.createCancel();
            }
            catch (SqlError e)
            {
                return SQLQueryResult.createSqlError(e.getInfo());
            }
        }

        public static SimpleSQLDriver create(SQLDriver standardDriver)
        {
            return new SimpleVirtualDriver(standardDriver);
        }

        public virtual void close()
        {
            driver.close();
        }

        public virtual DriverCapabilities getCapabilities()
        {
            return new VirtualCapabilities(this);
        }

        class StateLessVirtualDriver
        {
            readonly CachedSQLDriver driver;
            readonly NamedParams @params;

            public StateLessVirtualDriver(SQLDriver standardDriver,
                NamedParams @params)
            {
                driver = new CachedSQLDriver(standardDriver);
                this.@params = @params;
            }

            public virtual SqlRowset executeQuery(SelectStmt stmt)
            {
                SqlRowset sqlRowset;
                // Support is judged against the wrapped driver's capabilities, not the always-true
                // VirtualCapabilities.
                if (StmtChecker.isSupportedStmt(stmt, this.driver.getCapabilities()))
                {
                    SQLQueryResult result = this.driver.executeQuery(stmt, @params);
                    if (result.isConnectionError())
                    {
                        throw new ConnectionError();
                    }
                    if (result.isCancel())
                    {
                        throw new Canceled();
                    }
                    if (result.isSqlError())
                    {
                        throw new SqlError(result.asSqlError());
                    }
                    if (result.isData())
                    {
                        // Data from the server is passed through ResultUnifier together with the
                        // column names taken from the statement's query expression.
                        sqlRowset = ResultUnifier.unify(result.asData(),
                            ColNameHelper.getColNames(stmt.getQueryExpr()));
                    }
                    else
                    {
                        throw Err.errM(result);
                    }
                }
                else if (StmtChecker.isClientSideSupported(stmt))
                {
                    // Statements the server cannot run but the client can are evaluated by
                    // SimplifiedQueryExecutor over the same cached driver and parameters.
                    sqlRowset = executeExtendedQuery(stmt);
                }
                else
                {
                    // If neither path applies, the outer executeQuery turns this into an SQL-error
                    // result with the unsupported-client-side-query info.
                    throw new SqlError(genrap.odl.intf.types.datatypes.DataErrorInfo.createSql(genrap.odl.intf.types.datatypes.SqlErrorInfo.createUnsupportedClientSideQuery()));
                }
                return sqlRowset;
            }

            SqlRowset executeExtendedQuery(SelectStmt stmt)
            {
                SqlRowset returned = SimplifiedQueryExecutor
                    .executeSimplifiedQuery(driver, @params, stmt)
                    .getRowset();
                return returned;
            }
        }

        class SimpleVirtualDriver : SimpleSQLDriver
        {
            readonly SQLDriver driver;
            readonly VirtualDBDriver virtDriver;

            public SimpleVirtualDriver(SQLDriver driver)
            {
                this.driver = driver;
                virtDriver = new VirtualDBDriver(driver);
            }

            public virtual SQLQueryResult executeQuery(SelectStmt stmt,
                NamedParams @params)
            {
                return virtDriver.executeQuery(stmt, @params);
            }

            /// <summary>
            /// Raw SQL strings bypass the virtual layer and its client-side fallback.
            /// </summary>
            public virtual SQLQueryResult executeQuery(String sql, DataLimit limit)
            {
                return driver.executeQuery(sql, limit);
            }
        }

        public class VirtualCapabilities : DriverCapabilities
        {
            VirtualDBDriver owner;

            public VirtualCapabilities(VirtualDBDriver owner)
            {
                this.owner = owner;
            }

            public virtual bool fullFunctionSupport()
            {
                return true;
            }

            public virtual bool selectListWhereSubquerySupport()
            {
                return true;
            }

            public virtual bool fromSubquerySupport()
            {
                return true;
            }

            public virtual bool advancedExpressionsSupport()
            {
                return true;
            }

            public virtual bool fullSchemaQuerySupport()
            {
                return true;
            }

            /// <summary>
            /// Unions are the only capability reported as unsupported.
            /// </summary>
            public virtual bool unionSupport()
            {
                return false;
            }
        }
    }
}
