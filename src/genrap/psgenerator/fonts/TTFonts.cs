/*
 * Finds installed TrueType fonts and gives out embeddable TTFont objects for them. The static
 * constructor scans the configured folders into a shared table that maps family name, bold and
 * italic to a TTFontCore. The path-taking constructor rescans those folders and adds its own.
 * tryGetFont turns a core into a TTFont once per instance and caches it, and write emits every
 * cached font.
 */
using System;
using genrap.pdfgenerator.fonts;
using genrap.pdfgenerator.resources;
using genrap.pdfgenerator.utils;
using genrap.psgenerator.fonts.intf;
using ocean.common;
using Font = genrap.psgenerator.fonts.intf.Font;

namespace genrap.psgenerator.fonts
{

	public class TTFonts
	{

		/// <summary>
		/// Shared by all instances and filled by both the static and the path-taking constructor; a
		/// later file with the same family name and style replaces an earlier one.
		/// </summary>
		private static readonly System.Collections.Hashtable fontCores = new System.Collections.Hashtable();

        private readonly System.Collections.Hashtable fonts = new System.Collections.Hashtable();

        private readonly object oLock = new object();

        private readonly RefNumberGenerator refNumGen;

	    private readonly bool useDeflate;

		/// <summary>
		/// The system's font folders are read once, before any lookup, as the PDF export's fonts
		/// are.
		/// </summary>
		static TTFonts()
		{
			readFontCores(Config.TT_FONTS_COMMON_DIRS);
		}

        public TTFonts(RefNumberGenerator refNumGen, bool useDeflate)
		{
			this.useDeflate = useDeflate;
			this.refNumGen = refNumGen;
		}

        public TTFonts(RefNumberGenerator refNumGen, System.String[] ttfPaths, bool useDeflate)
        {
            this.useDeflate = useDeflate;
			this.refNumGen = refNumGen;

			// Common folders come first and extra paths after them, so on a clash a core from an
			// extra path overwrites one from a common folder.
			int ttLocalDirsLen = Config.TT_FONTS_COMMON_DIRS.Length;
			int ttPathLen = ttfPaths.Length;
			
			System.String[] allPaths = new System.String[ttLocalDirsLen + ttPathLen];
			
			for (int i = 0; i < ttLocalDirsLen; i++)
			{
				allPaths[i] = Config.TT_FONTS_COMMON_DIRS[i];
			}
			
			for (int i = ttLocalDirsLen; i < ttLocalDirsLen + ttPathLen; i++)
			{
				allPaths[i] = ttfPaths[i - ttLocalDirsLen];
			}

			readFontCores(allPaths);
		}

        public static void readFontCores(System.String[] dirs)
        {
            for (int j = 0; j < dirs.Length; j++)
            {
                System.String dir = dirs[j];
                if (dir == null)
                {
                    Err.info("dirs entry was null");
                }
                else
                {
                    readFontCores(dir);
                }
            }
        }

		public static void  readFontCores(System.String dir)
		{
            System.IO.FileSystemInfo fileSystemInfo = new System.IO.DirectoryInfo(dir);
		    // A path that does not exist, or that is a plain file, is skipped without a message.
		    if (!fileSystemInfo.Exists || (fileSystemInfo.Attributes & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory) {
				return ;
			}

            // Lists only the folder's own entries; subfolders are not searched.
            var files = ((System.IO.DirectoryInfo)fileSystemInfo).GetFileSystemInfos();

			Err.errN(files);
			
			for (int i = 0; i < files.Length; i++)
			{
				if (files[i] == null)
				{
					Err.info("files entry was null");
					continue;
				}
                System.String name = System.IO.Path.Combine(dir, files[i].Name);
				if (name == null)
				{
					Err.info("name entry was null");
				}
                else if (name.ToLower().EndsWith(".ttf"))
				{
					TTFontCore core = TTFontCore.tryCreate(name);
					if (core != null)
					{
                        addFontEntries(core.getFontNames(), core);
					}
				}
			}
		}
		
		private static void  addFontEntries(TTFontReader.FontNames names, TTFontCore core)
		{
			bool isBold = core.isBold();
			bool isItalic = core.isItalic();
			
			// Every family name the font reports becomes its own key, all sharing one core and the
			// core's style flags.
			for (int i = 0; i < names.famName.Length; i++)
			{
				TTFontReader.FontNameEntry famNameEntry = names.famName[i];
				if (famNameEntry == null)
				{
					Err.info("FontNameEntry was null");
					continue;
				}
                FontEntry entry = new FontEntry(famNameEntry.name, isBold, isItalic);
                lock (fontCores)
                {
                    fontCores[entry] = core;
                }
			}
		}
		
		public virtual Font tryGetFont(FontEntry fe)
		{
			
			lock (oLock)
			{
				TTFont ttFont = (TTFont) (fonts[fe]);
				
				if (ttFont != null)
				{
					return ttFont;
				}
				
				genrap.pdfgenerator.fonts.TTFontCore ttCore = (TTFontCore) (fontCores[fe]);
				
				if (ttCore == null)
				{
					return null;
				}
				
				ttFont = TTFont.tryCreate(fe.name, refNumGen, ttCore, useDeflate);
				
				// A font whose licence forbids embedding gives null and is not cached, so each
				// request for it retries tryCreate and logs again.
				if (ttFont == null)
				{
					return null;
				}
				
				fonts[fe] = ttFont;
				return ttFont;
			}
		}
		
		public virtual Font tryGetDefaultFont(bool isBold, bool isItalic)
		{
            // Arial in the requested style; null when no such core was found or it cannot be
            // embedded.
            FontEntry fe = new FontEntry("Arial", isBold, isItalic);

			Font f = tryGetFont(fe);


			return f;
		}

		public virtual void  write(ByteBufferBuilder writer)
		{
			
			lock (oLock)
			{
                System.Collections.ICollection fontsIt = fonts.Values;
                Err.errN(fontsIt);
                foreach (TTFont o in fontsIt)
                {
                    if (o == null)
                    {
                        Err.info("font was null");
                        continue;
                    }
                    o.write(writer);
                }
			}
		}
		
		public virtual TTFontCore tryGetFontCore(FontEntry fe)
		{
			
			// Reads the shared table directly, so a core is returned even when its font cannot be
			// embedded.
			return (TTFontCore) fontCores[fe];
		}
	}
}
