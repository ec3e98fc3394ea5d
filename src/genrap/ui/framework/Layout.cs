/*
 * Describes a layout strategy that computes child rectangles and a preferred size for an area.
 */
#region Imports

using genrap.ui.framework.types;

#endregion

namespace genrap.ui.framework
{
	public interface Layout
	{
		RectArray layout(LayoutDataComp ldata, Dim area);
		Dim getPrefSize(LayoutDataComp ldata, Dim area);
	}
}
