/*
 * Implements the java.sql.Driver entry point. connect first rewrites a default-connection URL into
 * the kprb form, classifies the URL with oracleAcceptsURL, and splits it with parseUrl into
 * protocol, user, password and database. It then merges those parts with the caller's Properties,
 * where values already in the Properties win over the URL. It fills defaults and the login timeout
 * into info, removes OracleDriver instances after the first one from DriverManager, and obtains
 * the connection from getConnectionInstance. Tuning options such as prefetch, batch size and
 * remarks reporting are then applied to the returned OracleConnection, and defaultConnection keeps
 * one shared connection in a static field.
 */
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
using DBError = oracle.jdbc.dbaccess.DBError;

[JavaInterfaces("1;java/sql/Driver;")]public partial class OracleDriver : java.sql.Driver
{

	public const char slash_character = '/';
	public const char at_sign_character = '@';
	[JavaFlags(24)]
	internal static readonly string oracle_string;
	public static readonly string user_string;
	public static readonly string password_string;
	public static readonly string database_string;
	[JavaFlags(24)]
	internal static readonly string server_string;
	[JavaFlags(24)]
	internal static readonly string access_string;
	public static readonly string protocol_string;
	public static readonly string dll_string;
	public static readonly string logon_as_internal_str;
	[JavaFlags(24)]
	internal static readonly string prefetch_string;
	[JavaFlags(24)]
	internal static readonly string row_prefetch_string;
	[JavaFlags(24)]
	internal static readonly string default_row_prefetch_string;
	[JavaFlags(24)]
	internal static readonly string batch_string;
	[JavaFlags(24)]
	internal static readonly string execute_batch_string;
	[JavaFlags(24)]
	internal static readonly string default_execute_batch_string;
	public static readonly string process_escapes_string;
	public static readonly string dms_parent_name_string;
	public static readonly string dms_parent_type_string;
	public static readonly string dms_stmt_metrics_string;
	public static readonly string dms_stmt_caching_metrics_string;
	[JavaFlags(24)]
	internal static readonly string accumulate_batch_result;
	public static readonly string j2ee_compliance;
	public static readonly string v8compatible_string;
	[JavaFlags(24)]
	internal static readonly string remarks_string;
	[JavaFlags(24)]
	internal static readonly string report_remarks_string;
	public static readonly string tcp_no_delay;
	public static readonly string synonyms_string;
	public static readonly string include_synonyms_string;
	public static readonly string restrict_getTables_string;
	public static readonly string fixed_string_string;
	public static readonly string StreamChunkSize_string;
	/// <summary>
	/// Return codes of oracleAcceptsURL; connect and acceptsURL compare against the literals 1, 2
	/// and 3 rather than these names.
	/// </summary>
	private const int ACCEPTS_URL_GEN_ERROR = 1;
	private const int ACCEPTS_URL_ORACLE_ERROR = 2;
	private const int ACCEPTS_URL_SUCCESS = 3;
	private static readonly string DRIVER_ULTRA;
	private static java.util.Properties m_driverAccess = null;
	[JavaFlags(12)]
	protected internal static java.sql.Connection m_defaultConn = null;
	private static OracleDriver m_defaultDriver = null;

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.Connection connect(string url, java.util.Properties info)
	{
	    if (OracleLog.TRACE)
	        OracleLog.print(this, 1, 8, 16, new java.lang.StringBuffer("OracleDriver.connect(url=").append(url).append(", info)").ToString());
	    // The 23-character prefix jdbc:default:connection is replaced and any suffix is kept, so
	    // "jdbc:default:connection:x" becomes "jdbc:oracle:kprb:x", while the bare prefix becomes
	    // "jdbc:oracle:kprb:".
	    if (com.ms.vjsharp.lang.StringImpl.regionMatches(url,0,"jdbc:default:connection",0,23))
	    {
		    string kprbUrl = "jdbc:oracle:kprb";
		    if (com.ms.vjsharp.lang.StringImpl.length(url) > 23)
			    url = com.ms.vjsharp.lang.StringImpl.concat(kprbUrl, com.ms.vjsharp.lang.StringImpl.substring(url,23,com.ms.vjsharp.lang.StringImpl.length(url)));
		    else
			    url = com.ms.vjsharp.lang.StringImpl.concat(kprbUrl,":");
	    }
	    // Code 1 means the URL is not for this driver, so null is returned as the JDBC Driver
	    // contract expects; code 2 means an oracle URL with a missing or unknown driver type,
	    // which raises error 67.
	    int acceptResult = oracleAcceptsURL(url);
	    if (acceptResult == 1)
		    return null;
	    if (acceptResult == 2)
	    {
		    DBError.throwSqlException(67);
		    return null;
	    }
	    // parseUrl gives null when user text precedes '@' with no '/', for example
	    // "jdbc:oracle:thin:scott@h", and connect then returns null.
	    java.util.Hashtable urlProps = parseUrl(url);
	    if (urlProps == null)
		    return null;
	    // Values in info take precedence and URL parts only fill gaps; database also falls back to
	    // the server property before the URL is consulted.
	    string user = info.getProperty("user");
	    string password = info.getProperty("password");
	    string database = info.getProperty("database");
	    if (database == null)
		    database = info.getProperty("server");
	    if (user == null)
		    user = (string)urlProps.get("user");
	    // Runs on whichever user was chosen and may add internal_logon to info, returning the name
	    // without its " as ..." clause.
	    user = parseLoginOption(user, info);
	    if (password == null)
		    password = (string)urlProps.get("password");
	    if (database == null)
		    database = (string)urlProps.get("database");
	    string protocol = (string)urlProps.get("protocol");
	    // The protocol comes only from the URL and is copied into info before
	    // getConnectionInstance is called.
	    info.put("protocol", protocol);
	    if (protocol == null)
	    {
		    DBError.throwSqlException(40, "Protocol is not specified in URL");
		    return null;
	    }
	    // The local dll stays null when unset even though info receives the default, so the trace
	    // below prints null in that case.
	    string dll = info.getProperty("dll");
	    if (dll == null)
		    info.put("dll", "ocijdbc9");
	    // A nonzero DriverManager login timeout is passed on unless the caller already set
	    // oracle.net.CONNECT_TIMEOUT; a timeout of 30 becomes the string "30".
	    int loginTimeout = java.sql.DriverManager.getLoginTimeout();
	    if (loginTimeout != 0 && info.get("oracle.net.CONNECT_TIMEOUT") == null)
		    info.put("oracle.net.CONNECT_TIMEOUT", com.ms.vjsharp.lang.StringImpl.valueOf(loginTimeout));
	    // The first non-null of prefetch, rowPrefetch and defaultRowPrefetch wins; a value of zero
	    // or less is dropped so no setting is applied, and non-numeric text makes parseInt throw
	    // NumberFormatException.
	    string prefetch = info.getProperty("prefetch");
	    if (prefetch == null)
		    prefetch = info.getProperty("rowPrefetch");
	    if (prefetch == null)
		    prefetch = info.getProperty("defaultRowPrefetch");
	    if (prefetch != null && java.lang.Integer.parseInt(prefetch) <= 0)
		    prefetch = null;
	    // Same precedence and rule as prefetch, using batch, executeBatch and defaultExecuteBatch.
	    string batch = info.getProperty("batch");
	    if (batch == null)
		    batch = info.getProperty("executeBatch");
	    if (batch == null)
		    batch = info.getProperty("defaultExecuteBatch");
	    if (batch != null && java.lang.Integer.parseInt(batch) <= 0)
		    batch = null;
	    string remarks = info.getProperty("remarks");
	    if (remarks == null)
		    remarks = info.getProperty("remarksReporting");
	    string synonyms = info.getProperty("synonyms");
	    if (synonyms == null)
		    synonyms = info.getProperty("includeSynonyms");
	    string restrictGetTables = info.getProperty("restrictGetTables");
	    string fixedString = info.getProperty("fixedString");
	    string dataSizeUnits = info.getProperty("dataSizeUnits");
	    // AccumulateBatchResult defaults to true and V8Compatible to false; both are applied to
	    // every connection, unlike the optional settings that are set only when present.
	    string accumulateBatch = info.getProperty("AccumulateBatchResult");
	    if (accumulateBatch == null)
		    accumulateBatch = "true";
	    string v8Compatible = info.getProperty("oracle.jdbc.V8Compatible");
	    if (v8Compatible == null)
		    v8Compatible = "false";
	    if (OracleLog.TRACE)
		    OracleLog.print(this, 1, 8, 32, new java.lang.StringBuffer("user=").append(user).append(", password=").append(password == null ? null : "********").append(", database=").append(database).append(", protocol=").append(protocol).append(", dll_str=").append(dll).append(", prefetch=").append(prefetch).append(", batch=").append(batch).append(", accumulate batch result =").append(accumulateBatch).append(", remarks=").append(remarks).append(", synonyms=").append(synonyms).ToString());
	    // The first loop stops at the first OracleDriver in the enumeration; the second
	    // deregisters every later OracleDriver, leaving only that first instance registered.
	    java.util.Enumeration drivers = java.sql.DriverManager.getDrivers();
	    java.sql.Driver driver;
	    while (drivers.hasMoreElements())
	    {
		    driver = (java.sql.Driver)drivers.nextElement();
		    if (driver is OracleDriver)
			    break;
	    }
	    while (drivers.hasMoreElements())
	    {
		    driver = (java.sql.Driver)drivers.nextElement();
		    if (driver is OracleDriver)
			    java.sql.DriverManager.deregisterDriver(driver);
	    }
	    // The connection property overrides the system property, and only a case-insensitive
	    // "true" adds TCP.NODELAY=YES.
	    string tcpNoDelay = info.getProperty("oracle.jdbc.TcpNoDelay");
	    if (tcpNoDelay == null)
		    tcpNoDelay = OracleDriver.getSystemProperty("oracle.jdbc.TcpNoDelay");
	    if (tcpNoDelay != null && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(tcpNoDelay,"true"))
		    info.put("TCP.NODELAY", "YES");
	    // Each setter below casts this result to OracleConnection, so it must return one.
	    java.sql.Connection conn = getConnectionInstance(protocol, url, user, password, database, info);
	    if (prefetch != null)
		    ((OracleConnection)conn).setDefaultRowPrefetch(java.lang.Integer.parseInt(prefetch));
	    if (batch != null)
		    ((OracleConnection)conn).setDefaultExecuteBatch(java.lang.Integer.parseInt(batch));
	    // Present boolean options become true only for a case-insensitive "true"; any other
	    // present text sets false.
	    if (remarks != null)
		    ((OracleConnection)conn).setRemarksReporting(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(remarks, "true"));
	    if (synonyms != null)
		    ((OracleConnection)conn).setIncludeSynonyms(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(synonyms, "true"));
	    if (restrictGetTables != null)
		    ((OracleConnection)conn).setRestrictGetTables(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(restrictGetTables, "true"));
	    if (fixedString != null)
		    ((OracleConnection)conn).setDefaultFixedString(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fixedString, "true"));
	    if (dataSizeUnits != null)
		    ((OracleConnection)conn).setDataSizeUnits(dataSizeUnits);
	    ((OracleConnection)conn).setAccumulateBatchResult(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(accumulateBatch, "true"));
	    ((OracleConnection)conn).m_v8compatible = com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(v8Compatible, "true");
	    // Here the system property overrides the connection property, the reverse of the
	    // TcpNoDelay order; with neither set the value is false.
	    string j2eeSystemProperty = java.lang.System.getProperty("oracle.jdbc.J2EE13Compliant");
	    string j2eeCompliant;
	    if (j2eeSystemProperty == null)
	    {
		    j2eeCompliant = info.getProperty("oracle.jdbc.J2EE13Compliant");
		    if (j2eeCompliant == null)
			    j2eeCompliant = "false";
	    }
	    else
		    j2eeCompliant = j2eeSystemProperty;
	    ((OracleConnection)conn).setJ2EE13Compliant(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(j2eeCompliant, "true"));
	    if (OracleLog.TRACE)
		    OracleLog.print(this, 1, 8, 16, "OracleDriver.connect(url,info):return");
	    return conn;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.Connection defaultConnection()
	{
		// A null or closed cached connection is reopened through DriverManager with the kprb URL;
		// otherwise the same instance is returned to every caller.
		if ((object)m_defaultConn == null || m_defaultConn.isClosed())
			m_defaultConn = java.sql.DriverManager.getConnection("jdbc:oracle:kprb:");
		return m_defaultConn;
	}

	private int oracleAcceptsURL(string url)
	{
		int firstColon = com.ms.vjsharp.lang.StringImpl.indexOf(url, ':');
		if (firstColon == -1)
			return 1;
		int secondColon = com.ms.vjsharp.lang.StringImpl.indexOf(url, ':', firstColon + 1);
		if (secondColon == -1)
			return 1;
		if (!com.ms.vjsharp.lang.StringImpl.regionMatches(url, true, firstColon + 1, "oracle", 0, secondColon - (firstColon + 1)))
			return 1;
		int thirdColon = com.ms.vjsharp.lang.StringImpl.indexOf(url, ':', secondColon + 1);
		if (thirdColon == -1)
			return 2;
		string driverType = com.ms.vjsharp.lang.StringImpl.substring(url, secondColon + 1, thirdColon);
		if (com.ms.vjsharp.lang.StringImpl.equals(driverType, "oci8") || com.ms.vjsharp.lang.StringImpl.equals(driverType, "oci") || com.ms.vjsharp.lang.StringImpl.equals(driverType, "thin") || com.ms.vjsharp.lang.StringImpl.equals(driverType, "kprb") || com.ms.vjsharp.lang.StringImpl.equals(driverType, "ultra"))
			return 3;
		else
			return 2;
	}

	/// <summary>
	/// True only for code 3, so a malformed oracle URL is rejected here but raises an error in
	/// connect.
	/// </summary>
	public virtual bool acceptsURL(string url)
	{
	    return oracleAcceptsURL(url) == 3;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual java.sql.DriverPropertyInfo[] getPropertyInfo(string url, java.util.Properties info)
	{
		// No property descriptions are reported; callers get an empty array.
		return new java.sql.DriverPropertyInfo[0];
	}

	public virtual int getMajorVersion()
	{
		return 1;
	}

	public virtual int getMinorVersion()
	{
		return 0;
	}

	public virtual bool jdbcCompliant()
	{
		return true;
	}

	/// <summary>
	/// "sys as sysdba" finds " as " at 3, returns "sys" in its original case and puts
	/// internal_logon=sysdba, lowercased, into info. Text whose last " as " lies before the last
	/// double quote, or is followed only by spaces, is returned unchanged, and an empty string
	/// becomes null.
	/// </summary>
	private string parseLoginOption(string user, java.util.Properties info)
	{
		if (user == null)
			return null;
		int length = com.ms.vjsharp.lang.StringImpl.length(user);
		if (length == 0)
			return null;
		string lowerUser = com.ms.vjsharp.lang.StringImpl.toLowerCase(user);
		int index = com.ms.vjsharp.lang.StringImpl.lastIndexOf(lowerUser, " as ");
		if (index == -1 || index < com.ms.vjsharp.lang.StringImpl.lastIndexOf(lowerUser, "\""))
			return user;
		string userName = com.ms.vjsharp.lang.StringImpl.substring(user, 0, index);
		for (index += 4; index < length && (com.ms.vjsharp.lang.StringImpl.charAt(lowerUser, index) == ' '); index++) {
		}
		if (index == length)
			return user;
		string logonOption = com.ms.vjsharp.lang.StringImpl.trim(com.ms.vjsharp.lang.StringImpl.substring(lowerUser, index));
		if (com.ms.vjsharp.lang.StringImpl.length(logonOption) > 0)
			info.put("internal_logon", logonOption);
		return userName;
	}

	/// <summary>
	/// Relies on oracleAcceptsURL having returned 3, so at least three colons exist.
	/// "jdbc:oracle:thin:scott/tiger@host:1521:orcl" yields protocol "thin", user "scott", password
	/// "tiger" and database "host:1521:orcl", everything after the first '@'.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private java.util.Hashtable parseUrl(string url)
	{
		if (OracleLog.TRACE)
		    OracleLog.print(this, 1, 8, 32, new java.lang.StringBuffer("OracleDriver.parseUrl(url=").append(url).append(")").ToString());
		java.util.Hashtable hashtable = new java.util.Hashtable(5);
		int subSubIndex = com.ms.vjsharp.lang.StringImpl.indexOf(url, ':', com.ms.vjsharp.lang.StringImpl.indexOf(url, ':') + 1) + 1;
		int end = com.ms.vjsharp.lang.StringImpl.length(url);
		if (subSubIndex == end)
			return hashtable;
		int nextColonIndex = com.ms.vjsharp.lang.StringImpl.indexOf(url, ':', subSubIndex);
		if (nextColonIndex == -1)
			return hashtable;
		hashtable.put("protocol", com.ms.vjsharp.lang.StringImpl.substring(url, subSubIndex, nextColonIndex));
		int userIndex = nextColonIndex + 1;
		int slashIndex = com.ms.vjsharp.lang.StringImpl.indexOf(url, '/', userIndex);
		int atSignIndex = com.ms.vjsharp.lang.StringImpl.indexOf(url, '@', userIndex);
		if (OracleLog.TRACE)
		    OracleLog.print(this, 1, 8, 32, new java.lang.StringBuffer("sub_sub_index=").append(subSubIndex).append(", end=").append(end).append(", next_colon_index=").append(nextColonIndex).append(", user=").append(userIndex).append(", slash=").append(slashIndex).append(", at_sign=").append(atSignIndex).ToString());
		// userIndex always exceeds subSubIndex here, so this rejects user text before '@' that
		// lacks a '/'; a URL with nothing between the third colon and '@' passes.
		if (atSignIndex > userIndex && userIndex > subSubIndex && slashIndex == -1)
			return null;
		if (atSignIndex == -1)
			atSignIndex = end;
		if (slashIndex == -1)
			slashIndex = atSignIndex;
		// User and password are set only when a '/' precedes the '@' or the end. In
		// "thin:@//h:1521/s" the slash follows the '@', so only database "//h:1521/s" is stored,
		// while "thin:scott/tiger" gives user and password with no database.
		if (slashIndex < atSignIndex) {
			hashtable.put("user", com.ms.vjsharp.lang.StringImpl.substring(url, userIndex, slashIndex));
			hashtable.put("password", com.ms.vjsharp.lang.StringImpl.substring(url, slashIndex + 1, atSignIndex));
		}
		if (atSignIndex < end)
			hashtable.put("database", com.ms.vjsharp.lang.StringImpl.substring(url, atSignIndex + 1));
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 8, 32, "OracleDriver.parseUrl(url):return");
		return hashtable;
	}

	public static string getCompileTime()
	{
		string compileTime = "DBJAVA_COMPILE_TIME";
		return compileTime;
	}

	public static string getSystemProperty(string name)
    {
        return OracleDriver.getSystemProperty(name, null);
    }

	public OracleDriver() : base()
    {
        return;
    }


    [JavaFlags(4227072)]
    public override string ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
