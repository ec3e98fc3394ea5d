// The rest of OracleDriver (written for the port): the property names the driver keeps, the per-protocol connection factory and the defaulted system property lookup.
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
using DBError = oracle.jdbc.dbaccess.DBError;

public partial class OracleDriver
{
	static OracleDriver()
	{
		oracle_string = "oracle";
		user_string = "user";
		password_string = "password";
		database_string = "database";
		server_string = "server";
		access_string = "access";
		protocol_string = "protocol";
		dll_string = "dll";
		logon_as_internal_str = "internal_logon";
		prefetch_string = "prefetch";
		row_prefetch_string = "rowPrefetch";
		default_row_prefetch_string = "defaultRowPrefetch";
		batch_string = "batch";
		execute_batch_string = "executeBatch";
		default_execute_batch_string = "defaultExecuteBatch";
		process_escapes_string = "processEscapes";
		dms_parent_name_string = "DMSName";
		dms_parent_type_string = "DMSType";
		dms_stmt_metrics_string = "DMSStatementMetrics";
		dms_stmt_caching_metrics_string = "DMSStatementCachingMetrics";
		accumulate_batch_result = "AccumulateBatchResult";
		j2ee_compliance = "oracle.jdbc.J2EE13Compliant";
		v8compatible_string = "oracle.jdbc.V8Compatible";
		remarks_string = "remarks";
		report_remarks_string = "remarksReporting";
		tcp_no_delay = "oracle.jdbc.TcpNoDelay";
		synonyms_string = "synonyms";
		include_synonyms_string = "includeSynonyms";
		restrict_getTables_string = "restrictGetTables";
		fixed_string_string = "fixedString";
		StreamChunkSize_string = "oracle.jdbc.StreamChunkSize";
		DRIVER_ULTRA = "ultra";
	}

	/// <summary>
	/// Opens the connection for the URL's driver type. The thin protocol talks to the server
	/// itself (TTC7Protocol over Oracle Net); the OCI, server-side (kprb) and ultra types need
	/// native Oracle libraries, which this port does not carry, and are refused as an invalid
	/// Oracle URL.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private java.sql.Connection getConnectionInstance(string protocol, string url, string user, string password, string database, java.util.Properties info)
	{
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 8, 16, "OracleDriver.getConnectionInstance(protocol=" + protocol + ", url=" + url + ")");
		if (com.ms.vjsharp.lang.StringImpl.equals(protocol, "thin"))
		{
			oracle.jdbc.dbaccess.DBAccess access = new oracle.jdbc.ttc7.TTC7Protocol();
			return new OracleConnection(access, url, user, password, database, info);
		}
		DBError.throwSqlException(67, protocol);
		return null;
	}

	/// <summary>
	/// A system property, or defaultValue when it is not set or cannot be read.
	/// </summary>
	public static string getSystemProperty(string name, string defaultValue)
	{
		try
		{
			string value = java.lang.System.getProperty(name);
			return (value != null) ? value : defaultValue;
		}
		catch (System.Exception)
		{
			return defaultValue;
		}
	}
}
}
