using java.lang;
using Object = object;
using System;
using System.Resources;
using ocean.common;
using ocean.fileaccess;
using ocean.models;
namespace ocean.common
{
	/// WaitableProc to Runnable, which is started in another
	/// thread, and has a method waitFor, which stops parent thread until running thread
	/// is completed, that is if method run was 
	/// executed.
	public class WaitableProc : Runnable
	{
		/// <summary>
		/// Closed once run ends, whether proc succeeds or throws, so waitFor returns in both cases.
		/// </summary>
		private readonly ClosableSem sem;
		
		private Runnable proc;
		
		public WaitableProc(Runnable proc)
		{
			this.sem = new ClosableSem();
			this.proc = proc;
		}
		
		public virtual void  run()
		{
			try
			{
				proc.run();
				// Drops the reference after success so the procedure can be collected while this
				// object is still held.
				proc = null;
			}
			finally
			{
				sem.close();
			}
		}
		
		/// <summary> Method suspend parent thread, until thread in which
		/// the proc method is executed is completed.
		/// </summary>
		public virtual void  waitFor()
		{
			sem.waitSem();
		}
	}
}
