/*
 * Models a database type that is known by a dotted full name and splits it into a schema part and
 * a simple part. The name is either passed in directly or resolved later from a parent ADT, using
 * this type's attribute index. Resolution happens lazily through getFullName, and the schema and
 * simple-name getters trigger it on first use. Serialization writes only the full name. Reading it
 * back rebuilds a standalone named type with no parent and no connection.
 */
using System;
using java.io;
using java.sql;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.jdbc.@internal;
using oracle.sql;
using java.util;

namespace oracle.jdbc.oracore
{
	public abstract class OracleNamedType : OracleType, Serializable
	{
		[NonSerialized]
		internal oracle.jdbc.@internal.OracleConnection m_conn;
		[NonSerialized]
		internal bool m_hasName;
		/// <summary>
		/// The only field not marked NonSerialized. initNames derives m_schemaName and m_typeName
		/// from it, so all three must change together.
		/// </summary>
		internal System.String m_fullName;
		[NonSerialized]
		internal System.String m_schemaName;
		[NonSerialized]
		internal System.String m_typeName;
		[NonSerialized]
		internal OracleTypeADT m_parent;
		[NonSerialized]
		internal int m_idx;
		[NonSerialized]
		internal TypeDescriptor m_descriptor;

		protected internal OracleNamedType()
		{
		}


		public OracleNamedType(System.String fullName, oracle.jdbc.@internal.OracleConnection conn)
		{
			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 2, 32, "OracleNamedType(fullName = " + fullName + ", connection = " + conn + ")");

			_setConnection(conn);
			m_fullName = fullName;

			initNames();

			m_hasName = true;
			m_parent = null;
			m_descriptor = null;
		}

		/// <summary>
		/// The name is unknown here, so m_hasName is false. getFullName later asks m_parent for the
		/// type of attribute m_idx.
		/// </summary>
		protected internal OracleNamedType(OracleTypeADT parent, int idx, oracle.jdbc.@internal.OracleConnection conn)
		{
			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 2, 32, "OracleNamedType(parent = " + parent + ", idx = " + idx + ", connection = " + conn + ")");

			_setConnection(conn);

			m_parent = parent;
			m_idx = idx;
			m_hasName = false;
			m_descriptor = null;
		}

		private void initNames()
		{
			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 2, 32, "initNames()");

			// The split happens at the first dot. For example, "SCOTT.EMP_T" gives schema "SCOTT"
			// and type "EMP_T", and "A.B.C" gives schema "A" and type "B.C". With no dot, only
			// m_typeName is assigned and m_schemaName keeps whatever it held.
			int idx = m_fullName.IndexOf('.');

			if (idx >= 0)
			{
				m_schemaName = m_fullName.Substring(0, idx);
				m_typeName = m_fullName.Substring(idx + 1);
			}
			else
			{
				m_typeName = m_fullName;
			}
		}

		public virtual System.String getFullName()
		{
			return getFullName(false);
		}
		public virtual System.String getFullName(bool forceResolve)
		{
			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 64, 32, "getFullName(" + (forceResolve ? "true" : "false") + ")");

			// forceResolve re-reads the name from the parent even when one is already held. Either
			// path dereferences m_parent, so a parent must be set for resolution to work.
			if (forceResolve || !m_hasName)
			{
				String typeName = m_parent.getAttributeType(m_idx);

				if (typeName != null)
				{
					m_fullName = typeName;
					initNames();
					m_hasName = true;
				}
				else
				{
					// A null name from the parent is reported as SQL error 1, and the cached name
					// is left untouched.
					DBError.throwSqlException(1, "Unable to resolve name");
				}
			}

			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 64, 32, "getFullName:return " + m_fullName);

			return m_fullName;
		}
		public virtual System.String getSchemaName()
		{
			// Resolves lazily so that a type created from a parent still reports its schema.
			if (!m_hasName)
				getFullName();

			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 64, 32, "getSchemaName:return " + m_schemaName);

			return m_schemaName;
		}
		public virtual System.String getSimpleName()
		{
			if (!m_hasName)
				getFullName();

			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 64, 32, "getSimpleName:return " + m_typeName);

			return m_typeName;
		}
		public virtual bool hasName()
		{
			return m_hasName;
		}


		public virtual OracleTypeADT getParent()
		{
			return m_parent;
		}
		public virtual void setParent(OracleTypeADT parent)
		{
			m_parent = parent;
		}


		public virtual int getOrder()
		{
			return m_idx;
		}
		public virtual void setOrder(int idx)
		{
			m_idx = idx;
		}


		public virtual oracle.jdbc.@internal.OracleConnection getConnection()
		{
			return m_conn;
		}

		public override void setConnection(oracle.jdbc.@internal.OracleConnection conn)
		{
			_setConnection(conn);
		}

		public virtual void _setConnection(oracle.jdbc.@internal.OracleConnection conn)
		{
			m_conn = conn;
		}

		/// <summary>
		/// Named types do not encode or decode values at this level. These overloads and linearize
		/// signal SQL error 23.
		/// </summary>
		public virtual Datum unlinearize(System.SByte[] data, long offset,
										  Datum otype, int struct_mode, Dictionary map_cache)
		{
			DBError.throwSqlException(23);
			return null;
		}

		public virtual Datum unlinearize(System.SByte[] ldata, long loffset,
										  Datum ltype, long ostart, int mode, int elements, Dictionary map_cache)
		{
			DBError.throwSqlException(23);
			return null;
		}


		public virtual System.SByte[] linearize(Datum ltype)
		{
			DBError.throwSqlException(23);
			return null;
		}

		public virtual TypeDescriptor getDescriptor()
		{
			return m_descriptor;
		}

		public virtual void setDescriptor(TypeDescriptor desc)
		{
			m_descriptor = desc;
		}

		public virtual int getTypeVersion()
		{
			// A fixed version of 1 for every named type here.
			return 1;
		}


		/* Serialization/Deserialization */


		private void writeObject(java.io.ObjectOutputStream stream)
		{
			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 256, 32, "OracleNamedType.writeObject()");

			try
			{
				// Calling getFullName makes an unresolved child type resolve through its parent
				// before it is written. A resulting SQLException is passed to
				// DBError.SQLToIOException, since the stream API deals in I/O errors.
				stream.writeUTF(getFullName());
			}
			catch (java.sql.SQLException sqlex)
			{
				DBError.SQLToIOException(sqlex);
			}
		}

		private void readObject(java.io.ObjectInputStream stream)
		{
			if (OracleLog.TRACE != false)
				OracleLog.print(this, 16, 256, 32, "OracleNamedType.readObject()");

			// Only the name comes back. The parent is cleared and m_idx is set to -1, so the
			// object no longer resolves through a parent. m_conn stays unset until setConnection
			// is called.
			m_fullName = stream.readUTF();
			initNames();
			m_hasName = true;
			m_parent = null;
			m_idx = -1;
		}
	}
}
