using System;

using java.lang;
using ocean.common;

namespace ocean.delegates
  {


	/// <summary>
	/// Delegate for <seealso cref="ArgProc"/> interface.
	/// </summary>
	public delegate void ArgProcHandler(Object o);
}
