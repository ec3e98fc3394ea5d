/*
 * Abstract base for one bound or fetched column: it holds the column's TTIoac type and its row
 * depth, writes the type through marshalType, and leaves value marshaling and unmarshaling to
 * subclasses.
 */
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	public abstract class TTCColumn
	{
		protected internal abstract void  marshal();
		protected internal abstract bool unmarshal();
		protected internal int rowsDepth;
		protected internal TTIoac type;
		
		protected internal TTCColumn(TTIoac type, int rowsDepth)
		{
			this.type = type;
			this.rowsDepth = rowsDepth;
		}
		
		protected internal virtual void marshalType()
		{
			type.marshal();
		}
		
		protected internal virtual void  print(int trace_level, int log_mode, int log_level)
		{
			OracleLog.print(this, trace_level, log_mode, log_level, "           ---- Enter: TTCColumn.print --- ");
			OracleLog.print(this, trace_level, log_mode, log_level, "             TTCColumn.rowsDepth   = " + rowsDepth);
			// The type prints its own details between the enter and exit lines.
			type.print(trace_level, log_mode, log_level);
			OracleLog.print(this, trace_level, log_mode, log_level, "           ---- Exit: TTCColumn.print --- ");
		}
	}
}
