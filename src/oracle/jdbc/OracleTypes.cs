// Driver type codes: the java.sql.Types codes plus the Oracle-specific ones, as the switches in sql/SQLUtil.cs and sql/ArrayDescriptor.cs expect them.
namespace oracle.jdbc
{
	/// <summary>
	/// Type codes used with setNull, registerOutParameter and the descriptors. The standard codes
	/// have the java.sql.Types values; the Oracle extensions are negative or in the 2000 range.
	/// </summary>
	public class OracleTypes
	{
		public const int BIT = -7;
		public const int TINYINT = -6;
		public const int SMALLINT = 5;
		public const int INTEGER = 4;
		public const int BIGINT = -5;
		public const int FLOAT = 6;
		public const int REAL = 7;
		public const int DOUBLE = 8;
		public const int NUMERIC = 2;
		public const int DECIMAL = 3;
		public const int CHAR = 1;
		public const int VARCHAR = 12;
		public const int LONGVARCHAR = -1;
		public const int DATE = 91;
		public const int TIME = 92;
		public const int TIMESTAMP = 93;
		public const int BINARY = -2;
		public const int VARBINARY = -3;
		public const int LONGVARBINARY = -4;
		public const int NULL = 0;
		public const int OTHER = 1111;
		public const int JAVA_OBJECT = 2000;
		public const int DISTINCT = 2001;
		public const int STRUCT = 2002;
		public const int ARRAY = 2003;
		public const int BLOB = 2004;
		public const int CLOB = 2005;
		public const int REF = 2006;
		public const int DATALINK = 70;
		public const int BOOLEAN = 16;

		public const int TIMESTAMPNS = -100;
		public const int TIMESTAMPTZ = -101;
		public const int TIMESTAMPLTZ = -102;
		public const int INTERVALYM = -103;
		public const int INTERVALDS = -104;
		public const int ROWID = -8;
		public const int CURSOR = -10;
		public const int BFILE = -13;
		public const int PLSQL_INDEX_TABLE = -14;
		public const int NUMBER = NUMERIC;
		public const int RAW = BINARY;
		public const int OPAQUE = 2007;
		public const int JAVA_STRUCT = 2008;
		public const int FIXED_CHAR = 999;

		public OracleTypes()
		{
		}
	}
}
