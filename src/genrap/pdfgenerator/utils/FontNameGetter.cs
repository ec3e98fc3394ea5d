/*
 * Gets a font name string from a font source passed in as any object.
 */
using System;
namespace genrap.pdfgenerator.utils
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface]
	public interface FontNameGetter
	{
		System.String tryGetBestFontName(System.Object fontSource);
	}
}
