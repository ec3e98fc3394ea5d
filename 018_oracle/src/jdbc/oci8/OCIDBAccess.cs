// Database access through the Oracle Call Interface (written for the port): what the OCI connection pool and the OCI connection ask of it. Its implementation needs the native OCI library, which this port does not carry.
namespace oracle.jdbc.oci8
{
	/// <summary>
	/// The OCI driver's DBAccess: a native connection pool (its settings as Properties) and a
	/// connection id per logical connection.
	/// </summary>
	public abstract class OCIDBAccess : oracle.jdbc.dbaccess.DBAccess
	{
		/// <summary>
		/// Creates or reconfigures the native pool behind the pool's connection.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void setConnectionPoolInfo(java.util.Properties info, oracle.jdbc.oci.OracleOCIConnection poolConnection);

		/// <summary>
		/// The native id of the session behind this access object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract sbyte[] getConnectionId();
	}
}
