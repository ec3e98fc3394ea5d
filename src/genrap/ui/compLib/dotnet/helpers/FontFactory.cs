namespace genrap.ui.compLib.dotnet.helpers {
	using System;
	using System.Drawing;
	using ocean.common;
	/// <summary> Font factory, due to a .NET bug, unusual font sizes lead sometimes to exceptions</summary>
	public class FontFactory {
		public static Font createFont(string fontName, float size, FontStyle style, GraphicsUnit unit) {
			Font font = null;
			// Sizes below 1 are raised to 1 and reported rather than rejected.
			if (size < 1.0f) {
				Err.info("Font size less then 1.0");
				size = 1.0f;
			}
			// Up to MAX_TRY attempts are made; only ArithmeticException is retried, any other
			// exception passes straight out.
			for (int i = 0; font == null && i < MAX_TRY; i++) {
				// due to a .NET bug, it may happen that SystemFontMetrics becomes NaN
				// so we better try some times before failing ...
				try {
					font = new Font(fontName, size, style, unit);
				} catch (ArithmeticException e) {
					Err.info(e, ".NET bug workaround, SystemFontMetrics " + e.Message);
				}
			}
			// If every attempt failed, font is still null and this raises an error.
			Err.errN(font);
			return font;
		}
		public static Font createFont(string fontName, float size) {
			return createFont(fontName, size, FontStyle.Regular, GraphicsUnit.Point);
		}
		public static Font createFont(string fontName, float size, FontStyle style) {
			return createFont(fontName, size, style, GraphicsUnit.Point);
		}
		public static Font createFont(string fontName, float size, GraphicsUnit unit) {
			return createFont(fontName, size, FontStyle.Regular, unit);
		}
		private const int MAX_TRY = 4;
	}
}
