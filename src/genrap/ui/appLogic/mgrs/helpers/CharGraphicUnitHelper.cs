namespace genrap.ui.appLogic.mgrs.helpers
{
	/// <summary>
	/// Shared widths, in characters, for the input fields of the designer's dialogs.
	/// </summary>
	public class CharGraphicUnitHelper
	{
		public static readonly genrap.ui.framework.types.CharGraphicUnit SMALL = genrap.ui.framework.types.CharGraphicUnit.create(20);
	}
}
