/*
 * Declares a value source with a current value and Proc listeners, each registration returning a
 * Disposable.
 */
using System;

using java.lang;
using ocean.common;

namespace ocean.models
  {

	public interface Model
	{
		Disposable addListener(Proc proc);
		Object get();
	}
}
