namespace javax.sql
{
	/// <summary> An object that registers terminated database connections and database errors occuring on them
	/// Pooling connection manager implements this interface in order to detect connection closures and errors
	/// directly without polling.
	/// 
	/// </summary>
    /// <seealso cref="ConnectionEvent">
	/// </seealso>
	public interface ConnectionEventListener : java.util.EventListener
	{
		/// <summary> Notifies the lisener manager ( connection pool manager) that
		/// the application has called close() on the Connection object
		/// </summary>
		void  connectionClosed(ConnectionEvent event_Renamed);
		/// <summary> Notifies the lisener manager ( connection pool manager) that an error has occured
		/// The driver uses this method whenever it finds that a physical connection is
		/// no longer usable. The pool manager could use this notification to discard the connection
		/// from the pool.
		/// </summary>
		void  connectionErrorOccurred(ConnectionEvent event_Renamed);
	}
}
