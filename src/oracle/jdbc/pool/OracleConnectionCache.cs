/*
 * Declares a data source that also takes back pooled connections, either to reuse or to close
 * them, and that can itself be closed.
 */
namespace oracle.jdbc.pool {
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;javax/sql/DataSource;")]
    [JavaInterface]
    public interface OracleConnectionCache : javax.sql.DataSource {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void reusePooledConnection(javax.sql.PooledConnection param1);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void closePooledConnection(javax.sql.PooledConnection param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void close();
    }
}
