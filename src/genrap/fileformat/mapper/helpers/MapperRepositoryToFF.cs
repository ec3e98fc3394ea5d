/*
 * Converts the report schema's repository back into file-format types, walking the directory tree
 * recursively and copying ids, labels and the unique ident. Unlike the reading side, there is no
 * error case: every data node is written. Each node's report, data, optional schema and arguments
 * are handed to the matching ToFF mapper.
 */
using genrap.odl.intf.types.datatypes;
using ocean.common;
using genrap.fileformat.types.repository;
using genrap.fileformat.types.datatypes;
namespace genrap.fileformat.mapper.helpers
{
		public class MapperRepositoryToFF
		{
				public static genrap.fileformat.types.repository.ReportRepository map(genrap.reportschema.repository.ReportRepository rep)
				{
						return genrap.fileformat.types.repository.ReportRepository.create(map(rep.getRoot()), rep.getUniqueIdent());
				}

				private static genrap.fileformat.types.repository.RRepDirectory map(genrap.reportschema.repository.RRepDirectory root)
				{
						return genrap.fileformat.types.repository.RRepDirectory.create(root.getId(), map(root.getReports()), map(root.getSubDirs()), root.getLabel());
				}

				/// <summary>
				/// Subdirectories are appended in index order, with result replaced by what add
				/// returns, so their order is kept.
				/// </summary>
				private static RRepDirectories map(genrap.reportschema.repository.RRepDirectories subDirs)
				{
						RRepDirectories result = RRepDirectories.EMPTY;
						int i;
						for (i = 0; (i < subDirs.size()); i++)
						{
								result = result.add(map(subDirs.get(i)));
						}
						return result;
				}

				private static RRepDataNodes map(genrap.reportschema.repository.RRepDataNodes reports)
				{
						RRepDataNodes result = RRepDataNodes.EMPTY;
						int i;
						for (i = 0; (i < reports.size()); i++)
						{
								result = result.add(map(reports.get(i)));
						}
						return result;
				}

				/// <summary>
				/// Id and label are copied, and the report is converted by the ReposedReport
				/// overload below.
				/// </summary>
				private static genrap.fileformat.types.repository.RRepDataNode map(genrap.reportschema.repository.RRepDataNode node)
				{
						return genrap.fileformat.types.repository.RRepDataNode.create(node.getId(), map(node.getReport()), node.getLabel());
				}

				private static genrap.fileformat.types.repository.ReposedReport map(genrap.reportschema.repository.ReposedReport s)
				{
						return genrap.fileformat.types.repository.ReposedReport.create(MapperRSToFF.map(s.getRpt()), MapperOdlToFF.map(s.getData()), MapperErschemaToFF.tryMap(s.tryGetOddlSchema()), MapperRSQueryToFF.map(s.getArgs()));
				}
		}
}
