/*
 * Supplies the second convertReportToHtml overload with link strings: linked-report parameter
 * coding, image links and an invalid-link value.
 */
namespace genrap.geom.intf
{
    [com.ms.vjsharp.cor.JavaInterface]public interface LinkGeneratorIntf
	{
		string invalidLink();
		genrap.reportschema.LinkedReposedReport tryDecodeLinkParams(genrap.reportschema.LinkParams @params);
		string encodeLinkParams(genrap.reportschema.LinkedReposedReport link);
		string createImageLink(string imageName);
	}
}
