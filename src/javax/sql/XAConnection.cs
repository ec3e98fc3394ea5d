namespace javax.sql
{
	/// <summary> A pooled physical database connection that can take part in
	/// distributed transactions.
	/// </summary>
	public interface XAConnection : PooledConnection
	{
		/// <summary> Returns the resource used by the transaction manager to
		/// control this connection's part in a distributed transaction.
		/// </summary>
		javax.transaction.xa.XAResource getXAResource();
	}
}
