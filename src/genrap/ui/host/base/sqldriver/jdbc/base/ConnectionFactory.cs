/*
 * Creates and closes java.sql.Connection objects; comments mark both operations as throwing
 * SQLException.
 */
namespace genrap.ui.host.@base.sqldriver.jdbc.@base
{
	public interface ConnectionFactory
	{
		/*@throws(SQLException.class)*/
		java.sql.Connection createConnection();
		
		/*@throws(SQLException.class)*/
		void closeConnection(java.sql.Connection connection);
	}
}
