/*
 * Converts objects read from the file format into their reportschema counterparts, handing each
 * part to a helper mapper and recursing through store node trees. Inputs that carry a report first
 * map that report through MapperRSFromFF. The other parts are mapped only if that succeeds;
 * otherwise the error is wrapped in the matching OrError result. Optional parts that are absent
 * pass through as null.
 */
using ocean.common;
using genrap.fileformat.mapper.helpers;
using genrap.reportschema.fileFormat;
using genrap.reportschema;

namespace genrap.fileformat.mapper
{
	public class MapperFromFF
	{
		/// <summary>
		/// Recurses through map(StoreNodes) for the children, so the whole tree is converted depth
		/// first, and each node's clipboard option goes through the variant mapping below.
		/// </summary>
		private static reportschema.fileFormat.StoreNode map(fileformat.StoreNode s)
		{
			return reportschema.fileFormat.StoreNode.create(s.getText(), map(s.getClipboardOpt()), map(s.getChildren()));
		}

		private static reportschema.fileFormat.StoreNodes map(fileformat.StoreNodes s)
		{
			// Starts from EMPTY and reassigns the result of add at each index, keeping source
			// order; an empty source yields EMPTY.
			reportschema.fileFormat.StoreNodes xs = reportschema.fileFormat.StoreNodes.EMPTY;
			for (int i = 0; i < s.size(); i++)
				xs = xs.add(map(s.get(i)));
			return xs;
		}

		public static DataReportOrError map(fileformat.DataReport s)
		{
			var rptOrMsg = MapperRSFromFF.map(s.getRpt());
			DataReportOrError ret;
			// A result that is neither a report nor an error is treated as impossible and raised
			// through Err.errM.
			if (rptOrMsg.isReport())
				ret = map(s, rptOrMsg.asReport());
			else if(rptOrMsg.isError())
				ret = DataReportOrError.createError(rptOrMsg.asError());
			else
				throw Err.errM(rptOrMsg);
			return ret;
		}

		private static DataReportOrError map(fileformat.DataReport s, reportschema.document.ReportSchema report)
		{
			// The store, oddl, args and ufs parts are mapped only after the report has mapped
			// successfully; the tryMap calls accept absent oddl and ufs parts.
			return DataReportOrError.createDataReport(reportschema.fileFormat.DataReport.create(report, map(s.getStore()), MapperErschemaFromFF.tryMap(s.tryGetOddl()), MapperRSQueryFromFF.map(s.getArgs()), MapperUfnFromFF.tryMap(s.tryGetUfs())));
		}

		public static GenrapGrsOrError map(fileformat.GenrapGrs s)
		{
			var rptOrMsg = MapperRSFromFF.map(s.getRpt());
			GenrapGrsOrError ret;
			if (rptOrMsg.isReport())
				ret = map(rptOrMsg.asReport(), s);
			else if (rptOrMsg.isError())
				ret = GenrapGrsOrError.createError(rptOrMsg.asError());
			else
				throw Err.errM(rptOrMsg);
			return ret;
		}
	
		private static GenrapGrsOrError map(reportschema.document.ReportSchema report, fileformat.GenrapGrs s)
		{
			fileformat.types.filterent.EntWithFilterDict ufnFilters = s.tryGetEntFilters();
			// Missing entity filters are replaced by EMPTY, so the oddl schema mapping always
			// receives a dictionary.
			if (ufnFilters == null)
				ufnFilters = fileformat.types.filterent.EntWithFilterDict.EMPTY;
			return GenrapGrsOrError.createGrs(
				reportschema.fileFormat.GenrapGrs.create(
				report, 
				MapperErschemaFromFF.tryMap(s.tryGetOddl()), 
				MapperErschemaFromFF.tryMap(s.tryGetOddlSchema(), ufnFilters), 
				MapperRSQueryFromFF.map(s.getArgs()), 
				MapperUfnFromFF.map(s.getServer()), 
				MapperFromFF.tryMap(s.tryGetUfnFile())));
		}

		public static reportschema.fileFormat.GenrapUfn map(fileformat.GenrapUfn s)
		{
			return reportschema.fileFormat.GenrapUfn.create(MapperUfnFromFF.map(s.getUfn()));
		}

		public static reportschema.repository.ReportRepositoryFile map(fileformat.ReportRepositoryFile s)
		{
			return reportschema.repository.ReportRepositoryFile.create(MapperRepositoryFromFF.map(s.getRep()), MapperUfnFromFF.map(s.getUfn()));
		}

		private static reportschema.fileFormat.RSClipboardOption map(fileformat.RSClipboardOption r)
		{
			reportschema.fileFormat.RSClipboardOption ret;
			if (r.isNone())
				ret = reportschema.fileFormat.RSClipboardOption.createNone();
			else if (r.isClipboard())
				ret = reportschema.fileFormat.RSClipboardOption.createClipboard(MapperClipboardFromFF.map(r.asClipboard()));
			else if (r.isUnknownVariant())
				ret = reportschema.fileFormat.RSClipboardOption.createNone();
			else
				throw Err.errM(r);
			return ret;
		}

		private static reportschema.fileFormat.UFNFilePath map(fileformat.UFNFilePath u)
		{
			reportschema.fileFormat.UFNFilePath ret;
			ret = reportschema.fileFormat.UFNFilePath.create(u.getUfnPath(), u.getUfnFile());
			return ret;
		}
	
		private static reportschema.fileFormat.UFNFilePath tryMap(fileformat.UFNFilePath pOrNull)
		{
			reportschema.fileFormat.UFNFilePath ret;
			// A missing UFN file path stays null instead of being mapped.
			if (pOrNull == null)
				ret = null;
			else
				ret = map(pOrNull);
			return ret;
		}
	}
}
