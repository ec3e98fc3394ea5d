/*
 * Guards one JDBC statement, plain or prepared, so that at most one execution runs at a time and a
 * cancel request can come from another thread. Two flags, guarded by a monitor, record whether the
 * statement is running and whether it was cancelled. Each execute method first calls goRunning,
 * which refuses new work once the statement is cancelled, and clears the running flag in a finally
 * block through stopRunning. cancel marks the object cancelled and, only if an execution is in
 * progress, waits and then cancels the underlying statement. Instances come from the two factory
 * methods, one per statement kind.
 */
using ocean.common;
using java.lang;
using java.sql;
namespace genrap.ui.host.@base.sqldriver.jdbc.common
{
	public class AtomicStatement
	{
		readonly Monitor @lock;
		/// <summary>
		/// Milliseconds, as Thread.sleep takes them, that cancel waits before cancelling a running
		/// statement.
		/// </summary>
		const long CANCEL_SLEEP = 1000;
		const string CANCELLED_MESSAGE = "Command cancelled.";
		const string EMPTY_RESULTSET_MESSAGE = "Empty resultset.";
		/// <summary>
		/// Once set, cancelled is never cleared, so every later execute call fails with
		/// CANCELLED_MESSAGE.
		/// </summary>
		bool cancelled;
		bool running;
		readonly Statement stmtOrNull;
		readonly PreparedStatement pStmtOrNull;
		private AtomicStatement(Statement stmtOrNull, PreparedStatement pStmtOrNull)
		{
			@lock = new Monitor();
			cancelled = false;
			running = false;
			// Exactly one of the two statements must be given; both null or both non-null throws.
			if (((object)stmtOrNull == null))
			{
				if (((object)pStmtOrNull == null))
				{
					throw Err.err();
				}
			}
			else
			{
				if (((object)pStmtOrNull != null))
				{
					throw Err.err();
				}
			}
			this.stmtOrNull = stmtOrNull;
			this.pStmtOrNull = pStmtOrNull;
		}

		public virtual void cancel()
		{
			lock (@lock)
			{
				if (cancelled)
				{
					return;
				}
				cancelled = true;
				// If nothing is running, setting the flag is enough: the next goRunning sees it
				// and refuses to start.
				if (!running)
				{
					return;
				}
			}
			try
			{
				// The wait and the driver cancel happen outside the lock, so stopRunning can still
				// take the lock meanwhile; an interrupt only ends the wait early.
				Thread.sleep(CANCEL_SLEEP);
			}
			catch (InterruptedException)
			{
			}
			doCancel();
		}

		void doCancel()
		{
			var stmtOrNull = tryGetStatement();
			if (((object)stmtOrNull == null))
			{
				throw Err.err();
			}
			stmtOrNull.cancel();
		}

		public virtual void close()
		{
			var stmtOrNull = tryGetStatement();
			if (((object)stmtOrNull == null))
			{
				throw Err.err();
			}
			try
			{
				stmtOrNull.close();
			}
			catch (SQLException e)
			{
				Err.info(e);
			}
		}

		/// <summary>
		/// Returns whichever statement this instance wraps; a PreparedStatement is also a
		/// Statement, so cancel and close work for both kinds.
		/// </summary>
		Statement tryGetStatement()
		{
			return ((object)this.stmtOrNull == null ? this.pStmtOrNull : this.stmtOrNull);
		}

		/// <summary>
		/// Needs the plain-statement form; an instance built around a prepared statement gets
		/// Err.err() here.
		/// </summary>
		public virtual bool execute(string query)
		{
			if (!goRunning())
			{
				throw new SQLException(CANCELLED_MESSAGE);
			}
			{
				var stmtOrNull = this.stmtOrNull;
				if (((object)stmtOrNull == null))
				{
					throw Err.err();
				}
				try
				{
					return stmtOrNull.execute(query);
				}
				finally
				{
					stopRunning();
				}
			}
		}

		public virtual ResultSet executeQuery(string query)
		{
			if (!goRunning())
			{
				throw new SQLException(CANCELLED_MESSAGE);
			}
			{
				var stmtOrNull = this.stmtOrNull;
				if (((object)stmtOrNull == null))
				{
					throw Err.err();
				}
				try
				{
					var rs = stmtOrNull.executeQuery(query);
					// A null result set becomes an SQLException, so callers never receive null.
					if (((object)rs == null))
					{
						throw new SQLException(EMPTY_RESULTSET_MESSAGE);
					}
					return rs;
				}
				finally
				{
					stopRunning();
				}
			}
		}

		/// <summary>
		/// Runs the prepared form, whose parameters must already be bound.
		/// </summary>
		public virtual ResultSet executeQuery()
		{
			if (!goRunning())
			{
				throw new SQLException(CANCELLED_MESSAGE);
			}
			{
				var stmtOrNull = this.pStmtOrNull;
				if (((object)stmtOrNull == null))
				{
					throw Err.err();
				}
				try
				{
					var rs = stmtOrNull.executeQuery();
					if (((object)rs == null))
					{
						throw new SQLException(EMPTY_RESULTSET_MESSAGE);
					}
					return rs;
				}
				finally
				{
					stopRunning();
				}
			}
		}

		/// <summary>
		/// Starting a second execution while one is running throws; a cancelled statement returns
		/// false, so the caller raises CANCELLED_MESSAGE.
		/// </summary>
		bool goRunning()
		{
			lock (@lock)
			{
				if (running)
				{
					throw Err.err();
				}
				if (cancelled)
				{
					return false;
				}
				running = true;
				return true;
			}
		}

		/// <summary>
		/// Must pair with a successful goRunning; it throws if nothing is marked running.
		/// </summary>
		void stopRunning()
		{
			lock (@lock)
			{
				if (!running)
				{
					throw Err.err();
				}
				running = false;
			}
		}

		public static AtomicStatement createStatement(Statement stmt)
		{
			return new AtomicStatement(stmt, null);
		}

		public static AtomicStatement createPreparedStatement(PreparedStatement stmt)
		{
			return new AtomicStatement(null, stmt);
		}
	}
}
