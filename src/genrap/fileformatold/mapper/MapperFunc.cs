/*
 * Converts a report file and a user-function file from the current format model into the older one
 * by handing each part to the matching Mapper class and assembling the results with the old types'
 * create methods. Optional parts go through tryMap overloads that map a present value and keep
 * null as null.
 */
using genrap.fileformat;
using genrap.fileformatold.mapper.helpers;
using genrap.fileformatold.types.query;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.mapper
{
	public class MapperFunc
	{

		public static GenrapGrs map(genrap.fileformat.GenrapGrs grs)
		{
			GenrapGrs result = GenrapGrs.create(MapperReportSchema.map(grs.getRpt()), MapperData.map(grs.getData()),
				MapperData.tryMap(grs.tryGetDataLimits()), tryMap(grs.tryGetOddl()), tryMap(grs.tryGetOddlSchema()),
				MapperQuery.map(grs.getArgs()), tryMap(grs.tryGetDataLimit()), MapperServer.map(grs.getServer()),
				tryMap(grs.tryGetUfnFile()));
			return result;
		}

		public static GenrapUfn map(genrap.fileformat.GenrapUfn ufn)
		{
			return GenrapUfn.create(MapperUFN.map(ufn.getUfn()));
		}

		/// <summary>
		/// All four tryMap overloads share this null check; the argument's type selects which one
		/// runs.
		/// </summary>
		private static DataLimit tryMap(genrap.fileformat.types.query.DataLimit limitOrNull)
		{
			return limitOrNull == null ? null : MapperQuery.map(limitOrNull);
		}

		private static UFNFilePath tryMap(genrap.fileformat.UFNFilePath pathOrNull)
		{
			return pathOrNull == null ? null : map(pathOrNull);
		}

		/// <summary>
		/// Copies the path and the file name into the old type without changing them.
		/// </summary>
		private static UFNFilePath map(genrap.fileformat.UFNFilePath path)
		{
			return UFNFilePath.create(path.getUfnPath(), path.getUfnFile());
		}

		private static ODDLSchema tryMap(genrap.fileformat.types.erschema.ODDLSchema schemaOrNull)
		{
			return schemaOrNull == null ? null : MapperOddl.map(schemaOrNull);
		}

		private static ODDLCompact tryMap(genrap.fileformat.types.erschema.ODDLCompact compactOrNull)
		{
			return compactOrNull == null ? null : MapperOddl.map(compactOrNull);
		}
	}
}
