/*
 * Thin wrapper that forwards bounds changes and preferred-size model requests to the CompIntf it
 * holds.
 */
using genrap.ui.framework.types;
using ocean.models;

namespace genrap.ui.framework
{
	public sealed class Comp
	{
		public readonly CompIntf icomp;

		public Comp(CompIntf icomp)
		{
			this.icomp = icomp;
		}

		public void setBounds(Rect rect)
		{
			icomp.setBounds(rect);
		}

		public Model getPreferredSizeModel()
		{
			return icomp.getPreferredSizeModel();
		}
	}
}
