namespace genrap.pdfgenerator.resources
{
	/// <summary>
	/// Font names and resource file names used for PDF output; the file names are looked up as
	/// embedded resources beside this type's namespace.
	/// </summary>
	public class Config 
	{
		public const string TT_DEFAULT_FONT = "Arial";
		public const string T1_DEFAULT_FONT = "Helvetica";
		public const int SCALE_FACTOR = 1000;
		public const string FN_UNICODE_GLYPH_STANDARD = "aglfn13.txt";
		public const string FN_UNICODE_GLYPH_SYMBOL = "symbol.txt";
		public const string FN_UNICODE_GLYPH_ZAPF = "zdingbat.txt";
		public const string FN_AFM_COURIER = "Courier.afm.txt";
		public const string FN_AFM_COURIER_BOLD = "Courier-Bold.afm.txt";
		public const string FN_AFM_COURIER_BOLD_OBLIQUE = "Courier-BoldOblique.afm.txt";
		public const string FN_AFM_COURIER_OBLIQUE = "Courier-Oblique.afm.txt";
		public const string FN_AFM_HELVETICA = "Helvetica.afm.txt";
		public const string FN_AFM_HELVETICA_BOLD = "Helvetica-Bold.afm.txt";
		public const string FN_AFM_HELVETICA_BOLD_OBLIQUE = "Helvetica-BoldOblique.afm.txt";
		public const string FN_AFM_HELVETICA_OBLIQUE = "Helvetica-Oblique.afm.txt";
		public const string FN_AFM_SYMBOL = "Symbol.afm.txt";
		public const string FN_AFM_TIMES_BOLD = "Times-Bold.afm.txt";
		public const string FN_AFM_TIMES_BOLD_OBLIQUE = "Times-BoldItalic.afm.txt";
		public const string FN_AFM_TIMES_OBLIQUE = "Times-Italic.afm.txt";
		public const string FN_AFM_TIMES = "Times-Roman.afm.txt";
		public const string FN_AFM_ZAPFDINGBATS = "ZapfDingbats.afm.txt";
		/// <summary>
		/// The system's font folder (on Windows the Fonts folder), when the platform names one.
		/// SID_TABLE is declared without a value here, so it stays null unless assigned in code
		/// outside this class.
		/// </summary>
		public static readonly string[] TT_FONTS_COMMON_DIRS = getCommonFontDirs();
		public static readonly string[] SID_TABLE;
		public Config() 
		{
		}

		private static string[] getCommonFontDirs()
		{
			string dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts);
			if (string.IsNullOrEmpty(dir))
				return new string[0];
			return new string[] { dir };
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object __cloneResult = base.MemberwiseClone();
			
			return __cloneResult;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string __toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			
			return __toStringResult;
		}
	}
}
