/*
 * Keeps a process-wide map from font entries (family name, bold, italic) to parsed TrueType cores,
 * filled by scanning font folders for .ttf files, and a per-instance map of TTFont objects created
 * on demand. The static constructor scans the common folders; the constructor taking paths scans
 * them again together with the caller's folders, adding to the same shared map. tryGetFont turns a
 * core into a TTFont numbered by the instance's RefNumberGenerator and caches it, and write emits
 * every font this instance has handed out. The shared map is guarded by locking on itself and the
 * instance map by @lock, which is taken first when both are needed.
 */
using System;
using java.io;
using System.Collections;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.fonts
{
	public class TTFonts
	{
		/// <summary>
		/// The system's font folders are read once, before any lookup, so every export finds the
		/// system's TrueType fonts whether or not it names font folders of its own.
		/// </summary>
		static TTFonts()
		{
			readFontCores(genrap.pdfgenerator.resources.Config.TT_FONTS_COMMON_DIRS);
		}
		public TTFonts(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen)
			: base()
		{
			InitializeFields();
			this.refNumGen = refNumGen;
		}
		/// <summary>
		/// Builds one array with the common folders first and the caller's folders after: 2 common
		/// folders and 1 given folder fill indices 0–1 and then 2. A family found in a later folder
		/// replaces an earlier value stored under an equal key.
		/// </summary>
		public TTFonts(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, System.String[] ttfPaths)
			: base()
		{
			InitializeFields();
			this.refNumGen = refNumGen;
			int commonDirsCount = genrap.pdfgenerator.resources.Config.TT_FONTS_COMMON_DIRS.Length;
			int argDirsCount = ttfPaths.Length;
			System.String[] dirs = new System.String[commonDirsCount + argDirsCount];
			for (int i = 0;
			(i < commonDirsCount) ;
			i++)
			{
				dirs[i] = genrap.pdfgenerator.resources.Config.TT_FONTS_COMMON_DIRS[i];
			}
			for (int i = commonDirsCount;
			(i < commonDirsCount + argDirsCount) ;
			i++)
			{
				dirs[i] = ttfPaths[i - commonDirsCount];
			}
			genrap.pdfgenerator.fonts.TTFonts.readFontCores(dirs);
		}
		public static void  readFontCores(System.String[] dirs)
		{
			for (int i = 0; (i < dirs.Length) ; i++)
			{
				readFontCores(dirs[i]);
			}
		}
		/// <summary>
		/// A path that does not exist or is not a folder is ignored; only the names listed directly
		/// in the folder are examined.
		/// </summary>
		public static void  readFontCores(System.String dir)
		{
			File dirFile = new File(dir);
			if (!dirFile.exists() || !dirFile.isDirectory())
			{
				return ;
			}
			addTtfFiles(dir, dirFile.list());
		}
		/// <summary>
		/// Matches the .ttf extension case-insensitively, so Arial.TTF is accepted; a file for
		/// which TTFontCore.tryCreate returns null is skipped.
		/// </summary>
		private static void  addTtfFiles(System.String dir, System.String[] filesOrNull)
		{
			if (filesOrNull == null)
			{
				return ;
			}
			for (int i = 0; (i < filesOrNull.Length) ; i++)
			{
				File file = new File(dir, filesOrNull[i]);
				System.String filePath = file.getPath();
				if (filePath != null && filePath.ToLower().EndsWith(".ttf"))
				{
					TTFontCore core = TTFontCore.tryCreate(filePath);
					if (core != null)
					{
						addFontEntries(core.getFontNames(), core);
					}
				}
			}
		}
		/// <summary>
		/// Registers one key per family-name variant, each carrying the core's bold and italic
		/// flags and all pointing at the same core. A core with family names in three languages
		/// adds three keys.
		/// </summary>
		private static void  addFontEntries(genrap.pdfgenerator.fonts.TTFontReader.FontNames names, genrap.pdfgenerator.fonts.TTFontCore core)
		{
			bool isBold = core.isBold();
			bool isItalic = core.isItalic();
			for (int i = 0;
			(i < names.famName.Length) ;
			i++)
			{
				genrap.pdfgenerator.utils.FontEntry fe = new genrap.pdfgenerator.utils.FontEntry(names.famName[i].name, isBold, isItalic);
				lock (genrap.pdfgenerator.fonts.TTFonts.fontCores)
				{
					genrap.pdfgenerator.fonts.TTFonts.fontCores.put(fe, core);
				}
			}
		}
		/// <summary>
		/// Looks in this instance's cache first, then in the shared map. A missing core or a failed
		/// TTFont.tryCreate returns null without caching, so a later call tries again. A created
		/// font is cached under fe, so repeated requests return the same object and it is written
		/// only once.
		/// </summary>
		public virtual genrap.pdfgenerator.fonts.Font tryGetFont(genrap.pdfgenerator.utils.FontEntry fe)
		{
			lock (@lock)
			{
				genrap.pdfgenerator.fonts.TTFont font = (genrap.pdfgenerator.fonts.TTFont) fonts.get(fe);
				if (font != null)
				{
					return (genrap.pdfgenerator.fonts.Font)font;
				}
				genrap.pdfgenerator.fonts.TTFontCore core;
				lock (fontCores)
				{
					core = (genrap.pdfgenerator.fonts.TTFontCore) fontCores.get(fe);
				}
				if (core == null)
				{
					return null;
				}
				font = genrap.pdfgenerator.fonts.TTFont.tryCreate(fe.name, refNumGen, core);
				if (font == null)
				{
					return null;
				}
				fonts.put(fe, font);
				return (genrap.pdfgenerator.fonts.Font)font;
			}
		}
		/// <summary>
		/// Looks up the Arial family with the requested style and returns null when the scanned
		/// folders held no such core.
		/// </summary>
		public virtual genrap.pdfgenerator.fonts.Font tryGetDefaultFont(bool isBold, bool isItalic)
		{
			genrap.pdfgenerator.utils.FontEntry fe = new genrap.pdfgenerator.utils.FontEntry("Arial", isBold, isItalic);
			genrap.pdfgenerator.fonts.Font font = tryGetFont(fe);
			return (genrap.pdfgenerator.fonts.Font) font;
		}
		/// <summary>
		/// Writes each cached font in HashMap iteration order and flattens the references each one
		/// returns into a single array.
		/// </summary>
		public virtual genrap.pdfgenerator.references.FontReference[] write(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull)
		{
			lock (@lock)
			{
				java.util.ArrayList refs = new java.util.ArrayList();
				java.util.Iterator fontIter = fonts.values().iterator();
				for (; fontIter.hasNext();
)
				{
					genrap.pdfgenerator.fonts.TTFont font = (genrap.pdfgenerator.fonts.TTFont) fontIter.next();
					genrap.pdfgenerator.references.FontReference[] fontRefs = font.write(writer, encrOrNull);
					for (int i = 0;
					(i < fontRefs.Length) ;
					i++)
					{
						refs.add(fontRefs[i]);
					}
				}
				return (genrap.pdfgenerator.references.FontReference[]) refs.toArray(new genrap.pdfgenerator.references.FontReference[refs.size()]);
			}
		}
		/// <summary>
		/// The shared map stays locked while FontEntriesNames.getNames walks it, with the getter
		/// choosing one name per core.
		/// </summary>
		public virtual System.String[] getFontFamNames()
		{
			java.util.HashMap tableOfEntries = genrap.pdfgenerator.fonts.TTFonts.fontCores;
			global::genrap.pdfgenerator.utils.FontNameGetter getter = new genrap.pdfgenerator.fonts.TTFonts.FontNameGetterAnonymousInnerClass(this);
			System.String[] famNames;
			lock (tableOfEntries)
			{
				famNames = genrap.pdfgenerator.utils.FontEntriesNames.getNames(tableOfEntries, getter);
			}
			return famNames;
		}
		public virtual genrap.pdfgenerator.fonts.TTFontCore tryGetFontCore(genrap.pdfgenerator.utils.FontEntry fe)
		{
			genrap.pdfgenerator.fonts.TTFontCore fontCore;
			lock (fontCores)
			{
				fontCore = (genrap.pdfgenerator.fonts.TTFontCore) fontCores.get(fe);
			}
			return fontCore;
		}
		/// <summary>
		/// Picks a core's preferred family name: the first family entry whose languageID is 0 or
		/// 1033, else the first entry, or null when the core has no family names.
		/// </summary>
		public class FontNameGetterAnonymousInnerClass : genrap.pdfgenerator.utils.FontNameGetter
		{
			public FontNameGetterAnonymousInnerClass(genrap.pdfgenerator.fonts.TTFonts enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
			private genrap.pdfgenerator.fonts.TTFonts enclosing_instance;
			public virtual System.String tryGetBestFontName(System.Object core)
			{
				java.lang.Integer bestInd = tryFindBestFontNameIndex((genrap.pdfgenerator.fonts.TTFontCore) core);
				return (System.String)((bestInd == null) ? (System.String) null : ((System.Func<System.Object>)(() =>
				{
					genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry fne = ((genrap.pdfgenerator.fonts.TTFontCore) core).getFontNames().famName[(int) bestInd.intValue()];
					global::ocean.common.Err.errN(fne);
					return fne.name;
				}))());
			}
			/// <summary>
			/// For languageIDs [1031, 1033, 0] this returns index 1; for [1031, 1036] it falls back
			/// to index 0.
			/// </summary>
			private java.lang.Integer tryFindBestFontNameIndex(genrap.pdfgenerator.fonts.TTFontCore core)
			{
				int size = core.getFontNames().famName.Length;
				return (java.lang.Integer)((size == 0) ? (java.lang.Integer) null : ((System.Func<java.lang.Integer>)(() =>
				{
					for (int i = 0;
					(i < size) ;
					i++)
					{
						genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry famName = core.getFontNames().famName[i];
						global::ocean.common.Err.errN(famName);
						if (famName.languageID == 0 || famName.languageID == 1033)
						{
							return new java.lang.Integer(i);
						}
					}
					return new java.lang.Integer(0);
				}))());
			}
		}
		/// <summary>
		/// Shared by every TTFonts instance and filled by the folder scans.
		/// </summary>
		private static readonly java.util.HashMap fontCores = new java.util.HashMap();

		/// <summary>
		/// Fonts created by this instance, keyed by the FontEntry they were requested with.
		/// </summary>
		private java.util.HashMap fonts;
		private global::ocean.common.Monitor @lock;
		private genrap.pdfgenerator.utils.RefNumberGenerator refNumGen;
		private void  InitializeFields()
		{
			fonts = new java.util.HashMap();
			@lock = new global::ocean.common.Monitor();
		}
	}
}
