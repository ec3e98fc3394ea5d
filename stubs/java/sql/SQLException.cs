// J# runtime replacement (stand-in for vjslib): java.sql.SQLException and java.sql.SQLWarning (with their chains).

namespace java.sql
{
	public class SQLException : java.lang.Exception
	{
		private readonly string SQLState;
		private readonly int vendorCode;
		private SQLException next;

		public SQLException()
		{
		}

		public SQLException(string reason) : base(reason)
		{
		}

		public SQLException(string reason, string SQLState) : base(reason)
		{
			this.SQLState = SQLState;
		}

		public SQLException(string reason, string SQLState, int vendorCode) : base(reason)
		{
			this.SQLState = SQLState;
			this.vendorCode = vendorCode;
		}

		public virtual string getSQLState()
		{
			return SQLState;
		}

		public virtual int getErrorCode()
		{
			return vendorCode;
		}

		public virtual SQLException getNextException()
		{
			return next;
		}

		/// <summary>Adds ex at the end of the chain.</summary>
		public virtual void setNextException(SQLException ex)
		{
			lock (this)
			{
				SQLException theEnd = this;
				while (theEnd.next != null)
					theEnd = theEnd.next;
				theEnd.next = ex;
			}
		}
	}

	public class SQLWarning : SQLException
	{
		public SQLWarning()
		{
		}

		public SQLWarning(string reason) : base(reason)
		{
		}

		public SQLWarning(string reason, string SQLstate) : base(reason, SQLstate)
		{
		}

		public SQLWarning(string reason, string SQLstate, int vendorCode) : base(reason, SQLstate, vendorCode)
		{
		}

		public virtual SQLWarning getNextWarning()
		{
			SQLException ex = getNextException();
			if (ex == null)
				return null;
			SQLWarning w = ex as SQLWarning;
			if (w == null)
				throw new java.lang.Error("SQLWarning chain holds value that is not a SQLWarning");
			return w;
		}

		public virtual void setNextWarning(SQLWarning w)
		{
			setNextException(w);
		}
	}
}
