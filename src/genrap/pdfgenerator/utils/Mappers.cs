/*
 * Builds, once in the static constructor, a map from FontEntry (family, bold, italic) to an
 * AFMMapper parsed from Type 1 metric resources, plus the two Unicode mappers those metrics use.
 * Lookups match family names ignoring case and spaces, because FontEntry equality compares the
 * normalized name and both style flags. getFontNames passes the same map to FontEntriesNames,
 * which yields one sorted name per distinct family.
 */
using System;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using ocean.common;
using genrap.pdfgenerator.resources;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.utils {
public class Mappers {
	private static readonly HashMap afmMappers;
	private static readonly UnicodeMapper uMapperSymbTT;
	private static readonly UnicodeMapper uMapperStandard;

	static Mappers() {
		afmMappers = new HashMap();
		// The Type 1 metrics are resources of this assembly; without them (not in the repository) no
		// Type 1 font is offered and the TrueType fonts serve alone.
		if (Resources.tryGetInputStream("pdffonts/helvetica.afm") == null) return;
		
		// Reached only when the metrics exist; after the early return both UnicodeMapper fields
		// stay null and their getters return null.
		uMapperSymbTT = createUnicodeMapper("pdffonts/symbol.uni", UnicodeMapper.TRANSITORY_MAPPER);
		uMapperStandard = UnicodeMapper.createStandard();
		
		// Up to two passes: a SystemException is logged and the whole sequence repeats, and
		// repeated puts just replace equal keys, so entries from a failed pass do no harm. After a
		// second failure the type initializer throws.
		bool isOk = false;
		for (int i = 0; !isOk && i < 2; i++) {
			try {
				addAfmMappers("pdffonts/helvetica.afm", uMapperStandard);
				
				addAfmMappers("pdffonts/times_bi.afm", uMapperStandard);
				addAfmMappers("pdffonts/courier.afm", uMapperStandard);
				
				addAfmMapper("pdffonts/symbol.afm", uMapperSymbTT);
				addAfmMappers("pdffonts/zapfdingbats.afm", UnicodeMapper.createIdentity());
				
				// Registered under the single style read from its full name; if its family equals
				// one already added, this put replaces that one style entry.
				addAfmMapper("pdffonts/courier_bi.afm", uMapperStandard);
				
				isOk = true;
			} catch (System.SystemException ex) {
				Err.err(ex);
				continue;
			}
		}
		if (!isOk) {
			throw Err.err();
		}
	}

	private static UnicodeMapper createUnicodeMapper(String fileName, int type) {
		UnicodeMapper umapper = UnicodeMapper.create(Resources.tryGetInputStream(fileName), type);
		Err.errN(umapper);
		return umapper;
	}

	private static void addAfmMapper(String famName, bool isBold, bool isItalic, AFMMapper mapper) {
		FontEntry family = new FontEntry(famName, isBold, isItalic);
		afmMappers.put(family, mapper);
	}

	private static void addAfmMapper(String afmFileName, UnicodeMapper uMapper) {
		InputStream istr = Resources.tryGetInputStream(afmFileName);
		AFMMapper mapper = AFMMapper.create(istr, uMapper);
		
		String fullName = mapper.getFontName();
		
		bool isBold = isFontBold(fullName);
		bool isItalic = isFontItalic(fullName);
		addAfmMapper(mapper.getFamilyName(), isBold, isItalic, mapper);
	}

	/// <summary>
	/// One mapper goes under all four bold/italic combinations of its family, so a request for any
	/// style of that family finds it.
	/// </summary>
	private static void addAfmMappers(String afmFileName, UnicodeMapper uMapper) {
		InputStream istr = Resources.tryGetInputStream(afmFileName);
		AFMMapper mapper = AFMMapper.create(istr, uMapper);
		String family = mapper.getFamilyName();
		addAfmMapper(family, true, true, mapper);
		addAfmMapper(family, false, true, mapper);
		addAfmMapper(family, true, false, mapper);
		addAfmMapper(family, false, false, mapper);
	}

	public static AFMMapper tryGetAFMMapper(FontEntry fe) {
		return (AFMMapper) afmMappers.get(fe);
	}

	public static UnicodeMapper getUMapperSymbTT() {
		return uMapperSymbTT;
	}

	public static UnicodeMapper getUMapperStandard() {
		return uMapperStandard;
	}

	public static bool isFontBold(String name) {
		return (StringImpl.indexOf(StringImpl.toLowerCase(name), "bold") >= 0);
	}

	/// <summary>
	/// Substring tests on the lowercased name: "Helvetica-BoldOblique" gives bold true and, through
	/// "oblique", italic true.
	/// </summary>
	public static bool isFontItalic(String name) {
		return (StringImpl.indexOf(StringImpl.toLowerCase(name), "italic") >= 0 || StringImpl.indexOf(StringImpl.toLowerCase(name), "oblique") >= 0);
	}


	public static String[] getFontNames() {
		return FontEntriesNames.getNames(afmMappers, new FontNameGetter1());
	}

	public class FontNameGetter1 : FontNameGetter {
		
		public String tryGetBestFontName(Object mapper) {
			return ((AFMMapper) mapper).getFontName();
		}
		
	}
}
}
