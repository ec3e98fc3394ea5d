/*
 * Converts a report repository read from the file format into the report schema's repository. It
 * walks the directory tree recursively and keeps ids, labels and the repository's unique ident.
 * Each stored report is parsed through MapperRSFromFF. A report that fails to parse is left out of
 * its directory instead of failing the whole load, while its siblings and subdirectories are still
 * kept.
 */
using genrap.fileformat.types.datatypes;
using ocean.common;
using genrap.reportschema;
using genrap.reportschema.repository;
namespace genrap.fileformat.mapper.helpers
{
		public class MapperRepositoryFromFF
		{
				public static ReportRepository map(genrap.fileformat.types.repository.ReportRepository rep)
				{
						return ReportRepository.create(map(rep.getRoot()), rep.getUniqueIdent());
				}

				private static RRepDirectory map(genrap.fileformat.types.repository.RRepDirectory root)
				{
						return RRepDirectory.create(root.getId(), map(root.getReports()), map(root.getSubDirs()), root.getLabel());
				}

				private static RRepDirectories map(genrap.fileformat.types.repository.RRepDirectories subDirs)
				{
						RRepDirectories result = RRepDirectories.EMPTY;
						int i;
						for (i = 0; (i < subDirs.size()); i++)
						{
								result = result.add(map(subDirs.get(i)));
						}
						return result;
				}

				/// <summary>
				/// tryMap returns null for a report that failed to parse, so such nodes are
				/// skipped. The result can therefore hold fewer nodes than the input.
				/// </summary>
				private static RRepDataNodes map(genrap.fileformat.types.repository.RRepDataNodes reports)
				{
						RRepDataNodes result = RRepDataNodes.EMPTY;
						int i;
						for (i = 0; (i < reports.size()); i++)
						{
								RRepDataNode reportListElem = tryMap(reports.get(i));
								if ((reportListElem != null))
								{
										result = result.add(reportListElem);
								}
						}
						return result;
				}

				/// <summary>
				/// A parse error gives null, and any result that is neither a report nor an error
				/// throws through Err.errM.
				/// </summary>
				private static RRepDataNode tryMap(genrap.fileformat.types.repository.RRepDataNode node)
				{
						ReposedReportOrError report = map(node.getReport());
						RRepDataNode result;
						if (report.isReport())
						{
								result = RRepDataNode.create(node.getId(), report.asReport(), node.getLabel());
						}
						else
						{
								if (report.isError())
								{
										result = null;
								}
								else
								{
										throw Err.errM((report));
								}
						}
						return result;
				}

				private static ReposedReportOrError map(genrap.fileformat.types.repository.ReposedReport s)
				{
						genrap.reportschema.ReportSchemaOrError reportParse = MapperRSFromFF.map(s.getRpt());
						ReposedReportOrError result;
						if (reportParse.isReport())
						{
								result = map(reportParse.asReport(), s);
						}
						else
						{
								if (reportParse.isError())
								{
										result = ReposedReportOrError.createError(reportParse.asError());
								}
								else
								{
										throw Err.errM((reportParse));
								}
						}
						return result;
				}

				private static ReposedReportOrError map(genrap.reportschema.document.ReportSchema report, genrap.fileformat.types.repository.ReposedReport s)
				{
						// The report's data, optional schema and arguments are each converted by
						// their own mapper. The schema is mapped with an empty filter dictionary,
						// so no entity filters are supplied here.
						ReposedReport repos = ReposedReport.create(report, MapperOdlFromFF.map(s.getData()), MapperErschemaFromFF.tryMap(s.tryGetOddlSchema(), genrap.fileformat.types.filterent.EntWithFilterDict.EMPTY), MapperRSQueryFromFF.map(s.getArgs()));
						return ReposedReportOrError.createReport(repos);
				}
		}
}
