using System;

using java.lang;

namespace ocean.common
  {


	/// <summary>
	/// ArgProc is just like <seealso cref="Proc"/>, but enables passing some additional
	/// arguments to the <code>run</code> method.
	/// </summary>
	public interface ArgProc
	{
		void run(Object param);
	}
}
