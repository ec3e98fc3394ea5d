/*
 * Holds the identity of a named SQL type: an SQLName, an OracleNamedType pickler for the type's
 * values, and the physical connection both are tied to. Every constructor except the parameterless
 * one rejects null arguments through DBError and reduces the given connection to its physical
 * connection before storing anything that uses it. The name is derived lazily from the pickler
 * when absent, and initPickler derives the pickler from the name by asking the server.
 * Serialization carries the name and pickler but not the connection, so a deserialized descriptor
 * needs setConnection before connection-dependent calls. Static helpers resolve a descriptor by
 * name through SQLUtil, optionally using the subtype name stored in a value image.
 */
using System;

namespace oracle.sql
{
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using OracleTypeADT = oracle.jdbc.oracore.OracleTypeADT;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using OracleNamedType = oracle.jdbc.oracore.OracleNamedType;
	
	using java_sql_Connection = java.sql.Connection;
	using java_sql_SQLException = java.sql.SQLException;
	
	using java_io_Serializable = java.io.Serializable;
	
	using OracleConnection   = oracle.jdbc.@internal.OracleConnection;
	
	/// This type is used to access the type information of named types.
	/// 
	/// This class also provides utility methods to access metadata.
	public abstract class TypeDescriptor : java_io_Serializable
	{
		
    public static bool DEBUG_SERIALIZATION;

    /// <summary>
    /// Stream compatibility value for Java serialization; changing it stops previously written
    /// descriptors from being read.
    /// </summary>
    internal const long serialVersionUID = 2022598722047823723L;

		/// <summary>
		/// Null after the type-only constructor until getName or getSQLName fills it from the
		/// pickler.
		/// </summary>
		internal SQLName m_sqlName;
		/// <summary>
		/// Null after the name-only constructors until initPickler sets it; whenever a type is
		/// stored, it gets a back reference to this descriptor through setDescriptor.
		/// </summary>
		internal OracleNamedType m_pickler;
		
		/// <summary>
		/// writeObject does not write it and readObject does not set it, so it stays null after
		/// deserialization until setConnection runs.
		/// </summary>
		[NonSerialized]
		internal OracleConnection m_conn;

		public abstract int getTypeCode();
		
		/// Constructor. Used internally by JDBC for default values.
		protected internal TypeDescriptor()
		{
			// Leaves name, pickler and connection all unset.
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor(): return");
		}
		
		
		/// <summary>
		/// Name-only constructor: the pickler stays null. A null name or connection is reported
		/// through DBError.check_error with code 60.
		/// </summary>
		protected internal TypeDescriptor(System.String name, java.sql.Connection conn)
		{
			{
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor( name=" + name + ", connection=" + conn + ")");
				
				if (name == null || conn == null)
				{
					if (OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, "TypeDescriptor.TypeDescriptor: Invalid arguments, 'name' should not be an empty string and conn should not be null. An exception is thrown.");
					
					oracle.jdbc.dbaccess.DBError.check_error(60, "Invalid arguments");
				}
				
				// The connection must be set first, because the SQLName below is built with
				// getInternalConnection().
				this.setPhysicalConnectionOf(conn);
				
				this.m_sqlName = new SQLName(name, (oracle.jdbc.OracleConnection) this.getInternalConnection());
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor: return");
				
				return ;
			}		
		}
		
		
		/// <summary>
		/// Takes an already parsed SQLName, so no connection is needed to build it and the pickler
		/// stays null.
		/// </summary>
		protected internal TypeDescriptor(SQLName name, java.sql.Connection conn)
		{
			{
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor( name=" + name + ", connection=" + conn + ")");
				
				if (name == null || conn == null)
				{
					if (OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, "TypeDescriptor.TypeDescriptor: Invalid arguments, 'name' and  'connection'  should not be null. An exception is thrown.");
					
					oracle.jdbc.dbaccess.DBError.check_error(60, "Invalid arguments");
				}
				
				this.m_sqlName = name;
				this.setPhysicalConnectionOf(conn);
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor: return");
				
				return ;
			}

		}
		
		/// Creates a descriptor with both a non-null name and a type object.
		protected internal TypeDescriptor(SQLName name, oracle.jdbc.oracore.OracleTypeADT type, java.sql.Connection conn)
		{
			{
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor( name=" + name + ", type=" + type + ", connection=" + conn + ")");
				
				if (name == null || type == null || conn == null)
				{
					if (OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, "TypeDescriptor.TypeDescriptor: Invalid arguments, 'name', 'type' and  'connection'  should not be null. An exception is thrown.");
					
					oracle.jdbc.dbaccess.DBError.check_error(60, "Invalid arguments");
				}
				
				this.m_sqlName = name;
				
				this.setPhysicalConnectionOf(conn);
				this.m_pickler = type;
				this.m_pickler.setDescriptor(this);
				
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor: return");
				
				return ;
			}

		}
		
		
		protected internal TypeDescriptor(OracleTypeADT type, java.sql.Connection conn)
		{
			{
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor( type=" + type + ", connection=" + conn + ")");
				
				if (type == null || conn == null)
				{
					if (OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print(this, 64, 2, "TypeDescriptor.TypeDescriptor: Invalid arguments, 'type' and  'connection'  should not be null. An exception is thrown.");
					
					oracle.jdbc.dbaccess.DBError.check_error(60, "Invalid arguments");
				}
				
				this.setPhysicalConnectionOf(conn);
				
				// Left null on purpose; initSQLName later builds it from the pickler's full name.
				this.m_sqlName = null;
				
				this.m_pickler = type;
				this.m_pickler.setDescriptor(this);
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.TypeDescriptor: return");
				
				return ;
			}

		}

		
		/// Returns the full name of the type.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual System.String getName()
		{
			// Synchronized, like getSQLName, so the lazy initSQLName call and the read of
			// m_sqlName happen under the instance lock.
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getName()");
			
			
			if (this.m_sqlName == null)
				this.initSQLName();
			
			System.String toReturn = this.m_sqlName.getName();
			
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getName: return: " + toReturn);
			return toReturn;
			
		}
		
		/// Returns the full name of the type in SQLName format.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual SQLName getSQLName()
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getSQLName()");

			if (this.m_sqlName == null)
				this.initSQLName();
			
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getSQLName: return: " + this.m_sqlName);
			return this.m_sqlName;
			
		}
		
		/// Initializes m_sqlName from the full name of the pickler.
		internal virtual void  initSQLName()
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.initSQLName()");
			
			
			// Both the pickler, for its full name, and the connection, for SQLName, are required;
			// a default-constructed descriptor fails here with error 1.
			if (this.m_pickler == null || this.getInternalConnection() == null)
			{
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 2, "TypeDescriptor.initSQLName: Internal error. An exception is thrown.");
				
				oracle.jdbc.dbaccess.DBError.throwSqlException(1);
			}
			this.m_sqlName = new SQLName(this.m_pickler.getFullName(), (oracle.jdbc.OracleConnection) this.getInternalConnection());
			
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.initSQLName: return");
			
			return ;
		}
		
		/// Returns the schema name of the type.
		public virtual System.String getSchemaName()
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getSchemaName()");
			
			// Goes through getSQLName, so the name is resolved lazily here as well; getTypeName
			// does the same.
			System.String s = getSQLName().getSchema();
			
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getSchemaName: return: " + s);
			
			return s;
		}
		
		/// Returns the unqualified name of the type.
		public virtual System.String getTypeName()
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getTypeName()");
			
			System.String s = getSQLName().getSimpleName();
			
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getTypeName: return: " + s);
			
			return s;
		}
		
		
		
		
		/// returns pickler object (delegate)
		public virtual OracleNamedType getPickler()
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getPickler: return");
			
			return m_pickler;
		}
		
		/// returns OracleConnection object.
		public virtual oracle.jdbc.@internal.OracleConnection getInternalConnection()
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.getInternalConnection: return");
			
			return this.m_conn;
		}
		
		/// sets OracleConnection (physical)
		public virtual void  setPhysicalConnectionOf(java.sql.Connection conn)
		{
			// Stores the physical connection found within conn rather than conn itself; the
			// constructors and setConnection all go through here.
			this.m_conn = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn);
		}

		/// <summary>
		/// Always false in this class.
		/// </summary>
		public virtual bool isInHierarchyOf(System.String name)
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.isInHierarchyOf( checkThisName=" + name + "): return: false(always)");

			return false;
		}
		
		

		
		/// Writes the SQL name and the pickler to the stream.
		private void  writeObject(java.io.ObjectOutputStream out_Renamed)
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.writeObject( out=" + out_Renamed + ")");
			
			try
			{
				// The name is resolved before writing so that the stream carries it; an
				// SQLException from that step is passed to DBError.SQLToIOException.
				if (this.m_sqlName == null )
					initSQLName();
			}
			catch (java_sql_SQLException sqlE)
			{
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(this, 64, 2, "TypeDescriptor.writeObject: Exception caught and thrown." + sqlE.getMessage());
				oracle.jdbc.dbaccess.DBError.SQLToIOException(sqlE);
			}
			
			// Only name and pickler are written, in this order, and readObject must read them in
			// the same order.
			out_Renamed.writeObject(this.m_sqlName);
			out_Renamed.writeObject(this.m_pickler);
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.writeObject: return");

			return ;
		}		
		
		/// Reads the SQL name and the pickler from the stream.
		private void  readObject(java.io.ObjectInputStream in_Renamed)
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.readObject( in=" + in_Renamed + ")");
			
			// m_conn is not restored here.
			this.m_sqlName = (SQLName) in_Renamed.readObject();
			this.m_pickler = (OracleNamedType) in_Renamed.readObject();
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.readObject: return");
			return ;			
		}
		
		/// <summary>
		/// Rebinds both descriptor and pickler to the physical connection; m_pickler must already
		/// be set, since it is dereferenced without a check.
		/// </summary>
		public virtual void  setConnection(java_sql_Connection conn)
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.setConnection( connection=" + conn + ")");

			setPhysicalConnectionOf(conn);
			this.m_pickler.setConnection(this.getInternalConnection());

			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "TypeDescriptor.setConnection: return");
			
			return ;
		}

		
		/// <summary>
		/// Describes the named type through the connection and keeps the result as the pickler:
		/// the server's type description is read into an OracleTypeADT, its attribute types are
		/// inflated, and the top-level type must be of this descriptor's kind (a JAVA_STRUCT
		/// counts as a STRUCT); any other kind raises error 1.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual void initPickler()
		{
			// Uses getName, so the name must already resolve. The new OracleTypeADT is filled from
			// the server, initialized against the connection, and cleanup() yields the top-level
			// type that is checked and kept.
			oracle.jdbc.@internal.OracleConnection conn = this.getInternalConnection();
			OracleTypeADT described = new OracleTypeADT(this.getName(), (java.sql.Connection) conn);
			conn.getDBAccess().getOracleTypeADT(described);
			described.init(conn);
			OracleNamedType top = described.cleanup();
			int actual = top.getTypeCode();
			// A StructDescriptor accepts codes 2002 and 2008, an ArrayDescriptor only 2003 and an
			// OpaqueDescriptor only 2007; any other subclass never matches and always raises error
			// 1.
			bool matches = (this is StructDescriptor) ? (actual == 2002 || actual == 2008)
				: (this is ArrayDescriptor) ? (actual == 2003)
				: (this is OpaqueDescriptor) && (actual == 2007);
			if (!matches)
				oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Unrecognized type code");
			this.m_pickler = top;
			this.m_pickler.setDescriptor(this);
		}

		/// <summary>
		/// The descriptor of the named type for the connection (STRUCT, ARRAY or OPAQUE
		/// descriptor), from the connection's cache or described by the server.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static TypeDescriptor getTypeDescriptor(System.String name, oracle.jdbc.OracleConnection conn)
		{
			// Unwraps to the physical connection before asking SQLUtil, whatever wrapper conn is.
			oracle.jdbc.driver.OracleConnection physical = (oracle.jdbc.driver.OracleConnection) oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn);
			return (TypeDescriptor) SQLUtil.getTypeDescriptor(name, physical);
		}

		/// <summary>
		/// As above for a value whose image names its own (sub)type; the type named in the image
		/// wins over name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static TypeDescriptor getTypeDescriptor(System.String name, oracle.jdbc.OracleConnection conn, sbyte[] image, long offset)
		{
			// A null subtype name from the image falls back to the caller's name.
			System.String subtype = getSubtypeName(conn, image, offset);
			return getTypeDescriptor((subtype != null) ? subtype : name, conn);
		}

		/// returns the sql type name of type embedded in image. this name is obtained using the type name and type version stored in the
		/// image.
		public static System.String getSubtypeName(oracle.jdbc.OracleConnection conn, sbyte[] image, long offset)
		{
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 64, 16, "TypeDescriptor.getSubtypeName( conn=" + conn + ", image=" + image + ", offset=" + offset + ")");

			// A null or empty image or a null connection is reported as error 68 before
			// OracleTypeADT is consulted.
			if (image == null || image.Length == 0 || conn == null)
			{
				if (OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print(null, 64, 16, "TypeDescriptor.getSubtypeName: Invalid arguments, 'image' should not be empty and 'conn' should not be null. An exception is thrown.");
				
				oracle.jdbc.dbaccess.DBError.throwSqlException(68);
			}

			System.String returnvalue = oracle.jdbc.oracore.OracleTypeADT.getSubtypeName(conn, image, offset);
			
			if (OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 64, 16, "TypeDescriptor.getSubtypeName: return: " + returnvalue);
			
			return returnvalue;
		}
	}
}
