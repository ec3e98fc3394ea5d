using System;
namespace javax.sql
{
	/// <summary> An interface for the creation of PooledConnection objects which 
	/// will be pooled and reused.
	/// 
	/// Typically the DataSource object creates a ConnectionPoolDataSource
	/// and registers it with a naming service which implements the Java Naming and Directory
	/// Interface (JNDI). When an instance of this ConnectionPoolDataSource class is retrieved from 
	/// the naming service, the application can call the getPooledConnection method to get a PooledConnection 
	/// object which can participate in  connection pooling.
	/// 
	/// </summary>
	/// <since> 	1.2
	/// </since>
	public interface ConnectionPoolDataSource
	{
		/// <summary> Attempts to establish a physical database connection with the given user name and password.</summary>
		/// <returns> An active physical database connection which is a PooledConnection
		/// object. 
		/// </returns>
		PooledConnection  getPooledConnection(string username, string password);
		/// <summary> Attempt to establist a database connection, when the application does not specify
		/// a user name and password.
		/// 
		/// </summary>
		/// <exception cref=""> SQLException
		/// Exception on databse access error:
		/// Driver fails to find the Sun Database driver class
		/// or error during Database operation
		/// </exception>
		/// <exception cref=""> SQLException
		/// if error return the SQL execption if the physical connection to database.
		/// </exception>
		/// <returns> An active physical database connection which is a PooledConnection
		/// object.
		/// </returns>
		PooledConnection  getPooledConnection();
		/// <summary> Get the log writer of this data source for logging purpose, if any.
		/// </summary>
		java.io.PrintWriter  getLogWriter();
		/// <summary> Set the log writer for this driver</summary>
		void  setLogWriter(java.io.PrintWriter out_Renamed);
		/// <summary> Sets the maximum time thta the driver should wait in seconds while trying to connect.
		/// This value is not set by default, that is the default time out for database 
		///  connection is 0.
		/// </summary>
		void  setLoginTimeout(int seconds);
		/// <summary> Returns the maximum time in seconds for database login
		/// Returns user attempt to database connetion until it succeeds or times out
		/// 
		/// Returns an integer value that gives the number of seconds that database 
		/// connection will wait for a response before timing out.
		/// If the current value of loginTimeout is 0, it means the connection will never time out.
		/// </summary>
		int getLoginTimeout();
	}
}
