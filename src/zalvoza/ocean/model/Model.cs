// zalvoza.ocean.model.Model: a readable value that calls listeners when it changes.
using System;
using java.lang;

namespace zalvoza.ocean.model
{
	/// <summary>
	/// A value read with get; each Runnable added with addListener is run after the value changes.
	/// </summary>
	public abstract class Model
	{
		public abstract void addListener(Runnable r);

		public abstract System.Object get();
	}
}
