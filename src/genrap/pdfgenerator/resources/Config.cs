/*
 * Holds constants for PDF output: default font names, a scale factor, resource file names for
 * glyph lists and AFM metrics, and two tables built once when the type is initialized.
 * TT_FONTS_COMMON_DIRS is computed by getCommonFontDirs, and TTFonts' static constructor reads it
 * before any font lookup. SID_TABLE comes from splitting one long literal on single spaces, so
 * each name stays one entry only while the literal has no doubled or trailing spaces.
 */
namespace genrap.pdfgenerator.resources
{
	/// <summary>
	/// Font names and resource file names used for PDF output; the file names are looked up as
	/// embedded resources beside this type's namespace.
	/// </summary>
	public class Config 
	{
		/// <summary>
		/// TTFonts.tryGetDefaultFont passes its own "Arial" literal, so changing this constant
		/// alone does not change that fallback.
		/// </summary>
		public const string TT_DEFAULT_FONT = "Arial";
		public const string T1_DEFAULT_FONT = "Helvetica";
		public const int SCALE_FACTOR = 1000;
		/// <summary>
		/// Glyph-list files are kept apart for the standard set, Symbol and ZapfDingbats; these are
		/// plain file names, and resolving them is left to the code that reads them.
		/// </summary>
		public const string FN_UNICODE_GLYPH_STANDARD = "aglfn13.txt";
		public const string FN_UNICODE_GLYPH_SYMBOL = "symbol.txt";
		public const string FN_UNICODE_GLYPH_ZAPF = "zdingbat.txt";
		/// <summary>
		/// Fourteen AFM file names, one per face: four each for Courier, Helvetica and Times, plus
		/// Symbol and ZapfDingbats. For Times, the OBLIQUE constants name the Italic files, and
		/// FN_AFM_TIMES names Times-Roman.
		/// </summary>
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
		/// The system's font folders: on Unix /usr/share/fonts and the folders under it, and the
		/// folder the platform names (on Windows the Fonts folder).
		/// </summary>
		public static readonly string[] TT_FONTS_COMMON_DIRS = getCommonFontDirs();
		/// <summary>
		/// The CFF standard strings (SID 0 to 390) as PostScript names: the glyph names the PostScript
		/// TrueType (Type 42) fonts give their glyphs, entry i + 1 for the i-th glyph of a charset.
		/// </summary>
		public static readonly string[] SID_TABLE = (
			"/.notdef /space /exclam /quotedbl /numbersign /dollar /percent /ampersand /quoteright /parenleft /parenright /asterisk /plus /comma /hyphen /period /slash " +
			"/zero /one /two /three /four /five /six /seven /eight /nine /colon /semicolon /less /equal /greater /question /at " +
			"/A /B /C /D /E /F /G /H /I /J /K /L /M /N /O /P /Q /R /S /T /U /V /W /X /Y /Z /bracketleft /backslash /bracketright /asciicircum /underscore /quoteleft " +
			"/a /b /c /d /e /f /g /h /i /j /k /l /m /n /o /p /q /r /s /t /u /v /w /x /y /z /braceleft /bar /braceright /asciitilde " +
			"/exclamdown /cent /sterling /fraction /yen /florin /section /currency /quotesingle /quotedblleft /guillemotleft /guilsinglleft /guilsinglright /fi /fl " +
			"/endash /dagger /daggerdbl /periodcentered /paragraph /bullet /quotesinglbase /quotedblbase /quotedblright /guillemotright /ellipsis /perthousand /questiondown " +
			"/grave /acute /circumflex /tilde /macron /breve /dotaccent /dieresis /ring /cedilla /hungarumlaut /ogonek /caron /emdash " +
			"/AE /ordfeminine /Lslash /Oslash /OE /ordmasculine /ae /dotlessi /lslash /oslash /oe /germandbls " +
			"/onesuperior /logicalnot /mu /trademark /Eth /onehalf /plusminus /Thorn /onequarter /divide /brokenbar /degree /thorn /threequarters /twosuperior /registered /minus /eth /multiply /threesuperior /copyright " +
			"/Aacute /Acircumflex /Adieresis /Agrave /Aring /Atilde /Ccedilla /Eacute /Ecircumflex /Edieresis /Egrave /Iacute /Icircumflex /Idieresis /Igrave /Ntilde /Oacute /Ocircumflex /Odieresis /Ograve /Otilde /Scaron /Uacute /Ucircumflex /Udieresis /Ugrave /Yacute /Ydieresis /Zcaron " +
			"/aacute /acircumflex /adieresis /agrave /aring /atilde /ccedilla /eacute /ecircumflex /edieresis /egrave /iacute /icircumflex /idieresis /igrave /ntilde /oacute /ocircumflex /odieresis /ograve /otilde /scaron /uacute /ucircumflex /udieresis /ugrave /yacute /ydieresis /zcaron " +
			"/exclamsmall /Hungarumlautsmall /dollaroldstyle /dollarsuperior /ampersandsmall /Acutesmall /parenleftsuperior /parenrightsuperior /twodotenleader /onedotenleader " +
			"/zerooldstyle /oneoldstyle /twooldstyle /threeoldstyle /fouroldstyle /fiveoldstyle /sixoldstyle /sevenoldstyle /eightoldstyle /nineoldstyle " +
			"/commasuperior /threequartersemdash /periodsuperior /questionsmall /asuperior /bsuperior /centsuperior /dsuperior /esuperior /isuperior /lsuperior /msuperior /nsuperior /osuperior /rsuperior /ssuperior /tsuperior " +
			"/ff /ffi /ffl /parenleftinferior /parenrightinferior /Circumflexsmall /hyphensuperior /Gravesmall " +
			"/Asmall /Bsmall /Csmall /Dsmall /Esmall /Fsmall /Gsmall /Hsmall /Ismall /Jsmall /Ksmall /Lsmall /Msmall /Nsmall /Osmall /Psmall /Qsmall /Rsmall /Ssmall /Tsmall /Usmall /Vsmall /Wsmall /Xsmall /Ysmall /Zsmall " +
			"/colonmonetary /onefitted /rupiah /Tildesmall /exclamdownsmall /centoldstyle /Lslashsmall /Scaronsmall /Zcaronsmall /Dieresissmall /Brevesmall /Caronsmall /Dotaccentsmall /Macronsmall " +
			"/figuredash /hypheninferior /Ogoneksmall /Ringsmall /Cedillasmall /questiondownsmall /oneeighth /threeeighths /fiveeighths /seveneighths /onethird /twothirds " +
			"/zerosuperior /foursuperior /fivesuperior /sixsuperior /sevensuperior /eightsuperior /ninesuperior " +
			"/zeroinferior /oneinferior /twoinferior /threeinferior /fourinferior /fiveinferior /sixinferior /seveninferior /eightinferior /nineinferior /centinferior /dollarinferior /periodinferior /commainferior " +
			"/Agravesmall /Aacutesmall /Acircumflexsmall /Atildesmall /Adieresissmall /Aringsmall /AEsmall /Ccedillasmall /Egravesmall /Eacutesmall /Ecircumflexsmall /Edieresissmall /Igravesmall /Iacutesmall /Icircumflexsmall /Idieresissmall " +
			"/Ethsmall /Ntildesmall /Ogravesmall /Oacutesmall /Ocircumflexsmall /Otildesmall /Odieresissmall /OEsmall /Oslashsmall /Ugravesmall /Uacutesmall /Ucircumflexsmall /Udieresissmall /Yacutesmall /Thornsmall /Ydieresissmall " +
			"/001.000 /001.001 /001.002 /001.003 /Black /Bold /Book /Light /Medium /Regular /Roman /Semibold").Split(' ');
		/// <summary>
		/// Carries no state; every other member is const or static.
		/// </summary>
		public Config() 
		{
		}

		/// <summary>
		/// Runs once, while TT_FONTS_COMMON_DIRS is initialized, so fonts in folders created later
		/// are not picked up. TTFonts lists each folder without recursing, which is why subfolders
		/// are enumerated here.
		/// </summary>
		private static string[] getCommonFontDirs()
		{
			// Order is /usr/share/fonts, then all its subfolders at any depth, then the platform
			// folder. Because a later font entry replaces an earlier one in TTFonts, a font in the
			// platform folder wins over one of the same family and style under /usr/share/fonts.
			System.Collections.Generic.List<string> dirs = new System.Collections.Generic.List<string>();
			if (System.IO.Directory.Exists("/usr/share/fonts"))
			{
				dirs.Add("/usr/share/fonts");
				// AllDirectories walks every level: with /usr/share/fonts/truetype/dejavu present,
				// both truetype and truetype/dejavu are added.
				dirs.AddRange(System.IO.Directory.GetDirectories("/usr/share/fonts", "*", System.IO.SearchOption.AllDirectories));
			}
			// On a platform with no such folder this returns an empty string, which the check
			// below leaves out; on a Windows machine without /usr/share/fonts, the Fonts folder is
			// then the only entry.
			string dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts);
			if (!string.IsNullOrEmpty(dir))
				dirs.Add(dir);
			return dirs.ToArray();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone is called on this and its result is discarded; the copy actually
			// returned comes from the next line.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// This calls System.Object's MemberwiseClone, a shallow copy; the public method of the
			// same name hides it rather than overriding it.
			object __cloneResult = base.MemberwiseClone();
			
			return __cloneResult;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			// The text is whatever ObjectImpl.jloToString gives for this instance; Config adds no
			// fields of its own to it.
			string __toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			
			return __toStringResult;
		}
	}
}
