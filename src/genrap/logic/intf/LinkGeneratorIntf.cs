/*
 * Declares link handling for reports. encodeLinkParams turns a LinkedReposedReport into a string,
 * and tryDecodeLinkParams goes the other way from LinkParams. The other two calls give the string
 * used for an invalid link and an image link built from an image name and a report address.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface LinkGeneratorIntf
	{

		string invalidLink();

		genrap.reportschema.LinkedReposedReport tryDecodeLinkParams(genrap.reportschema.LinkParams @params);

		string encodeLinkParams(genrap.reportschema.LinkedReposedReport link);

		string createImageLink(string imageName, genrap.reportschema.LinkedReposedReport reportAddr);

	}
}
