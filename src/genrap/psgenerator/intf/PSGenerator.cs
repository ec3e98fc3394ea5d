/*
 * Generates output for a whole PrintDoc into a named file and reports the outcome as a
 * PSReturnCode.
 */
using System;
namespace genrap.psgenerator.intf
{
	using com.ms.vjsharp.cor;
	using PSReturnCode = genrap.psgenerator.errors.PSReturnCode;
	using PrintDoc = genrap.renderschema.PrintDoc;
	
	[JavaInterface]
	public interface PSGenerator
	{
		PSReturnCode generateTo(PrintDoc pDoc, System.String outFile);
	}
}
