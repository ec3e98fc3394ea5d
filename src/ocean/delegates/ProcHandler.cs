using System;

using java.lang;
using ocean.common;

namespace ocean.delegates
  {


	/// <summary>
	/// Delegate for <seealso cref="Proc"/> interface.
	/// </summary>
	public delegate void ProcHandler();
}
