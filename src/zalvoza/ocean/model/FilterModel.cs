// zalvoza.ocean.model.FilterModel: a model derived from another model's value.
using System;
using java.lang;

namespace zalvoza.ocean.model
{
	/// <summary>
	/// Shows a value computed from baseModel by get; listeners are registered on baseModel, so they
	/// run whenever the base value changes.
	/// </summary>
	public abstract class FilterModel : Model
	{
		protected readonly Model baseModel;

		public FilterModel(Model baseModel)
		{
			global::ocean.common.Err.errN(baseModel);
			this.baseModel = baseModel;
		}

		public override void addListener(Runnable r)
		{
			baseModel.addListener(r);
		}
	}
}
