/*
 * Abstract holder of one set of columns, either a set of binds or the columns of a fetched row,
 * plus counters for rows marshaled and unmarshaled and columns unmarshaled. Subclasses supply
 * per-row marshaling, unmarshaling and advancing. The base writes all column types in array order
 * and prints its state for tracing.
 */
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	//TTCDataSets can be saved.  This is one set of binds or the
	//set of columns from a row fetch.
	public abstract class TTCDataSet
	{
		protected internal abstract void  marshalRow();
		protected internal abstract bool unmarshalRow();
		protected internal abstract bool next();
		
		protected internal TTCColumn[] columns;
		protected internal int depth; //the depth (count) of the pl/sql table
		protected internal int marshaledRows;
		protected internal int unmarshaledRows;
		protected internal int unmarshaledCols;
		
		protected internal TTCDataSet(TTCColumn[] columns, int depth)
		{
			// A null array becomes empty so the loops over columns still run.
			this.columns = (columns != null?columns:new TTCColumn[0]);
			this.depth = depth;
		}
		
		
		
		/// <summary>
		/// Types go out in column order, matching the order the columns were given.
		/// </summary>
		protected internal virtual void  marshalTypes()
		{
			for (int i = 0; i < columns.Length; i++)
			{
				columns[i].marshalType();
			}
		}
		
		protected internal virtual int numberOfColumns()
		{
			return columns.Length;
		}
		
		public virtual void  incrementeUnmarshaledRows()
		{
			unmarshaledRows++;
		}

		public virtual void  incrementUnmarshaledcols()
		{
			unmarshaledCols++;
		}
		
		public virtual bool isLastCol()
		{
			// True when the counter reaches the index of the final column, e.g. with 3 columns
			// after two increments.
			return unmarshaledCols == columns.Length - 1;
		}
		
		protected internal virtual void  print(int trace_level, int log_mode, int log_level)
		{
			OracleLog.print(this, trace_level, log_mode, log_level, "   ---- Enter: TTCDataSet.print --- ");
			OracleLog.print(this, trace_level, log_mode, log_level, "     +++ Beginning of Columns Info +++++++ ");
			OracleLog.print(this, trace_level, log_mode, log_level, "         columns.length = " + columns.Length);
			for (int i = 0; i < columns.Length; i++)
			{
				OracleLog.print(this, trace_level, log_mode, log_level, "Column # " + i);

				columns[i].print(trace_level, log_mode, log_level);
			}
			OracleLog.print(this, trace_level, log_mode, log_level, "     +++ End of Columns Info +++++++ ");
			OracleLog.print(this, trace_level, log_mode, log_level, "     TTCDataSet.depth          =" + depth);
			OracleLog.print(this, trace_level, log_mode, log_level, "     TTCDataSet.marshaledRows  =" + marshaledRows);
			OracleLog.print(this, trace_level, log_mode, log_level, "     TTCDataSet.unmarshaledRows=" + unmarshaledRows);
			
			OracleLog.print(this, trace_level, log_mode, log_level, "   ---- Exit: TTCDataSet.print --- ");
		}
		
		/// <summary>
		/// The base default reads nothing and reports false; a subclass that reads a ranged row
		/// overrides it.
		/// </summary>
		protected internal virtual bool unmarshalRow(int offset, int length)
		{
			return false;
		}
		
		/// <summary>
		/// The base does nothing with indicators.
		/// </summary>
		protected internal virtual void  processIndicator()
		{
		}
	}
}
