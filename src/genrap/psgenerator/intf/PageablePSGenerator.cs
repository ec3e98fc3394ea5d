/*
 * Generates to a file path, here named filePdf, and returns a PSReturnCode.
 */
using System;
namespace genrap.psgenerator.intf
{
	using com.ms.vjsharp.cor;
	using PSReturnCode = genrap.psgenerator.errors.PSReturnCode;
	
	[JavaInterface]
	public interface PageablePSGenerator
	{
		PSReturnCode generateTo(System.String filePdf);
	}
}
