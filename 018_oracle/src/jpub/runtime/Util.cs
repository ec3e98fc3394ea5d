// Element conversions of the JPublisher runtime (written for the port): how MutableArray and MutableStruct turn Datums into user objects and back.
using System;
using com.ms.vjsharp.cor;

namespace oracle.jpub.runtime
{
	public class Util
	{
		/// <summary>
		/// The user object for a Datum: made by the factory when there is one, otherwise the
		/// Datum's own JDBC value. A null Datum gives null.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static object convertToObject(oracle.sql.Datum d, int sqlType, oracle.sql.ORADataFactory factory)
		{
			if (d == null)
				return null;
			if (factory != null)
				return factory.create(d, sqlType);
			return d.toJdbc();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static object convertToObject(oracle.sql.Datum d, int sqlType, oracle.sql.CustomDatumFactory factory)
		{
			if (d == null)
				return null;
			if (factory != null)
				return factory.create(d, sqlType);
			return d.toJdbc();
		}

		/// <summary>
		/// Whether the object made from d can change after it was handed out, so that its Datum
		/// must be rebuilt: objects a factory makes from structured values (objects, collections,
		/// opaque types).
		/// </summary>
		public static bool isMutable(oracle.sql.Datum d, oracle.sql.ORADataFactory factory)
		{
			return factory != null && (d is oracle.sql.STRUCT || d is oracle.sql.ARRAY || d is oracle.sql.OPAQUE);
		}

		public static bool isMutable(oracle.sql.Datum d, oracle.sql.CustomDatumFactory factory)
		{
			return factory != null && (d is oracle.sql.STRUCT || d is oracle.sql.ARRAY || d is oracle.sql.OPAQUE);
		}

		/// <summary>
		/// The Datum for a user object: Datums as they are, ORAData and CustomDatum through their
		/// toDatum, anything else through the driver's Java-to-SQL conversion.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static oracle.sql.Datum convertToOracle(object o, java.sql.Connection conn)
		{
			if (o == null)
				return null;
			if (o is oracle.sql.Datum)
				return (oracle.sql.Datum)o;
			if (o is oracle.sql.ORAData)
				return ((oracle.sql.ORAData)o).toDatum(conn);
			if (o is oracle.sql.CustomDatum)
				return ((oracle.sql.CustomDatum)o).toDatum(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn) as oracle.jdbc.driver.OracleConnection);
			return oracle.sql.SQLUtil.makeOracleDatum(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn) as oracle.jdbc.driver.OracleConnection, o, typeCodeOf(o), null);
		}

		/// <summary>
		/// The SQL type a plain Java value is stored as.
		/// </summary>
		private static int typeCodeOf(object o)
		{
			if (o is string || o is char[])
				return oracle.jdbc.OracleTypes.CHAR;
			if (o is sbyte[])
				return oracle.jdbc.OracleTypes.RAW;
			if (o is java.sql.Timestamp)
				return oracle.jdbc.OracleTypes.TIMESTAMP;
			if (o is java.sql.Date || o is java.sql.Time || o is java.util.Date)
				return oracle.jdbc.OracleTypes.DATE;
			if (o is java.sql.Blob)
				return oracle.jdbc.OracleTypes.BLOB;
			if (o is java.sql.Clob)
				return oracle.jdbc.OracleTypes.CLOB;
			return oracle.jdbc.OracleTypes.NUMERIC;
		}
	}
}
