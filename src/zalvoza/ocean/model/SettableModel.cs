/*
 * Reads and listener registration go to the wrapped model, while set hands the value only to the
 * settable, so the two halves are joined only by whatever links them outside this class.
 */
using System;
using java.lang;

namespace zalvoza.ocean.model
{
	public class SettableModel : ModelRW
	{
		private Model model;
		private Settable settable;

		public SettableModel(Model model, Settable settable)
		{
			this.model = model;
			this.settable = settable;
		}

		public override void addListener(Runnable r)
		{
			model.addListener(r);	
		}

		public override Object get()
		{
			return model.get();
		}

		public override void set(Object value)
		{
			settable.set(value);
		}
	}
}
