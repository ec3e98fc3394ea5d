namespace javax.sql
{
	/// <summary> An object that provides hooks for connection pool management.
	/// 
	/// A PooledConnection object represents a  an active physical connection to
	/// a database that is created when a connection is pooled. A ConnectionPoolDataSource creates, instantiates 
	/// and returns a object that implements the PooledDataConnection interface.
	/// 
	/// A PooledConnection is a connection object which is reusable. 
	/// 
	/// A number of Connection objects may be created from the same PooledConnection.
	/// When the PooledConnection object is closed, its underlying phusical connection is recycled.
	/// After its creation, a PooledConnection is in an unused state.
	/// 
	/// </summary>
	public interface PooledConnection
	{
		/// <summary> Gets an active physical connection to a database that the PooledConnection
		/// object represents. Used to get a Connection object that represents an active physical that
		/// can be pooled.
		/// 
		/// </summary>
		/// <returns> Connection object  which is an active phusical connection.
		/// </returns>
		/// <exception cref=""> SQLException
		/// </exception>
		java.sql.Connection getConnection();
		/// <summary> Closes a database physical connection. Used by the application server on the middle tier
		/// to close the PooledConnection.
		/// </summary>
		void close();
		/// <summary> Registers an event listener with the registerd listeners.
		/// Listeners are notified when the application closes or when  
		/// error occurs with the pooled connection
		/// 
		/// </summary>
		void addConnectionEventListener(ConnectionEventListener listener);
		/// <summary> Removes a connection event listeners from the receivers list of
		/// connection event listeners
		/// </summary>
		void removeConnectionEventListener(ConnectionEventListener listener);
	}
}
