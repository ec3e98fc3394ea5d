/*
 * Splits an SQL identifier such as "SCOTT.EMP" into a schema and a simple name, and stores them
 * together with a combined "schema.name" string, a version of 2 and a synonym flag. The string
 * constructor hands parsing to the static parse method. When parse finds no schema, the user name
 * of the connection is used instead. A static switch, shared by every caller, chooses between a
 * plain first-dot split and a quote-aware split. Serialization writes and reads the fields by key
 * through ISerializable.
 */
using System;
using System.Runtime.Serialization;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using OracleConnection = oracle.jdbc.OracleConnection;

namespace oracle.sql
{
	/// <summary>
	/// SQLName represents an SQL-99 Identifier of the form "schema.name". The
	/// parsing of schema and name takes double quotes into account.
	/// </summary>
	[Serializable]
	public class SQLName : ISerializable
	{
		internal static bool DEBUG = false;
		/// <summary>
		/// Static and shared by every thread: when false, parse splits at the first dot only; when
		/// true, it also strips double quotes. It is changed through setHandleDoubleQuote.
		/// </summary>
		internal static bool s_parseAllFormat = false;

		/// <summary>
		/// The fields are marked NonSerialized because GetObjectData and the serialization
		/// constructor copy them explicitly under named keys.
		/// </summary>
		[NonSerialized]
		internal String name;
		[NonSerialized]
		internal String schema;
		[NonSerialized]
		internal String simple;
		[NonSerialized]
		internal int    version;
		[NonSerialized]
		internal bool   synonym;
		
		internal const long serialVersionUID = 2266340348729491526L;
		

		protected internal SQLName()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.SQLName(): return");
			}
		}

		public SQLName(String sqlName, OracleConnection connection)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16,"SQLName.SQLName( name=" + sqlName+ ", connection=" + (object) connection+ ")");
			}
			init(sqlName, connection);
			version = 2;
			synonym = false;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.SQLName: return");
			}
		}
		
		/// <summary>
		/// Takes parts that are already split, so no parsing happens; the connection appears only
		/// in the trace message.
		/// </summary>
		protected internal SQLName(String schemaName, String typeName, OracleConnection connection)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16,"SQLName.SQLName( schema=" + schemaName+ ", typename=" + typeName+ ", connection=" + (object) connection+ ")");
			}
			schema = schemaName;
			simple = typeName;
			// A null part is written as the text "null", so a null schema with type "T" gives
			// "null.T".
			name = (schema ?? "null") + "." + (simple ?? "null");
			version = 2;
			synonym = false;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.SQLName: return");
			}
		}
		
		private void init(String sqlName, OracleConnection connection)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16,"SQLName.init( sql_name=" + sqlName+ ", conn=" + (object) connection+ ")");
			}
			String[] schemaNames = new String[1];
			String[] typeNames = new String[1];
			// parse reports false when no schema was split off. The connection is dereferenced
			// only on that branch, to supply the user name as schema.
			if (parse(sqlName, schemaNames, typeNames))
			{
				schema = schemaNames[0];
				simple = typeNames[0];
			}
			else
			{
				schema = connection.getUserName();
				simple = typeNames[0];
			}
			name = (schema ?? "null") + "." + (simple ?? "null");
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.init: return");
			}
		}
		
		public virtual String getName()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.getName(): return: " + name);
			}
			return name;
		}
		
		public virtual String getSchema()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.getSchema(): return: " + schema);
			}
			return schema;
		}
		
		public virtual String getSimpleName()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.getSimpleName(): return: " + simple);
			}
			return simple;
		}
		
		public virtual int getVersion()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.getVersion(): return: " + version);
			}
			return version;
		}
		
		/// <summary>
		/// Results come back through element 0 of the two arrays, and the return value says whether
		/// a schema was found. A null sqlName returns false and leaves both outputs untouched, so
		/// init then stores a null simple name.
		/// </summary>
		public static bool parse(String sqlName, String[] schemaName, String[] typeName)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 64, 16, "SQLName.parse( sql_name=" + sqlName+ ", schema_name=" + (object) schemaName+ ", type_name=" + (object) typeName+ ") -- no return trace --");
			}
			if (sqlName == null)
			{
				return false;
			}

			// Output arrays are checked only after the null-name test, and an empty or missing
			// array raises an SQL exception through DBError.
			if (schemaName == null || schemaName.Length < 1 || typeName == null || typeName.Length < 1)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(null, 64, 16, "SQLName.parse: Invalid argument, " +"'type_name' and 'schema_name' should not be empty " +"strings. An exception is thrown.");
				}
				DBError.throwSqlException(68);
			}
			if (!s_parseAllFormat)
			{
				// Plain mode splits at the first dot, so "A.B.C" gives schema "A" and type "B.C".
				var index = sqlName.IndexOf(".");
				if (index < 0)
				{
					typeName[0] = sqlName;
					return false;
				}
				schemaName[0] = sqlName.Substring(0, index);
				typeName[0] = sqlName.Substring(index + 1);
				return true;
			}
			int length = sqlName.Length;
			int quoteStart = sqlName.IndexOf("\"");
			// When there is no quote, quoteStart is -1 and this search starts at 0, but its result
			// is not used on that branch.
			int quoteEnd = sqlName.IndexOf("\"", quoteStart + 1);
			int dot = -1;
			if (quoteStart < 0)
			{
				dot = sqlName.IndexOf(".");
				if (dot < 0)
				{
					typeName[0] = sqlName;
					return false;
				}
				else
				{
					schemaName[0] = sqlName.Substring(0, dot);
					typeName[0] = sqlName.Substring(dot + 1);
					return true;
				}
			}
			else
			{
				if (quoteStart == 0)
				{
					// The whole string is one quoted name: for "\"My T\"" (length 6, quoteEnd 5)
					// the type is "My T" and no schema is reported.
					if (quoteEnd == length - 1)
					{
						typeName[0] = sqlName.Substring(quoteStart + 1, quoteEnd - quoteStart - 1);
						return false;
					}
					else
					{
						// Traced for "\"Sch\".\"Ty\"": quoteEnd 4, dot 5, schema "Sch", next
						// quotes at 6 and 9, type "Ty". For "\"Sch\".TY" no later quote is found,
						// so the type is the rest after the dot, "TY".
						dot = sqlName.IndexOf(".", quoteEnd);
						schemaName[0] = sqlName.Substring(quoteStart + 1, quoteEnd - quoteStart - 1);
						quoteStart = sqlName.IndexOf("\"", dot);
						quoteEnd = sqlName.IndexOf("\"", quoteStart + 1);
						if (quoteStart < 0)
						{
							typeName[0] = sqlName.Substring(dot + 1);
							return true;
						}
						else
						{
							typeName[0] = sqlName.Substring(quoteStart + 1, quoteEnd - quoteStart - 1);
							return true;
						}
					}
				}
				else
				{
					// A quote that does not open the string is treated as quoting the type:
					// SCOTT."Emp" gives schema "SCOTT" and type "Emp".
					dot = sqlName.IndexOf(".");
					schemaName[0] = sqlName.Substring(0, dot);
					typeName[0] = sqlName.Substring(quoteStart + 1, quoteEnd - quoteStart - 1);
					return true;
				}
			}
		}
		
		/// <summary>
		/// Changes the parsing mode for every later parse call in the process, including those made
		/// by new SQLName instances.
		/// </summary>
		public static void setHandleDoubleQuote(bool enable)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 64, 16, "SQLName.setHandleDoubleQuote( enable=" + enable+ "): return");
			}
			s_parseAllFormat = enable;
		}
		
		public static bool getHandleDoubleQuote()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 64, 16, "SQLName.getHandleDoubleQuote(): return: " + s_parseAllFormat);
			}
			return s_parseAllFormat;
		}
		
		void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.writeObject( out=" + (object) info+ ")");
			}
			// These key names must match the ones read back in the serialization constructor
			// below.
			info.AddValue("name", name);
			info.AddValue("schema", schema);
			info.AddValue("simple", simple);
			info.AddValue("version", version);
			info.AddValue("synonym", synonym);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.writeObject: return");
			}
		}

		protected SQLName(SerializationInfo info, StreamingContext context)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.readObject( in=" + (object) info+ ")");
			}
			// Restores all five fields directly from the stored values, without parsing again or
			// using a connection.
			name = info.GetString("name");
			schema = info.GetString("schema");
			simple = info.GetString("simple");
			version = info.GetInt32("version");
			synonym = info.GetBoolean("synonym");
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "SQLName.readObject: return");
			}
		}

		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
