/*
 * Turns a JDBC ResultSet into SqlRowset values and column metadata, and binds named arguments to a
 * PreparedStatement. Fetching walks the result set row by row. For each row, getColTypes reads the
 * column types from the metadata and getSimpleType turns each one into a string-or-not flag.
 * getSqlRow then reads every column as text and pairs it with that flag. fetchData picks the
 * unlimited or the limited walk, while fetchDataWithMetaInf and fetchMetadata also collect column
 * names, type names and nullability.
 */
using ocean.common;
using java.lang;
using java.sql;
using genrap.ui.host.@base.sqldriver.types;
namespace genrap.ui.host.@base.sqldriver.jdbc.@base
{
	public class DataUtil
	{
		public static genrap.odl_sql.sql.types.SqlRowset fetchData(ResultSet rs, Statement stmt, Integer limitOrNull)
		{
			// A null limit means every row is read; a non-null limit, boxed as a Java Integer,
			// takes the limited path, which also needs the statement so it can stop the query.
			if (((object)limitOrNull != null))
			{
				return DataUtil.limitedFetchData(rs, stmt, limitOrNull.intValue());
			}
			else
			{
				return DataUtil.normalFetchData(rs);
			}
		}

		static genrap.odl_sql.sql.types.SqlRowset normalFetchData(ResultSet rs)
		{
			var result = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
			while (rs.next())
			{
				var colTypes = DataUtil.getColTypes(rs);
				result = result.add(DataUtil.getSqlRow(rs, colTypes));
			}
			return result;
		}

		static genrap.odl_sql.sql.types.SqlRowset limitedFetchData(ResultSet rs, Statement stmt, int limit)
		{
			var result = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
			while (rs.next())
			{
				var colTypes = DataUtil.getColTypes(rs);
				result = result.add(DataUtil.getSqlRow(rs, colTypes));
				// The size check runs after each add, so with a limit of 3 the third row is added,
				// the statement is cancelled and the loop ends without calling next again.
				if ((result.size() == limit))
				{
					// Cancelling asks the driver to stop producing the rows that this loop will no
					// longer read.
					stmt.cancel();
					break;
				}
			}
			return result;
		}

		static genrap.odl_sql.sql.types.SimpleColTypes getColTypes(ResultSet rs)
		{
			var rsMetadata = rs.getMetaData();
			Err.errN((object)rsMetadata);
			var colCount = rsMetadata.getColumnCount();
			var result = genrap.odl_sql.sql.types.SimpleColTypes.EMPTY;
			for (var i = 0; i < colCount; i++)
			{
				// JDBC column indexes start at 1, hence i + 1; the flags are kept 0-based in
				// column order, which matches getSqlRow's colTypes.get(i).
				result = result.add(DataUtil.getSimpleType(rsMetadata.getColumnType((i + 1))));
			}
			return result;
		}

		/// <summary>
		/// Returns false for numeric JDBC types and for Types.NULL, and true for any other type
		/// such as VARCHAR or DATE; getSqlRow uses the result as the flag telling whether a value
		/// is a string.
		/// </summary>
		static bool getSimpleType(int columnType)
		{
			switch (columnType)
			{
			case Types.BIGINT:
			case Types.BIT:
			case Types.DECIMAL:
			case Types.DOUBLE:
			case Types.FLOAT:
			case Types.INTEGER:
			case Types.NULL:
			case Types.NUMERIC:
			case Types.REAL:
			case Types.SMALLINT:
			case Types.TINYINT:
				return false;
			default:
				return true;
			}
		}

		static genrap.odl_sql.sql.types.SqlRow getSqlRow(ResultSet rs, genrap.odl_sql.sql.types.SimpleColTypes colTypes)
		{
			var size = colTypes.size();
			var result = genrap.odl_sql.sql.types.SqlRow.EMPTY;
			for (var i = 0; i < size; i++)
			{
				// Every column is read as text whatever its SQL type, at 1-based JDBC index 1 + i.
				string val = rs.getString((1 + i));
				bool isStr;
				// A SQL NULL is never flagged as a string, whatever the column type.
				if ((val == null))
				{
					isStr = false;
				}
				else
				{
					// Interning makes equal values repeated across rows share one string instance.
					val = string.Intern(val);
					isStr = colTypes.get(i);
				}
				result = result.add(genrap.odl_sql.sql.types.SqlScalar.create(val, isStr));
			}
			return result;
		}

		public static genrap.odl_sql.sql.types.SqlRowsetWithMetadata fetchDataWithMetaInf(ResultSet rs)
		{
			var rsMetaData = rs.getMetaData();
			Err.errN((object)rsMetaData);
			var colCount = rsMetaData.getColumnCount();
			var meta = genrap.odl_sql.sql.types.ColsMetadata.EMPTY;
			for (var i = 0; i < colCount; i++)
			{
				var name = rsMetaData.getColumnName((i + 1));
				Err.errN((object)name);
				var jdbcType = rsMetaData.getColumnTypeName((i + 1));
				Err.errN((object)jdbcType);
				meta = meta.add(genrap.odl_sql.sql.types.ColMetadata.create(name, jdbcType, DataUtil.isNullable(rsMetaData.isNullable((i + 1)))));
			}
			var result = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
			while (rs.next())
			{
				var colTypes = DataUtil.getColTypes(rs);
				result = result.add(DataUtil.getSqlRow(rs, colTypes));
			}
			return genrap.odl_sql.sql.types.SqlRowsetWithMetadata.create(meta, result);
		}

		/// <summary>
		/// JDBC reports 0 (columnNoNulls) only when a column cannot hold NULL, so both
		/// columnNullable and columnNullableUnknown map to true.
		/// </summary>
		static bool isNullable(int nullStat)
		{
			if ((nullStat == 0))
			{
				return false;
			}
			return true;
		}

		public static genrap.odl_sql.sql.types.ColsMetadata fetchMetadata(ResultSet rs)
		{
			var rsMetadata = rs.getMetaData();
			Err.errN((object)rsMetadata);
			var colCount = rsMetadata.getColumnCount();
			var result = genrap.odl_sql.sql.types.ColsMetadata.EMPTY;
			for (var i = 0; i < colCount; i++)
			{
				var name = rsMetadata.getColumnName((i + 1));
				Err.errN((object)name);
				var jdbcType = rsMetadata.getColumnTypeName((i + 1));
				Err.errN((object)jdbcType);
				result = result.add(genrap.odl_sql.sql.types.ColMetadata.create(name, jdbcType, DataUtil.isNullable(rsMetadata.isNullable((i + 1)))));
			}
			return result;
		}

		public static void setArgs(NamedParams args, ParamNames @params, PreparedStatement stmt)
		{
			// Parameters bind by position: the name at index i goes to placeholder i + 1. A name
			// with no matching argument, or whose argument has no value, is bound as a VARCHAR
			// NULL; every other value is bound as a string.
			for (var i = 0; i < @params.size(); i++)
			{
				var arg = DataUtil.tryFindArg(args, @params.get(i));
				if ((arg != null))
				{
					stmt.setString((i + 1), arg);
				}
				else
				{
					stmt.setNull((i + 1), Types.VARCHAR);
				}
			}
		}

		static string tryFindArg(NamedParams args, string name)
		{
			// Linear search where the first entry with an equal name wins; returns null both when
			// the name is missing and when the matching entry's tryGetValue gives null.
			for (var i = 0; i < args.size(); i++)
			{
				var param = args.get(i);
				if (param.getName().Equals(name))
				{
					return param.tryGetValue();
				}
			}
			return null;
		}
	}
}
