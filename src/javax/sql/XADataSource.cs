using System;
namespace javax.sql
{
	/// <summary> The factory interface for the creation of XAConnection objects. This interface is an 
	/// optional extension to the datasource interface. The interface DataSource is used for unpooled
	/// non-distributed connection
	/// ConnectionPoolDataSource object is used for creation of physical connection for pooling
	/// XADataSource used for the creation of physical connection for Distributed Transaction System
	/// 
	/// The XADataSource interface is implemented by a driver vendor for a particular DBMS. 
	/// This interface is implemented, when the driver vendor support the XA interface.
	/// 
	/// An instance of a class that implements the XADataSource interface is typically registered
	/// with a Java Naming and Directory Interface(JNDI) naming service.
	/// </summary>
    /// <seealso cref="XAConnection">
    /// 
    /// </seealso>
	public interface XADataSource
	{
		/// <summary> 
		/// Attempts to establist a database connection, when the application
		/// does not specify a user name and password
		/// 
		/// </summary>
		/// <returns> 
		/// An active instance of an XA enabled physical database connection 
		/// </returns>
		/// <exception cref="SQLException">
		/// Exception on databse access error:
		/// Driver fails to find the Sun Database driver class
		/// or error during Database operation
		/// </exception>
		/// <exception cref="SQLException">
		/// if error return the SQL execption, if connection times out:
		/// By default, the time out is 0 
		/// or error returned during the databse login physical connection 
		/// </exception>
		XAConnection getXAConnection();
		/// <summary> 
		/// Attempts to establish a database connection
		/// that can be used when the Application specifies user name or password 
		/// during  the runtime fo application.
		/// Retruns an XAConnection physical database connection, which is XA enabled
		/// 
		/// </summary>
		/// <returns> reference to physical connection object </returns>
		/// <exception cref="SQLException">
		/// if database access error  occurs
		/// </exception>
		XAConnection getXAConnection(string user, string password);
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
