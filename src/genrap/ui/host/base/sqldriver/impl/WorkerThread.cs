/*
 * Runs SQL commands on pool threads: post starts a runnable that reads WorkerCmds from a CmdStream
 * until a read returns null, hands each command to the processor by its kind, and writes the
 * outcome into ResultMgr under the command's id. Every processor call goes through a safe overload
 * that turns a thrown exception into an error result of the same type, so an exception from the
 * processor still produces a result for the command's id.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.types;
using genrap.odl_sql.sql.types;
using java.lang;
using zalvoza.ocean.common;
using ocean.common;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	public class WorkerThread
	{
		[JavaFlags(58)]
		[JavaInterfaces("1;java/lang/Runnable;")]
		private sealed class WorkerThreadRunnable : java.lang.Runnable
		{
			private readonly CmdStream stream;
			private readonly ResultMgr resMgr;
			private readonly WorkerThreadCmdProcessor processor;
			
			public WorkerThreadRunnable(CmdStream stream, ResultMgr resMgr, WorkerThreadCmdProcessor processor)
			{
				this.stream = stream;
				this.resMgr = resMgr;
				this.processor = processor;
			}
			
			/// <summary>
			/// One command is handled at a time, so results for a stream are put in the order its
			/// commands were read.
			/// </summary>
			public void  run()
			{
				while (true)
				{
					WorkerCmd cmd = (WorkerCmd) this.stream.tryRead();
					if (cmd == null)
					{
						break;
					}
					int id = cmd.getId();
					WorkerCmdKind kind = cmd.getKind();
					// Each as* call selects the safe overload by its static type, so the error
					// value matches the expected result type.
					if (kind.isQuery())
					{
						this.resMgr.put(id, WorkerThread.safe(this.processor, kind.asQuery()));
					}
					else if (kind.isConnect())
					{
						this.resMgr.put(id, WorkerThread.safe(this.processor, kind.asConnect()));
					}
					else if (kind.isProc())
					{
						this.resMgr.put(id, WorkerThread.safe(this.processor, kind.asProc()));
					}
					else if (kind.isMetadata())
					{
						this.resMgr.put(id, WorkerThread.safe(this.processor, kind.asMetadata()));
					}
					else
					{
						// An unrecognised kind throws out of run, which ends this worker and
						// leaves no result for that id or for any later command on the stream.
						throw Err.errM(kind);
					}
				}
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public System.Object MemberwiseClone()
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
		
		public static void  post(WorkerThreadCmdProcessor processor, CmdStream stream, ResultMgr resMgr)
		{
			ThreadPool.start(new WorkerThreadRunnable(stream, resMgr, processor));
		}
		
		/// <summary>
		/// Any System.Exception from the processor is wrapped as a Throwable, logged through
		/// Err.info and replaced by SQLQueryResult.createConnectionError(); the other overloads
		/// follow the same pattern.
		/// </summary>
		private static SQLQueryResult safe(WorkerThreadCmdProcessor processor, WorkerQueryCmd cmd)
		{
			Throwable e;
			try
			{
				return processor.process(cmd);
			}
			catch (System.Exception ex)
			{
				e = ThrowableWrapper.wrapThrowable(ex);
				Err.info(e);
				return SQLQueryResult.createConnectionError();
			}
		}
		
		private static SQLMetadataQueryResult safe(WorkerThreadCmdProcessor processor, WorkerMetadataCmd cmd)
		{
			Throwable e;
			try
			{
				return processor.process(cmd);
			}
			catch (System.Exception ex)
			{
				e = ThrowableWrapper.wrapThrowable(ex);
				Err.info(e);
				return SQLMetadataQueryResult.createConnectionError();
			}
		}
		
		private static SQLProcQueryResult safe(WorkerThreadCmdProcessor processor, WorkerProcCmd cmd)
		{
			Throwable e;
			try
			{
				return processor.process(cmd);
			}
			catch (System.Exception ex)
			{
				e = ThrowableWrapper.wrapThrowable(ex);
				Err.info(e);
				return SQLProcQueryResult.createConnectionError();
			}
		}
		
		/// <summary>
		/// Unlike the other overloads, this error result carries the exception's localized message.
		/// </summary>
		private static ConnectErrorDesc safe(WorkerThreadCmdProcessor processor, WorkerConnectCmd cmd)
		{
			Throwable e;
			try
			{
				return processor.process(cmd);
			}
			catch (System.Exception ex)
			{
				e = ThrowableWrapper.wrapThrowable(ex);
				Err.info(e);
				return ConnectErrorDesc.createError(WorkerThread.getMsg(e));
			}
		}
		
		/// <summary>
		/// Maps a null localized message to the empty string so createError never receives null.
		/// </summary>
		private static System.String getMsg(Throwable e)
		{
			System.String tmp = e.getLocalizedMessage();
			return (tmp == null?"":tmp);
		}
		
		public WorkerThread()
		{
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
