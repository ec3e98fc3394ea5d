/*
 * Formats select statements into JDBCQuery objects; procedure and metadata queries become plain
 * strings.
 */
using genrap.odl_sql.sql.types;

namespace genrap.ui.host.@base.sqldriver.intf
{
	
	
	public interface SqlFormatter
	{
		
		JDBCQuery formatQuery(SelectStmt stmt);
		
		string formatProc(ProcExecStmt stmt);
		
		string formatMetadata(string query);
	}
}
