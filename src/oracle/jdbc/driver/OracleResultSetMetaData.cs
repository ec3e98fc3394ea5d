/*
 * Answers result-set metadata questions by reading the statement's column descriptions, which
 * every constructor fills by calling describe(). Public column numbers are 1-based and are shifted
 * by m_beginColumnIndex, which hides that many leading description entries from the caller.
 * getValidColumnIndex performs that translation and the range check for the methods that read a
 * description. getColumnType turns the internal type code in DBColumn.type into a JDBC type code.
 * isCaseSensitive, isSearchable, isCurrency and getColumnTypeName work from that JDBC code, while
 * getPrecision and getColumnClassName switch on the internal code directly.
 */
using System;
using oracle.gss.util;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.jdbc.oracore;
using oracle.jdbc.@internal;
using oracle.@sql;
using java.sql;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using java.math;
using java.io;
using java.net;
namespace oracle.jdbc.driver
{
	
	
	[JavaInterfaces("1;oracle/jdbc/internal/OracleResultSetMetaData;")]
	public class OracleResultSetMetaData : oracle.jdbc.@internal.OracleResultSetMetaData
	{
		[JavaFlags(0)]
		internal oracle.jdbc.@internal.OracleConnection connection;
		[JavaFlags(0)]
		internal oracle.jdbc.@internal.OracleStatement statement;
		/// <summary>
		/// Number of leading description entries skipped before user column 1. It is 0 unless set
		/// by the internal constructor or taken from a result set.
		/// </summary>
		[JavaFlags(0)]
		internal int m_beginColumnIndex;
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleResultSetMetaData(oracle.jdbc.@internal.OracleConnection conn, oracle.jdbc.@internal.OracleStatement stmt)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetMetaData.OracleResultSetMetaData(conn, stmt)");
			}
			this.connection = conn;
			this.statement = stmt;
			// describe() runs before any metadata call so that getDBDescription() has column
			// entries to read.
			stmt.describe();
			this.m_beginColumnIndex = 0;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetMetaData.OracleResultSetMetaData:return");
			}
		}
		
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal OracleResultSetMetaData(oracle.jdbc.@internal.OracleConnection conn, oracle.jdbc.@internal.OracleStatement stmt, int beginColumnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, 
					"OracleResultSetMetaData.OracleResultSetMetaData(conn, stmt, ColIndex:" 
					+ beginColumnIndex + ")");
			}
			this.connection = conn;
			this.statement = stmt;
			stmt.describe();
			this.m_beginColumnIndex = beginColumnIndex;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, 
					"OracleResultSetMetaData.OracleResultSetMetaData:return");
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleResultSetMetaData(oracle.jdbc.@internal.OracleResultSet rs)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetMetaData.OracleResultSetMetaData(rs)");
			}
			// The statement must be assigned first, because the connection is taken from it.
			this.statement = (oracle.jdbc.@internal.OracleStatement) rs.getStatement();
			this.connection = (oracle.jdbc.@internal.OracleConnection) this.statement.getConnection();
			this.statement.describe();
			// The result set reports where its user columns begin, so any columns before that are
			// not counted as user columns.
			this.m_beginColumnIndex = rs.getFirstUserColumnIndex();
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetMetaData.OracleResultSetMetaData:return");
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getColumnCount()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 32, "Rset Column count: " 
					+ (this.statement.getDBDescription().Length
					 - this.m_beginColumnIndex));
			}
			// Example: with 5 described columns and m_beginColumnIndex 2, the count is 3.
			return this.statement.getDBDescription().Length
				 - this.m_beginColumnIndex;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isAutoIncrement(int column)
		{
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private int getValidColumnIndex(int column)
		{
			// Example: with m_beginColumnIndex 2 and 5 descriptions, column 1 maps to index 2 and
			// column 3 to index 4. Column 4 maps to index 5, which fails the bounds test below.
			int validIndex = column + this.m_beginColumnIndex - 1;
			if (validIndex < 0 || validIndex >= this.statement.getDBDescription().Length)
			{
				// Any index outside the description array is reported through DBError.check_error
				// with code 3.
				DBError.check_error(3, "getValidColumnIndex");
			}
			return validIndex;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isCaseSensitive(int column)
		{
			int sqlType = this.getColumnType(column);
			// Only the JDBC codes CHAR (1), VARCHAR (12) and LONGVARCHAR (-1) count as case
			// sensitive. getColumnType produces these from internal codes 96, 1 and 8.
			switch (sqlType)
			{
				
				case 1:
				
				case 12:
				
				case - 1:
				{
					return true;
				}
				
				default:
				{
					return false;
				}
				
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isSearchable(int column)
		{
			int sqlType = this.getColumnType(column);
			// The excluded codes include the long, LOB, BFILE, cursor and named-type codes that
			// getColumnType can return. Every other type, including OTHER, is reported as
			// searchable.
			if (sqlType == - 4 || sqlType == - 1 || sqlType == 2004 || sqlType == 2005 || 
				sqlType == - 13 || sqlType == 2002 || sqlType == 2008 || sqlType == 2007 || sqlType
				 == 2003 || sqlType == 2006 || sqlType == - 10)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isCurrency(int column)
		{
			// True only for NUMERIC, which getColumnType returns for internal codes 2 and 6 unless
			// they qualify as FLOAT.
			return this.getColumnType(column) == 2;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int isNullable(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			// Maps the description's nullable flag to JDBC columnNullable (1) or columnNoNulls
			// (0). columnNullableUnknown is never returned.
			return ((DBColumn) this.statement.getDBDescription()[validIndex]).nullable ? 1 : 0;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isSigned(int column)
		{
			return true;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getColumnDisplaySize(int column)
		{
			int isCHAR = 4096;
			int validIndex = this.getValidColumnIndex(column);
			DBColumn dbcol = this.statement.getDBDescription()[validIndex];
			// For character columns, max_length is divided by the character-set ratio from
			// getRatio. The database character set is used, or the national one when FormOfUse is
			// 2. With integer division, a max_length of 30 and a ratio of 3 give 10. Other columns
			// return max_length unchanged.
			if ((dbcol.contflag & isCHAR) == isCHAR)
			{
				return dbcol.max_length / oracle.gss.util.NLSCharacter.getRatio(dbcol.FormOfUse != 2 ? ((OracleConnection
					) this.connection).getDbCsId() : ((OracleConnection) this.connection).getNCsId()
					, 1);
			}
			else
			{
				return dbcol.max_length;
			}
		}
		
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual int getColumnByteSize(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			// Unlike getColumnDisplaySize, this returns the raw max_length with no character-set
			// adjustment.
			return ((DBColumn) this.statement.getDBDescription()[validIndex]).max_length;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getColumnLabel(int column)
		{
			// Labels are not tracked separately, so the label is the described column name.
			return this.getColumnName(column);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getColumnName(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			return ((DBColumn) this.statement.getDBDescription()[validIndex]).name;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getSchemaName(int column)
		{
			return "";
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getPrecision(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			int sqlType = ((DBColumn) this.statement.getDBDescription()[validIndex]).type;
			// Switches on the internal code, not the JDBC code. CLOB and BLOB (112, 113) return
			// the parsed LOB precision string, and the long types (8, 24) return Int32.MaxValue.
			// CHAR and VARCHAR codes (96, 1) return max_length, and everything else returns the
			// described precision.
			switch (sqlType)
			{
				
				case 112:
				
				case 113:
				{
					// parseInt throws NumberFormatException if the returned string is not an
					// integer.
					return java.lang.Integer.parseInt(oracle.jdbc.OracleDatabaseMetaData.getLobPrecision());
				}
				
				
				
				case 8:
				
				case 24:
				{
					return System.Int32.MaxValue;
				}
				
				
				case 1:
				
				case 96:
				{
					return ((DBColumn) this.statement.getDBDescription()[validIndex]).max_length;
				}
				
				default:
				{
					return ((DBColumn) this.statement.getDBDescription()[validIndex]).precision;
				}
				
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getScale(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			return ((DBColumn) this.statement.getDBDescription()[validIndex]).scale;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getTableName(int column)
		{
			return "";
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getCatalogName(int column)
		{
			return "";
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getColumnType(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			int type = ((DBColumn) this.statement.getDBDescription()[validIndex]).type;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 32, "Rset Column Type:<" + type + ">");
			}
			// Translates the internal code to a JDBC code. getColumnTypeName gives names for the
			// negative literals: -8 is ROWID, -10 REFCURSOR, -13 BFILE, -101 TIMESTAMPTZ, -102
			// TIMESTAMPLTZ, -103 INTERVALYM and -104 INTERVALDS.
			switch (type)
			{
				
				case 96:
				{
					return java.sql.Types.CHAR;
				}
				
				
				case 1:
				{
					return java.sql.Types.VARCHAR;
				}
				
				
				case 8:
				{
					return java.sql.Types.LONGVARCHAR;
				}
				
				
				case 2:
				
				case 6:
				{
					// FLOAT is returned only when the connection is J2EE 1.3 compliant, the
					// precision is non-zero and the scale is -127. For example, precision 126 with
					// scale -127 gives FLOAT, while precision 10 with scale 2 gives NUMERIC.
					if (((OracleStatement) this.statement).connection.m_j2ee13Compliant && ((DBColumn
						) this.statement.getDBDescription()[validIndex]).precision != 0 && ((DBColumn) 
						this.statement.getDBDescription()[validIndex]).scale == - 127)
					{
						return java.sql.Types.FLOAT;
					}
					else
					{
						return java.sql.Types.NUMERIC;
					}
				}
				
				
				case 23:
				{
					return java.sql.Types.VARBINARY;
				}
				
				
				case 24:
				{
					return java.sql.Types.LONGVARBINARY;
				}
				
				
				case 104:
				{
					return - 8;
				}
				
				
				case 102:
				{
					return - 10;
				}
				
				
				case 12:
				{
					// When m_v8compatible is set, internal code 12 is reported as TIMESTAMP rather
					// than DATE.
					return ((OracleConnection) this.connection).m_v8compatible ? java.sql.Types.TIMESTAMP : 
						java.sql.Types.DATE;
				}
				
				
				case 180:
				{
					return java.sql.Types.TIMESTAMP;
				}
				
				
				case 181:
				{
					return - 101;
				}
				
				
				case 231:
				{
					return - 102;
				}
				
				
				case 113:
				{
					return java.sql.Types.BLOB;
				}
				
				
				case 112:
				{
					return java.sql.Types.CLOB;
				}
				
				
				case 114:
				{
					return - 13;
				}
				
				
				case 109:
				{
					// A named type takes its JDBC code from the TypeDescriptor looked up by the
					// type's full name on this connection. If no descriptor is found, error 60 is
					// raised through DBError.throwSqlException.
					OracleNamedType type_name = (OracleNamedType) ((DBColumn) this.statement.getDBDescription()
						[validIndex]).otype;
					TypeDescriptor desc = TypeDescriptor.getTypeDescriptor(type_name.getFullName(), (
						oracle.jdbc.OracleConnection) (oracle.jdbc.driver.OracleConnection) this.connection
						);
					if (desc != null)
					{
						return desc.getTypeCode();
					}
					else
					{
						DBError.throwSqlException(60);
						return - 1;
					}
				}
				
				
				case 111:
				{
					return java.sql.Types.REF;
				}
				
				
				case 182:
				{
					return - 103;
				}
				
				
				case 183:
				{
					return - 104;
				}
				
				
				default:
				{
					// Any internal code without a case here reports OTHER. This includes 999,
					// which getColumnClassName still maps to java.lang.String.
					return java.sql.Types.OTHER;
				}
				
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getColumnTypeName(int column)
		{
			// Works from the JDBC code, so the name follows getColumnType's FLOAT and
			// DATE/TIMESTAMP choices. Codes without a case here, such as OTHER, return null.
			int sqlType = this.getColumnType(column);
			int validIndex;
			OracleTypeADT type_name;
			switch (sqlType)
			{
				
				case - 104:
				{
					return "INTERVALDS";
				}
				
				
				case - 103:
				{
					return "INTERVALYM";
				}
				
				
				case - 102:
				{
					return "TIMESTAMPLTZ";
				}
				
				
				case - 101:
				{
					return "TIMESTAMPTZ";
				}
				
				
				case - 8:
				{
					return "ROWID";
				}
				
				
				case - 13:
				{
					return "BFILE";
				}
				
				
				case - 10:
				{
					return "REFCURSOR";
				}
				
				
				case - 4:
				{
					return "LONG RAW";
				}
				
				
				case - 3:
				{
					return "RAW";
				}
				
				
				case - 1:
				{
					return "LONG";
				}
				
				
				// Struct, array and opaque columns return the full name of the column's type
				// object instead of a fixed string. The description's otype must then be an
				// OracleTypeADT, or the cast throws.
				case 2002:
				
				case 2003:
				
				case 2007:
				{
					validIndex = this.getValidColumnIndex(column);
					type_name = (OracleTypeADT) ((DBColumn) this.statement.getDBDescription()[validIndex
						]).otype;
					return type_name.getFullName();
				}
				
				
				case 2004:
				{
					return "BLOB";
				}
				
				
				case 2005:
				{
					return "CLOB";
				}
				
				
				// REF and Java-object columns likewise return the full name of the type object.
				case 2006:
				
				case 2008:
				{
					validIndex = this.getValidColumnIndex(column);
					type_name = (OracleTypeADT) ((DBColumn) this.statement.getDBDescription()[validIndex
						]).otype;
					return type_name.getFullName();
				}
				
				
				case 2:
				{
					return "NUMBER";
				}
				
				
				case 6:
				{
					return "FLOAT";
				}
				
				
				case 91:
				{
					return "DATE";
				}
				
				
				case 93:
				{
					// Mirrors the m_v8compatible mapping in getColumnType, so a column reported as
					// TIMESTAMP only for v8 compatibility is still named DATE.
					return ((OracleConnection) this.connection).m_v8compatible ? "DATE" : "TIMESTAMP";
				}
				
				
				case 1:
				{
					return "CHAR";
				}
				
				
				case 12:
				{
					return "VARCHAR2";
				}
				
				
				default:
				{
					return null;
				}
				
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isReadOnly(int column)
		{
			// The writability answers are fixed: every column is reported as writable, never read
			// only and never definitely writable, whatever its description says.
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isWritable(int column)
		{
			return true;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isDefinitelyWritable(int column)
		{
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getColumnClassName(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			int type = ((DBColumn) this.statement.getDBDescription()[validIndex]).type;
			// Switches on the internal code. Internal code 12 always maps to java.sql.Timestamp
			// here, even when getColumnType reports DATE.
			switch (type)
			{
				
				case 1:
				
				case 8:
				
				case 96:
				
				case 999:
				{
					return "java.lang.String";
				}
				
				
				case 2:
				
				case 6:
				{
					return "java.math.BigDecimal";
				}
				
				
				case 23:
				
				case 24:
				{
					return "byte[]";
				}
				
				
				case 12:
				{
					return "java.sql.Timestamp";
				}
				
				
				case 180:
				{
					return "oracle.sql.TIMESTAMP";
				}
				
				
				case 181:
				{
					return "oracle.sql.TIMESTAMPTZ";
				}
				
				
				case 231:
				{
					return "oracle.sql.TIMESTAMPLTZ";
				}
				
				
				case 182:
				{
					return "oracle.sql.INTERVALYM";
				}
				
				
				case 104:
				{
					return "oracle.sql.ROWID";
				}
				
				
				case 113:
				{
					return "oracle.sql.BLOB";
				}
				
				
				case 112:
				{
					return "oracle.sql.CLOB";
				}
				
				
				case 114:
				{
					return "oracle.sql.BFILE";
				}
				
				
				case 102:
				{
					return "oracle.jdbc.driver.OracleResultSet";
				}
				
				
				case 109:
				{
					// Named types (internal code 109) are refined through getColumnType, which
					// consults the TypeDescriptor.
					switch (this.getColumnType(column))
					{
						
						case 2003:
						{
							return "oracle.sql.ARRAY";
						}
						
						
						case 2007:
						{
							return "oracle.sql.OPAQUE";
						}
						
						
						case 2008:
						{
							OracleNamedType type_name = (OracleNamedType) ((DBColumn) this.statement.getDBDescription
								()[validIndex]).otype;
							// A class registered in the connection's Java object type map under
							// the type's full name takes priority. Otherwise StructDescriptor
							// derives the class name from the schema and simple name.
							Dictionary map = this.connection.getJavaObjectTypeMap();
							if (map != null)
							{
								Class c = ((Class) map.get(type_name.getFullName()));
								if (c != null)
								{
									return c.getName();
								}
							}
							return StructDescriptor.getJavaObjectClassName((java.sql.Connection) this.connection, type_name.getSchemaName
								(), type_name.getSimpleName());
						}
						
						
						case 2002:
						{
							// Struct columns return a class mapped in the connection's type map.
							// They fall back to oracle.sql.STRUCT when there is no map or no
							// entry.
							Dictionary map = this.connection.getTypeMap();
							if (map != null)
							{
								Class c = ((Class) map.get(((OracleNamedType) ((DBColumn) this.statement.getDBDescription
									()[validIndex]).otype).getFullName()));
								if (c != null)
								{
									return c.getName();
								}
							}
							return "oracle.sql.STRUCT";
						}
						
						
						default:
						{
							DBError.throwSqlException(1);
							break;
						}

					}
                    return "oracle.sql.REF";
				}
				
				
				case 111:
				{
					return "oracle.sql.REF";
				}
				
				default:
				{
					return null;
				}
				
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isNCHAR(int column)
		{
			int validIndex = this.getValidColumnIndex(column);
			// FormOfUse 2 is the same value that getColumnDisplaySize uses to choose the national
			// character set.
			return ((DBColumn) this.statement.getDBDescription()[validIndex]).FormOfUse == 2;
		}
		[JavaFlags(4227072)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is discarded. The copy returned is the
			// shallow one from base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
