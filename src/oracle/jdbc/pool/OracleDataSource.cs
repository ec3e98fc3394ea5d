/*
 * Holds the connection settings for an Oracle database and opens JDBC connections from them, and
 * can publish those settings as a JNDI Reference. Setters only store values. The URL is built
 * lazily by makeURL, which getConnection and getURL call, unless setURL supplied one explicitly.
 * getConnection merges the user, password, login timeout and any caller-supplied Properties, then
 * either connects through the driver with the built URL or, for the "kprb" driver type, asks the
 * driver for its default connection. The statement cache settings held here are then pushed onto
 * each returned connection.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.pool
{
	[JavaInterfaces("3;javax/sql/DataSource;java/io/Serializable;javax/naming/Referenceable;")]
	public class OracleDataSource : javax.sql.DataSource, java.io.Serializable, javax.naming.Referenceable
	{
		/// <summary>
		/// Set once setURL receives a non-null URL and never cleared in this class. While true,
		/// makeURL leaves m_url untouched, so the driver type, host, port, service and TNS fields
		/// no longer affect connections.
		/// </summary>
		private bool m_url_explicit;
		/// <summary>
		/// Set only by makeURL for the "kprb" driver type and never reset here. While true,
		/// getConnection ignores m_url and the merged properties and calls defaultConnection on the
		/// driver instead.
		/// </summary>
		private bool m_use_defConn;

		/// <summary>
		/// Not serialized, so it is null after deserialization. getConnection recreates it on
		/// demand for that reason.
		/// </summary>
		[NonSerialized]
		[JavaFlags(0x84)]
		protected internal oracle.jdbc.driver.OracleDriver m_od;

		[JavaFlags(4)]
		protected internal java.io.PrintWriter m_pw;

		[JavaFlags(4)]
		protected internal int m_loginTimeout;

		[JavaFlags(4)]
		protected internal string m_databaseName;

		[JavaFlags(4)]
		protected internal string m_serviceName;

		[JavaFlags(4)]
		protected internal string m_dataSourceName;

		[JavaFlags(4)]
		protected internal string m_description;

		[JavaFlags(4)]
		protected internal string m_networkProtocol;

		[JavaFlags(4)]
		protected internal int m_portNumber;

		[JavaFlags(4)]
		protected internal string m_user;

		[JavaFlags(4)]
		protected internal string m_password;

		[JavaFlags(4)]
		protected internal string m_serverName;

		[JavaFlags(4)]
		protected internal string m_url;

		[JavaFlags(4)]
		protected internal string m_driverType;

		[JavaFlags(4)]
		protected internal string m_tnsentry;

		[JavaFlags(4)]
		protected internal int m_maxStatements;

		[JavaFlags(4)]
		protected internal bool m_implicitCachingEnabled;

		[JavaFlags(4)]
		protected internal bool m_explicitCachingEnabled;

		/// <summary>
		/// Caller-supplied base properties for connect. When set, getConnection writes "user",
		/// "password" and the timeout key straight into this same object, so those entries remain
		/// in it after the call.
		/// </summary>
		[JavaFlags(4)]
		protected internal java.util.Properties m_connectionProperties;

		/// <summary>
		/// Sets the defaults that matter for URL building: network protocol "tcp", no explicit URL
		/// and no default-connection mode. Every other string field starts null and every number
		/// starts at 0.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleDataSource()
		{
			m_dataSourceName = "OracleDataSource";
			m_networkProtocol = "tcp";
			m_implicitCachingEnabled = false;
			m_explicitCachingEnabled = false;
			m_url_explicit = false;
			m_use_defConn = false;
			m_od = new oracle.jdbc.driver.OracleDriver();
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.OracleDataSource()");
			}
		}

		/// <summary>
		/// Uses the stored user and password. A null field simply means that key is not put into
		/// the connection properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Connection getConnection()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getConnection()");
			}
			return getConnection(m_user, m_password);
		}

		/// <summary>
		/// Builds or keeps the URL first, merges credentials and timeout into the properties, and
		/// connects. It then casts the result to OracleConnection and applies m_maxStatements and
		/// both caching flags. A driver returning another connection type would fail at that cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Connection getConnection(string userName, string password)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getConnection(user=" + userName + ", passwd=****)");
			}
			// Must run before the URL is used. For "kprb" it is also what switches on
			// m_use_defConn, which is checked below.
			makeURL();
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleDataSource.getConnection(user, passwd): URL is" + m_url);
			}
			java.util.Properties properties = ((m_connectionProperties == null) ? new java.util.Properties() : m_connectionProperties);
			if (userName != null)
			{
				((java.util.Hashtable)properties).put("user", userName);
			}
			if (password != null)
			{
				((java.util.Hashtable)properties).put("password", password);
			}
			// A timeout of 0 adds no key, so the driver's own default applies. For example, 30 is
			// stored as the string "30" under "oracle.net.CONNECT_TIMEOUT".
			if (m_loginTimeout != 0)
			{
				((java.util.Hashtable)properties).put("oracle.net.CONNECT_TIMEOUT", com.ms.vjsharp.lang.StringImpl.valueOf(m_loginTimeout));
			}
			// Covers an instance restored by deserialization, where the non-serialized driver
			// field is null.
			if (m_od == null)
			{
				m_od = new oracle.jdbc.driver.OracleDriver();
			}
			java.sql.Connection result;
			// In default-connection mode, the URL and the properties built above, including user,
			// password and timeout, are not passed to the driver.
			if (m_use_defConn)
			{
				result = m_od.defaultConnection();
			}
			else
			{
				// The driver may return null when it does not accept the URL. The casts that
				// follow assume a non-null connection.
				result = m_od.connect(m_url, properties);
			}
			((OracleConnection)(object)result).setStatementCacheSize(m_maxStatements);
			((OracleConnection)(object)result).setImplicitCachingEnabled(m_implicitCachingEnabled);
			((OracleConnection)(object)result).setExplicitCachingEnabled(m_explicitCachingEnabled);
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getConnection(user, passwd): returned " + result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getLoginTimeout()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getLoginTimeout(): returned " + m_loginTimeout);
			}
			return m_loginTimeout;
		}

		/// <summary>
		/// The value is stored without validation and only read by getConnection, which treats 0 as
		/// "no timeout key".
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setLoginTimeout(int seconds)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setLoginTimeout(" + seconds + ")");
			}
			m_loginTimeout = seconds;
		}

		/// <summary>
		/// Besides storing the writer for getLogWriter, this routes the shared OracleLog output to
		/// it, which affects logging beyond this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setLogWriter(java.io.PrintWriter pw)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setLogWriter(" + pw + ")");
			}
			m_pw = pw;
			oracle.jdbc.driver.OracleLog.setLogWriter(pw);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.io.PrintWriter getLogWriter()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getLogWriter(): returned " + m_pw);
			}
			return m_pw;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setTNSEntryName(string tnsentry)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setTNSEntryName(" + tnsentry + ")");
			}
			m_tnsentry = tnsentry;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getTNSEntryName()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getTNSEntryName(): returned " + m_tnsentry);
			}
			return m_tnsentry;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDataSourceName(string name)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setDataSourceName(" + name + ")");
			}
			m_dataSourceName = name;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDataSourceName()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getDataSourceName(): returned " + m_dataSourceName);
			}
			return m_dataSourceName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDatabaseName()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getDatabaseName(): returned " + m_databaseName);
			}
			return m_databaseName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDatabaseName(string dbname)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setDatabaseName(" + dbname + "): returned " + dbname);
			}
			m_databaseName = dbname;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setServiceName(string s)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setServiceName(" + s + ")");
			}
			m_serviceName = s;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getServiceName()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getServiceName: returned " + m_serviceName);
			}
			return m_serviceName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setServerName(string name)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setServerName(" + name + "): returned " + name);
			}
			m_serverName = name;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getServerName()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getServerName(): returned " + m_serverName);
			}
			return m_serverName;
		}

		/// <summary>
		/// An explicit URL takes priority over every component field from then on. Passing null
		/// clears m_url but leaves the explicit flag as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setURL(string url)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setURL(" + url + ")");
			}
			m_url = url;
			// After a null URL with the flag still false, the next getURL or getConnection builds
			// a URL from the components again.
			if (m_url != null)
			{
				m_url_explicit = true;
			}
		}

		/// <summary>
		/// May throw SQLException, because it can run makeURL, which rejects an unsupported driver
		/// type. It also stores the built URL in m_url as a side effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getURL()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getURL(): m_url_explicit=" + m_url_explicit);
			}
			if (!m_url_explicit)
			{
				makeURL();
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getURL(): returned " + m_url);
			}
			return m_url;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setUser(string name)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setUser(" + name + "): returned " + name);
			}
			m_user = name;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getUser()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getUser(): returned " + m_user);
			}
			return m_user;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setPassword(string psswd)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setPassword(****): returned ****");
			}
			m_password = psswd;
		}

		[JavaFlags(36)]
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal virtual string getPassword()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getPassword(): returned ****");
			}
			return m_password;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDescription()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getDescription(): returned " + m_description);
			}
			return m_description;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDescription(string description)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setDescription(" + description + "): returned " + description);
			}
			m_description = description;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDriverType()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getDriverType(): returned " + m_driverType);
			}
			return m_driverType;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDriverType(string dType)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setDriverType(" + dType + ")");
			}
			m_driverType = dType;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getNetworkProtocol()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getNetworkProtocol(): returned " + m_networkProtocol);
			}
			return m_networkProtocol;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setNetworkProtocol(string s)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setNetworkProtocol(" + s + ")");
			}
			m_networkProtocol = s;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setPortNumber(int portnumber)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setPortNumber(" + portnumber + ")");
			}
			m_portNumber = portnumber;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getPortNumber()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getPortNumber(): returned " + m_portNumber);
			}
			return m_portNumber;
		}

		/// <summary>
		/// Lets a JNDI naming service store this data source as a Reference. The Reference carries
		/// this object's runtime class name and the factory class name, with a null factory
		/// location, followed by the property addresses added by addRefProperties.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;javax/naming/NamingException;")]
		public virtual javax.naming.Reference getReference()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getReference()");
			}
			// Uses the runtime class, so a subclass is recorded under its own name rather than
			// OracleDataSource.
			javax.naming.Reference reference = new javax.naming.Reference(com.ms.vjsharp.lang.ObjectImpl.getClass(this).getName(), "oracle.jdbc.pool.OracleDataSourceFactory", null);
			addRefProperties(reference);
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getReference(): returned " + reference);
			}
			return reference;
		}

		/// <summary>
		/// Adds one StringRefAddr per field that holds a value. The key names here, such as
		/// "userName", "passWord" and "tnsentryname", are the ones a reader of the Reference must
		/// look up. m_url is written as it currently stands; this method does not call makeURL.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void addRefProperties(javax.naming.Reference dsRef)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.addRefProperties(" + dsRef + ")");
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleDataSource.addRefProperties(ref):\nm_url=" + m_url + ", m_user=" + m_user + ", m_password****" + ", m_description" + m_description + ", m_driverType" + m_driverType + ", m_serverName" + m_serverName + ", m_databaseName" + m_databaseName + ", m_serviceName" + m_serviceName + ", m_networkProtocol" + m_networkProtocol + ", m_portNumber" + m_portNumber + ", m_tnsentry" + m_tnsentry + ", m_maxStatements=" + m_maxStatements + ", m_implicitCachingEnabled=" + m_implicitCachingEnabled + ", m_explicitCachingEnabled=" + m_explicitCachingEnabled);
			}
			// Fields left null are omitted instead of being stored as empty strings, so absence
			// means "never set".
			if (m_url != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("url", m_url));
			}
			if (m_user != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("userName", m_user));
			}
			if (m_password != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("passWord", m_password));
			}
			if (m_description != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("description", m_description));
			}
			if (m_driverType != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("driverType", m_driverType));
			}
			if (m_serverName != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("serverName", m_serverName));
			}
			if (m_databaseName != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("databaseName", m_databaseName));
			}
			if (m_serviceName != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("serviceName", m_serviceName));
			}
			if (m_networkProtocol != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("networkProtocol", m_networkProtocol));
			}
			// Port 0, the unset default, is left out, as are a statement limit of 0 and caching
			// flags that are false. A reader therefore sees only values that differ from the
			// defaults.
			if (m_portNumber != 0)
			{
				dsRef.add(new javax.naming.StringRefAddr("portNumber", java.lang.Integer.toString(m_portNumber)));
			}
			if (m_tnsentry != null)
			{
				dsRef.add(new javax.naming.StringRefAddr("tnsentryname", m_tnsentry));
			}
			if (m_maxStatements != 0)
			{
				dsRef.add(new javax.naming.StringRefAddr("maxStatements", java.lang.Integer.toString(m_maxStatements)));
			}
			if (m_implicitCachingEnabled)
			{
				dsRef.add(new javax.naming.StringRefAddr("implicitCachingEnabled", "true"));
			}
			if (m_explicitCachingEnabled)
			{
				dsRef.add(new javax.naming.StringRefAddr("explicitCachingEnabled", "true"));
			}
		}

		/// <summary>
		/// Turns the component fields into a JDBC URL in m_url unless an explicit URL was given.
		/// Precedence is: the "kprb" default connection first, then oci over "ipc", then a TNS
		/// entry, then a service name, and finally a SID built from m_databaseName.
		/// </summary>
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual void makeURL()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.makeURL()");
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleDataSource.makeURL(): m_url_explicit=" + m_url_explicit + ", m_driverType=" + m_driverType);
			}
			if (m_url_explicit)
			{
				return;
			}
			// Only "oci8", "oci", "thin" and "kprb" are accepted. A null or other driver type is
			// reported to DBError.check_error with code 67.
			if (m_driverType == null || (!com.ms.vjsharp.lang.StringImpl.equals(m_driverType, "oci8") && !com.ms.vjsharp.lang.StringImpl.equals(m_driverType, "oci") && !com.ms.vjsharp.lang.StringImpl.equals(m_driverType, "thin") && !com.ms.vjsharp.lang.StringImpl.equals(m_driverType, "kprb")))
			{
				oracle.jdbc.dbaccess.DBError.check_error(67, "OracleDataSource.makeURL");
			}
			// Sets a fixed URL and the default-connection flag and returns, so no server or port
			// fields are needed for this type.
			if (com.ms.vjsharp.lang.StringImpl.equals(m_driverType, "kprb"))
			{
				m_use_defConn = true;
				m_url = "jdbc:oracle:kprb:@";
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.makeURL(): m_use_defConn=" + m_use_defConn + ", m_url=" + m_url);
				}
				return;
			}
			// For an OCI driver over "ipc", the URL carries no address at all. m_driverType "oci8"
			// is also written as "oci" here.
			if ((com.ms.vjsharp.lang.StringImpl.equals(m_driverType, "oci8") || com.ms.vjsharp.lang.StringImpl.equals(m_driverType, "oci")) && m_networkProtocol != null && com.ms.vjsharp.lang.StringImpl.equals(m_networkProtocol, "ipc"))
			{
				m_url = "jdbc:oracle:oci:@";
			}
			else if (m_tnsentry != null)
			{
				// A TNS entry is appended verbatim after "@". For example, driver type "thin" with
				// entry "mydb" gives "jdbc:oracle:thin:@mydb".
				m_url = "jdbc:oracle:" + m_driverType + ":@" + m_tnsentry;
			}
			else if (m_serviceName != null)
			{
				// Example: driver "thin", protocol "tcp", port 1521, server "dbhost" and service
				// "orcl" give
				// "jdbc:oracle:thin:@(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(PORT=1521)(HOST=dbhost))(CONNECT_DATA=(SERVICE_NAME=orcl)))".
				// An unset port appears as "PORT=0", and an unset host appears as "HOST=null".
				m_url = "jdbc:oracle:" + m_driverType + ":@(DESCRIPTION=(ADDRESS=(PROTOCOL=" + m_networkProtocol + ")(PORT=" + m_portNumber + ")(HOST=" + m_serverName + "))(CONNECT_DATA=(SERVICE_NAME=" + m_serviceName + ")))";
			}
			else
			{
				// The same descriptor form, but keyed by SID from m_databaseName. A warning about
				// SID URLs is also recorded through DBError.addSqlWarning with no target object,
				// and this happens on every build that reaches this branch.
				m_url = "jdbc:oracle:" + m_driverType + ":@(DESCRIPTION=(ADDRESS=(PROTOCOL=" + m_networkProtocol + ")(PORT=" + m_portNumber + ")(HOST=" + m_serverName + "))(CONNECT_DATA=(SID=" + m_databaseName + ")))";
				java.sql.SQLWarning sqlWarning = new java.sql.SQLWarning("URL with SID jdbc:subprotocol:@host:port:sid will be deprecated in 10i\nPlease use URL with SERVICE_NAME as jdbc:subprotocol:@//host:port/service_name");
				oracle.jdbc.dbaccess.DBError.addSqlWarning(null, sqlWarning);
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.makeURL(): m_url=" + m_url);
			}
		}

		/// <summary>
		/// Writes only diagnostic lines through OracleLog. The string is included only in the
		/// trace-gated message, and m_pw is checked but never written to.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void trace(string s)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.trace(" + s + "): m_pw=" + m_pw);
			}
			if (m_pw != null)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleDataSource.trace(s): m_pw is not null");
			}
		}

		/// <summary>
		/// Copies the user, password and TNS entry into the target, then builds this object's URL
		/// and gives it to the target. Because setURL marks the target's URL as explicit when it is
		/// non-null, the target keeps that URL regardless of its own component fields. The driver
		/// type, caching settings and connection properties are not copied.
		/// </summary>
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual void copy(OracleDataSource ds)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.copy(" + ds + ")");
			}
			ds.setUser(m_user);
			ds.setPassword(m_password);
			ds.setTNSEntryName(m_tnsentry);
			// Runs on this instance, not the target, so an unsupported driver type here makes the
			// copy fail after the credentials have already been set on the target.
			makeURL();
			ds.setURL(m_url);
		}

		/// <summary>
		/// Unlike most accessors above, this and the caching and property accessors below are not
		/// synchronized on the instance. The value reaches connections only through getConnection's
		/// setStatementCacheSize call.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setMaxStatements(int maxStatements)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setMaxStatements(" + maxStatements + ")");
			}
			m_maxStatements = maxStatements;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxStatements()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getMaxStatements(), returning " + m_maxStatements);
			}
			return m_maxStatements;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setImplicitCachingEnabled(bool implicitCachingEnabled)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setImplicitCachingEnabled(" + implicitCachingEnabled + ")");
			}
			m_implicitCachingEnabled = implicitCachingEnabled;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getImplicitCachingEnabled()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getImplicitCachingEnabled(), returning " + m_implicitCachingEnabled);
			}
			return m_implicitCachingEnabled;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setExplicitCachingEnabled(bool explicitCachingEnabled)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.setExplicitCachingEnabled(" + explicitCachingEnabled + ")");
			}
			m_explicitCachingEnabled = explicitCachingEnabled;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getExplicitCachingEnabled()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleDataSource.getExplicitCachingEnabled(), returning " + m_explicitCachingEnabled);
			}
			return m_explicitCachingEnabled;
		}

		/// <summary>
		/// Stores the caller's object itself, with no copy, so getConnection adds its entries to
		/// that same instance, and later changes made by the caller are seen on the next connect.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setConnectionProperties(java.util.Properties connectionProperties)
		{
			m_connectionProperties = connectionProperties;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.util.Properties getConnectionProperties()
		{
			return m_connectionProperties;
		}
	}
}
