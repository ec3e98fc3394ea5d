/*
 * Shows a modal system color dialog and turns its outcome into an RGBColorOption.
 */
using System.Windows.Forms;

using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.types;

namespace genrap.ui.compLib.dotnet.comps
{
	class ChooseColorsDialog
	{
		public static RGBColorOption show()
		{
			ColorDialog d = new ColorDialog();
			DialogResult r = d.ShowDialog();
			return convert(d, r);
		}

		private static RGBColorOption convert(ColorDialog colorDialog, DialogResult res)
		{
			// Any result other than OK, such as Cancel, yields createNone; alpha is dropped.
			if (res==DialogResult.OK) 
			{
				System.Drawing.Color color = colorDialog.Color;

				return RGBColorOption.createRgb(RGBColor.create(color.R, color.G, color.B));
			}

			return RGBColorOption.createNone();
		}
	}
}
