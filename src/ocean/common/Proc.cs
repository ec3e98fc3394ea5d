using java.lang;
using ocean.common;

namespace ocean.common
  {
	/// <summary>
	/// Represents a piece of code to be run. This a function with no arguments
	/// that returns nothing.
	/// All possible arguments should be packed inside.
	/// </summary>
	public interface Proc
	{
		/// <summary>
		/// Takes no arguments, so any data it needs is held by the object.
		/// </summary>
		void run();
	}
}
