using java.lang;
using ocean.common;

namespace ocean.common
  {
	/// <summary>
	/// An object that enable executing other object functionality within given threats.
	/// Recomended for GUI programs when many threads are used and need to communicate
	/// with model that runs on separate threat.
	/// </summary>
	public interface ProcDispatcher
	{
		/// <summary>
		/// Make this dispatcher execute a given <code>run()</code> method within a threat belonging to him.
		/// Return before <code>proc.run()</code> could be executed.
		/// </summary>
	   void postProc(Proc proc);
	   /// <summary>
	   /// Stops the dispatcher; procs posted after this call are not meant to run.
	   /// </summary>
	   void dispose();
	}
}
