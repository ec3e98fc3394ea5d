using System;

using java.lang;

namespace ocean.reflect
  {


	/// <summary>
	/// Represent a method of Ocean MM. Enable invoking it.
	/// </summary>
	public interface OceanMethod
	{
			/// <returns> Method name. </returns>
		string getName();
			/// <summary>
			/// Invokes a method. </summary>
			/// <param name="o"> instance for a method </param>
			/// <param name="args"> arguments for a method. All arguments should be
			/// represented in Java language scheme. For instance you should not pass
			/// ImmInt.val(!), you should pass Integer instead. </param>
		void invoke(Object o, Object[] args);
	}
}
