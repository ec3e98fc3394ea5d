/*
 * Declares one parameterless dispose call; Model.addListener hands these out.
 */
using java.lang;
using ocean.common;

namespace ocean.common
  {
	public interface Disposable
	{
		void dispose();
	}
}
