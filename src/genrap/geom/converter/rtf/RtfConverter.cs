/*
 * Turns an EV report tree into RTF elements. The static entry point builds a style table from the
 * whole report and creates a converter that holds it with the export options. The converter opens
 * one RTF group and fills it in a fixed order: header control words, font table, color table,
 * stylesheet, generator info, page settings, headers and footers, and then the body content
 * through RtfContentConverter. Every instance method reads the shared styleTable, so style, font
 * and color numbers written in the header are the ones that header, footer and body conversion
 * also see.
 */
namespace genrap.geom.converter.rtf {

using System;
using EVReport = genrap.geom.converter.evdom.intf.EVDOM.EVReport;
using EVHeadersNode = genrap.geom.converter.evdom.intf.EVDOM.EVHeadersNode;
using EVHeaderFooterNode = genrap.geom.converter.evdom.intf.EVDOM.EVHeaderFooterNode;


using genrap.geom.converter.rtf.impl;
using genrap.geom.converter.rtf.types;
using genrap.geom.converter.rtf.utils;
using genrap.reportschema.document;

    public class RtfConverter
	{

	/// <summary>
	/// The style table is built once from the entire report before any RTF is written, and that one
	/// instance serves every later step of the conversion.
	/// </summary>
	public static genrap.renderschema.RtfElems convertToRtf(EVReport evReport, genrap.geom.intf.types.RtfExportOptions options)
	{
		// prepare style sheets and dictionaries
		RtfConverter rtfConverter = new RtfConverter((new genrap.geom.converter.rtf.impl.RtfStyleTableBuilder(evReport)).createStyleTable(), options);

		// do conversion
		genrap.renderschema.RtfElems result = rtfConverter.convertToRtfPrivate(evReport);
		
		return result;
	}
	
	private readonly RtfStyleTable styleTable;
	private readonly genrap.geom.intf.types.RtfExportOptions options;

	private RtfConverter(RtfStyleTable styleTable, genrap.geom.intf.types.RtfExportOptions options)
	{
		this.styleTable = styleTable;
		this.options = options;
	}
	
	private genrap.renderschema.RtfElems convertToRtfPrivate(EVReport report)
	{
		// open new RTF group
		RtfGroupAccumulator allRtfGroupAcc = (new RtfGroupAccumulator()).getChildAccumulator();
		
		// declare header
		createRtfHeader(report, allRtfGroupAcc, 0);
		
		// create content itself
		genrap.geom.converter.rtf.impl.RtfContentConverter.tryWorkWithEVContentElems(styleTable, report.getContent(),
				0, false, allRtfGroupAcc,
				null, options);
		
		// dispose rtf group
		allRtfGroupAcc.done();
		
		return allRtfGroupAcc.dispose();
	}

	private const String SEMICOLON = ";";
	private const String GENERATOR_NAME = "GenRap";

	private void createRtfHeader(EVReport report, RtfGroupAccumulator groupAcc, int nesting)
	{
		RtfHelper.addControlWord(groupAcc, "rtf1");
		RtfHelper.addControlWord(groupAcc, "ansi");
		// Sets Windows code page 1250 for ANSI text and makes font number 1 the default font
		// through deff1.
		RtfHelper.addControlWordParam(groupAcc, "ansicpg", 1250, false);
		RtfHelper.addControlWord(groupAcc, "deff1");
		
		// These groups are written inside the document group ahead of page settings and content,
		// in the order RTF expects its header tables.
		createFontTable(styleTable.getFontDict(), groupAcc);
		createColorTable(groupAcc);
		createStyleSheetGroup(groupAcc);
		createDocInfo(groupAcc);
		
		
		addPageSettings(report.getProperties(), groupAcc);
		
		addHeaderAndFooter(groupAcc, report.getHeaders(), nesting);
	}

	private void createDocInfo(RtfGroupAccumulator groupAcc)
	{
		RtfGroupAccumulator docInfoAcc = groupAcc.getChildAccumulator();
		
		// The \* prefix marks \generator as an optional destination that readers may skip if they
		// do not know it.
		RtfHelper.addControlWord(docInfoAcc, "*");
		RtfHelper.addControlWord(docInfoAcc, "generator");
		RtfHelper.addText(docInfoAcc, GENERATOR_NAME);
		
		docInfoAcc.done();
	}


	/// <summary>
	/// A twip is 1/20 point, so 31680 twips is 1584 pt. This is the same limit that reScaleMargins
	/// checks.
	/// </summary>
	public static readonly genrap.reportschema.@base.Length MAX_PAGE_SIZE = genrap.reportschema.@base.LengthHelper.createPt(31680 / 20.0);

	private static void reScaleMargins(genrap.geom.converter.evdom.types.ReportProperties props, RtfGroupAccumulator mainRtfGroupAcc)
	{
		int maxSizeInTwips = 31680;

		RSMargin m = props.getMargin();
		int l = RtfHelper.lengthToTwips(m.getLeft());
		int r = RtfHelper.lengthToTwips(m.getRight());
		int t = RtfHelper.lengthToTwips(m.getTop());
		int b = RtfHelper.lengthToTwips(m.getBottom());
		int pw = RtfHelper.lengthToTwips(props.getPageSize().getWidth());
		int ph = RtfHelper.lengthToTwips(props.getPageSize().getHeight());
		
		double lS = 1.0f;
		double rS = 1.0f;
		// Margins are rescaled only when a pair of margins adds up to more than the limit. Each
		// margin's scale is then its share of the page dimension; for example l=20000, r=15000 and
		// pw=40000 give lS=0.5 and rS=0.375. A zero page dimension makes the double division yield
		// Infinity or NaN rather than throw.
		if (l + r > maxSizeInTwips) {
			lS = (double) l / (double) pw;
			rS = (double) r / (double) pw;
		}
		
		double tS = 1.0f;
		double bS = 1.0f;
		// The top and bottom margins are checked separately against the page height, so one pair
		// can be scaled while the other keeps its scale of 1.0.
		if (t + b > maxSizeInTwips) {
			tS = (double) t / (double) ph;
			bS = (double) b / (double) ph;
		}
		
		RtfHelper.addSettingParamWithScale(mainRtfGroupAcc, "margl", m.getLeft(), lS);
		RtfHelper.addSettingParamWithScale(mainRtfGroupAcc, "margr", m.getRight(), rS);
		RtfHelper.addSettingParamWithScale(mainRtfGroupAcc, "margt", m.getTop(), tS);
		RtfHelper.addSettingParamWithScale(mainRtfGroupAcc, "margb", m.getBottom(), bS);
	}

	private static void addPageSettings(genrap.geom.converter.evdom.types.ReportProperties props, RtfGroupAccumulator groupAcc)
	{
		// Page Size in TWIPS
		RtfHelper.addSettingParam(groupAcc, "paperw", props.getPageSize().getWidth());
		RtfHelper.addSettingParam(groupAcc, "paperh", props.getPageSize().getHeight());
		
		// Page Margin in TWIPS
		reScaleMargins(props, groupAcc);
		
		// Setting: default HTab size in TWIPS
		RtfHelper.addSettingParam(groupAcc, "deftab", props.getDefHTabSize());
		
		// Notabind
		RtfHelper.addControlWord(groupAcc, "notabind");

		// Orientation
		RSPageOrient o = props.getPageSize().getOrient();
	
		// Portrait is RTF's default and adds nothing. Landscape adds \landscape, and any other
		// orientation throws.
		if (o.isPortrait())
		{
		} else if (o.isLandscape()) 
		{ 
			RtfHelper.addControlWord(groupAcc, "landscape");
		} else
			throw ocean.common.Err.errM(o);
	}
	
	private void createStyleSheetGroup(RtfGroupAccumulator mainAcc)
	{
		// stylesheet
		RtfGroupAccumulator styleSheetAcc = mainAcc.getChildAccumulator();
		RtfHelper.addControlWord(styleSheetAcc, "stylesheet");
			
		// Setup Stylesheets
		
		for (int i = 0; i < styleTable.getStyleSheet().size(); i++)
		{
			// Each style gets its own child group, and its position i in the stylesheet list
			// becomes its style number.
			RtfGroupAccumulator singleStyleAcc = styleSheetAcc.getChildAccumulator();
			
			RtfStyle style = (RtfStyle) styleTable.getStyleSheet().get(i);
			addStyleMarker(singleStyleAcc, style.getStyleType(), i);
			
			for (int j = 0; j < style.getElems().size(); j++)
			{
				RtfStyleElem se = (RtfStyleElem) style.getElems().get(j);

				// A style element must be either a plain control word or a word with a parameter.
				// Any other kind throws.
				if (se.isStyleWord())
				{
					RtfHelper.addControlWord(singleStyleAcc, se.asStyleWord().getName());
				} else if (se.isStyleParamWord())
				{
					RtfHelper.addControlWordParam(singleStyleAcc, se.asStyleParamWord().getName(), se.asStyleParamWord().getParam(), false);
				} else
					throw ocean.common.Err.errM(se);
			}
			
			// Every style is written as additive, with snext0 and its name as the final text.
			RtfHelper.addControlWord(singleStyleAcc, "additive");
			RtfHelper.addControlWordParam(singleStyleAcc, "snext", 0, false);
			RtfHelper.addText(singleStyleAcc, style.getStyleName());
			
			singleStyleAcc.done();
		}

		styleSheetAcc.done();
	}

	private void addStyleMarker(RtfGroupAccumulator styleGroupAcc, RtfStyleType type, int i)
	{
		// Only character styles are supported and are written as \*\csN. Any other style type
		// throws.
		if (type.isCharacter())
		{
			// character style type, needs {\*\cs17 }
			RtfHelper.addControlWord(styleGroupAcc, "*");
			RtfHelper.addControlWordParam(styleGroupAcc, "cs", i, false);
		}
		else
			throw ocean.common.Err.errM(type);
	}

	private void createFontTable(RtfUniqueElemArray fontTable, RtfGroupAccumulator mainAcc)
	{
		RtfGroupAccumulator fontTableAcc = mainAcc.getChildAccumulator();
		
		// {\fonttbl{\f1 Courier New;}{\f2 Microsoft Sans Serif;}{\f3 Song;}}
		RtfHelper.addControlWord(fontTableAcc, "fonttbl");

		// All fonts are written into one child group. Each entry uses the number from
		// getIndexOfElem and the name passed through makeAsciiText, followed by a semicolon.
		RtfGroupAccumulator fontAcc = fontTableAcc.getChildAccumulator();
		for (int i = 0; i < fontTable.size(); i++)
		{
			RtfHelper.addControlWordParam(fontAcc, "f", fontTable.getIndexOfElem(fontTable.get(i)), false);
			RtfHelper.addText(fontAcc, RtfStringMaker.makeAsciiText((String) fontTable.get(i)));
			RtfHelper.addText(fontAcc, SEMICOLON);
		}
		fontAcc.done();
			
		fontTableAcc.done();
	}

	private void createColorTable(RtfGroupAccumulator mainAcc)
	{
		RtfGroupAccumulator colorTableAcc = mainAcc.getChildAccumulator();
		
		// {\colortbl ;  {\red255 \green255 \blue0} }
		RtfHelper.addControlWord(colorTableAcc, "colortbl");

		// The leading semicolon creates RTF's empty color 0, so entry i of the color array becomes
		// RTF color i+1.
		RtfHelper.addText(colorTableAcc, SEMICOLON);

		for (int i = 0; i < styleTable.getColorArray().size(); i++)
		{
			String hex = (String) styleTable.getColorArray().get(i);
			
			// Colors are expected as a prefix character followed by six hex digits. For example,
			// "#FF8000" gives r=255, g=128 and b=0. A shorter string makes Substring throw, and
			// non-hex digits make parseInt throw.
			int r = java.lang.Integer.parseInt(hex.Substring(1, 2), 16);
			int g = java.lang.Integer.parseInt(hex.Substring(3, 2), 16);
			int b = java.lang.Integer.parseInt(hex.Substring(5, 2), 16);
			
			RtfHelper.addControlWordParam(colorTableAcc, "red", r, false);
			RtfHelper.addControlWordParam(colorTableAcc, "green", g, false);
			RtfHelper.addControlWordParam(colorTableAcc, "blue", b, true);
		}
		
		colorTableAcc.done();
	}

	private void addHeaderAndFooter(RtfGroupAccumulator groupAcc, EVHeadersNode headers, int nesting) {
		
		EVHeaderFooterNode firstHeaderFooter = headers.tryGetFirst();
		genrap.geom.converter.evdom.types.HeadersSpace space = headers.getSpace();
		
		// The header and footer distances come from the headers' space and are converted to twips.
		// They are written even when no header or footer content exists.
		RtfHelper.addControlWordParam(groupAcc, "headery",
				RtfHelper.lengthToTwips(space.getTop()), false);
		
		RtfHelper.addControlWordParam(groupAcc, "footery",
				RtfHelper.lengthToTwips(space.getBottom()), false);
		
		// A first-page header/footer turns on \titlepg. Its footer and header are then written as
		// \footerf and \headerf groups, each only when non-empty.
		if (firstHeaderFooter != null) {
			RtfHelper.addControlWord(groupAcc, "titlepg");
		
			if (!firstHeaderFooter.getFooter().isEmpty()) {
				RtfGroupAccumulator footerAcc = groupAcc.getChildAccumulator();
				RtfHelper.addControlWord(footerAcc, "footerf");
				
				genrap.geom.converter.rtf.impl.RtfContentConverter.tryWorkWithEVContentElems(styleTable, firstHeaderFooter.getFooter(), nesting, true, footerAcc, null, options);	
				
				footerAcc.done();
			}
			
			if (!firstHeaderFooter.getHeader().isEmpty()) {
				RtfGroupAccumulator headerAcc = groupAcc.getChildAccumulator();
				RtfHelper.addControlWord(headerAcc, "headerf");
				
				genrap.geom.converter.rtf.impl.RtfContentConverter.tryWorkWithEVContentElems(styleTable, firstHeaderFooter.getHeader(), nesting, true, headerAcc, null, options);	
				
				headerAcc.done();
			}
		}
		
		// The variable is reused for the normal header/footer. It is dereferenced without a null
		// check, and empty parts produce no group.
		firstHeaderFooter = headers.getNormal();
		
		if (!firstHeaderFooter.getFooter().isEmpty()) {
			RtfGroupAccumulator footerAcc = groupAcc.getChildAccumulator();
			RtfHelper.addControlWord(footerAcc, "footer");
			
			genrap.geom.converter.rtf.impl.RtfContentConverter.tryWorkWithEVContentElems(styleTable, firstHeaderFooter.getFooter(), nesting, true, footerAcc, null, options);	
			
			footerAcc.done();
		}
		
		if (!firstHeaderFooter.getHeader().isEmpty()) {
			RtfGroupAccumulator headerAcc = groupAcc.getChildAccumulator();
			RtfHelper.addControlWord(headerAcc, "header");
			
			genrap.geom.converter.rtf.impl.RtfContentConverter.tryWorkWithEVContentElems(styleTable, firstHeaderFooter.getHeader(), nesting, true, headerAcc, null, options);	
			
			headerAcc.done();
		}
	}
}
}
