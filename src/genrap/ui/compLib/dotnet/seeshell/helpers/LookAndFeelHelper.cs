/*
 * Reads WinForms system fonts, colors and metrics and converts them to seeshell types for the tree
 * and its look settings. The three font methods build the same SSFont from Control.DefaultFont and
 * the window text color. The color methods combine a system color with an alpha chosen by the
 * caller.
 */
using seeshell.types;

namespace genrap.ui.compLib.dotnet.seeshell.helpers
{
	public class LookAndFeelHelper
	{
		/// <summary>
		/// The size is truncated to an integer and then raised to at least 8: 8.25 gives 8, 9.75
		/// gives 9 and 7.5 gives 8.
		/// </summary>
		public static SSFont getSystemTreeFont()
		{
			System.Drawing.Font defaultFont = System.Windows.Forms.Control.DefaultFont;
			int size = (int)defaultFont.Size;
			if (size < 8)
			{
				size = 8;
			}
			System.Drawing.Color windowText = System.Drawing.SystemColors.WindowText;
			return SSFont.create(defaultFont.Bold, defaultFont.Italic, defaultFont.Name, size, 1, RGBColor.create((int)windowText.R, (int)windowText.G, (int)windowText.B));
		}

		public static SSFont getSystemTextBoxFont()
		{
			System.Drawing.Font defaultFont = System.Windows.Forms.Control.DefaultFont;
			int size = (int)defaultFont.Size;
			if (size < 8)
			{
				size = 8;
			}
			System.Drawing.Color windowText = System.Drawing.SystemColors.WindowText;
			return SSFont.create(defaultFont.Bold, defaultFont.Italic, defaultFont.Name, size, 1, RGBColor.create((int)windowText.R, (int)windowText.G, (int)windowText.B));
		}

		public static SSFont getSystemListBoxFont()
		{
			System.Drawing.Font defaultFont = System.Windows.Forms.Control.DefaultFont;
			int size = (int)defaultFont.Size;
			if (size < 8)
			{
				size = 8;
			}
			System.Drawing.Color windowText = System.Drawing.SystemColors.WindowText;
			return SSFont.create(defaultFont.Bold, defaultFont.Italic, defaultFont.Name, size, 1, RGBColor.create((int)windowText.R, (int)windowText.G, (int)windowText.B));
		}

		/// <summary>
		/// Color.FromArgb keeps the system color's red, green and blue and replaces only alpha. An
		/// alpha outside 0 to 255 throws ArgumentException.
		/// </summary>
		public static RGBAColor getSystemHighlightColor(int alpha)
		{
			System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(alpha, System.Drawing.SystemColors.Highlight);
			return RGBAColor.create((int)highlightColor.R, (int)highlightColor.G, (int)highlightColor.B, (int)highlightColor.A);
		}

		public static RGBAColor getSystemHighlightTextColor(int alpha)
		{
			System.Drawing.Color highlightTextColor = System.Drawing.Color.FromArgb(alpha, System.Drawing.SystemColors.HighlightText);
			return RGBAColor.create((int)highlightTextColor.R, (int)highlightTextColor.G, (int)highlightTextColor.B, (int)highlightTextColor.A);
		}

		public static RGBAColor getSystemGrayTextColor(int alpha)
		{
			System.Drawing.Color grayTextColor = System.Drawing.Color.FromArgb(alpha, System.Drawing.SystemColors.GrayText);
			return RGBAColor.create((int)grayTextColor.R, (int)grayTextColor.G, (int)grayTextColor.B, (int)grayTextColor.A);
		}

		public static RGBAColor getSystemBackgroundColor(int alpha)
		{
			System.Drawing.Color backgroundColor = System.Drawing.Color.FromArgb(alpha, System.Drawing.SystemColors.Window);
			return RGBAColor.create((int)backgroundColor.R, (int)backgroundColor.G, (int)backgroundColor.B, (int)backgroundColor.A);
		}

		public static RGBAColor getSystemActiveBorderColor(int alpha)
		{
			System.Drawing.Color activeBorderColor = System.Drawing.Color.FromArgb(alpha, System.Drawing.SystemColors.ActiveBorder);
			return RGBAColor.create((int)activeBorderColor.R, (int)activeBorderColor.G, (int)activeBorderColor.B, (int)activeBorderColor.A);
		}

		/// <summary>
		/// The system vertical scroll bar width; TreeManager uses it as the thickness of both of
		/// its bars.
		/// </summary>
		public static int getScrollBarWidth()
		{
			return System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>
		/// TreeManager's doLayout insets the tree and scroll bars by this thickness, and
		/// BORDER_COLOR is the opaque active border color that MyPanel paints its frame with.
		/// </summary>
		public static readonly int BORDER_THICKNESS = 1;
		public static readonly System.Drawing.Color BORDER_COLOR = System.Drawing.Color.FromArgb(255, System.Drawing.SystemColors.ActiveBorder);
	}
}
