using System;
namespace javax.sql
{
	/// <summary> An interface for the creation of Connection objects that uses the DataSource object 
	/// to implement the object factory solution
	/// 
	/// Typically, a DataSource object is registered with a JNDI naming service by the system administrator
	/// Code inside a JDBC driver typically registers an instance of a DataSource interface.
	/// 
	/// Registering a DataSource instance will allow JDBC drivers to take advantage of 
	/// Java Naming and Directory Interface (JNDI)
	/// 
	/// </summary>
	/// <since> 	1.2
	/// </since>
	public interface DataSource
	{
		/// <returns>
		/// An active connection with the database that the DataSource interface represents
		/// </returns>
		/// <exception cref="SQLException">
		/// Exception on databse access error:
		/// Driver fails to find the Sun Database driver class
		/// or error during Database operation
		/// </exception>
		java.sql.Connection getConnection();
		/// <summary> Attempts to establist a database connection, when user name and password
		/// are specified by user during runtime 
		/// </summary>
		/// <returns>
		/// An active connection to the database that the DataSource interface represents
		/// </returns>
		/// <exception cref="SQLException">
		/// Exception on databse access error:
		/// Driver fails to find the Sun Database driver class
		/// or error during Database operation
		/// </exception>
		java.sql.Connection getConnection(string username, string password);
		/// <summary> Get the log writer of this data source for logging purpose, if any.
		/// </summary>
		java.io.PrintWriter getLogWriter();
		/// <summary> Set the log writer for this driver</summary>
		void setLogWriter(java.io.PrintWriter out_Renamed);
		/// <summary> Sets the maximum time thta the driver should wait in seconds while trying to connect.
		/// This value is not set by default, that is the default time out for database 
		///  connection is 0.
		/// </summary>
		void setLoginTimeout(int seconds);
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
