/*
 * Calls the server procedure dbms_utility.get_tz_transitions with the zone id as a NUMBER and
 * returns the second parameter as raw bytes, the image that TIMEZONETAB.addTrans decodes.
 */
namespace oracle.sql
{
	using java_sql_Timestamp				= java.sql.Timestamp;
	using java_sql_SQLException				= java.sql.SQLException;
	using java_sql_PreparedStatement		= java.sql.PreparedStatement;
	using java_sql_ResultSet				= java.sql.ResultSet;
	using java_sql_Connection				= java.sql.Connection;
	
	using OracleLog							= oracle.jdbc.driver.OracleLog;
	using OracleConnection					= oracle.jdbc.driver.OracleConnection;
	using OracleCallableStatement			= oracle.jdbc.driver.OracleCallableStatement;	

	
	public class TRANSDUMP
	{
        public TRANSDUMP() {
        }

        public static sbyte[] getTransitions(java.sql.Connection connection, int id) {
            oracle.jdbc.driver.OracleCallableStatement statement = (oracle.jdbc.driver.OracleCallableStatement)connection.prepareCall("begin dbms_utility.get_tz_transitions(?,?); end;");
            oracle.sql.NUMBER number = new oracle.sql.NUMBER(id);
            statement.setNUMBER(1, number);
            // Parameter 2 must be registered as an out parameter before execute so that
            // getBytes(2) can read it afterwards.
            statement.registerOutParameter(2, -2);
            statement.execute();
            sbyte[] transitions = statement.getBytes(2);
            statement.close();
            return transitions;
        }
    }
}
