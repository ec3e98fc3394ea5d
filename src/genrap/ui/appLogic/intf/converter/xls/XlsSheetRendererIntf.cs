/*
 * Declares spreadsheet output of a ConvertCell: rendering it to a named file, showing it, or
 * getting the raw sheet bytes. It also asks whether opening and generating are available.
 */
using System;

namespace genrap.ui.appLogic.intf.converter.xls
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface XlsSheetRendererIntf
	{
		genrap.convertschema.XlsResult renderSheet(genrap.convertschema.ConvertCell cell, System.String filename);
		genrap.convertschema.XlsResult showSheet(genrap.convertschema.ConvertCell cell);
		bool isOpenAvailable();
		bool isGenerateAvailable();
		sbyte[] getSheet(genrap.convertschema.ConvertCell cell);
	}
}
