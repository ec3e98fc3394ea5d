namespace genrap.ui.compLib.@base.comps.colorChooser.resources
{
	/*
	* Konfiguracja komponentu wyboru koloru.
	* */
	public class Config
	{
		// odleg³oœci od krawêdzi do jego wewnêtrznego obszaru i do obszaru paletki
		public const int COLOR_CHOOSER_BORDERSPACE = 10;

		// rozmiary kwadratu obszaru tla koloru z palety i kwadratu samego koloru
		public const int COLOR_CHOOSER_BGSQUARE = 16;
		/// <summary>
		/// Smaller than the 16-pixel background square, which leaves a 2-pixel margin around the
		/// colour on each side.
		/// </summary>
		public const int COLOR_CHOOSER_CSQUARE = 12;

		// szerokoœæ ³anuchów komponentu
		public const int COLOR_CHOOSER_LINEWIDTH = 1;
	} // class Config

} // package
