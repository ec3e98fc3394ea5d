// Bind and define columns of a TTC call (written for the port): the PL/SQL bind column (one IN and/or OUT item) and the array column of plain SQL binds and defines, with its data set.
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// One PL/SQL bind: the IN item is sent, the OUT item is read back.
	/// </summary>
	public class PlsqlTTCColumn : TTCColumn
	{
		private TTCItem inItem;
		private TTCItem outItem;

		public PlsqlTTCColumn(TTIoac type) : base(type, 1)
		{
		}

		public virtual void setIN(TTCItem item)
		{
			inItem = item;
		}

		public virtual void setOUT(TTCItem item)
		{
			outItem = item;
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override void marshal()
		{
			if (inItem != null)
				inItem.marshal();
			else
				outItem.marshalPLSQL();
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override bool unmarshal()
		{
			if (outItem != null)
				outItem.unmarshal();
			return false;
		}
	}

	/// <summary>
	/// One bind or define of plain SQL with an item per row; row says which item the next
	/// marshal or unmarshal works on. Read-only columns (binds) are never read back.
	/// </summary>
	public class NonPlsqlTTCColumn : TTCColumn
	{
		private readonly bool readOnly;
		private readonly TTCItem[] items;
		internal int row;

		public NonPlsqlTTCColumn(TTIoac type, int rows, bool readOnly, TTCItem[] items) : base(type, rows)
		{
			this.readOnly = readOnly;
			this.items = (items != null) ? items : new TTCItem[0];
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override void marshal()
		{
			items[row].marshal();
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override bool unmarshal()
		{
			if (readOnly)
				return false;
			if (row >= items.Length)
				DBError.check_error(401);
			// A LONG column is left on the wire; TTC7Protocol.read streams it.
			if (items[row] is LongTTCItem)
				return true;
			items[row].unmarshal();
			return false;
		}

		internal virtual TTCItem getItem(int index)
		{
			return items[index];
		}
	}

	/// <summary>
	/// The rows of plain SQL binds (sent row by row) or defines (read row by row, up to depth).
	/// </summary>
	public class NonPlsqlTTCDataSet : TTCDataSet
	{
		public NonPlsqlTTCDataSet(NonPlsqlTTCColumn[] columns, int depth) : base(columns, depth)
		{
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override void marshalRow()
		{
			for (int i = 0; i < columns.Length; i++)
			{
				((NonPlsqlTTCColumn) columns[i]).row = marshaledRows;
				columns[i].marshal();
			}
			marshaledRows++;
		}

		private bool rowInProgress;

		/// <summary>
		/// Reads the next row into the items of that row; true when it stops at a streamed column
		/// (unmarshaledCols is that column), false once the row is complete. A row stopped at a
		/// stream is resumed from unmarshaledCols.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override bool unmarshalRow()
		{
			if (!rowInProgress)
			{
				if (unmarshaledRows >= depth)
					DBError.check_error(401);
				unmarshaledCols = 0;
			}
			for (; unmarshaledCols < columns.Length; unmarshaledCols++)
			{
				((NonPlsqlTTCColumn) columns[unmarshaledCols]).row = unmarshaledRows;
				if (columns[unmarshaledCols].unmarshal())
				{
					rowInProgress = true;
					return true;
				}
			}
			rowInProgress = false;
			unmarshaledCols = 0;
			unmarshaledRows++;
			return false;
		}

		/// <summary>
		/// Resumes the current row at column offset (zero-based).
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override bool unmarshalRow(int offset, int length)
		{
			unmarshaledCols = offset;
			rowInProgress = true;
			return unmarshalRow();
		}

		protected internal override bool next()
		{
			return marshaledRows < depth;
		}

		internal virtual int getUnmarshaledRows()
		{
			return unmarshaledRows;
		}
	}
}
