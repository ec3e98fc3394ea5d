using System;

using java.lang;
using ocean.models;

namespace ocean.delegates
  {


	/// <summary>
	/// Delegate for <seealso cref="Filter"/> interface.
	/// </summary>
	public delegate Object FilterHandler(Object o);
}
