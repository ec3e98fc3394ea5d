/*
 * Supplies the starting settings for a report built from imported HTML. createInitReportSchema
 * assembles a ReportSchema for a 21 x 29.7 cm portrait page (A4 size) with 1 cm margins, a 1.25 cm
 * tab size and empty content, and takes its content and header part from the two private builders
 * below. The public constants hold the same page, margin, tab, header and footer sizes in
 * centimetres as plain doubles.
 */
namespace genrap.geom.clipboard.html.importHtml.helpers
{

public class Defaults
{
	public const double PAGE_CM_WIDTH = 21d;
	public const double PAGE_CM_HEIGHT = 29.7d;
	public const double PAGE_CM_MARGIN = 1d;
	public const double HTAB_SIZE_CM = 1.25d;
	public const double HEADER_SPACE_CM = 1.5d;
	public const double FOOTER_SPACE_CM = 1.5d;
	private const string DEFAULT_UNIQUE_PREFIX = "unique";
	/// <summary>
	/// One orientation object is created once when the class loads and is shared by every schema
	/// that createInitReportSchema returns.
	/// </summary>
	public static readonly genrap.reportschema.document.RSPageOrient PAGE_ORIENT = genrap.reportschema.document.RSPageOrient.createPortrait();

	public static genrap.reportschema.document.ReportSchema createInitReportSchema()
	{
		genrap.reportschema.@base.Length pageWidth = genrap.reportschema.@base.LengthHelper.createCm(21d);
		genrap.reportschema.@base.Length pageHeight = genrap.reportschema.@base.LengthHelper.createCm(29.7d);
		genrap.reportschema.document.PageDim pageDim = genrap.reportschema.document.PageDim.create(pageWidth, pageHeight, Defaults.PAGE_ORIENT);
		genrap.reportschema.@base.Length pageMargin = genrap.reportschema.@base.LengthHelper.createCm(1d);
		genrap.reportschema.@base.Length htabSize = genrap.reportschema.@base.LengthHelper.createCm(1.25d);
		// The same 1 cm Length is passed for all four sides, so the margin is the same on every
		// side.
		genrap.reportschema.document.RSMargin margin = genrap.reportschema.document.RSMargin.create(pageMargin, pageMargin, pageMargin, pageMargin);
		// Identifiers are seeded with the prefix "unique" and the number 10000, and the last
		// argument passes no ParameterPrompts.
		return genrap.reportschema.document.ReportSchema.create(pageDim, margin, Defaults.createEmptyContent(), Defaults.createInitReportHeaders(), genrap.reportschema.document.RSEntityParams.EMPTY, genrap.reportschema.document.IdentGenSeed.create("unique", 10000), htabSize, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY, (genrap.reportschema.document.ParameterPrompts) null);
	}

	private static genrap.reportschema.document.RSContent createEmptyContent()
	{
		return genrap.reportschema.document.RSContent.create(genrap.reportschema.document.RSContentModifierArray.EMPTY, genrap.reportschema.document.RSContentLinks.EMPTY, genrap.reportschema.document.RSContentElems.EMPTY);
	}

	private static genrap.reportschema.document.RSReportHeaders createInitReportHeaders()
	{
		genrap.reportschema.@base.Length headerSpace = genrap.reportschema.@base.LengthHelper.createCm(1.5d);
		genrap.reportschema.@base.Length footerSpace = genrap.reportschema.@base.LengthHelper.createCm(1.5d);
		// The header and footer spaces are 1.5 cm each.
		genrap.reportschema.document.RSContent initContent = genrap.geom.clipboard.html.importHtml.helpers.Defaults.createEmptyContent();
		// The two null arguments give no HeaderFooter for those two slots, and the third
		// HeaderFooter receives the one initContent instance in both of its positions.
		return genrap.reportschema.document.RSReportHeaders.create(headerSpace, footerSpace, (genrap.reportschema.document.HeaderFooter) null, (genrap.reportschema.document.HeaderFooter) null, genrap.reportschema.document.HeaderFooter.create(initContent, initContent));
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override string ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	public Defaults()
	{
	}
}
}
