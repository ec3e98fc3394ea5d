/*
 * Describes a handle to a component: its disposal, its Comp, and a focus-transfer Proc.
 */
#region Imports

using ocean.common;

#endregion

namespace genrap.ui.framework
{
	public interface CompHandle
	{
		void dispose();
		Comp getComp();
        Proc getFocusTransfer();
	}
}
