/*
 * Describes a component that exposes its WinForms control, accepts bounds, and supplies a
 * preferred-size model.
 */
#region Imports

using System.Windows.Forms;
using genrap.ui.framework.types;
using ocean.models;

#endregion

namespace genrap.ui.framework
{
    public interface CompIntf
    {
		Control getNativeComp();
		void setBounds(Rect rect);
        ocean.models.Model getPreferredSizeModel();
    }
}
