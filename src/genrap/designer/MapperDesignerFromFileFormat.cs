/*
 * Converts a designer command from the file-format types into the internal DesignerCommand,
 * copying the scalar settings unchanged and rebuilding the query arguments. Arguments and their
 * values are built by calling add on an EMPTY collection and keeping each result, so input order
 * is kept.
 */
using genrap.designer.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;

namespace genrap.designer {
	/** Mapper komend designer'a z formatu pliku na format wewnętrzny.
	 */
	public class MapperDesignerFromFileFormat {

		public static DesignerCommand map(genrap.fileformat.types.designer.DesignerCommand c) {
			return DesignerCommand.create(
				c.getReportFilePath(),
				c.getUfnFilePath(),
				c.getDataSource(),
				map(c.getParams()),
				c.getLanguage(),
				c.getReadOnlyParamsMode(),
				c.getRetrieveWholeSchema(),
				c.getEmptyReport(),
				c.getUserMode());
		}

		public static RSQueryArgs map(genrap.fileformat.types.query.RSQueryArgs r) {
			RSQueryArgs a = RSQueryArgs.EMPTY;
			for (int i = 0; i < r.size(); ++i) {
				a = a.add(map(r.get(i)));
			}
			return a;
		}

		private static RSQueryArg map(genrap.fileformat.types.query.RSQueryArg r) {
			return RSQueryArg.create(r.getName(), map(r.getValue()));
		}

		private static RSQueryArgValue map(genrap.fileformat.types.query.RSQueryArgValue r) {
			// An argument with no values becomes an explicit none value, not an empty array.
			if (r.size() == 0) {
				return RSQueryArgValue.createNone();
			} else {
				DataValueArray v = DataValueArray.EMPTY;
				for (int i = 0; i < r.size(); ++i) {
					v = v.add(r.get(i));
				}
				return RSQueryArgValue.createValue(v);
			}
		}
	}
}
