/*
 * Outcome of a connection attempt: either an open JDBC Connection or a ConnectErrorDesc, built
 * through createConnection or createError.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using genrap.ui.host.@base.sqldriver.jdbc.@base;
using genrap.ui.host.@base.sqldriver.types;
using java.lang;
using java.sql;
using java.util;
using zalvoza.ocean.common;
using ocean.common;

namespace genrap.ui.host.@base.sqldriver.jdbc.@base
{
	
	public class ConnectResult
	{
		
		private readonly Connection connOrNull;
		private readonly ConnectErrorDesc err;
		
		public ConnectResult(Connection connOrNull, ConnectErrorDesc err)
		{
			this.connOrNull = connOrNull;
			this.err = err;
		}
		
		/// <summary>
		/// Decided only by connOrNull; err is not consulted, so isError always returns the opposite
		/// of isConnection.
		/// </summary>
		public virtual bool isConnection()
		{
			int flag;
			if (this.connOrNull == null)
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			return (flag) != 0?true:false;
		}
		
		public virtual bool isError()
		{
			int flag;
			if (this.connOrNull != null)
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			return (flag) != 0?true:false;
		}
		
		/// <summary>
		/// Error results hold a null connection here; the value passes through Err.errN before it
		/// is returned.
		/// </summary>
		public virtual Connection getConnection()
		{
			Connection conn = this.connOrNull;
			Err.errN(conn);
			return conn;
		}
		
		public virtual ConnectErrorDesc getError()
		{
			return this.err;
		}
		
		/// <summary>
		/// Pairs the connection with ConnectErrorDesc.createOk(), so getError returns an ok
		/// descriptor, not null, for a successful result.
		/// </summary>
		public static ConnectResult createConnection(Connection conn)
		{
			return new ConnectResult(conn, ConnectErrorDesc.createOk());
		}
		
		/// <summary>
		/// Leaves the connection null, which is what makes isError true.
		/// </summary>
		public static ConnectResult createError(ConnectErrorDesc err)
		{
			return new ConnectResult(null, err);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString((System.Object) this);
		}
	}
}
