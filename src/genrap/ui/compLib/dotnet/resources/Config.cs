/*
 * Holds fixed pixel sizes and margins for combo boxes, rulers, frames and toolbar buttons, plus
 * the toolbar button font.
 */
using System.Drawing;

namespace genrap.ui.compLib.dotnet.resources
{
	public class Config
	{		
		public const int COMBOBOX_MARGIN = 10;
		public const int RULER_BORDER = 3;
		public const int RULER_HANDLER_SIZE = 10;
		
		public static readonly Size FRAME_SIZE = new Size(720, 480);
		public static readonly Size FRAME_MINIMUM_SIZE = new Size(400, 350);

		/// <summary>
		/// These two are static but not const or readonly, so they can be reassigned at run time.
		/// </summary>
		public static int TOOLBUTTON_FONT_SIZE = 12;
		public static string TOOLBUTTON_FONT_NAME = "Arial";
		public const int TOOLBUTTON_LABEL_SPACE = 5;
		public Config()
		{
		}
	}
}
