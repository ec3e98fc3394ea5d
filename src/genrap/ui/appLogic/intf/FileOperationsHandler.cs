/*
 * Declares file-system access for the application's formats: reading and saving GRS, UFN,
 * repository and configuration files, reading data reports, parsing HTML and RTF, and simple path
 * checks. Read methods return the parsed object and save methods return bool. Structured files are
 * addressed by FSPath, while canRead, canWrite, fileExists, createNewFile and tryGetCanonicalPath
 * take plain strings, so code mixing the two must convert between them.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface FileOperationsHandler
	{
		genrap.reportschema.GenrapGrsOrError tryReadGrs(genrap.ui.compLib.types.FSPath path);
		/// <summary>
		/// saveGrs and saveUfn take a Version argument; saveRepository and saveConfig do not.
		/// </summary>
		bool saveGrs(genrap.ui.compLib.types.FSPath path, genrap.reportschema.fileFormat.GenrapGrs grs, genrap.ui.compLib.types.Version ver);
		genrap.reportschema.fileFormat.GenrapUfn tryReadUfn(genrap.ui.compLib.types.FSPath path);
		bool saveUfn(genrap.ui.compLib.types.FSPath path, genrap.reportschema.fileFormat.GenrapUfn ufn, genrap.ui.compLib.types.Version ver);
		genrap.reportschema.fileFormat.DataReport tryReadDataReport(genrap.ui.compLib.types.FSPath path);
		genrap.reportschema.repository.ReportRepositoryFile tryReadRepository(genrap.ui.compLib.types.FSPath path);
		bool saveRepository(genrap.ui.compLib.types.FSPath path, genrap.reportschema.repository.ReportRepositoryFile repository);
		System.String getFileSeparator();
		bool canWrite(System.String path);
		bool canRead(System.String path);
		bool fileExists(System.String path);
		void setErrorFunc(genrap.ui.appLogic.intf.ErrorIntf errorFunc);
		bool createNewFile(System.String path);
		genrap.convertschema.HtmlData tryParseHTML(genrap.ui.compLib.types.FSPath path, ocean.common.ProcQueue downloadQueue);
		genrap.convertschema.rtf.RtfDocument tryParseRTF(genrap.ui.compLib.types.FSPath path);
		System.String tryGetCanonicalPath(System.String path);
		genrap.config.Configuration tryReadConfig(genrap.ui.compLib.types.FSPath path);
		bool saveConfig(genrap.ui.compLib.types.FSPath path, genrap.config.Configuration conf);
	}
}
