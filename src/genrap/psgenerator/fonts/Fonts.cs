/*
 * Resolves requested fonts to Type 1 or TrueType fonts and caches each result by its FontEntry. It
 * falls back through substitutes and defaults, and it records every font it had to replace.
 * generate then writes the definitions of all fonts used, and checkFonts reports whether any were
 * replaced.
 */
using System;
using ByteArrayContainer = genrap.pdfgenerator.utils.ByteArrayContainer;
using ByteBufferBuilder = genrap.pdfgenerator.utils.ByteBufferBuilder;
using FontEntry = genrap.pdfgenerator.utils.FontEntry;
using RefNumberGenerator = genrap.pdfgenerator.utils.RefNumberGenerator;
using Font = genrap.psgenerator.fonts.intf.Font;
using PSFontDesc = genrap.psgenerator.errors.PSFontDesc;
using PSFontDescs = genrap.psgenerator.errors.PSFontDescs;
using PSFontsCheckRes = genrap.psgenerator.errors.PSFontsCheckRes;
using GenrapLogFact = genrap.log.fact.GenrapLogFact;
using HashMap = java.util.HashMap;

namespace genrap.psgenerator.fonts
{
	public class Fonts
	{
		
		private readonly TTFonts fontsTT;
		private readonly T1Fonts fontsT1;
		private readonly HashMap cache;
		private PSFontDescs wrongFonts;
		
		public Fonts(RefNumberGenerator refNumGen, System.String[] ttfsOrNull, bool useDeflate)
		{
			cache = new HashMap();
			wrongFonts = PSFontDescs.EMPTY;
			
			if (ttfsOrNull != null)
			{
				System.String[] locTTFs = ttfsOrNull;
				fontsTT = new TTFonts(refNumGen, locTTFs, useDeflate);
			}
			else
			{
				// A null list of TrueType files is passed on through the other TTFonts
				// constructor.
				fontsTT = new TTFonts(refNumGen, useDeflate);
			}
			
			fontsT1 = new T1Fonts(refNumGen);
		}
		
		public virtual Font tryGetFont(FontEntry fe)
		{
			// Only lookups that found some font are cached. So an entry with no font and no
			// fallback is searched, logged and recorded again on every request.
			Font res = (Font) cache.get(fe);
			if (res != null)
			{
				return res;
			}
			
			res = tryDoGetFont(fe);
			if (res != null)
			{
				cache.put(fe, res);
			}
			
			return res;
		}
		
		private Font tryDoGetFont(FontEntry fe)
		{
			
			// Type 1 fonts are tried first, then TrueType. Only when both miss is the entry
			// recorded as wrong and a warning logged. Then it tries, in order, a Type 1
			// substitute, the TrueType default and the Type 1 default for the same bold and italic
			// flags.
			Font res = fontsT1.tryGetFont(fe);
			if (res == null)
			{
				//no PS fonts match, try TTF font(s) if any
				res = fontsTT.tryGetFont(fe);
				if (res == null)
				{
					// add returns the collection that replaces wrongFonts.
					wrongFonts = wrongFonts.add(PSFontDesc.create(fe.sourceName, fe.isBold, fe.isItalic));
					GenrapLogFact.getInstance().log(genrap.log.types.WarningMsgType.createPsGeneration(), "Font " + fe.name + " cannot be used and will be substituted.");
					res = fontsT1.trySubstituteFont(fe);
					if (res == null)
					{
						res = fontsTT.tryGetDefaultFont(fe.isBold, fe.isItalic);
						if (res == null)
						{
							res = fontsT1.tryGetDefaultFont(fe.isBold, fe.isItalic);
						}
					}
				}
			}
			
			return res;
		}
		
		public virtual ByteArrayContainer generate()
		{
			ByteBufferBuilder sb = new ByteBufferBuilder();
			// TrueType definitions are written before Type 1 definitions.
			fontsTT.write(sb);
			fontsT1.write(sb);
			
			return sb.dispose();
		}

		public virtual PSFontsCheckRes checkFonts()
		{
			if (wrongFonts.size() > 0)
			{
				return PSFontsCheckRes.createWrong(wrongFonts);
			}
			
			return PSFontsCheckRes.createOk();
		}
	}
}
