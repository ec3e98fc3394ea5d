/*
 * Spreads resources that need closing across CloseJobs, each a stream drained by its own thread
 * from ThreadPool.startWaitable. post starts a new job while fewer than two exist, and otherwise
 * writes to the job with the fewest pending resources; close closes every job's stream and waits
 * on its thread. isReady, post and close share one lock.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using genrap.ui.host.@base.sqldriver.intf;
using java.util;
using zalvoza.ocean.common;
using ocean.common;
using WaitableProc = zalvoza.ocean.common.WaitableProc;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	public class CloseJobDispatcher
	{
		
		private readonly ocean.common.Monitor @lock;
		private readonly ocean.common.LinkedList list;
		private const int MaxJobsCount = 5;
		private const int MaxCloseJobsCount = 2;
		
		/// <summary>
		/// True while fewer than five jobs exist; otherwise true only if some job has fewer than
		/// two pending resources. The literals match MaxJobsCount and MaxCloseJobsCount.
		/// </summary>
		public virtual bool isReady()
		{
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				if (this.list.size() < 5)
				{
					return true;
				}
				{
					Iterator it = this.list.iterator();
					while (it.hasNext())
					{
						CloseJob cur = (CloseJob) it.next();
						Err.errN(cur);
						if (cur.getLength() < 2)
						{
							return true;
						}
					}
					return false;
				}
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		public virtual void  post(CloseableResource res)
		{
			CloseJobDispatcher self = this;
			CloseJob job;
			CloseableResourceStream stream;
			WaitableProc proc;
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				job = self.tryGetShortestJob();
				if (job == null)
				{
					stream = new CloseableResourceStream();
					proc = ThreadPool.startWaitable(new CloserThread(stream));
					job = new CloseJob(proc, stream);
					self.list.add((Object) job);
				}
				job.post(res);
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		/// <summary>
		/// Returns null while the list has fewer than two jobs, which makes post create one.
		/// Otherwise the strict &lt; keeps the earliest job on a tie: lengths [3, 1] pick the
		/// second job, [2, 2] the first.
		/// </summary>
		private CloseJob tryGetShortestJob()
		{
			int minLen = 9999999;
			CloseJob minJob = null;
			if (this.list.size() < 2)
			{
				return null;
			}
			{
				Iterator it = this.list.iterator();
				while (it.hasNext())
				{
					CloseJob cur = (CloseJob) it.next();
					Err.errN(cur);
					int len = cur.getLength();
					if (len < minLen)
					{
						minLen = len;
						minJob = cur;
					}
				}
				return minJob;
			}
		}
		
		/// <summary>
		/// Jobs are closed one after another under the lock, so a post during shutdown blocks until
		/// every closer thread has been waited on; the jobs stay in the list.
		/// </summary>
		public virtual void  close()
		{
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				{
					Iterator it = this.list.iterator();
					while (it.hasNext())
					{
						CloseJob cur = (CloseJob) it.next();
						Err.errN(cur);
						cur.close();
					}
				}
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		public CloseJobDispatcher()
		{
			this.@lock = new ocean.common.Monitor();
			this.list = new ocean.common.LinkedList();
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
