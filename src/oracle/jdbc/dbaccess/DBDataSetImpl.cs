/*
 * Holds the per-column storage for a statement's defines or binds: one DBType per position in
 * types and one DBData per position in data, each DBData holding the DBItems for the rows of that
 * column. Until the first row is completed, bind calls collect their types and values in the
 * temporary first-row arrays, which grow as higher indexes arrive. rowCompleted then sizes types,
 * data and m_last_bind_values to m_noOfArgs and moves the collected entries in. Define sets are
 * typed through setType, and _definesRowCompleted builds one item per column and clones it across
 * m_arrayDepth rows. A bind row completed with rank -1 switches the set to dynamic mode, where
 * columns grow by appending instead of by fixed row slots.
 */
namespace oracle.jdbc.dbaccess
{
	using OracleConnection = oracle.jdbc.driver.OracleConnection;
	using OracleInputStream = oracle.jdbc.driver.OracleInputStream;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using OracleStatement = oracle.jdbc.driver.OracleStatement;
	using OracleType = oracle.jdbc.oracore.OracleType;
	using OracleTypeADT = oracle.jdbc.oracore.OracleTypeADT;
	using StructDescriptor = oracle.sql.StructDescriptor;
	using InputStream = java.io.InputStream;
	using IOException = java.io.IOException;
	using ExceptionInInitializerError = java.lang.ExceptionInInitializerError;
	using NegativeArraySizeException = java.lang.NegativeArraySizeException;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringBuffer = java.lang.StringBuffer;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using ThrowableWrapper = com.ms.vjsharp.lang.ThrowableWrapper;
	using Math = java.lang.Math;
	using com.ms.vjsharp.cor;
	using System;

	/// <summary>
	/// State moves through a first-row phase (m_first_row true), in which nothing is stored in
	/// data, and a completed phase, in which types and data are indexed by column; cleanup returns
	/// the set to the first phase through init while keeping its connection, statement and batch
	/// size.
	/// </summary>
	public class DBDataSetImpl : DBDataSet
	{
		/// <summary>
		/// Set to 1 by the static constructor; it is the lower bound for the first allocation of
		/// the temporary bind arrays and of form_of_use, so even index 0 produces a one-slot array.
		/// </summary>
		private static int _MIN_ARG_COUNT;
		private const bool DEBUG = false;

		[JavaFlags(4)]
		protected internal OracleConnection m_connection;
		[JavaFlags(4)]
		protected internal OracleStatement m_statement;
		/// <summary>
		/// When true, columns hold a growing list of items filled through addItem and m_arrayDepth
		/// is reset to 0; _allocDataAndItems and _setRowItems refuse to run in this mode.
		/// </summary>
		private bool m_dynamic = false;
		/// <summary>
		/// Set from the constructor's nrows and by setBatchSize; every fixed-size DBData is created
		/// with this many slots.
		/// </summary>
		private int m_arrayDepth; // the batch size
		/// <summary>
		/// While set, the next bind row completion recreates the DBData of every typed column
		/// before it stores the row's values.
		/// </summary>
		private bool m_cleanedData = false; // whether the data has been cleaned since the items were last allocated
		/// <summary>
		/// Only set for bind sets in enterCache; setBytesBindItem then goes back to first-row mode
		/// when a cached type no longer fits the new value.
		/// </summary>
		private bool m_isCached = false; // whether the statement has been put into the cache
		/// <summary>
		/// Fetched from the statement the first time a bind type has to be created and reused
		/// afterwards; m_sql_kind_cached records that it is valid.
		/// </summary>
		private sbyte m_sql_kind;
		private bool m_sql_kind_cached;
		/// <summary>
		/// Rises to the highest bind index + 1 seen in first-row mode, is set directly by
		/// setNoOfDefineCol, and moves by one in the rowid column methods.
		/// </summary>
		private int m_noOfArgs; // number of columns or binds

		[JavaFlags(4)]
		protected internal int m_dataSetType = 0; // define (0), bind (1) or out bind (2)
		[JavaFlags(4)]
		protected internal DBData[] data; // one DBData per column
		[JavaFlags(4)]
		protected internal DBType[] types; // DBType array
		/// <summary>
		/// After the first row, the value set by the bind calls for the current row at each index;
		/// _bindsRowCompleted stores each non-null one into data at the row's rank.
		/// </summary>
		private DBItem[] m_last_bind_values;
		/// <summary>
		/// Set by _createOrGetBindDBType to tell whether it had to create a fresh DBType; the byte
		/// setters start their "changed" result from it.
		/// </summary>
		private bool newDBType;
		/// <summary>
		/// Bind values collected per index before the first row completes; allocated and grown
		/// together with m_tmp_first_row_types when isInBind is true.
		/// </summary>
		private DBItem[] m_tmp_first_row_items;
		/// <summary>
		/// Grows by doubling in _alloc_tmp_binds and is emptied and released once the first bind
		/// row is completed.
		/// </summary>
		private DBType[] m_tmp_first_row_types; // saves the first row values

		[JavaFlags(4)]
		protected internal bool m_first_row = true;
		/// <summary>
		/// getFormOfUse treats a missing array, an index past its end, or a 0 entry as form of use
		/// 1.
		/// </summary>
		private short[] form_of_use; // An array storing the ROW FORM OF USE for each column in SELECT statements, or the OUT FORM OF USE for each bind in PL/SQL binds statements. Starts out as null, and grows larger as needed.

		/*************************************************************************
		 * *
		 * Initialize the dataset *
		 * This fucntion is called when we create a defineDataSet or BindDataSet *
		 * *
		 ************************************************************************/
		private void init()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.init()");
			// Leaves m_connection, m_statement, m_arrayDepth and m_dataSetType as they are, so
			// cleanup can reuse the same set for a new statement round.
			m_dynamic = false;
			m_first_row = true;
			m_noOfArgs = 0;
			data = null;
			types = null;
			m_cleanedData = false;
		}

		/*************************************************************************
		 * *
		 * Internal function to transform the DataSet in dynamic mode *
		 * *
		 ************************************************************************/
		private void _transformToDynamic()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl._transformToDynamic()");
			// From here on _allocData creates DBData without a preset size, and the fixed row
			// count no longer applies.
			m_dynamic = true;
			m_arrayDepth = 0;
			// Before the first row no columns exist, so there is nothing to rebuild; afterwards
			// every column is dropped with its items and recreated in dynamic form, which also
			// sets m_cleanedData.
			if (!m_first_row)
			{
				_cleanData();
				for (int i = 0; i < types.Length; i++)
				{
					_allocData(i);
				}
			}
		}

		/*************************************************************************
		 * *
		 * Internal function to alloc a DBData at a given index *
		 * *
		 ************************************************************************/
		[JavaFlags(18)]
		private void _allocData(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._allocData(").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._allocData(index): data=").append(data).append(", m_dynamic=").append(m_dynamic).ToString());
				if (data != null)
				{
					OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._allocData(index): data[").append(index).append("]=").append(data[index]).ToString());
				}
			}
			// An allocated column is left untouched, so repeated calls do not lose items; the data
			// array itself must already exist and be longer than index.
			if (data[index] != null)
				return;
			// Dynamic columns start empty and grow by appending; fixed columns get m_arrayDepth
			// slots up front.
			if (m_dynamic)
				data[index] = new DBData();
			else
				data[index] = new DBData(m_arrayDepth);
		}

		/*************************************************************************
		 * *
		 * Internal function to alloc a DBData and the first row of DBItem *
		 * *
		 ************************************************************************/
		[JavaFlags(18)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void _allocDataAndItems(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._allocDataAndItems(").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._allocDataAndItems(index): m_dynamic=").append(m_dynamic).ToString());
			}
			// Items are prefilled per row slot, which needs fixed-size columns, so dynamic mode
			// raises error 89 before anything is allocated.
			if (m_dynamic)
			{
				DBError.throwSqlException(89);
			}
			_allocData(index);
			_allocItemsAndBuffers(index);
		}

		/*************************************************************************
		 * *
		 * Internal function to alloc the first row of DBItems and the buffers *
		 * for a given DBData *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void _allocItemsAndBuffers(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._allocItemsAndBuffers(").append(index).append(")").ToString());
			}
			// One item is created for each slot the DBData reports, all built from the column's
			// single DBType.
			int count = data[index].getNItems();
			DBType dbtype = types[index];
			for (int i = 0; i < count; i++)
			{
				data[index].setItem(i, m_connection.db_access.createDBItem(dbtype));
				// Stream columns and type codes 109 and 111 get items without a preallocated
				// buffer; every other type gets one through allocBuffer.
				if (!dbtype.is_stream && dbtype.type != 109 && dbtype.type != 111)
				{
					data[index].getItem(i).allocBuffer();
				}
			}
		}

		/*************************************************************************
		 * *
		 * Internal function to clean our array of DBData. It is called when *
		 * we free the memory of our dataset or to clean our DataSet *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		public void _cleanData()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl._cleanData()");
			// The array itself is kept with null entries, so its length still matches the column
			// count for later _allocData calls.
			if (data != null)
			{
				int count = data.Length;
				for (int i = 0; i < count; i++)
				{
					if (data[i] != null)
					{
						data[i].cleanup();
						data[i] = null;
					}
				}

				// Tells _bindsRowCompleted to recreate columns before storing the next row; only
				// set when there was an array to clean.
				m_cleanedData = true;
			}
		}

		/*************************************************************************
		 * *
		 * Internal function to return the DBItem at a given index and rank. Return *
		 * null if data[index]==null or the rank does not exist yet *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override DBItem _getDBItem(int index, int rank)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._getDBItem(index=").append(index).append(", rank=").append(rank).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._getDBItem(index, rank): data=").append(data).ToString());
				if (data != null)
				{
					OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._getDBItem(index, rank): data[").append(index).append("]=").append(data[index]).ToString());
				}
			}
			// index is not range-checked and must be below data.Length; a column that was never
			// allocated yields null instead of an error.
			if (data == null || data[index] == null)
				return null;
			return data[index].getItem(rank);
		}

		/*************************************************************************
		 * *
		 * Internal function to return the last DBItem at a given index. *
		 * Return null if data[index]==null or no item *
		 * *
		 ************************************************************************/
		[JavaFlags(18)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private DBItem _getLastDBItem(int index)
		{
			int l;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._getLastDBItem(").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._getLastDBItem(index): data=").append(data).ToString());
				if (data != null)
				{
					OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._getLastDBItem(index): data[").append(index).append("]=").append(data[index]).ToString());
				}
			}
			if (data == null || data[index] == null)
				return null;
			// Dynamic columns hold as many items as were appended, so the last is at getNItems() -
			// 1, or there is none when empty; fixed columns always answer with slot m_arrayDepth -
			// 1, e.g. slot 9 for a batch of 10.
			if (m_dynamic)
			{
				l = data[index].getNItems();
				if (l == 0)
					return null;
				return data[index].getItem(l - 1);
			}
			return data[index].getItem(m_arrayDepth - 1);
		}

		/*************************************************************************
		 * *
		 * Internal function to set the DBItem at index, rank *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(18)]
		private void _setDBItem(DBItem item, int colIndex, int rowIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._setDBItem(item=").append(item).append(", colIndex=").append(colIndex).append(", rowIndex=").append(rowIndex).append(")").ToString());
			}
			// Storing into a column that never got a DBData raises error 44; when tracing, the
			// dataset dump is logged first to show which columns exist.
			if (data[colIndex] == null)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl._setDBItem() dumping DBDataSet info\n").append(getInfoString()).ToString());
				}
				DBError.throwSqlException(44);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._setDBItem(item, colIndex, rowIndex): m_dynamic=").append(m_dynamic).ToString());
			}
			// Dynamic mode ignores rowIndex and appends, so rows land in the order they are
			// completed.
			if (m_dynamic)
				data[colIndex].addItem(item);
			else
				data[colIndex].setItem(rowIndex, item);
		}

		/*********************************************************** *****
		 * *
		 * Internal function to get the DBType at a given index *
		 * *
		 ************************************************************************/
		[JavaFlags(18)]
		private DBType _getDBType(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._getDBType(").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._getDBType(index): types=").append(types).append(", index=").append(index).ToString());
			}
			// A null array, a negative index or an index past the end all give null instead of
			// throwing.
			if (types != null && index >= 0 && index < types.Length)
				return types[index];
			return null;
		}

		/*************************************************************************
		 * *
		 * Internal function to set the DBType at a given index *
		 * *
		 ************************************************************************/
		[JavaFlags(18)]
		private void _setDBType(int index, DBType dbtype)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._setDBType(index=").append(index).append(", dbtype=").append(dbtype).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._setDBType(index, dbtype): types=").append(types).append(", index=").append(index).ToString());
			}
			// Writes are silently dropped when types is null or too short; setType grows types
			// through setNoOfDefineCol first so define writes are kept.
			if (types != null && index >= 0 && index < types.Length)
				types[index] = dbtype;
		}

		/*************************************************************************
		 * *
		 * Internal function to alloc types and item array of the given size *
		 * *
		 ************************************************************************/
		private void _alloc_tmp_binds(int index, bool isInBind)
		{
			int size;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._alloc_tmp_binds(index=").append(index).append(", isInBind=").append(isInBind).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._alloc_tmp_binds(index, isInBind): m_tmp_first_row_types=").append(m_tmp_first_row_types).ToString());
			}
			if (m_tmp_first_row_types == null)
			{
				// First allocation is just large enough for index but at least _MIN_ARG_COUNT;
				// e.g. index 3 gives 4 slots, index 0 gives 1.
				size = Math.max(index + 1, _MIN_ARG_COUNT);
				if (isInBind)
				{
					if (size <= -1)
						throw new NegativeArraySizeException();
					m_tmp_first_row_items = new DBItem[size];
				}
				if (size <= -1)
					throw new NegativeArraySizeException();
				m_tmp_first_row_types = new DBType[size];
			}
			else if (index >= m_tmp_first_row_types.Length)
			{
				// Growth doubles the larger of the current length and index + 1: length 4 with
				// index 5 gives max(6, 4) = 6 and then 12 slots, while length 4 with index 4 gives
				// 8.
				size = m_tmp_first_row_types.Length;
				size = Math.max(index + 1, size);
				if (isInBind)
				{
					if (2 * size <= -1)
						throw new NegativeArraySizeException();
					DBItem[] newItems = new DBItem[2 * size];
					// Existing entries are copied to the same positions, so binds set before the
					// resize keep their values and types.
					Array.Copy(m_tmp_first_row_items, 0, newItems, 0, m_tmp_first_row_items.Length);
					m_tmp_first_row_items = newItems;
				}
				if (2 * size <= -1)
					throw new NegativeArraySizeException();
				DBType[] newTypes = new DBType[2 * size];
				Array.Copy(m_tmp_first_row_types, 0, newTypes, 0, m_tmp_first_row_types.Length);
				m_tmp_first_row_types = newTypes;
			}
		}

		/*************************************************************************
		 * *
		 * Support for Statement.set<type>() *
		 * *
		 ************************************************************************/
		[JavaFlags(4)]
		protected internal virtual DBType _getBindDBType(int index)
		{
			DBType dbtype;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._getBindDBType(index= ").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._getBindDBType(index): m_first_row=").append(m_first_row).ToString());
			}
			// Before the first row the index also raises m_noOfArgs, so the completed row sizes
			// its arrays to the highest index bound, and the temporary arrays are grown to hold
			// it.
			if (m_first_row)
			{
				if (index + 1 > m_noOfArgs)
					m_noOfArgs = index + 1;
				_alloc_tmp_binds(index, true);
				dbtype = m_tmp_first_row_types[index];
			}
			else
			{
				// After the first row the type comes from types, and is null when index lies
				// beyond it.
				dbtype = _getDBType(index);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._getBindDBType(index): returned ").append(dbtype).ToString());
			}
			return dbtype;
		}

		/// <summary>
		/// Returns the DBType to use for a bind of the given type code at index: the existing one
		/// when its code matches, otherwise a newly created one, with newDBType recording which of
		/// the two happened.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual DBType _createOrGetBindDBType(int index, int type)
		{
			DBType dbtype;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._createOrGetBindDBType(index= ").append(index).append(", type= ").append(type).append(")").ToString());
			}
			// A bind beyond the columns allocated after the first row puts the set back into
			// first-row mode, seeding the temporary arrays with copies of the current types and
			// last values so the next completed row rebuilds everything with a wider column count.
			if (!m_first_row)
			{
				if (data == null || data.Length <= index)
				{
					m_first_row = true;
					if (types != null && types.Length > 0)
					{
						if (types.Length <= -1)
							throw new NegativeArraySizeException();
						m_tmp_first_row_types = new DBType[types.Length];
						if (types.Length <= -1)
							throw new NegativeArraySizeException();
						m_tmp_first_row_items = new DBItem[types.Length];
						java.lang.System.arraycopy(types, 0, m_tmp_first_row_types, 0, m_tmp_first_row_types.Length);
						java.lang.System.arraycopy(m_last_bind_values, 0, m_tmp_first_row_items, 0, m_tmp_first_row_items.Length);
					}
				}
			}
			dbtype = _getBindDBType(index);
			// No stored type, or a different type code, forces a new DBType; the previous one is
			// not changed.
			if (dbtype == null || dbtype.type != type)
			{
				newDBType = true;
				// The statement's SQL kind is read once and then reused for every later type
				// creation.
				if (!m_sql_kind_cached)
				{
					m_sql_kind = m_statement.getSqlKind();
					m_sql_kind_cached = true;
				}
				// Kind 1 passes whether this is an in bind set (m_dataSetType 1); every other kind
				// passes true together with the form of use recorded for this index.
				if (m_sql_kind == 1)
					dbtype = m_connection.db_access.createDBType(type, m_dataSetType == 1, true);
				else
					dbtype = m_connection.db_access.createDBType(type, true, getFormOfUse(index));
			}
			else
			{
				newDBType = false;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._createOrGetBindDBType(index, type): returned ").append(dbtype).ToString());
			}
			return dbtype;
		}

		/// <summary>
		/// Returns the item that will hold the value for index at rank: always new during the first
		/// row, otherwise the item already stored at that rank, reinitialized for reuse.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual DBItem _createOrGetDBItem(int index, DBType dbtype, int rank)
		{
			DBItem item;
			DBItem previous;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._createOrGetDBItem(index=").append(index).append(", dbtype=").append(dbtype).append(", rank=").append(rank).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._createOrGetDBItem(index, dbtype, rank): m_first_row=").append(m_first_row).ToString());
			}
			if (m_first_row)
			{
				item = m_connection.db_access.createDBItem(dbtype);
			}
			else
			{
				item = _getDBItem(index, rank);
				// The predecessor is the column's last item for rank 0 and the item at rank - 1
				// otherwise.
				if (rank == 0)
				{
					previous = _getLastDBItem(index);
				}
				else
				{
					previous = _getDBItem(index, rank - 1);
				}
				// A new item is made when nothing is stored yet, or when the stored item equals
				// its predecessor, so that reinitializing it cannot also alter the neighbouring
				// row's item.
				if (item == null || (previous != null && previous.Equals(item)))
				{
					item = m_connection.db_access.createDBItem(dbtype);
				}
				else
				{
					// reinitialize receives the type's max_length, so the reused item is sized for
					// the current type.
					item.reinitialize(dbtype.max_length);
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._createOrGetDBItem(index, dbtype, rank): returned ").append(item).ToString());
			}
			return item;
		}

		[JavaFlags(4)]
		protected internal virtual void _setBindDBItem(int index, DBItem item)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._setBindDBItem(index=").append(index).append(", item=").append(item).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._setBindDBItem(index, item): m_first_row=").append(m_first_row).ToString());
			}
			// Values go to the temporary array before the first row and to m_last_bind_values
			// afterwards; neither path writes into data, which only happens in _bindsRowCompleted.
			if (m_first_row)
				m_tmp_first_row_items[index] = item;
			else
				m_last_bind_values[index] = item;
		}

		[JavaFlags(4)]
		protected internal virtual void _setBindDBType(int index, DBType dbtype)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._setBindDBType(index=").append(index).append(", type=").append(dbtype).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._setBindDBType(index, type): m_first_row=").append(m_first_row).ToString());
			}
			// Every bind type receives the index's form of use, and its character set follows from
			// it: the national set for N types, the database set otherwise.
			dbtype.FormOfUse = getFormOfUse(index);
			if (dbtype.isNType())
				dbtype.ncs = m_connection.conversion.getNCharSet();
			else
				dbtype.ncs = m_connection.conversion.getDbCharSet();
			// As with values, types go to the temporary array until the first row completes and
			// into types afterwards.
			if (m_first_row)
				m_tmp_first_row_types[index] = dbtype;
			else
				_setDBType(index, dbtype);
		}

		/*************************************************************************
		 * *
		 * Internal function to alloc rows in a column and set the first item. Used when *
		 * 1) a column is define (used at the end of a row in a dataset *
		 * 2) when the ouput datatype is known.
		 * *
		 ************************************************************************/
		[JavaFlags(18)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void _setRowItems(int colIndex, DBItem item)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._setRowItems(colIndex= ").append(colIndex).append(", item= ").append(item).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._setRowItems(colIndex, item): m_dynamic=").append(m_dynamic).ToString());
			}
			// Filling every row slot from one item needs fixed-size columns, so dynamic mode
			// raises error 89.
			if (m_dynamic)
			{
				DBError.throwSqlException(89);
			}
			data[colIndex].setItem(0, item);
			// Rows 1 to m_arrayDepth - 1 get separate clones built against the column's DBType;
			// with m_arrayDepth 1 only the given item is stored.
			for (int row = 1; row < m_arrayDepth; row++)
			{
				DBItem copy = item.clone(types[colIndex], m_connection.db_access);
				data[colIndex].setItem(row, copy);
			}
		}

		/*************************************************************************
		 * *
		 * Called when all binds on the row have been defined. The actual bind are performed *
		 * here. The next step is to bind a new row or to execute the statement. *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void _bindsRowCompleted(int rank)
		{
			// Completes one bind row at rank: rank -1 switches to dynamic mode, the first call
			// builds types, data and m_last_bind_values from the temporary arrays, and every call
			// stores the last bind values into data.
			int i;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl._bindRowCompleted(rank= ").append(rank).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._bindRowCompleted(rank): m_dataSetType=").append(m_dataSetType).append(", m_noOfArgs=").append(m_noOfArgs).append(", m_first_row=").append(m_first_row).append(", m_cleanedData=").append(m_cleanedData).ToString());
			}
			// A row with no fixed position switches the set to appending before anything is
			// stored.
			if (rank == -1 && !m_dynamic)
				_transformToDynamic();
			if (m_first_row)
			{
				m_first_row = false;
				if (m_noOfArgs <= -1)
					throw new NegativeArraySizeException();
				// Arrays are sized by m_noOfArgs, the highest index + 1 seen during the first row;
				// e.g. binds at 0 and 2 give three columns, with column 1 left without type or
				// data.
				data = new DBData[m_noOfArgs];
				if (m_noOfArgs <= -1)
					throw new NegativeArraySizeException();
				types = new DBType[m_noOfArgs];
				if (m_noOfArgs <= -1)
					throw new NegativeArraySizeException();
				m_last_bind_values = new DBItem[m_noOfArgs];
				for (i = 0; i < m_noOfArgs; i++)
				{
					if (m_tmp_first_row_types != null && m_tmp_first_row_types[i] != null)
					{
						types[i] = m_tmp_first_row_types[i];
						// In bind sets keep the collected value and get an empty DBData that
						// values are stored into below; out bind sets get items and buffers
						// preallocated for every row instead.
						if (m_dataSetType == 1)
						{
							// bind case
							m_last_bind_values[i] = m_tmp_first_row_items[i];
							_allocData(i);
						}
						else
						{
							_allocDataAndItems(i);
						}
					}
				}
				// The temporary arrays are emptied and released once copied, so later bind calls
				// use types and m_last_bind_values.
				if (m_tmp_first_row_types != null)
				{
					for (i = 0; i < m_tmp_first_row_types.Length; i++)
					{
						m_tmp_first_row_types[i] = null;
						m_tmp_first_row_items[i] = null;
					}
					m_tmp_first_row_items = null;
					m_tmp_first_row_types = null;
				}
			}
			if (m_cleanedData)
			{
				// Alloc item in case a cleanData() has been performed
				for (i = 0; i < m_noOfArgs; i++)
				{
					// Columns without a type are skipped and stay unallocated; the flag is cleared
					// once every typed column has been recreated.
					if (types != null && types[i] != null)
					{
						if (m_dataSetType == 1)
						{
							// bind case
							_allocData(i);
						}
						else
						{
							_allocDataAndItems(i);
						}
					}
				}
				m_cleanedData = false;
			}
			// Each non-null last value is stored in data at rank, or appended in dynamic mode; a
			// value left over from an earlier row is stored again unless it was cleared.
			if (m_dataSetType == 1)
			{
				// bind case
				for (i = 0; i < types.Length; i++)
				{
					if (m_last_bind_values[i] != null)
						_setDBItem(m_last_bind_values[i], i, rank);
				}
			}
		}

		/*************************************************************************
		 * *
		 * Called when all the defines are defined. The dataset is finalized *
		 * and a single DBItem is created. We then duplicate this DBItem in order*
		 * to avoid execuitng the define multiple time for each DBItem. *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void _definesRowCompleted()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl._definesRowCompleted()");
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl._definesRowCompleted(): m_dynamic=").append(m_dynamic).append(", m_noOfArgs= ").append(m_noOfArgs).ToString());
			}
			m_first_row = false;
			if (!m_dynamic)
			{
				// A fixed define set needs at least one column type; a null or empty types array
				// raises error 21.
				if (types == null)
				{
					DBError.throwSqlException(21);
				}
				if (types.Length == 0)
				{
					DBError.throwSqlException(21);
				}
				int count = types.Length;
				if (count <= -1)
					throw new NegativeArraySizeException();
				// Fresh DBData for every column, each with m_arrayDepth slots, replacing any data
				// from earlier rounds.
				data = new DBData[count];
				for (int i = 0; i < count; i++)
				{
					data[i] = new DBData(m_arrayDepth);
				}
			}
			// types[col] is read without a null check, so every column up to m_noOfArgs must have
			// a type by now.
			for (int col = 0; col < m_noOfArgs; col++)
			{
				DBType dbtype = types[col];
				DBItem item = m_connection.db_access.createDBItem(dbtype);
				// Same buffer rule as _allocItemsAndBuffers: no buffer for streams or type codes
				// 109 and 111.
				if (dbtype.type != 109 && dbtype.type != 111 && !dbtype.is_stream)
					item.allocBuffer();
				// _setRowItems stores this item in row 0 and clones it for the remaining rows.
				_setRowItems(col, item);
			}
		}

		[JavaFlags(18)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void _createArrayFromTypes(int colType)
		{
		}

		/// <summary>
		/// nrows becomes the fixed row count per column, and dataSetType fixes the define or bind
		/// behaviour for the life of the set.
		/// </summary>
		public DBDataSetImpl(OracleConnection conn, OracleStatement stmt, int nrows, int dataSetType)
		{
			m_dynamic = false;
			m_cleanedData = false;
			m_isCached = false;
			newDBType = false;

			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.DBDataSetImpl(conn=").append(conn).append(", stmt=").append(stmt).append(", nrows=").append(nrows).append(", dataSetType= ").append(dataSetType).append(")").ToString());
			}
			init();
			m_connection = conn;
			m_statement = stmt;
			m_arrayDepth = nrows;
			m_dataSetType = dataSetType;
		}

		[JavaFlags(17)]
		public sealed override bool isDynamic()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.isDynamic(): returned ").append(m_dynamic).ToString());
			}
			return m_dynamic;
		}

		public override int getNoOfArgs()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getNoOfArgs(): returned ").append(m_noOfArgs).ToString());
			}
			return m_noOfArgs;
		}

		public override void setNoOfDefineCol(int noOfArgs)
		{
			DBType[] newTypes;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setNoOfDefineCol(noOfArgs= ").append(noOfArgs).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.setNoOfDefineCol(noOfArgs): m_dynamic=").append(m_dynamic).append(", m_dataSetType=").append(m_dataSetType).append(", noOfArgs=").append(noOfArgs).ToString());
			}
			// Ignored for bind sets and for dynamic sets, where the column count comes from the
			// bind indexes.
			if (m_dynamic || m_dataSetType != 0)
				return;
			m_noOfArgs = noOfArgs;
			// Existing types are kept up to the smaller of the old and new lengths: growing from 2
			// to 5 keeps both, shrinking from 5 to 2 keeps the first two; data is not touched.
			newTypes = types;
			if (m_noOfArgs <= -1)
				throw new NegativeArraySizeException();
			types = new DBType[m_noOfArgs];
			if (newTypes != null)
			{
				int count = m_noOfArgs >= newTypes.Length ? newTypes.Length : m_noOfArgs;
				for (int i = 0; i < count; i++)
				{
					types[i] = newTypes[i];
				}
			}
		}

		public override bool isStreamType(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.isStreamType(index= ").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.isStreamType(index): types=").append(types).ToString());
			}
			// False for a null array, an index past the end or an untyped column.
			return types != null && index < types.Length && types[index] != null && types[index].is_stream;
		}

		public override bool hasStreamType()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.hasStreamType()");
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.hasStreamType(): types=").append(types).ToString());
			}
			// True as soon as any typed column is a stream; false when types is null or no column
			// is a stream.
			if (types != null)
			{
				for (int i = 0; i < types.Length; i++)
				{
					if (types[i] != null && types[i].is_stream)
						return true;
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.hasStreamType(): returned false");
			}
			return false;
		}

		public override int getMissingType()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.getMissingType()");
			}
			// Returns the first untyped column index, or -1 when every column is typed; types must
			// not be null here.
			for (int i = 0; i < types.Length; i++)
			{
				if (types[i] == null)
				{
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getMissingType(): returned ").append(i).ToString());
					}
					return i;
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.getMissingType(): returned -1");
			}
			return -1;
		}

		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override sbyte[] getBytesItem(int index, int rank)
		{
			sbyte[] byte_value;
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getBytesItem(index=").append(index).append(", rank=").append(rank).append(")").ToString());
			}
			byte_value = null;
			// Returns a fresh copy of data_size bytes rather than the item's buffer, so callers
			// may keep or change it; null for a missing column, missing item or SQL null.
			if (data != null && data[index] != null)
			{
				item = data[index].getItem(rank);
				if (item != null && !item.is_null)
				{
					if (item.data_size <= -1)
						throw new NegativeArraySizeException();
					byte_value = new sbyte[item.data_size];
					Array.Copy(item.byte_value, 0, byte_value, 0, item.data_size);
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getBytesItem(index, rank): returned ").append(OracleLog.bytesToPrintableForm("returnVal=", byte_value)).ToString());
			}
			return byte_value;
		}

		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override char[] getCharsItem(int index, int rank, int[] char_size, short fo_use)
		{
			char[] char_value;
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getCharsItem(index=").append(index).append(", rank=").append(rank).append(", int[] char_size, fo_use=").append((int) fo_use).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getCharsItem(index, rank, char_size, fo_use): data=").append(data).ToString());
			}
			char_value = null;
			if (data != null && data[index] != null)
			{
				item = data[index].getItem(rank);
				if (item != null && !item.is_null)
				{
					// getChars fills the item's char_value for the requested form of use; the
					// item's own array is returned and its valid length is passed back in
					// char_size[0], which is left unchanged when null is returned.
					item.getChars(fo_use);
					char_value = item.char_value;
					char_size[0] = item.char_size;
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getCharsItem(index, rank, char_size, fo_use): returned ").append(OracleLog.bytesToPrintableForm("returnVal=", OracleLog.charsToUcs2Bytes(char_value))).ToString());
			}
			return char_value;
		}

		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override InputStream getStreamItem(int index, int rank)
		{
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getStreamItem(index= ").append(index).append(", rank= ").append(rank).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getStreamItem(index, rank): data=").append(data).ToString());
				if (data != null)
				{
					OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getStreamItem(index, rank): data[").append(index).append("]=").append(data[index]).ToString());
				}
			}
			if (data == null || data[index] == null)
				return null;
			item = data[index].getItem(rank);
			if (item == null || item.is_null)
				return null;
			try
			{
				// A closed stream raises error 27; a stream that no longer needs bytes marks the
				// item null and yields null.
				if (((OracleInputStream) (object) item.stream_value).isClosed())
				{
					DBError.throwSqlException(27);
				}

				if (!((OracleInputStream) (object) item.stream_value).needBytes())
				{
					item.setNull();
					return null;
				}

				return item.stream_value;
			}
			catch (IOException e)
			{
				// An IOException from these checks is rethrown as a SQL exception, so the final
				// return is only reached if that call returns.
				DBError.throwSqlException(e);
			}
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(17)]
		public sealed override char[] getCharsStreamItem(int index, int rank, int[] char_size)
		{
			DBItem item;
			char[] chars;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getCharsStreamItem(index= ").append(index).append(", rank= ").append(rank).append(", int[] char_size)").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getCharsStreamItem(index, rank, int[] char_size): data=").append(data).ToString());
				if (data != null)
				{
					OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getCharsStreamItem(index, rank, int[] char_size): data[").append(index).append("]=").append(data[index]).ToString());
				}
			}
			if (data == null || data[index] == null)
				return null;
			item = data[index].getItem(rank);
			if (item == null || item.is_null)
				return null;
			// Always converts with form of use 1, unlike getCharsItem, which takes it from the
			// caller.
			chars = item.getChars((short) 1);
			char_size[0] = item.char_size;
			return chars;
		}

		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override void setStreamItem(int index, int rank, InputStream stream)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setStreamItem(index=").append(index).append(", rank=").append(rank).append(", stream=").append(stream).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.setStreamItem(index, rank, stream): data=").append(data).ToString());
			}
			if (data == null || data[index] == null)
				return;
			// The item at rank must already exist; only its stream reference is replaced.
			data[index].getItem(rank).stream_value = stream;
		}

		public override bool dataAllocated(int colIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.dataAllocated(").append(colIndex).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.dataAllocated(index): data=").append(data).ToString());
			}
			if (data != null && colIndex < data.Length && data[colIndex] != null)
				return true;
			return false;
		}

		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override sbyte[] getBytes(int colIndex, int rowIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getBytes(colIndex=").append(colIndex).append(", rowIndex=").append(rowIndex).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getBytes(colIndex, rowIndex): data=").append(data).ToString());
			}
			if (data.Length < colIndex)
				return null;
			return data[colIndex].getItem(rowIndex).getBytes();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(17)]
		public sealed override bool isNull(int index, int rank)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.isNull(index=").append(index).append(", rank=").append(rank).append(")").ToString());
			}
			// No null checks here: the column and the item at rank must both exist.
			return data[index].getItem(rank).is_null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(17)]
		public sealed override void setNull(int index, int rank)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setNull(index=").append(index).append(", rank=").append(rank).append(")").ToString());
			}
			data[index].getItem(rank).setNull();
		}

		[JavaFlags(17)]
		public sealed override int getType(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getType(").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getType(index): types=").append(types).ToString());
			}
			// -1 signals that no type is known at this index.
			if (types == null || index < 0 || types.Length <= index || types[index] == null)
				return -1;
			return types[index].type;
		}

		[JavaFlags(17)]
		public sealed override int getExternalType(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getExternalType(").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getExternalType(index): types=").append(types).ToString());
			}
			if (types == null || index < 0 || types.Length <= index || types[index] == null)
				return -1;
			return types[index].external_type;
		}

		[JavaFlags(17)]
		public sealed override OracleType getOtype(int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getOtype(").append(index).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.getOtype(index): types=").append(types).ToString());
			}
			if (types == null || types.Length <= index || types[index] == null)
				return null;
			return types[index].otype;
		}

		/*************************************************************************
		 * *
		 * Set the BIND/OUT type of a dataset *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override void setType(int index, int type, int maxLength, short ofUse)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setType(index=").append(index).append(", type=").append(type).append(", maxLength=").append(maxLength).append(", FormOfUse=").append((int) ofUse).append(")").ToString());
			}
			// Delegates to the five-argument overload with external type 0.
			setType(index, type, 0, maxLength, ofUse);
		}

		/*************************************************************************
		 * *
		 * Set the BIND/OUT type of a dataset *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setType(int index, int type, int externalType, int maxLength, short ofUse)
		{
			DBType dbtype;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setType(index=").append(index).append(", internalType=").append(type).append(", externalType=").append(externalType).append(", maxLength=").append(maxLength).append(", FormOfUse=").append((int) ofUse).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.setTypes(index, internalType, externalType, maxLength, FormOfUse):\nm_dataSetType= ").append(m_dataSetType).ToString());
			}
			// Define sets build the DBType directly here; bind sets reuse or create one through
			// the bind path and store it through _setBindDBType.
			if (m_dataSetType == 0)
			{
				// Defining a column past the current count widens types first, so _setDBType does
				// not drop the write.
				if (index + 1 > m_noOfArgs)
					setNoOfDefineCol(index + 1);
				dbtype = m_connection.db_access.createDBType(type, false);
				// For type codes 96, 1 and 999 a positive maxLength is applied through setMaxSize
				// whether larger or smaller; for other types it can only lower max_length, e.g. a
				// max_length of 50 with maxLength 20 becomes 20, while maxLength 80 leaves 50.
				if (type == 96 || type == 1 || type == 999)
				{
					if (maxLength > 0)
						dbtype.setMaxSize(maxLength);
				}
				else if (maxLength > 0 && maxLength < dbtype.max_length)
				{
					dbtype.max_length = maxLength;
				}
				// Form of use picks the character set: the national set for N types, the database
				// set otherwise.
				dbtype.FormOfUse = ofUse;
				if (dbtype.isNType())
					dbtype.ncs = m_connection.conversion.getNCharSet();
				else
					dbtype.ncs = m_connection.conversion.getDbCharSet();
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.setType: DBTtype.max_length=").append(dbtype.max_length).append(", DBType.type=").append(dbtype.type).append(", DBType.external_type=").append(dbtype.external_type).ToString());
				}
				_setDBType(index, dbtype);
			}
			else
			{
				dbtype = _createOrGetBindDBType(index, type);
				// As for defines of other types, maxLength can only lower the bind type's
				// max_length.
				if (maxLength > 0 && maxLength < dbtype.max_length)
					dbtype.max_length = maxLength;
				_setBindDBType(index, dbtype);
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.setType: DBTtype.max_length=").append(dbtype.max_length).append(", DBType.type=").append(dbtype.type).append(", DBType.external_type=").append(dbtype.external_type).ToString());
				}
				// An out bind set already past its first row gets the column's DBData and items
				// created now, so the new type has per-row items at once.
				if (m_dataSetType == 2 && !m_first_row)
					_allocDataAndItems(index);
			}
			// The external type is set on both paths, after the DBType has been stored.
			dbtype.setExternalType(externalType);
		}

		/*************************************************************************
		 * *
		 * Set the BIND/OUT type of a dataset *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override void setType(int index, int type, OracleType otype)
		{
			DBType dbtype;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setType(index=").append(index).append(", type=").append(type).append(", otype=").append(otype).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.setType(index, type, otype): m_dataSetType=").append(m_dataSetType).ToString());
			}
			// Same split as the integer overload, but the define path sets no length or form of
			// use; the object type descriptor is attached to the DBType on both paths.
			if (m_dataSetType == 0)
			{
				if (index + 1 > m_noOfArgs)
					setNoOfDefineCol(index + 1);
				dbtype = m_connection.db_access.createDBType(type, false);
				dbtype.otype = otype;
				_setDBType(index, dbtype);
			}
			else
			{
				dbtype = _createOrGetBindDBType(index, type);
				dbtype.otype = otype;
				_setBindDBType(index, dbtype);
			}
		}

		/*************************************************************************
		 * *
		 * Clear the contents of items contained in this dataset *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		public sealed override void clearItems()
		{
			int i;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.clearItems()");
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.clearItems():\nm_first_row= ").append(m_first_row).append(", m_tmp_first_row_items=").append(m_tmp_first_row_items).ToString());
			}
			// Before the first row only the temporary values are dropped; afterwards the last bind
			// values and every column's items are cleared, and m_cleanedData makes the next bind
			// row recreate the columns.
			if (m_first_row && m_tmp_first_row_items != null)
			{
				for (i = 0; i < m_noOfArgs; i++)
				{
					m_tmp_first_row_items[i] = null;
				}
			}
			else
			{
				for (i = 0; i < m_noOfArgs; i++)
				{
					m_last_bind_values[i] = null;
				}
				if (data == null)
					return;
				for (i = 0; i < data.Length; i++)
				{
					if (data[i] != null)
						data[i].clearItems();
				}
				m_cleanedData = true;
			}
		}

		/*************************************************************************
		 * *
		 * Cleanup the DataSet and release the DBTypes and DBItems *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		public sealed override void cleanup()
		{
			int i;
			int count;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.cleanup()");
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.cleanup()\nm_tmp_first_row_items= ").append(m_tmp_first_row_items).ToString());
			}
			// cleanTypes zeroes m_noOfArgs and cleanData drops the columns; the temporary arrays
			// are then emptied and init returns the set to first-row state.
			cleanTypes();
			cleanData();
			data = null;
			m_last_bind_values = null;
			if (m_tmp_first_row_items != null)
			{
				count = m_tmp_first_row_items.Length;
				for (i = 0; i < count; i++)
				{
					m_tmp_first_row_items[i] = null;
				}
				m_tmp_first_row_items = null;
			}
			if (m_tmp_first_row_types != null)
			{
				count = m_tmp_first_row_types.Length;
				for (i = 0; i < count; i++)
				{
					m_tmp_first_row_types[i] = null;
				}
				m_tmp_first_row_types = null;
			}
			init();
		}

		/*************************************************************************
		 * *
		 * Clean the DataSet array of DBTypes only *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		public sealed override void cleanTypes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.cleanTypes():\nm_dataSetType= ").append(m_dataSetType).ToString());
			}
			if (types != null)
			{
				for (int i = 0; i < types.Length; i++)
				{
					types[i] = null;
				}
			}
			types = null;
			// With m_noOfArgs at 0, the next first row counts columns again from the indexes that
			// get bound.
			m_noOfArgs = 0;
		}

		/*************************************************************************
		 * *
		 * Clean the DataSet array of DBData only *
		 * *
		 ************************************************************************/
		[JavaFlags(17)]
		public sealed override void cleanData()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.cleanData()");
			}
			// Clears the last bind values but keeps their array, then drops every DBData; types
			// are left as they are.
			if (m_last_bind_values != null)
			{
				int count = m_last_bind_values.Length;
				for (int i = 0; i < count; i++)
				{
					if (m_last_bind_values[i] != null)
						m_last_bind_values[i] = null;
				}
			}
			_cleanData();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setBatchSize(int newBatchSize)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setBatchSize(newBatchSize=").append(newBatchSize).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.setBatchSize: original batch size was ").append(m_arrayDepth).append(", dataset was \n").append(getInfoString()).append(", m_first_row=").append(m_first_row).append(", m_dynamic=").append(m_dynamic).append(", data=").append(data).append(", types=").append(types).ToString());
			}
			// No work when the size is unchanged; before the first row or in dynamic mode only
			// m_arrayDepth is recorded, since there are no fixed-size columns to resize.
			if (newBatchSize == m_arrayDepth)
				return;
			m_arrayDepth = newBatchSize;
			if (m_first_row || m_dynamic)
				return;
			if (data != null && types != null)
			{
				int count = data.Length;
				for (int col = 0; col < count; col++)
				{
					DBType dbtype = types[col];
					// A column without DBData simply gets an empty fixed DBData of the new size.
					if (data[col] == null)
					{
						data[col] = new DBData(m_arrayDepth);
					}
					else
					{
						DBData oldData = data[col];
						// Items up to the smaller of the old count and the new size are moved
						// over: shrinking from 10 to 4 keeps rows 0 to 3, growing from 4 to 10
						// keeps rows 0 to 3 and creates rows 4 to 9.
						int kept = oldData.getNItems();
						kept = kept >= newBatchSize ? newBatchSize : kept;
						data[col] = new DBData(newBatchSize);
						int row;
						for (row = 0; row < kept; row++)
						{
							data[col].setItem(row, oldData.getItem(row));
						}
						// New rows take the buffer length of the old row 0 when it had one, so
						// they match the existing items; otherwise the no-argument allocBuffer is
						// used.
						int bufferSize = -1;
						DBItem first = oldData.getItem(0);
						if (first != null && first.byte_value != null)
						{
							bufferSize = first.byte_value.Length;
						}
						for (row = kept; row < newBatchSize; row++)
						{
							DBItem item = m_connection.db_access.createDBItem(dbtype);
							if (bufferSize == -1)
								item.allocBuffer();
							else
								item.allocBuffer(bufferSize);
							data[col].setItem(row, item);
						}
					}
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.setBatchSize: dataset changed to=\n").append(getInfoString()).ToString());
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void rowCompleted(int rank)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.rowCompleted(").append(rank).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.rowCompleted(").append(rank).append("): m_dataSetType=").append(m_dataSetType).ToString());
			}
			// Define sets ignore rank; bind sets use it as the row slot, with -1 switching to
			// dynamic mode.
			if (m_dataSetType == 0)
				_definesRowCompleted();
			else
				_bindsRowCompleted(rank);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool setBytesBindItem(int index, int rank, int type, sbyte[] data)
		{
			DBType dbtype;
			DBItem item;
			bool changed;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setBytesBindItem(index=").append(index).append(", rank=").append(rank).append(", type=").append(type).append(", ").append(OracleLog.bytesToPrintableForm("byte[] data=", data)).append(")").ToString());
			}
			// For a cached statement past its first row, a type that is missing, has another code
			// or is too short for data puts the set back into first-row mode, so types are rebuilt
			// on the next completed row.
			if (m_isCached && !m_first_row)
			{
				if (types == null || types.Length <= index || types[index] == null || types[index].type != type || (data != null && types[index].max_length < data.Length))
				{
					setFirstRow(true);
				}
			}
			// The type is resolved first so the item is created or reinitialized for the DBType
			// that will hold the value.
			dbtype = _createOrGetBindDBType(index, type);
			item = _createOrGetDBItem(index, dbtype, rank);
			changed = newDBType;
			if (data == null)
				item.setNull();
			else
			{
				// Data longer than the type's max_length widens it and reports a change, e.g.
				// max_length 10 with 16 bytes becomes 16 and the method returns true.
				if (dbtype.max_length < data.Length)
				{
					dbtype.max_length = data.Length;
					changed = true;
				}
				item.setArrayData(false, data);
			}
			// Type and value are stored only after the length is final.
			_setBindDBType(index, dbtype);
			_setBindDBItem(index, item);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setBytesBindItem(index, rank, type, data[]):\n returned ").append(changed).ToString());
			}
			// True when a new DBType was created or max_length grew.
			return changed;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool setBytesBindItem(int index, int rank, int type, string data)
		{
			DBType dbtype;
			DBItem item;
			bool changed;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setBytesBindItem(index").append(index).append(", rank=").append(rank).append(", type=").append(type).append(", str=").append(data).append(")").ToString());
			}
			dbtype = _createOrGetBindDBType(index, type);
			item = _createOrGetDBItem(index, dbtype, rank);
			changed = newDBType;
			if (data == null)
				item.setNull();
			else
			{
				// The string is converted according to the index's form of use, and it is the
				// item's byte buffer length after conversion that widens max_length.
				item.setArrayData(false, data, (int) getFormOfUse(index));
				if (dbtype.max_length < item.byte_value.Length)
				{
					dbtype.max_length = item.byte_value.Length;
					changed = true;
				}
			}
			_setBindDBType(index, dbtype);
			_setBindDBItem(index, item);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setBytesBindItem(index, rank, type, str): returned ").append(changed).ToString());
			}
			return changed;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setStreamBindItem(int index, int rank, int type, InputStream istream, int dataSize)
		{
			DBType dbtype;
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setStreamBindItem(index=").append(index).append(", rank=").append(rank).append(", type=").append(type).append(", istream=").append(istream).append(", dataSize=").append(dataSize).append(")").ToString());
			}
			dbtype = _createOrGetBindDBType(index, type);
			item = _createOrGetDBItem(index, dbtype, rank);
			// max_length is left as it is; dataSize travels with the stream on the item.
			item.setStreamData(false, dataSize, istream);
			_setBindDBType(index, dbtype);
			_setBindDBItem(index, item);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool setNullADTBindItem(int index, int rank, int type, OracleType otype)
		{
			bool changed;
			DBType dbtype;
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setNullADTBindItem(index=").append(index).append(", rank=").append(rank).append(", type=").append(type).append(", otype=").append(otype).append(")").ToString());
			}
			changed = false;
			dbtype = _createOrGetBindDBType(index, type);
			item = _createOrGetDBItem(index, dbtype, rank);
			((OracleTypeADT) otype).getTOID();
			// A descriptor outside the hierarchy of the current one replaces it and reports a
			// change; a related descriptor keeps the existing one.
			if (!otype.isInHierarchyOf(dbtype.otype))
			{
				changed = true;
				dbtype.otype = otype;
			}
			item.setNull();
			_setBindDBType(index, dbtype);
			_setBindDBItem(index, item);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setNullADTBindItem(index, rank, type, otype): returned ").append(changed).ToString());
			}
			return changed;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setNullBindItem(int index, int rank, int type)
		{
			DBType dbtype;
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setNullBindItem(index=").append(index).append(", rank=").append(rank).append(", type=").append(type).append(")").ToString());
			}
			dbtype = _createOrGetBindDBType(index, type);
			item = _createOrGetDBItem(index, dbtype, rank);
			item.setNull();
			_setBindDBType(index, dbtype);
			_setBindDBItem(index, item);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setADTBindType(int index, int rank, int type, OracleType otype)
		{
			DBType dbtype;
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setADTBindType(index=").append(index).append(", rank=").append(rank).append(", type=").append(type).append(", otype=").append(otype).append(")").ToString());
			}
			dbtype = _createOrGetBindDBType(index, type);
			item = _createOrGetDBItem(index, dbtype, rank);
			((OracleTypeADT) otype).getTOID();
			// Only the type is registered: max_length is zeroed and the stored value is null,
			// which checkBindTypes later treats as a mismatch unless the statement marks the
			// column null.
			dbtype.max_length = 0;
			dbtype.otype = otype;
			_setBindDBType(index, dbtype);
			_setBindDBItem(index, null);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool setADTBindItem(int index, int rank, int type, sbyte[] data, OracleType otype)
		{
			bool changed;
			DBType dbtype;
			DBItem item;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setADTBindItem(index=").append(index).append(", rank=").append(rank).append(", type=").append(type).append(", ").append(OracleLog.bytesToPrintableForm("byte[] pickled_bytes=", data)).append(", otype=").append(otype).append(")").ToString());
			}
			changed = false;
			dbtype = _createOrGetBindDBType(index, type);
			item = _createOrGetDBItem(index, dbtype, rank);
			((OracleTypeADT) otype).getTOID();
			// max_length is set to exactly the pickled length, so it can shrink as well as grow,
			// unlike the other byte setters.
			dbtype.max_length = data.Length;
			if (!otype.isInHierarchyOf(dbtype.otype))
			{
				changed = true;
				dbtype.otype = otype;
			}
			item.setArrayData(false, data);
			_setBindDBType(index, dbtype);
			_setBindDBItem(index, item);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setADTBindItem(index, rank, type, pickled_bytes, otype): returned ").append(changed).ToString());
			}
			return changed;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int checkBindTypes(DBDataSet _dbset2, int index, int type)
		{
			DBType dbtype;
			DBDataSetImpl other;
			DBType otherType;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.checkBindTypes(_dbset2=").append(_dbset2).append(", index=").append(index).append(", type=").append(type).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.checkBindTypes(_dbset2, index, type): m_first_row=").append(m_first_row).ToString());
			}
			// A negative index raises error 3.
			if (index < 0)
				DBError.throwSqlException(3);
			// Nothing can be compared before the first row completes, so 0 is returned.
			if (m_first_row)
				return 0;
			if (types != null && types.Length > index)
			{
				dbtype = _getDBType(index);
				if (dbtype != null)
				{
					// Returns -1 when the stored type code differs, or when its max_length is 0
					// and the statement does not mark the column null; the statement's column
					// number is 1-based, hence index + 1.
					if (dbtype.type != type || (dbtype.max_length == 0 && !m_statement.isColumnSetNull(index + 1)))
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.checkBindTypes(_dbset2, index, type): returned ").append(-1).ToString());
						}
						return -1;
					}
				}
			}
			// The other set, when given, must be a DBDataSetImpl; its type at index may differ
			// from type only as code 96 against code 1 in either direction, and any other mismatch
			// raises error 12.
			other = (DBDataSetImpl) _dbset2;
			if (other != null && other.types != null && other.types.Length > index)
			{
				otherType = other._getDBType(index);
				if (otherType != null && otherType.type != type)
				{
					if (otherType.type != 96 || type != 1)
					{
						if (otherType.type != 1 || type != 96)
						{
							DBError.throwSqlException(12);
						}
					}
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.checkBindTypes(_dbset2, index, type): returned ").append(0).ToString());
			}
			// 0 means the types already stored can take this bind.
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int checkBindObjectTypes(DBDataSet _dbset2, int index, int type, StructDescriptor desc)
		{
			DBType dbtype;
			DBDataSetImpl other;
			DBType otherType;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.checkBindObjectTypes(_dbset2=").append(_dbset2).append(", index").append(index).append(", type=").append(type).append(", desc=").append(desc).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.checkBindObjectTypes(_dbset2, index, type, desc): m_first_row=").append(m_first_row).ToString());
			}
			if (index < 0)
				DBError.throwSqlException(3);
			if (m_first_row)
				return 0;
			if (types != null && types.Length > index)
			{
				dbtype = _getDBType(index);
				if (dbtype != null)
				{
					// Adds a third reason for -1: the stored object descriptor is not in the
					// hierarchy of desc.
					if (dbtype.type != type || ((dbtype.max_length == 0 && !m_statement.isColumnSetNull(index + 1)) || !dbtype.otype.isInHierarchyOf(desc)))
					{
						return -1;
					}
				}
			}
			other = (DBDataSetImpl) _dbset2;
			// Same cross-set rule as in checkBindTypes: only codes 96 and 1 may stand in for each
			// other.
			if (other != null && other.types != null && other.types.Length > index)
			{
				otherType = other._getDBType(index);
				if (otherType != null && otherType.type != type)
				{
					if (otherType.type != 96 || type != 1)
					{
						if (otherType.type != 1 || type != 96)
						{
							DBError.throwSqlException(12);
						}
					}
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.checkBindObjectTypes(_dbset2, index, type, desc): returned =").append(0).ToString());
			}
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int checkBindsInAndOut(DBDataSet _dbset2, int rank)
		{
			int count;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.checkBindsInAndOut(_dbset2=").append(_dbset2).append(", rank=").append(rank).append(")").ToString());
				OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.checkBindsInAndOut(_dbset2, rank): \nthis DBDataSetImpl is ").append(getInfoString()).ToString());
				if (_dbset2 != null)
				{
					OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.checkBindsInAndOut(_dbset2, rank): \n_dbset2 DBDataSetImpl is ").append(_dbset2.getInfoString()).ToString());
				}
			}
			DBDataSetImpl other = (DBDataSetImpl) _dbset2;
			count = 0;
			if (types != null)
			{
				count = types.Length;
			}
			// The scan covers the longer of the two type arrays, so an index typed in only one set
			// is still checked.
			if (other != null && other.types != null && other.types.Length > count)
			{
				count = other.types.Length;
			}
			for (int i = 0; i < count; i++)
			{
				// Returns the first index at which neither this set nor the other holds an item at
				// rank, or -1 when every index is covered by at least one of them; e.g. in binds
				// at 0 and 2 with an out bind at 1 cover all three.
				if ((data == null || i >= data.Length || data[i] == null || data[i].getItem(rank) == null) && (other == null || other.data == null || i >= other.data.Length || other.data[i] == null || other.data[i].getItem(rank) == null))
				{
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.checkBindsInAndOut(_dbset2, rank): returned ").append(i).ToString());
					}
					return i;
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.checkBindsInAndOut(_dbset2, rank): returned -1");
			}
			return -1;
		}

		/*************************************************************************
		 * *
		 * remove first row in every column. This is used when a column has no row, *
		 * to adjust the batch value. Example scenario: *
		 * stmt.setBatchSize(), stmt.defineColumnType(), (now need) *
		 * stmt.executeQuery(), rset.next() stmt.cancel(), (now need) *
		 * stmt.executeQuery() -> this query has a column with no data (we need to *
		 * remove the first row of existing values in other columns or else we'll *
		 * end up with a set of columns that have one extra column) *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void removeFirstRow()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.removeFirstRow()");
			}
			if (data != null)
			{
				for (int i = 0; i < data.Length; i++)
				{
					// Every data entry must be non-null here; each column drops its first item so
					// all columns keep the same row count.
					data[i].removeFirstItem();
				}
			}
		}

		/*************************************************************************
		 * *
		 * Prepend a Rowid column to the DataSet. This is used between the time we *
		 * execute an update on a DataSet and the time we return this DataSet to *
		 * the user *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void prependRowidColumn()
		{
			DBType[] newTypes;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.prependRowidColumn()");
				OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.prependRowidColumn():\nDBDataSetImpl.prependRowidColumn dataset was ").append(getInfoString()).ToString());
			}
			m_noOfArgs++;
			if (m_noOfArgs <= -1)
				throw new NegativeArraySizeException();
			newTypes = new DBType[m_noOfArgs];
			// Column 0 becomes type code 104 and the old types shift right by one; only types and
			// m_noOfArgs change, and types must not be null.
			newTypes[0] = m_connection.db_access.createDBType(104, false);
			Array.Copy(types, 0, newTypes, 1, types.Length);
			types = newTypes;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.prependRowidColumn():\nDBDataSetImpl.prependRowidColumn dataset changed to\n").append(getInfoString()).ToString());
			}
		}

		/*************************************************************************
		 * *
		 * Destroy the Rowid column in the DataSet after the result has been computed*
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void removeRowidColumn()
		{
			DBType[] newTypes;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.removeRowidColumn()");
				OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.removeRowidColumn()\nDBDataSetImpl.removeRowidColumn dataset was ").append(getInfoString()).ToString());
			}
			m_noOfArgs--;
			if (m_noOfArgs <= -1)
				throw new NegativeArraySizeException();
			newTypes = new DBType[m_noOfArgs];
			// Drops types[0] and shifts the rest left; the copy expects m_noOfArgs after the
			// decrement to equal types.Length - 1.
			Array.Copy(types, 1, newTypes, 0, types.Length - 1);
			types = newTypes;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 64, new StringBuffer("DBDataSetImpl.removeRowidColumn()\nDBDataSetImpl.removeRowidColumn dataset changed to\n").append(getInfoString()).ToString());
			}
		}

		/*************************************************************************
		 * *
		 * Called when the statement is about to be put into the cache *
		 * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void enterCache()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.enterCache()");
			}
			// Bind sets drop their values and data but keep types, and remember they are cached so
			// a later incompatible bind restarts the first row; define sets keep everything unless
			// the user defined the columns, in which case that flag is reset and the types are
			// dropped.
			if (m_dataSetType != 0)
			{
				cleanData();
				m_isCached = true;
			}
			else if (m_statement.columns_defined_by_user)
			{
				m_statement.columns_defined_by_user = false;
				cleanTypes();
			}
		}

		/** *
		 * Called when the statement is in the cache and is being * retrieved for
		 * use * * (not used at this point) * * *
		 ************************************************************************/
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void reactivate()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.reactivate()");
			}
		}

		public override DBType[] getDBTypes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.getDBTypes()");
			}
			// Returns the live array, not a copy, so changes through it affect this set.
			return types;
		}

		public virtual DBData[] getDBData()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.getDBData()");
			}
			// Returns the live array, not a copy.
			return data;
		}

		[JavaFlags(17)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sealed override string getInfoString()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 2, 2, 16, "DBDataSetImpl.getInfoString()");

			int i;
			int j;
			DBItem item;
			StringBuffer info = new StringBuffer("");
			// Builds a multi-line dump of mode, sizes, every type and every item's bytes for trace
			// output; it walks all items, so its cost grows with rows times columns.
			info.append(new StringBuffer(StringImpl.valueOf((object) this)).append("\n").append("  DBDataSetImpl.m_dynamic=").append(m_dynamic).append("\n").append("  DBDataSetImpl.m_arrayDepth=").append(m_arrayDepth).append(" (valid only when m_dynamic=false)\n").ToString());
			info.append(new StringBuffer("  DBDataSetImpl.m_dataSetType=").append(m_dataSetType).append("\n").ToString());
			info.append(new StringBuffer("  DBDataSetImpl.m_noOfArgs=").append(m_noOfArgs).append("\n").ToString());
			if (types == null)
			{
				info.append("  DBDataSetImpl.types is null");
			}
			else
			{
				info.append(new StringBuffer("  DBDataSetImpl.types.length=").append(types.Length).ToString());
				for (i = 0; i < types.Length; i++)
				{
					if (types[i] == null)
					{
						info.append(new StringBuffer("\n    types[").append(i).append("]=null").ToString());
					}
					else
					{
						info.append(new StringBuffer("\n    types[").append(i).append("].type=").append(DBType.getStringType(types[i].type)).append(" (max_length=").append(types[i].max_length).append(")").ToString());
					}
				}
			}
			info.append("\n");
			if (data == null)
			{
				info.append("  DBDataSetImpl.data is null");
			}
			else
			{
				info.append(new StringBuffer("  DBDataSetImpl.data.length=").append(data.Length).ToString());
				for (i = 0; i < data.Length; i++)
				{
					if (data[i] == null)
					{
						info.append(new StringBuffer("\n    data[").append(i).append("]=null").ToString());
					}
					else
					{
						for (j = 0; j < data[i].getNItems(); j++)
						{
							item = data[i].getItem(j);
							if (item == null)
							{
								info.append(new StringBuffer("\n    data[").append(i).append("].items[").append(j).append("]=null").ToString());
							}
							else
							{
								info.append(new StringBuffer("\n    data[").append(i).append("].items[").append(j).append("] has ").append(item.data_size).append(" bytes:\n").ToString());
								if (item.byte_value != null)
								{
									info.append(new StringBuffer("\n    data[").append(i).append("].items[").append(j).append("] has ").append(item.byte_value.Length).append(" bytes allocated\n").ToString());
									info.append(OracleLog.bytesToFormattedStr(item.byte_value, item.data_size, "    "));
								}
							}
						}
					}
				}
			}
			if (m_last_bind_values == null)
			{
				info.append("  DBDataSetImpl.m_last_bind_values is null\n");
			}
			else
			{
				info.append(new StringBuffer("  DBDataSetImpl.m_last_bind_values has size of ").append(m_last_bind_values.Length).append("\n").ToString());
			}
			if (m_tmp_first_row_items == null)
			{
				info.append("  DBDataSetImpl.m_tmp_first_row_items is null\n");
			}
			else
			{
				info.append(new StringBuffer("  DBDataSetImpl.m_tmp_first_row_items has size of ").append(m_tmp_first_row_items.Length).append("\n").ToString());
			}
			if (m_tmp_first_row_types == null)
			{
				info.append("  DBDataSetImpl.m_tmp_first_row_types is null\n");
			}
			else
			{
				info.append(new StringBuffer("  DBDataSetImpl.m_tmp_first_row_types has size of ").append(m_tmp_first_row_types.Length).append("\n").ToString());
			}
			return info.ToString();
		}

		public override short getFormOfUse(int paramIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.getFormOfUse(").append(paramIndex).append("): form_of_use=").append(form_of_use).ToString());
			}
			// paramIndex is 0-based here; 1 is the default for a missing array, an index past the
			// end or an unset entry.
			if (form_of_use == null)
				return 1;
			if (form_of_use.Length <= paramIndex)
				return 1;
			if (form_of_use[paramIndex] == 0)
				return 1;
			return form_of_use[paramIndex];
		}

		public override void setFormOfUse(int paramIndex, short FormOfUse)
		{
			int size;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setFormOfUse(paramIndex=").append(paramIndex).append(", FormOfUse=").append((int) FormOfUse).append(")").ToString());
				OracleLog.print(this, 2, 2, 32, new StringBuffer("DBDataSetImpl.setFormOfUse(paramIndex, FormOfUse): form_of_use=").append(form_of_use).ToString());
			}
			// paramIndex is 1-based, unlike getFormOfUse: setFormOfUse(3, x) stores in slot 2,
			// which getFormOfUse(2) reads.
			int index = paramIndex - 1;
			if (form_of_use == null)
			{
				// Sized like the temporary bind arrays: at least _MIN_ARG_COUNT at first, then
				// doubling past the end, e.g. length 2 with paramIndex 5 gives max(5, 2) * 2 = 10
				// slots.
				size = Math.max(index + 1, _MIN_ARG_COUNT);
				if (size <= -1)
					throw new NegativeArraySizeException();
				form_of_use = new short[size];
			}
			else if (index >= form_of_use.Length)
			{
				size = form_of_use.Length;
				size = Math.max(index + 1, size);
				if (2 * size <= -1)
					throw new NegativeArraySizeException();
				short[] newFormOfUse = new short[2 * size];
				java.lang.System.arraycopy(form_of_use, 0, newFormOfUse, 0, form_of_use.Length);
				form_of_use = newFormOfUse;
			}
			form_of_use[index] = FormOfUse;
			// Out bind sets push the new form of use and character set into an already known type
			// at once; during the first row _getBindDBType may also raise m_noOfArgs.
			if (m_dataSetType == 2)
			{
				DBType dbtype = _getBindDBType(index);
				if (dbtype != null)
				{
					_setBindDBType(index, dbtype);
				}
			}
		}

		/*************************
		 * FETCH PERFORMANCE CHANGES ---------------------- Reset the first row flag
		 * so that a bind can be performed
		 ************************/
		public override void setFirstRow(bool set)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.setFirstRow(").append(set).append(")").ToString());
			}
			// Setting true sends later bind calls to the temporary arrays and makes the next
			// completed bind row rebuild types, data and m_last_bind_values.
			m_first_row = set;
		}

		/*************************
		 * FETCH PERFORMANCE CHANGES ---------------------- To overwrite obsolete
		 * binds to save memory
		 ************************/
		public override void clearItem(int colIndex, bool setFirstRow)
		{
			int i;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2, 2, 16, new StringBuffer("DBDataSetImpl.clearItem(").append(colIndex).append(", ").append(setFirstRow).append(" )").ToString());
			}
			// With setFirstRow false before the first row, only the temporary values are dropped;
			// otherwise colIndex is cleared in each DBData, stopping at the first null entry, and
			// m_cleanedData marks the columns for recreation on the next bind row.
			if (!setFirstRow && m_first_row && m_tmp_first_row_items != null)
			{
				for (i = 0; i < m_noOfArgs; i++)
				{
					m_tmp_first_row_items[i] = null;
				}
			}
			else
			{
				if (data == null)
					return;
				// Last bind values are kept when setFirstRow is true and cleared otherwise.
				if (!setFirstRow)
				{
					for (i = 0; i < m_last_bind_values.Length; i++)
					{
						m_last_bind_values[i] = null;
					}
				}
				for (i = 0; i < data.Length && data[i] != null; i++)
				{
					data[i].clearItem(colIndex);
				}
				m_cleanedData = true;
			}
		}

		[JavaFlags(8)]
		static DBDataSetImpl()
		{
			// Runs ObjectImpl's static constructor before this class's own static state is set.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			try
			{
				_MIN_ARG_COUNT = 1;
			}
			catch (System.Exception e)
			{
				// Any failure while setting the static state is rethrown as an initializer error.
				ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(e));
			}
		}
	}
}
