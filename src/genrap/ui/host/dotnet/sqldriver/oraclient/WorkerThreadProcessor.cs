/*
 * Runs worker commands against Oracle through System.Data.OracleClient: connect, query,
 * stored-procedure and column-metadata requests. Connections and statements are held by the shared
 * resource manager, keyed by the ids each command carries. Each query-style process method fetches
 * the connection, registers its statement, reads the results into immutable row and metadata
 * collections, and turns any exception into an error result. A failure on a connection that is no
 * longer open triggers one reconnect, which replaces the stored connection, and then one retry.
 * Connecting builds a connect string from the server descriptor, opens the connection, sets the
 * session territory and runs the server's configured SQL commands in order.
 */
using System;
using System.Data;
using System.Data.OracleClient;

using genrap.ui.host.@base.sqldriver.types;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.dotnet.sqldriver;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.fixer;
using genrap.odl_sql.sql.types;
using QueryParams = genrap.ui.host.@base.sqldriver.types.QueryParams;
using NamedParams = genrap.ui.host.@base.sqldriver.types.NamedParams;
using NamedParam = genrap.ui.host.@base.sqldriver.types.NamedParam;
using ocean.common;
using genrap.log.intf;
using genrap.log.types;
using genrap.log.fact;

namespace genrap.ui.host.dotnet.sqldriver.oraclient
{
    /// <summary>
    /// Holds no per-query state beyond the injected resource manager and the log, so each process
    /// call depends only on its command and on the connections already stored.
    /// </summary>
    public class WorkerThreadProcessor : WorkerThreadCmdProcessor 
    {
        /// <summary>
        /// Used as the port when a detailed descriptor's address contains no colon.
        /// </summary>
        private static readonly String DEFAULT_PORT_NUMBER = "1521";
        /// <summary>
        /// Shared store for connections by connection id and statements by resource id; every
        /// process method reads from it and writes back to it.
        /// </summary>
        private readonly DotnetResourceMgr resourceMgr;

        private readonly GenrapLog genrapLog = GenrapLogFact.getInstance();

        public WorkerThreadProcessor(DotnetResourceMgr resourceMgr)
            : base()
        {
            this.resourceMgr = resourceMgr;
        }
        /// <summary>
        /// Runs the command's query only to read its column names and type names; no rows are read
        /// into the result.
        /// </summary>
        public SQLMetadataQueryResult process(WorkerMetadataCmd cmd)
        {
            // With QUERY_TRIES at 2 the loop runs at most twice: a first attempt, then one retry
            // after a successful reconnect.
            int tries = QUERY_TRIES;

            while (0 < tries--)
            {
                // Looked up again on every pass, so a retry uses the connection stored by the
                // reconnect below.
                OracleConnection conn = resourceMgr.tryGetConnection(
                                            cmd.getConnectionId());
                
                if (conn == null)
                {
                    return SQLMetadataQueryResult.createConnectionError();
                }

                string query = cmd.getQuery();

                OracleCommand stmt = null;
                OracleDataReader rs = null;
                ColsMetadata colsMeta =  ColsMetadata.EMPTY;

                try
                {
                    genrapLog.log(InfoMsgType.createQuery(), query);

                    stmt = new OracleCommand(query, conn);
                    // Registered before execution, so the resource manager holds the statement
                    // while the query is running.
                    resourceMgr.setStatement(cmd.getResourceId(), stmt);

                    try
                    {
                        rs = stmt.ExecuteReader();

                        return SQLMetadataQueryResult.createData(fetchMetadata(rs));
                        /*big ok*/
                    }
                    finally
                    {
                        // rs stays null if ExecuteReader throws, so the check keeps Close from
                        // being called on nothing.
                        if (rs != null)
                        {
                            rs.Close();
                        }
                    }
                } catch (System.Exception e)
                {
                    /* There are two different kinds of error: failure due to being disconnected;
                     * failure due to serious errors like duplicate init (that comes from some controls)
                     * The disconnect error is recovered by our procedure 
                     * that does blind reconnection. The serious error causes internal Oracle handles 
                     * to fail and the connection there becomes unusable permanently.
                     * To detect this we check if the connection is in working order and report "an error"
                     * if it is not.
                     *  fail fast
                     *  */
                    if (tries == 0 || isOk(conn))
                    {
                        // Reached on the last pass, or when the connection is still open, which
                        // marks the failure as a real SQL error rather than a dropped connection.
                        return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
                    }
                    // The reconnect uses the address carried by the command, not the failed
                    // connection, so it works even when the old handle is unusable.
                    ConnectResult reconnectRes = doConnect(cmd.getAddress());
                    if(reconnectRes.isError())
                    {
                        return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
                    }
                    // Replaces the dead connection under the same id, so the next pass and later
                    // commands pick up the new one.
                    resourceMgr.setConnection(cmd.getConnectionId(), reconnectRes.getConnection()); /*retry*/
                }
            }
            // Reached only if the loop never runs, that is when QUERY_TRIES is zero or less,
            // because on the last pass tries is 0 and the catch always returns.
            throw Err.err();
        }

        /// <summary>
        /// An exception while the connection still reports Open is treated as a query error; any
        /// other state counts as a disconnect worth reconnecting.
        /// </summary>
        private static bool isOk(OracleConnection conn)
        {
            return  conn.State == System.Data.ConnectionState.Open;
        }


        /// <summary>
        /// Runs a query that may return several result sets, collecting each set with its own
        /// column metadata in the order the reader gives them.
        /// </summary>
        public SQLProcQueryResult process(WorkerProcCmd cmd)
        {
            int tries = QUERY_TRIES;

            while (0 < tries--)
            {
                OracleConnection conn = resourceMgr.tryGetConnection(
                                           cmd.getConnectionId());
                if (conn == null)
                {
                    return SQLProcQueryResult.createConnectionError();
                }

                String query = cmd.getQuery();


                OracleCommand stmt = null;
                SqlRowsetWithMetaArray res = SqlRowsetWithMetaArray.EMPTY;
                OracleDataReader rs = null;

                try
                {
                    genrapLog.log(InfoMsgType.createQuery(), cmd.getQuery());

                    stmt = new OracleCommand(query, conn);
                    resourceMgr.setStatement(cmd.getResourceId(), stmt);


                    // Executed outside the inner try, so Close in the finally only runs once a
                    // reader exists.
                    rs = stmt.ExecuteReader();
                    try
                    {
                        // The first result set is always read; NextResult then moves to the next
                        // set and returns false after the last one.
                        bool next = true;
                        while (next)
                        {
                            SqlRowsetWithMetadata data = fetchDataWithMetaInf(rs);

                            res = res.add(data);
                            next = rs.NextResult();
                        }
                        return SQLProcQueryResult.createData(res);
                        /* big ok */
                    }
                    finally
                    {
                        // Closes the reader on both the success and the exception path; the
                        // exception still reaches the catch below.
                        rs.Close();
                    }
                } catch (System.Exception e)
                {
                    /* There are two different kinds of error: failure due to being disconnected;
                     * failure due to serious errors like duplicate init (that comes from some controls)
                     * The disconnect error is recovered by our procedure
                     * that does blind reconnection. The serious error causes internal Oracle handles 
                     * to fail and the connection there becomes unusable permanently.
                     * To detect this we check if the connection is in working order and report "an error"
                     * if it is not.
                     *  fail fast
                     *  */
                    if (tries == 0 || isOk(conn))
                    {
                        return SQLProcQueryResult.createSqlError(getErrorInfo(e));
                    }
                    ConnectResult reconnectRes = doConnect(cmd.getAddress());
                    if(reconnectRes.isError())
                    {
                        return SQLProcQueryResult.createSqlError(getErrorInfo(e));
                    }
                    resourceMgr.setConnection(cmd.getConnectionId(), reconnectRes.getConnection()); /*retry*/
                }
            }
            throw Err.err();
        }

        /// <summary>
        /// Runs a plain or parameterised query and returns its rows without column metadata.
        /// </summary>
        public SQLQueryResult process(WorkerQueryCmd cmd)
        {
            int tries = QUERY_TRIES;

            while (0 < tries--)
            {
                OracleConnection conn = resourceMgr.tryGetConnection(
                                             cmd.getConnectionId());

                if (conn == null)
                {
                    return SQLQueryResult.createConnectionError();
                }

                QueryParamsOption parameters = cmd.getParams();
                string sql = cmd.getQuery();

                OracleCommand stmt = null;
                OracleDataReader rs = null;

                try
                {
                    // The parameter option has two handled kinds: none, which runs the SQL as is,
                    // and params, which binds named arguments onto the statement.
                    if (parameters.isNone())
                    {
                        stmt = new OracleCommand(sql, conn);
                        resourceMgr.setStatement(cmd.getResourceId(), stmt);
                    }
                    else if (parameters.isParams())
                    {
                        stmt = new OracleCommand(sql, conn);
                        resourceMgr.setStatement(cmd.getResourceId(), stmt);
                        setArgs(parameters.asParams(), stmt);
                    }
                    else
                    {
                        // Thrown inside the try, so an unknown option kind goes through the same
                        // catch as any other failure.
                        throw Err.errM(parameters);
                    }
                    genrapLog.log(InfoMsgType.createQuery(), sql);

                    rs = stmt.ExecuteReader();

                    try
                    {
                        return SQLQueryResult.createData(fetchData(rs));
                        /* OK */
                    }
                    finally
                    {
                        rs.Close();
                    }
                } catch (System.Exception e)
                {
                    /* There are two different kinds of error: failure due to being disconnected;
                     * failure due to serious errors like duplicate init (that comes from some controls)
                     * The disconnect error is recovered by our procedure
                     * that does blind reconnection. The serious error causes internal Oracle handles 
                     * to fail and the connection there becomes unusable permanently.
                     * To detect this we check if the connection is in working order and report "an error"
                     * if it is not.
                     * fail fast
                     */
                    if (tries == 0 || isOk(conn))
                    {
                        // The query error carries the SQL text along with the message, unlike the
                        // metadata and procedure paths.
                        return SQLQueryResult.createSqlError(getSqlQueryErr(sql, e));
                    }
                    ConnectResult reconnectRes = doConnect(cmd.getAddress());
                    if(reconnectRes.isError())
                    {
                        return SQLQueryResult.createSqlError(getSqlQueryErr(sql, e));
                    }
                    resourceMgr.setConnection(cmd.getConnectionId(), reconnectRes.getConnection()); /*retry*/
                }
            }
            throw Err.err();
        }

        /// <summary>
        /// On success, the new connection is stored under the command's connection id and an OK
        /// descriptor is returned; on failure, nothing is stored.
        /// </summary>
        public ConnectErrorDesc process(WorkerConnectCmd cmd)
        {
            ConnectResult connRes = doConnect(cmd.getAddress());

            if(connRes.isError())
            {
                return connRes.getError();
            }

            resourceMgr.setConnection(cmd.getConnectionId(), connRes.getConnection());
            return ConnectErrorDesc.createOk();
        }

        /// <summary>
        /// Any exception from opening the connection, setting session parameters or building the
        /// post-connect result becomes an error result instead of propagating.
        /// </summary>
        private static ConnectResult doConnect(genrap.odl.intf.types.server.Server server)
        {

            // Non-Oracle server kinds give null here; a kind outside the listed ones throws.
            OracleServer oraServer = tryGetOracleServer(server);
            Err.errN(oraServer);

            String connectString = mkConnectString(oraServer);

            try
            {
                OracleConnection conn = new OracleConnection(connectString);
                conn.Open();
                // Runs before the configured commands, so those commands see the session territory
                // already set.
                setSessionParams(conn);

                // The configured SQL commands run on the freshly opened connection before it is
                // handed back.
                return postprocess(conn, oraServer.getCommands());
            }
            catch (System.Exception e)
            {
                return ConnectResult.createError(ConnectErrorDesc.createError(getMsg(e)));
            }
        }

        /// <summary>
        /// Runs each configured command in order with ExecuteNonQuery; the first failure stops the
        /// loop and returns an error naming that command, so later commands are not run.
        /// </summary>
        private static ConnectResult postprocess(OracleConnection conn, SQLCommands sqlCommands)
        {
            int n = sqlCommands.size();
            for (int i = 0; i < n; i++)
            {
                string cmd = sqlCommands.get(i);
                try
                {
                    OracleCommand stmt = new OracleCommand(cmd, conn);
                    if (stmt != null)
                    {
                        // A command is disposed only after it succeeds.
                        stmt.ExecuteNonQuery();
                        stmt.Dispose();
                    }
                }
                catch (System.Exception e)
                {
                    // The error text is the fixed prefix, then the failing command, then the
                    // exception message, each on its own line.
                    return mkErr(
                                ConnectErrorDesc.createError(
                                  "Error during executing SQL command:\n"
                                  + cmd
                                  + "\n"
                                  + getMsg(e)));
                }
            }
            return ConnectResult.createConnection(conn);
        }

        private static ConnectResult mkErr(ConnectErrorDesc err)
        {
            return ConnectResult.createError(err);
        }

        /// <summary>
        /// Pairs either an open connection with an OK descriptor or a null connection with an error
        /// descriptor; which one it is depends only on whether the connection is null.
        /// </summary>
        private class ConnectResult
        {
            private readonly OracleConnection conn;
            private readonly ConnectErrorDesc err;

            public ConnectResult(OracleConnection conn, ConnectErrorDesc err)
            {
                this.conn = conn;
                this.err = err;
            }

            /// <summary>
            /// Decided by the connection alone, so a result built with a connection counts as
            /// success whatever descriptor it holds.
            /// </summary>
            public bool isError()
            {
                return conn == null;
            }

            public bool isConnection()
            {
                return conn != null;
            }

            public OracleConnection getConnection()
            {
                return conn;
            }

            public ConnectErrorDesc getError()
            {
                return err;
            }

            /// <summary>
            /// The error slot is filled with an OK descriptor, so getError never returns null for a
            /// successful result.
            /// </summary>
            public static ConnectResult createConnection(OracleConnection conn)
            {
                return new ConnectResult(conn, ConnectErrorDesc.createOk());
            }

            public static ConnectResult createError(ConnectErrorDesc err)
            {
                return new ConnectResult(null, err);
            }
        }

        /// <summary>
        /// Sets the session territory on every new connection, including reconnects; the command
        /// object is not disposed here.
        /// </summary>
        private static void setSessionParams(OracleConnection conn)
        {

            OracleCommand stmt = new OracleCommand
            ("ALTER SESSION SET NLS_TERRITORY=America", conn);
            stmt.ExecuteNonQuery();
        }

        /// <summary>
        /// Wraps the exception message and the failing SQL into a query error located at the
        /// expression level.
        /// </summary>
        private static DataErrorInfo getSqlQueryErr(string sql, System.Exception e)
        {
            ErrorLocation errorLocation = genrap.odl.intf.types.fixer.ErrorLocation.createExpression();

            SqlQueryErrorInfo qe = SqlQueryErrorInfo.create(
                                               errorLocation,
                                               getMsg(e),
                                               sql);

            return DataErrorInfo.createSql(SqlErrorInfo.createSqlQueryError(qe));
        }

        /// <summary>
        /// Returns the rows only; column names and types are not part of the result.
        /// </summary>
        private static SqlRowset fetchData(OracleDataReader rs)
        {
            SqlRowset rows = SqlRowset.EMPTY;

            while (rs.Read())
            {
                // The column types are read again for every row, although they come from the
                // reader and do not change from row to row.
                SimpleColTypes colTypes = getColTypes(rs);
                SqlRow row = getRow(rs, colTypes);

                rows = rows.add(row);
            }
            return rows;
        }

        private static SimpleColTypes getColTypes(OracleDataReader rs)
        {
            int num = rs.FieldCount;

            SimpleColTypes colTypes = SimpleColTypes.EMPTY;

            for (int i = 0; i < num; i++)
            {
                colTypes = colTypes.add(getSimpleType(rs.GetDataTypeName(i)));
            }

            return colTypes;
        }

        /// <summary>
        /// Lower-cases the type name and returns true if it contains any of the listed substrings;
        /// for example VARCHAR2 gives true through "char", while NUMBER gives false.
        /// </summary>
        private static bool getSimpleType(string typeName)
        {
            typeName = typeName.ToLower();
            if (typeName.IndexOf("char", 0) != -1 ||
                typeName.IndexOf("text", 0) != -1 ||
                typeName.IndexOf("string", 0) != -1 ||
                typeName.IndexOf("time", 0) != -1 ||
                typeName.IndexOf("date", 0) != -1 ||
                typeName.IndexOf("binary", 0) != -1 ||
                typeName.IndexOf("image", 0) != -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one scalar per column, each made of a string value and the flag from
        /// getSimpleType; a database null gives a null string with the flag false.
        /// </summary>
        private static SqlRow getRow(OracleDataReader rs, SimpleColTypes colTypes)
        {
            int cs = colTypes.size();
            SqlRow row = SqlRow.EMPTY;

            for (int i = 0; i < cs; i++)
            {
                String sval;
                bool simple;

                if (rs.IsDBNull(i))
                {
                    sval = null;
                    simple = false;
                }
                else
                {
                    // A null here means GetValue threw, and the code then falls back to the
                    // provider-specific value below.
                    Object value = tryGetValue(rs, i);

                    System.Data.OracleClient.OracleNumber oNum;

                    if (value != null)
                    {
                        /* .Net provides 28 decimal places in which case Oracle's NUMERIC type gets sent 
                        as a .Net decimal */
                        if (value is decimal)
                        {
                            /* convert the .Net decimal to a string. We dont use the position of the "decimal point"
                             * provided by the decimal type because it assumes up to 28 decimal places */
                            sval = ((decimal)value).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                            
                            /* Reduce memory consumption */
                            sval = String.Intern(sval);

                            // Decimal values are formatted with the invariant number format, so
                            // the decimal separator is always a point whatever the thread culture
                            // is.
                            simple = colTypes.get(i);
                        }
                        else
                        {
                            sval = value.ToString();
                            /* Reduce memory consumption */
                            sval = String.Intern(sval);
                            simple = colTypes.get(i);
                        }
                    }
                    else
                    {
                        // Used when GetValue fails; an Oracle number is then written in the
                        // exponent form built by oracleNumberToString.
                        value = rs.GetOracleValue(i);
                        if (value is System.Data.OracleClient.OracleNumber)
                        {
                            oNum = (System.Data.OracleClient.OracleNumber)value;
                            // Numbers reached through this fallback are always flagged false,
                            // whatever the column type says.
                            sval = oracleNumberToString(oNum);
                            simple = false;
                        }
                        else
                        {
                            sval = value.ToString();
                            /* Reduce memory consumption */
                            sval = String.Intern(sval);
                            simple = colTypes.get(i);
                        }
                    }
                }
                row = row.add(SqlScalar.create(sval, simple));
            }
            return row;
        }

        /// <summary>
        /// Writes the number as a sign, one integral digit, a point, the fractional digits with
        /// trailing zeros removed, then E and the decimal exponent; 1234.5 gives "1.2345E3".
        /// </summary>
        private static String oracleNumberToString(System.Data.OracleClient.OracleNumber num)
        {
            String s = "";
            // Zero is handled first because its base-10 logarithm, needed below, is undefined.
            if (System.Data.OracleClient.OracleNumber.Zero == num)
            {
                return "0";
            }

            /* 
             * suppose the number is -4.23
             * absolute returns 4.23, Floor returns 4.0, subtracting them gives 0.23
            */
            if (System.Data.OracleClient.OracleNumber.Sign(num) != System.Data.OracleClient.OracleNumber.One)
            {
                // Zero has already returned, so any sign other than One means a negative number.
                s += "-";
            };
            // From here on only the magnitude is used; the minus sign is already in s.
            num = System.Data.OracleClient.OracleNumber.Abs(num);

            /*  force normalisation.  */
            System.Data.OracleClient.OracleNumber log = System.Data.OracleClient.OracleNumber.Floor(System.Data.OracleClient.OracleNumber.Log10(num));
            // The floor of log10 is the decimal exponent: 4.23 gives 0, 1234.5 gives 3 and 0.05
            // gives -2.
            int epower = (int)log.Value;

            System.Data.OracleClient.OracleNumber base_num =
                         System.Data.OracleClient.OracleNumber.Shift(num, -epower);
            // After shifting by -epower the value lies in [1, 10), so the floor is a single digit:
            // 1234.5 shifts to 1.2345 with integral part 1.
            System.Data.OracleClient.OracleNumber integralPart = System.Data.OracleClient.OracleNumber.Floor(base_num);

            /* subtracting the integral part from the base number i.e
             * for -4.23
             * gives 0.23
             */
            System.Data.OracleClient.OracleNumber fractionalPart = base_num - integralPart;

            String fractionalStr = "";

            System.Data.OracleClient.OracleNumber digitsPart = fractionalPart;

            // Extracts MaxPrecision fractional digits, one per pass, by shifting one place left,
            // flooring and subtracting; 0.23 gives 2, then 3, then only zeros.
            for (int i = 0; i < System.Data.OracleClient.OracleNumber.MaxPrecision; i++)
            {
                /* 0.23 is shifted by a decimal place in the first 
                 * step i.e. becomes 2.3
                 * 
                 * in the second step 0.3, etc.
                 */    
                digitsPart = System.Data.OracleClient.OracleNumber.Shift(digitsPart, 1);

                /* flooring tdigitValue to 2.0 and then 0.0 */
                System.Data.OracleClient.OracleNumber digitValue = System.Data.OracleClient.OracleNumber.Floor(digitsPart);

                /* Converting 2.0 to a string "2", etc. and appending */
                fractionalStr += digitValue.ToString();

                /* subtracting (2.3 - 2.0 = 0.3), etc */
                digitsPart = digitsPart - digitValue;
            }

            /* trailing 0 removal */
            while (fractionalStr.EndsWith("0"))
            {
                // If the fraction is exactly zero, every digit is removed and the text has nothing
                // between the point and E: 100 gives "1.E2".
                fractionalStr = fractionalStr.Substring(0, fractionalStr.Length - 1);
            }

            // For -4.23 this produces "-4.23E0".
            s += integralPart.ToString() + "." + fractionalStr + "E" + epower;

            return s;
        }

        /// <summary>
        /// Any exception from GetValue becomes null; getRow treats that as the signal to read the
        /// value in its Oracle-specific form.
        /// </summary>
        private static Object tryGetValue(OracleDataReader rs, int i)
        {
            try
            {
                return rs.GetValue(i);
            } catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Binds one parameter for each declared name, in the declared order, taking the value from
        /// the matching argument.
        /// </summary>
        private static void setArgs(QueryParams parameters, OracleCommand stmt)
        {
            // Cleared first, so bindings from earlier use of the same command are not kept.
            stmt.Parameters.Clear();

            ParamNames paramNames = parameters.getParams();
            NamedParams args = parameters.getArgs();

            for (int i = 0; i < paramNames.size(); i++)
            {
                String paramName = paramNames.get(i);
                String val = tryFindArg(args, paramName);
                // Both a missing argument and an argument whose value is null are bound as null.
                if (val != null)
                {
                    stmt.Parameters.Add(paramName, (object)val);
                }
                else
                {
                    /* This explicitly sets the parameter were not passed to dbnull */
                    stmt.Parameters.Add(paramName, (object)null);
                }
            }
        }

        /// <summary>
        /// Returns the value of the first argument whose name matches exactly; Equals is
        /// case-sensitive, so a name differing only in case is not found.
        /// </summary>
        private static String tryFindArg(NamedParams args, String name)
        {

            for (int i = 0; i < args.size(); i++)
            {
                NamedParam currentArg = args.get(i);
                // A matching argument whose value is null stops the search, so a later argument
                // with the same name is not used.
                if (currentArg.getName().Equals(name))
                {
                    return currentArg.tryGetValue();
                }
            }
            return null;
        }

        /// <summary>
        /// Reads column names and type names once for the current result set, then all its rows,
        /// leaving the reader at the end of that set for NextResult.
        /// </summary>
        private static SqlRowsetWithMetadata fetchDataWithMetaInf(OracleDataReader rs)
        {
            int num = rs.FieldCount;

            ColsMetadata colsMetadata = ColsMetadata.EMPTY;

            for (int i = 0; i < num; i++)
            {
                // Every column gets the same third argument, true.
                colsMetadata = colsMetadata.add(ColMetadata.create(rs.GetName(i), rs.GetDataTypeName(i), true));
            }

            SqlRowset rows = SqlRowset.EMPTY;

            while (rs.Read())
            {
                SimpleColTypes colTypes = getColTypes(rs);
                SqlRow row = getRow(rs, colTypes);

                rows = rows.add(row);
            }
            return SqlRowsetWithMetadata.create(colsMetadata, rows);
        }

        /// <summary>
        /// Oracle servers give their Oracle form; the other listed kinds give null, and any kind
        /// outside the list throws.
        /// </summary>
        private static OracleServer tryGetOracleServer(Server server)
        {
            if (server.isOracle())
                return server.asOracle();

            if (server.isDb2() ||
                    server.isExternalOracle() ||
                    server.isExternalResultSets() ||
                    server.isExternalXml() ||
                    server.isMulti() ||
                    server.isNamed() ||
                    server.isNone() ||
                    server.isOracle() ||
                    server.isServer() ||
                    server.isXml() ||
                    server.isMulti() ||
                    server.isNamed())
                return null;

            throw Err.errM(server);
        }

        /// <summary>
        /// Only OracleClient descriptors can be used here: JDBC-thin descriptors give null, and any
        /// other kind throws.
        /// </summary>
        private static OracleClientDescriptor tryGetOracleClientDescriptor(OracleServer server)
        {
            OracleServerDescriptor descriptor = server.getDescriptor();
            if (descriptor.isOracleClient())
                return descriptor.asOracleClient();

            if (descriptor.isJdbcThin())
                return null;

            throw Err.errM(descriptor);
        }

        /// <summary>
        /// Builds a connect string with Data Source, User ID and Password from either a detailed
        /// host, port and service descriptor or a TNS name.
        /// </summary>
        private static String mkConnectString(OracleServer oraServer)
        {
            OracleClientDescriptor ocd = tryGetOracleClientDescriptor(oraServer);
            Err.errN(ocd);

            String user = oraServer.getUser();
            string password = oraServer.getPassword();

            String dataSource;

            if (ocd.isDetailed())
            {
                OracleClientDetailedDescriptor detailedDescriptor = ocd.asDetailed();

                String address = detailedDescriptor.getAddress();
                String database = detailedDescriptor.getDatabase();

                // The last colon splits host from port, so "h:1522" gives host "h" and port
                // "1522", and a host that itself contains colons keeps everything before the last
                // one.
                int portStartIndex = address.LastIndexOf(':');
                String host;
                String port;

                if (portStartIndex != -1)
                {
                    host = address.Substring(0, portStartIndex);
                    port = address.Substring(portStartIndex + 1,
                            address.Length - portStartIndex - 1);
                }
                else
                {
                    host = address;
                    // With no colon, the whole address is the host.
                    port = DEFAULT_PORT_NUMBER;
                }

                // The descriptor is enclosed in double quotes inside the connect string, and the
                // database value is used as the service name.
                dataSource = "\"(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST="
                                    + host
                                    + ")(PORT="
                                    + port
                                    + ")))(CONNECT_DATA=(SERVICE_NAME="
                                    + database
                                    + ")))\"";
            }
            else if (ocd.isTnsname())
            {
                // The TNS name is used as the data source unquoted.
                dataSource = ocd.asTnsname();
            }
            else
            {
                throw Err.errM(ocd);
            }

            // Values are joined with semicolons as they are, with no quoting or escaping of the
            // user or password.
            String connectString = "Data Source=" + dataSource + ";User ID=" + user +
                                ";Password=" + password;
            return connectString;
        }

        /// <summary>
        /// Same column metadata as fetchDataWithMetaInf, without reading any rows.
        /// </summary>
        private static ColsMetadata fetchMetadata(OracleDataReader rs)
        {
            int num = rs.FieldCount;

            ColsMetadata colsMetadata = ColsMetadata.EMPTY;

            for (int i = 0; i < num; i++)
            {
                colsMetadata = colsMetadata.add(ColMetadata.create(
                                                rs.GetName(i),
                                                rs.GetDataTypeName(i),
                                                true));
            }
            return colsMetadata;
        }

        /// <summary>
        /// Wraps only the exception message, untyped, with no SQL text or location.
        /// </summary>
        private static DataErrorInfo getErrorInfo(System.Exception e)
        {
            return DataErrorInfo.createSql(
                    SqlErrorInfo.createUntyped(getMsg(e)));
        }

        /// <summary>
        /// A null message becomes an empty string, so error texts built from it never contain
        /// "null".
        /// </summary>
        private static String getMsg(System.Exception e)
        {
            String msg = e.Message;
            if (msg == null)
            {
                msg = "";
            }
            return msg;
        }

        /// <summary>
        /// Sets the number of passes in each query loop: 2 means one reconnect and one retry at
        /// most.
        /// </summary>
        private static readonly int QUERY_TRIES = 2;
    }
}
