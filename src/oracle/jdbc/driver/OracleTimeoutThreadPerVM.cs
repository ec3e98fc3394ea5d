/*
 * Arms a per-statement deadline and relies on one polling thread, shared by every instance, to
 * cancel the statement once that deadline has passed. Each instance registers with the poller when
 * constructed and must call close to deregister. interruptAfter at long.MaxValue means disarmed.
 * setTimeout arms it, and cancelTimeout or a successful cancel disarms it, all under the
 * instance's monitor.
 */
using System;
using System.Runtime.CompilerServices;
using java.sql;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.driver
{
	[JavaFlags(32)]
	internal class OracleTimeoutThreadPerVM : OracleTimeout
	{
		/// <summary>
		/// Created once in the static constructor; a failure there surfaces as
		/// ExceptionInInitializerError.
		/// </summary>
		private static readonly OracleTimeoutPollingThread watchdog;

		private OracleStatement statement;

		private long interruptAfter;

		private string name;

		[JavaFlags(0)]
		internal OracleTimeoutThreadPerVM(string newName)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutThreadPerVM(" + newName + ")");
			}
			name = newName;
			interruptAfter = long.MaxValue;
			watchdog.addTimeout(this);
		}

		[JavaFlags(0)]
		internal override void close()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutThreadPerVM.close<" + name + ">()");
			}
			watchdog.removeTimeout(this);
		}

		[JavaFlags(32)]
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal override void setTimeout(long timeoutMillis, OracleStatement stmt)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutThreadPerVM.setTimeout<" + name + ">(" + timeoutMillis + ", " + stmt + ")");
			}
			// Only one armed timeout at a time: arming again before cancelTimeout or an interrupt
			// raises SQL error 131.
			if (interruptAfter != long.MaxValue)
			{
				DBError.throwSqlException(131);
			}
			statement = stmt;
			// Example: a 5000 ms timeout set at time T arms the deadline T+5000. The statement is
			// cancelled on the first poll after that, so it can be up to one poll interval late.
			interruptAfter = java.lang.System.currentTimeMillis() + timeoutMillis;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal override void cancelTimeout()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutThreadPerVM.cancelTimeout<" + name + ">()");
			}
			statement = null;
			interruptAfter = long.MaxValue;
		}

		[JavaFlags(0)]
		internal virtual void interruptIfAppropriate(long now)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutThreadPerVM.interruptIfAppropriate<" + name + ">(" + now + ")");
			}
			// The unsynchronized pre-check keeps the common not-yet-due case cheap. The recheck
			// under the lock catches a cancelTimeout or setTimeout that ran in between.
			if (now > interruptAfter)
			{
				lock (this)
				{
					if (now > interruptAfter)
					{
						try
						{
							if (OracleLog.TRACE)
							{
								OracleLog.print(this, 1, 16, 16, "OracleTimeoutThreadPerVM.interruptIfAppropriate<" + name + ">:INTERRUPTING");
							}
							// The reset follows cancel inside the try, so if cancel throws, the
							// deadline stays armed and the next poll tries again. The exception is
							// printed and not passed to the poller.
							statement.cancel();
							statement = null;
							interruptAfter = long.MaxValue;
						}
						catch (SQLException ex)
						{
							ex.printStackTrace();
						}
					}
				}
			}
		}

		[JavaFlags(8)]
		static OracleTimeoutThreadPerVM()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			try
			{
				watchdog = new OracleTimeoutPollingThread();
			}
			catch (System.Exception ex)
			{
				java.lang.ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(ex));
			}
		}
	}
}
