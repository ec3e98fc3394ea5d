/*
 * Rebuilds an Oracle data source object from a JNDI Reference and acts as the naming object
 * factory for it. getObjectInstance picks which of five data source classes to create from the
 * Reference's class name, and returns null for any other name. The connection cache and the OCI
 * pool first read their own sizing entries. Every recognised class then receives the shared
 * connection settings, such as URL, user, password, host and port, each looked up under one or
 * more alias names. For the OCI pool, the sizing values gathered earlier are applied as a pool
 * configuration only after those settings are in place, and only when the Reference marks the pool
 * as created.
 */
using System;


namespace oracle.jdbc.pool {
    using System;
    using System.Text;
    using javax.naming;
    using java.util;


    /// <summary>
    /// Implements the naming ObjectFactory contract, so a naming context can pass it a stored
    /// Reference and get a live data source object back.
    /// </summary>
    public class OracleDataSourceFactory : javax.naming.spi.ObjectFactory {

        /// <summary>
        /// Dereference Reference object
        /// </summary>
        // throws Exception
        public virtual Object getObjectInstance(Object refObj, Name name, Context nameCtx, java.util.Hashtable env) {

            // The argument string is built only when the static TRACE flag is on.
            if (oracle.jdbc.driver.OracleLog.TRACE)
                oracle.jdbc.driver.OracleLog.print(this, 1, 0x200, 16, new StringBuilder().Append("OracleDataSourceFactory." + "getObjectInstance(" + "refObj" + "=").Append(refObj).Append(", ").Append("name" + "=").Append(name).Append(", ").Append("nameCtx" + "=").Append(nameCtx).Append(", ").Append("env" + "=").Append(env).Append(")").ToString());
            // The cast throws an InvalidCastException for any object that is not a Reference. The
            // name, nameCtx and env arguments are used only in the trace message.
            Reference reference = (Reference)refObj;
            OracleDataSource ds = null;
            // The class name stored in the Reference is compared by exact string match below to
            // choose the concrete type to build.
            String className = reference.getClassName();

            // Properties used only when we create the OCI connection pool
            Properties cachePoolProps = new Properties();
            // The recognised names are tested in turn, and the matching branch stores its new
            // object in ds. Because ds is typed as OracleDataSource, every class built here is
            // handled through that type for the common settings.
            if ("oracle.jdbc.pool.OracleDataSource".Equals(className)) {
                OracleDataSource newVOracleDataSource = new OracleDataSource();
                ds = newVOracleDataSource;
            } else if ("oracle.jdbc.pool.OracleConnectionPoolDataSource".Equals(className)) {
                OracleConnectionPoolDataSource newVOracleConnectionPoolDataSource = new OracleConnectionPoolDataSource();
                ds = newVOracleConnectionPoolDataSource;
            } else if ("oracle.jdbc.xa.client.OracleXADataSource".Equals(className)) {
                oracle.jdbc.xa.client.OracleXADataSource newVOracleXADataSource = new oracle.jdbc.xa.client.OracleXADataSource();
                ds = newVOracleXADataSource;
            } else if ("oracle.jdbc.pool.OracleConnectionCacheImpl".Equals(className)) {
                OracleConnectionCacheImpl newVOCCI = new OracleConnectionCacheImpl();
                ds = newVOCCI;

                // Some OracleDataSource properties will be set outside of
                // if-statement "if (ds != null)"
                Object o;
                String strO;

                // cache connection properties
                StringRefAddr refAddr;
                // Each cache limit is read as a string address and parsed with parseInt, so "10"
                // becomes 10 and a non-numeric value throws. If the entry is absent, the cache
                // keeps its own default.
                if ((refAddr = (StringRefAddr)reference.get("minLimit")) != null) {
                    o = refAddr.getContent();
                    strO = ((String)o);
                    ((OracleConnectionCacheImpl)ds).setMinLimit(java.lang.Integer.parseInt(strO));
                }
                if ((refAddr = (StringRefAddr)reference.get("maxLimit")) != null) {
                    o = refAddr.getContent();
                    strO = (String)o;
                    ((OracleConnectionCacheImpl)ds).setMaxLimit(java.lang.Integer.parseInt(strO));
                }
                // cacheScheme is parsed the same way as the limits and passed to the cache as an
                // integer.
                if ((refAddr = (StringRefAddr)reference.get("cacheScheme")) != null) {
                    o = refAddr.getContent();
                    strO = (String)o;
                    ((OracleConnectionCacheImpl)ds).setCacheScheme(java.lang.Integer.parseInt(strO));
                }

            } else if ("oracle.jdbc.pool.OracleOCIConnectionPool".Equals(className)) {
                OracleOCIConnectionPool newVOracleOCIConnectionPool = new OracleOCIConnectionPool();
                ds = newVOracleOCIConnectionPool;
                // The eight pool values are held as raw strings and stay null when their address
                // is missing. They are only collected here and reach the pool later through
                // setPoolConfig.
                String strGetMinLimit = null;
                String strGetMaxLimit = null;
                String strGetIncrement = null;
                String strGetActiveSize = null;
                String strGetPoolSize = null;
                String strGetTimeout = null;
                String             strGetNoWait = null;
                String             strGetMarkedForTxn = null;
                StringRefAddr refAddr;
                if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_MIN_LIMIT)) != null) {
                    Object o = refAddr.getContent();
                    strGetMinLimit = ((String)o);

                }
                if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_MAX_LIMIT)) != null) {
                    Object o = refAddr.getContent();
                    strGetMaxLimit = ((String)o);
                }
                if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_INCREMENT)) != null) {
                    Object o = refAddr.getContent();
                    strGetIncrement = ((String)o);
                }
                if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_ACTIVE_SIZE)) != null) {
                    Object o = refAddr.getContent();
                    strGetActiveSize = ((String)o);

                }
                if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_POOL_SIZE)) != null) {
                    Object o = refAddr.getContent();
                    strGetPoolSize = ((String)o);
                }
                if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_TIMEOUT)) != null) {
                    Object o = refAddr.getContent();
                    strGetTimeout = ((String)o);
                }

                if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_NOWAIT)) != null) {
                    Object o = refAddr.getContent();
                    strGetNoWait = ((String)o);
                }

                // Unlike the other pool keys, the distributed-transaction flag is looked up under
                // a literal address name rather than a constant from OracleOCIConnectionPool.
                if ((refAddr = (StringRefAddr)reference.get("transactions_distributed")) != null) {
                    Object o = refAddr.getContent();
                    strGetMarkedForTxn = ((String)o);
                }

                // The six sizing values are copied into cachePoolProps without any check,
                // including any that stayed null.
                cachePoolProps.put(OracleOCIConnectionPool.CONNPOOL_MIN_LIMIT, strGetMinLimit);
                cachePoolProps.put(OracleOCIConnectionPool.CONNPOOL_MAX_LIMIT, strGetMaxLimit);
                cachePoolProps.put(OracleOCIConnectionPool.CONNPOOL_INCREMENT, strGetIncrement);
                cachePoolProps.put(OracleOCIConnectionPool.CONNPOOL_ACTIVE_SIZE, strGetActiveSize);
                cachePoolProps.put(OracleOCIConnectionPool.CONNPOOL_POOL_SIZE, strGetPoolSize);
                cachePoolProps.put(OracleOCIConnectionPool.CONNPOOL_TIMEOUT, strGetTimeout);

                // The no-wait and distributed-transaction entries are added only when their value
                // equals "true". Any other value, or a missing entry, leaves the key out of the
                // properties.
                if (strGetNoWait == "true") {
                    cachePoolProps.put(OracleOCIConnectionPool.CONNPOOL_NOWAIT, strGetNoWait);
                }

                if (strGetMarkedForTxn == "true") {
                    cachePoolProps.put("transactions_distributed", strGetMarkedForTxn);
                }
            } else {
                // Any other class name yields null, and no object is created.
                return null;
            }

            // The shared connection settings below apply to every recognised class and run after
            // the class-specific reads above.
            if (ds != null) {
                Object o;
                StringRefAddr refAddr;

                if ((refAddr = (StringRefAddr)reference.get("url")) != null) {
                    ((OracleDataSource)ds).setURL((String)refAddr.getContent());
                }
                // Aliases are tried left to right, and the || stops at the first hit. If both
                // userName and user are present, the userName value is used. The same first-match
                // rule holds for every alias group below.
                if (((refAddr = (StringRefAddr)reference.get("userName")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("u")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("user")) != null)) {
                    ((OracleDataSource)ds).setUser((String)refAddr.getContent());
                }
                if (((refAddr = (StringRefAddr)reference.get("passWord")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("password")) != null)) {
                    ((OracleDataSource)ds).setPassword((String)refAddr.getContent());
                }
                if (((refAddr = (StringRefAddr)reference.get("description")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("describe")) != null)) {
                    ((OracleDataSource)ds).setDescription((String)refAddr.getContent());
                }
                if (((refAddr = (StringRefAddr)reference.get("driverType")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("driver")) != null)) {
                    ((OracleDataSource)ds).setDriverType((String)refAddr.getContent());
                }
                if (((refAddr = (StringRefAddr)reference.get("serverName")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("host")) != null)) {
                    ((OracleDataSource)ds).setServerName((String)refAddr.getContent());
                }
                if (((refAddr = (StringRefAddr)reference.get("databaseName")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("sid")) != null)) {
                    ((OracleDataSource)ds).setDatabaseName((String)refAddr.getContent());
                }
                if (((refAddr = (StringRefAddr)reference.get("networkProtocol")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("protocol")) != null)) {
                    ((OracleDataSource)ds).setNetworkProtocol((String)refAddr.getContent());
                }
                // The port is the only shared setting parsed to an integer. A value such as "1521"
                // becomes 1521, and a non-numeric one throws from parseInt.
                if (((refAddr = (StringRefAddr)reference.get("portNumber")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("port")) != null)) {
                    o = refAddr.getContent();
                    String strO = ((String)o);
                    ds.setPortNumber(java.lang.Integer.parseInt(strO));
                }

                if (((refAddr = (StringRefAddr)reference.get("tnsentryname")) != null) ||
                    ((refAddr = (StringRefAddr)reference.get("tns")) != null)) {
                    ((OracleDataSource)ds).setTNSEntryName((String)refAddr.getContent());
                }

                // The OCI pool configuration is applied last, so the URL, user and other settings
                // above are already set when setPoolConfig runs.
                if (className.Equals("oracle.jdbc.pool.OracleOCIConnectionPool")) {
                    String getIsPoolCreated = null;
                    if ((refAddr = (StringRefAddr)reference.get(OracleOCIConnectionPool.CONNPOOL_IS_POOLCREATED)) != null) {
                        o = refAddr.getContent();
                        getIsPoolCreated = ((String)o);
                    }

                    // Writing "true".Equals keeps a missing flag (null) from throwing and treats
                    // it as not created. In that case cachePoolProps is never used.
                    if ("true".Equals(getIsPoolCreated)) {
                        ((OracleOCIConnectionPool)ds).setPoolConfig(cachePoolProps);
                    }
                }
            }
            // The trace records the object about to be returned.
            if (oracle.jdbc.driver.OracleLog.TRACE)
                oracle.jdbc.driver.OracleLog.print(this, 1, 0x200, 16, new StringBuilder().Append("OracleDataSourceFactory.getObjectInstance(" + "refObj" + "): returned ").Append(ds).ToString());
            // The returned object is the newly created instance, with only the entries found in
            // the Reference applied to it.
            return ds;

        }
    }
}
