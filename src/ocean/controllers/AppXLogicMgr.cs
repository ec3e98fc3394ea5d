// ocean.controllers.AppXLogicMgr: the common base class of the application's logic managers (ConfigDialog derives from it).
using System;

namespace ocean.controllers
{
	/// <summary>
	/// Base of a manager of the application logic; it adds no state of its own, its subclasses hold
	/// the models and procs they work on.
	/// </summary>
	public abstract class AppXLogicMgr
	{
	}
}
