/*
 * Represents an Oracle object reference: the reference bytes held by DatumWithConnection, plus the
 * name or StructDescriptor of the referenced object type, bound to a physical connection. The type
 * name and the descriptor fill each other lazily. getBaseTypeName reads the name from the
 * descriptor, and getDescriptor builds the descriptor from the name. Reading the referenced object
 * goes through getSTRUCT, which dereferences the bytes with a SQL query on the stored connection;
 * getValue converts that result. setValue writes a new object back through a PL/SQL call. Custom
 * serialization keeps only the bytes and the type name.
 */
namespace oracle.sql
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using StringBuffer = java.lang.StringBuffer;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("3;oracle/jdbc2/Ref;java/io/Serializable;java/lang/Cloneable;")]
	public class REF : DatumWithConnection, oracle.jdbc2.Ref, java.io.Serializable, System.ICloneable
	{
		[JavaFlags(24)]
		internal const bool DEBUG = false;
		[JavaFlags(24)]
		new internal const long serialVersionUID = 1328446996944583167L;
		[JavaFlags(0)]
		internal string m_typename;
		[JavaFlags(128)]
		[NonSerialized()]
		internal oracle.sql.StructDescriptor m_descriptor;

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public string getBaseTypeName()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getBaseTypeName()").ToString());
			}
			if (m_typename == null)
			{
				if (m_descriptor != null)
				{
					m_typename = m_descriptor.getName();
				}
				else
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
					{
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append("REF.getBaseTypeName: this object is not valid because m_typename and m_descriptor are null. An exception is thrown.").ToString());
					}
					oracle.jdbc.dbaccess.DBError.throwSqlException(52);
				}
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append("REF.getBaseTypeName: return: ").ToString()).append(m_typename).ToString());
			}
			return m_typename;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public REF(string a, java.sql.Connection b, sbyte[] c) : base(c)
		{
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.REF( typename=").ToString()).append(a).ToString()).append(", conn=").ToString()).append(b).ToString()).append(", bytes=").ToString()).append(c).ToString()).append(")").ToString()).append(" -- after super() -- ").ToString());
				}
				if (b == null || a == null)
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
					{
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append("REF.REF: Invalid argument, 'conn' and 'typename' should not be null. An exception is thrown.").ToString());
					}
					oracle.jdbc.dbaccess.DBError.throwSqlException(68);
				}
				m_typename = a;
				m_descriptor = null;
				// Records the connection on the base class; every later database call in this
				// class goes through getInternalConnection.
				setPhysicalConnectionOf(b);
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.REF: return").ToString());
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public REF(oracle.sql.StructDescriptor a, java.sql.Connection b, sbyte[] c) : base(c)
		{
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.REF( desc=").ToString()).append(a).ToString()).append(", conn=").ToString()).append(b).ToString()).append(", bytes=").ToString()).append(c).ToString()).append(") -- after super() --").ToString());
				}
				if (b == null || a == null)
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
					{
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append("REF.REF: Invalid argument, 'conn' and 'desc' should not be null. An exception is thrown.").ToString());
					}
					oracle.jdbc.dbaccess.DBError.check_error(68);
				}
				m_descriptor = a;
				setPhysicalConnectionOf(b);
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.REF: return").ToString());
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public object getValue(java.util.Dictionary a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.getValue( map=").ToString()).append(a).ToString()).append(")").ToString());
			}
			oracle.sql.STRUCT d = getSTRUCT();
			object c = d == null?null:d.toJdbc(a);
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getValue: return").ToString());
			}
			return c;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public object getValue()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getValue()").ToString());
			}
			oracle.sql.STRUCT d = getSTRUCT();
			object c = d == null?null:d.toJdbc();
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getValue: return").ToString());
			}
			return c;
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public oracle.sql.STRUCT getSTRUCT()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getSTRUCT()").ToString());
			}
			oracle.jdbc.OraclePreparedStatement a = (oracle.jdbc.OraclePreparedStatement) getInternalConnection().prepareStatement("select deref(?) from dual");
			((oracle.jdbc.OracleStatement) a).setRowPrefetch(1);
			a.setREF(1, this);
			oracle.jdbc.OracleResultSet c = (oracle.jdbc.OracleResultSet) ((java.sql.PreparedStatement) a).executeQuery();
			oracle.sql.STRUCT b = null;
			try
			{
				// An empty result is treated as an invalid REF and raised as error 52.
				if (c.next())
				{
					b = c.getSTRUCT(1);
				}
				else
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
					{
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append("REF.getSTRUCT: Invalid REF. An exception is thrown.").ToString());
					}
					oracle.jdbc.dbaccess.DBError.throwSqlException(52);
				}
			}
			finally
			{
				// The result set and statement are closed even when reading the row throws, so the
				// query leaves no open statement behind.
				c.close();
				c = null;
				((java.sql.Statement) a).close();
				a = null;
			}
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getSTRUCT: return").ToString());
				}
				return b;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setValue(object a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.setValue( value=").ToString()).append(a).ToString()).append(")").ToString());
			}
			oracle.sql.STRUCT b = oracle.sql.STRUCT.toSTRUCT(a, getInternalConnection());
			// Connections are compared by reference, so a STRUCT built on another connection
			// object is rejected with error 77 even if it reaches the same database.
			if (b.getInternalConnection() != getInternalConnection())
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append("REF.setValue: Incompatible connection object. An exception is thrown.").ToString());
				}
				oracle.jdbc.dbaccess.DBError.throwSqlException(77, "Incompatible connection object");
			}
			// The STRUCT's SQL type name must equal this REF's base type name exactly, so a name
			// differing only in case or schema prefix is rejected.
			if (!StringImpl.equals(getBaseTypeName(), b.getSQLTypeName()))
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append("REF.setValue: Incompatible type. An exception is thrown.").ToString());
				}
				oracle.jdbc.dbaccess.DBError.throwSqlException(77, "Incompatible type");
			}
			// Both byte arrays are computed before the call is prepared, so a conversion failure
			// leaves no statement to close.
			sbyte[] c = b.toBytes();
			// Value from getTOID of the STRUCT's type, bound as the fourth parameter.
			sbyte[] d = b.getDescriptor().getOracleTypeADT().getTOID();
			java.sql.CallableStatement f = null;
			try
			{
				f = getInternalConnection().prepareCall("begin ? := dbms_pickler.update_through_ref (?, ?, ?, ?); end;");
				// Parameter 1 receives the function result as JDBC type code 2 (NUMERIC);
				// parameters 2 to 5 take this REF's bytes, the integer 0, the getTOID bytes and
				// the STRUCT bytes, in that order.
				f.registerOutParameter(1, 2);
				((java.sql.PreparedStatement) f).setBytes(2, shareBytes());
				((java.sql.PreparedStatement) f).setInt(3, 0);
				((java.sql.PreparedStatement) f).setBytes(4, d);
				((java.sql.PreparedStatement) f).setBytes(5, c);
				((java.sql.PreparedStatement) f).execute();
				int e = 0;
				// A nonzero result becomes error 77 with the text ORA- followed by the number; for
				// example, a result of 1 gives ORA-1.
				if ((e = f.getInt(1)) != 0)
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
					{
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.setValue: Error ORA-").ToString()).append(e).ToString()).append(". An exception is thrown.").ToString());
					}
					oracle.jdbc.dbaccess.DBError.throwSqlException(77, new StringBuffer().append("ORA-").append(e).ToString());
				}
			}
			finally
			{
				// f is still null if prepareCall throws, hence the check before closing.
				if (f != null)
				{
					((java.sql.Statement) f).close();
				}
				f = null;
			}
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.setValue: return").ToString());
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public oracle.sql.StructDescriptor getDescriptor()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getDescriptor()").ToString());
			}

			if (m_descriptor == null)
				m_descriptor = oracle.sql.StructDescriptor.createDescriptor(m_typename, getInternalConnection());

			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getDescriptor: return").ToString());
			}
			return m_descriptor;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public string getSQLTypeName()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.getSQLTypeName()").ToString());
			}
			string a = getBaseTypeName();
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append("REF.getSQLTypeName: return: ").ToString()).append(a).ToString());
			}
			return a;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public object getObject()
		{
			// Both object accessors report an unsupported feature through DBError; the return null
			// exists because C# needs a value on every path.
			oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		virtual public void setObject(object a)
		{
			oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		override public object toJdbc()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.toJdbc(): return").ToString());
			}
			return this;
		}

		override public bool isConvertibleTo(java.lang.Class a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.isConvertibleTo( jClass=").ToString()).append(a).ToString()).append("): return: false (always)").ToString());
			}
			return false;
		}

		override public object makeJdbcArray(int a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.makeJdbcArray( arraySize=").ToString()).append(a).ToString()).append("): return").ToString());
			}
			int b = a;
			if (a <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}

			return new oracle.sql.REF[b];
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		override public object MemberwiseClone()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.clone()").ToString());
			}
			object a = null;

			try
			{
				a = new oracle.sql.REF(getBaseTypeName(), getInternalConnection(), getBytes());
			}
			catch (java.sql.SQLException b)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append(new StringBuffer().append("REF.clone: An exception is caught and thrown. ").ToString()).append(((java.lang.Throwable) b).getMessage()).ToString());
				}
				throw new java.lang.CloneNotSupportedException(((java.lang.Throwable) b).getMessage());
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.clone: return").ToString());
			}
			return a;
		}

		override public int GetHashCode()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.hashCode()").ToString());
			}
			sbyte[] e = shareBytes();
			int a = 0;
			// The order of tests matters: a flag byte of 7 satisfies both the 5 and the 3 masks
			// but takes this branch.
			if ((e[2] & 5) == 5)
			{
				for (int d = 0; d < 4; d++)
				{
					a *= 256;
					// Masking with 255 turns the signed byte into 0..255 before adding it; for
					// example, bytes 01 02 03 04 give 16909060, and a leading byte of 0x80 or more
					// wraps the int negative.
					a += (e[8 + d]) & 255;
				}
			}
			else
			{
				if ((e[2] & 3) == 3)
				{
					for (int c = 0; c < 4 && c < e.Length; c++)
					{
						a *= 256;
						a += (e[6 + c]) & 255;
					}
				}
				else
				{
					if ((e[2] & 2) == 2)
					{
						for (int b = 0; b < 4; b++)
						{
							a *= 256;
							a += (e[8 + b]) & 255;
						}
					}
				}
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append("REF.hashCode: return: ").ToString()).append(a).ToString());
			}
			return a;
		}

		// Custom serialization is needed.
		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(java.io.ObjectOutputStream a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.writeObject( out=").ToString()).append(a).ToString()).append(")").ToString());
			}
			// Writes the reference bytes first and the type name second as UTF; readObject reads
			// them in this order, and neither the descriptor nor the connection is written.
			a.writeObject(shareBytes());
			try
			{
				// getBaseTypeName may fill the name from the descriptor here; its SQLException
				// becomes an IOException whose message holds SQLException ORA-, the error code and
				// the original message.
				a.writeUTF(getBaseTypeName());
			}
			catch (java.sql.SQLException b)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
				{
					oracle.jdbc.driver.OracleLog.print(this, 64, 2, new StringBuffer().append(new StringBuffer().append("REF.writeObject: Exception caught and thrown.").ToString()).append(((java.lang.Throwable) b).getMessage()).ToString());
				}
				throw new java.io.IOException(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("SQLException ORA-").ToString()).append(b.getErrorCode()).ToString()).append(" ").append(((java.lang.Throwable) b).getMessage()).ToString());
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.writeObject: return").ToString());
			}
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(java.io.ObjectInputStream a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("REF.readObject( in=").ToString()).append(a).ToString()).append(")").ToString());
			}
			// Restores only the bytes and the type name, in writeObject's order; the descriptor
			// stays null until getDescriptor rebuilds it, and no connection is set here.
			setBytes((sbyte[]) a.readObject());
			m_typename = a.readUTF();
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("REF.readObject: return").ToString());
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.sql.Connection getJavaSqlConnection()
		{
			// Only delegates to the base implementation, as does getConnection below.
			return base.getJavaSqlConnection();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc.driver.OracleConnection getConnection()
		{
			return base.getConnection();
		}

		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(4227072)]
		virtual public object Clone()
		{
			// ICloneable.Clone delegates to the MemberwiseClone override above, so it returns a
			// rebuilt REF rather than a field copy and can throw CloneNotSupportedException.
			oracle.sql.REF a = this;
			return a.MemberwiseClone();
		}
	}
}
