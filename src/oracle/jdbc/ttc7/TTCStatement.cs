/*
 * Wraps a server cursor number, which must be at least 1 or error 442 is raised, with a header
 * flag that starts set, is cleared by headerRead and set again by headerReset.
 */
using DBError = oracle.jdbc.dbaccess.DBError;
using DBStatement = oracle.jdbc.dbaccess.DBStatement;
namespace oracle.jdbc.ttc7
{
	public class TTCStatement:DBStatement
	{
		private bool LongHeader;
		public int cursor;
		
		public TTCStatement(int cursor)
		{
			if (cursor < 1)
				DBError.check_error(442);
			this.cursor = cursor;
			LongHeader = true;
		}
		
		public virtual int getCursor()
		{
			return cursor;
		}
		
		public virtual void  headerRead()
		{
			LongHeader = false;
		}
		public virtual void  headerReset()
		{
			LongHeader = true;
		}
		public virtual bool isHeader()
		{
			return LongHeader;
		}
	}
}
