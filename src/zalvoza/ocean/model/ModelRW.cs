// zalvoza.ocean.model.ModelRW: a model that can also be set.
using System;

namespace zalvoza.ocean.model
{
	/// <summary>
	/// A Model whose value can be replaced with set.
	/// </summary>
	public abstract class ModelRW : Model, Settable
	{
		public abstract void set(Object value);
	}
}
