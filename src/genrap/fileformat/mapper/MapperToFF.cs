/*
 * Converts reportschema objects back into file-format objects, reversing MapperFromFF and handing
 * each part to the ToFF helper mappers. Store node trees are rebuilt recursively in source order.
 * This direction has no OrError wrapper: each public method returns the file-format object
 * directly.
 */
using ocean.common;
using genrap.fileformat.mapper.helpers;
using genrap.reportschema.fileFormat;
using genrap.reportschema;

namespace genrap.fileformat.mapper
{
	public class MapperToFF
	{
		private static fileformat.StoreNode map(reportschema.fileFormat.StoreNode s)
		{
			return fileformat.StoreNode.create(s.getText(), map(s.getClipboardOpt()), map(s.getChildren()));
		}

		private static fileformat.StoreNodes map(reportschema.fileFormat.StoreNodes s)
		{
			fileformat.StoreNodes xs = fileformat.StoreNodes.EMPTY;
			for (int i = 0; i < s.size(); i++)
				xs = xs.add(map(s.get(i)));
			return xs;
		}

		public static fileformat.GenrapGrs map(reportschema.fileFormat.GenrapGrs s)
		{
			// The second, third, seventh and tenth arguments are not taken from s but filled with
			// TreeData.EMPTY or null, so those slots are written empty.
			fileformat.GenrapGrs ret = fileformat.GenrapGrs.create(
				MapperRSToFF.map(s.getRpt()), 
				fileformat.types.datatypes.TreeData.EMPTY, 
				null,
				MapperErschemaToFF.tryMap(s.tryGetOddl()), 
				MapperErschemaToFF.tryMap(s.tryGetOddlSchema()), 
				MapperRSQueryToFF.map(s.getArgs()), 
				null, 
				MapperUfnToFF.map(s.getServer()), 
				tryMap(s.tryGetUfnFile()), 
				null);
			return ret;
		}

		public static fileformat.ReportRepositoryFile map(reportschema.repository.ReportRepositoryFile s)
		{
			return fileformat.ReportRepositoryFile.create(MapperRepositoryToFF.map(s.getRep()), MapperUfnToFF.map(s.getUfn()));
		}

		public static fileformat.GenrapUfn map(reportschema.fileFormat.GenrapUfn s)
		{
			return fileformat.GenrapUfn.create(MapperUfnToFF.map(s.getUfn()));
		}

		private static fileformat.RSClipboardOption map(reportschema.fileFormat.RSClipboardOption r)
		{
			fileformat.RSClipboardOption ret;
			// This method has no unknown-variant branch, so any option other than None or
			// Clipboard throws through Err.errM.
			if (r.isNone())
				ret = fileformat.RSClipboardOption.createNone();
			else if (r.isClipboard())
				ret = fileformat.RSClipboardOption.createClipboard(MapperClipboardToFF.map(r.asClipboard()));
			else
				throw Err.errM(r);
			return ret;
		}

		private static fileformat.UFNFilePath map(reportschema.fileFormat.UFNFilePath u)
		{
			fileformat.UFNFilePath ret;
			ret = fileformat.UFNFilePath.create(u.getUfnPath(), u.getUfnFile());
			return ret;
		}
	
		private static fileformat.UFNFilePath tryMap(reportschema.fileFormat.UFNFilePath pOrNull)
		{
			// A null path maps to null, so an absent UFN file is written as absent.
			fileformat.UFNFilePath ret;
			if (pOrNull == null)
				ret = null;
			else
				ret = map(pOrNull);
			return ret;
		}
	}
}
