/*
 * Resolves report link parameters and single expressions to values read from one row of computed
 * tree data. The public entry points first unwrap a DataMode into its tree, giving null for modes
 * without usable data. They then ask GridContext for the row path of the content pointer, walk
 * that path down through nested array fields to a single row, and read fields of that row by id. A
 * missing row, a missing field or a field of the wrong kind makes the lookup return null rather
 * than a partial result.
 */
using genrap.reportschema.selAndPtrs;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.geom.data;
using genrap.geom.data.types;
using genrap.reportschema.document;
using genrap.geom.common;
using genrap.odl.intf.types.datatypes;
using genrap.geom.intf.types;

namespace genrap.geom.@params {

	public class ParamValuesRetriever {

		public static RSQueryArgs tryGetValues(ReportSchema report, TreeData data, RSReportContPtr contentPtr, RSLinkParams @params) {

			// The row path locates the data row that the content pointer sits in; tryFindRow below
			// walks it.
			DataRowPtr dataRowPtr = GridContext.getGridContext(report, contentPtr);

			return tryGetValues(data, dataRowPtr, @params);
		}

		private static RSQueryArgs tryGetValues(TreeData data, DataRowPtr dataRowPtr, RSLinkParams @params) {

			TreeData linkRow = tryFindRow(data, dataRowPtr);

			if (linkRow == null)
				return null;

			// Arguments are built from EMPTY, one per parameter in parameter order; a single
			// parameter without a value aborts with null, so callers get either every argument or
			// none.
			RSQueryArgs ret = RSQueryArgs.EMPTY;
			for (int i = 0; i < @params.size(); i++) {
				RSLinkParam param  = @params.get(i);
				RSQueryArgValue value = tryGetValue(param, linkRow);
				if (value == null)
					return null;
				ret = ret.add(RSQueryArg.create(param.getParamName(), value));
			}

			return ret;
		}

		private static RSQueryArgValue tryGetValue(RSLinkParam param, TreeData linkRow) {
			RSLinkParamExpr expr = param.getExpr();
			string id = param.getId();
			// Identifier expressions must read an identifier field and value expressions a scalar
			// field; any other expression kind throws, while a missing or differently typed field
			// falls through to null.
			if (expr.isIdentExpr()) {
				DataValueArray ident = tryGetIdent(linkRow, id);
				if (ident != null) { return convert(ident); }
			} else if  (expr.isValueExpr()) {
				string scalar = tryGetScalar(linkRow, id);
				if (scalar != null) { return convert(scalar); }
			} else throw GeomErr.err();

			return null;
		}

		private static RSQueryArgValue convert(string value) {
			return RSQueryArgValue.createValue(DataValueArray.EMPTY.add(value));
		}

		private static RSQueryArgValue convert(DataValueArray ident) {
			// An empty identifier array becomes an explicit none argument rather than an empty
			// value list.
			if (ident.size() == 0)
				return RSQueryArgValue.createNone();
			return RSQueryArgValue.createValue(ident);
		}

		private static string tryGetScalar(TreeData row, string id) {
			FieldData fd = row.tryGet(id);
			if (fd == null)
				return null;
			// Known non-scalar kinds give null; only a field kind outside all five checks throws.
			if (fd.isIdent() || fd.isArr() || fd.isNull() || fd.isError())
				return null;
			if (fd.isScalar())
				return fd.asScalar();
			throw GeomErr.err();
		}

		private static DataValueArray tryGetIdent(TreeData row, string id) {
			FieldData fd = row.tryGet(id);
			if (fd == null)
				return null;
			if (fd.isScalar() || fd.isArr() || fd.isNull() || fd.isError())
				return null;
			if (fd.isIdent())
				return fd.asIdent();
			throw GeomErr.err();
		}

		private static ArrData tryGetGrid(TreeData row, string id) {
			FieldData fd = row.tryGet(id);
			if (fd == null)
				return null;
			if (fd.isScalar() || fd.isIdent() || fd.isNull() || fd.isError())
				return null;
			if (fd.isArr())
				return fd.asArr();
			throw GeomErr.err();
		}

		private static TreeData tryFindRow(TreeData data, DataRowPtr dataRowPtr) {
			// Each edge names an array field of the current row and a row index in it, and the
			// path is consumed from the front: a path a:2, b:0 takes row 2 of field a, then row 0
			// of field b inside that row. An empty path means the starting tree itself is the row.
			if (dataRowPtr.size() == 0)
				return data;
			DataEdge edge = dataRowPtr.get(0);
			TreeData newData = tryFindRow(data, edge);
			if (newData == null)
				return null;
			return tryFindRow(newData, dataRowPtr.remove(0));
		}

		private static TreeData tryFindRow(TreeData data, DataEdge edge) {
			ArrData grid = tryGetGrid(data, edge.getExprId());
			if (grid == null)
				return null;
			int rowNo = edge.getRowNo();
			// An index past the end of the array gives null, e.g. row 3 of a three-row array.
			if (rowNo >= grid.size())
				return null;
			return grid.get(rowNo);
		}

		public static RSQueryArgs tryGetValues(ReportSchema report, DataMode data, RSReportContPtr contentPtr, RSLinkParams @params) {

			TreeData csTreeData = tryGetTree(data);
			if (csTreeData == null)
				return null;

			return tryGetValues(report, csTreeData, contentPtr, @params);
		}

		private static TreeData tryGetTree(DataMode dataMode) {

			DataModeBody body = dataMode.getMode();
			if (body.isData())
				return body.asData().getData();
			// These modes carry no tree to read, so lookups give null; an unlisted mode throws.
			if (body.isShowFormulas() || body.isErrorInData() || body.isEmptyData() || body.isMoreData())
				return null;
			else throw GeomErr.err();
		}

		public static string tryGetValue(ReportSchema report, DataMode data, RSReportContPtr contentPtr, Expr expr) {

			TreeData csTreeData = tryGetTree(data);
			if (csTreeData == null)
				return null;

			DataRowPtr dataRowPtr = GridContext.getGridContext(report, contentPtr);

			return tryGetValue(csTreeData, dataRowPtr, expr);
		}

		private static string tryGetValue(TreeData data, DataRowPtr dataRowPtr, Expr expr) {
			TreeData row = tryFindRow(data, dataRowPtr);
			if (row == null)
				return null;
			// Only a scalar field gives a result; an identifier, array, null or error field at the
			// expression's id gives null.
			string ret = tryGetScalar(row, expr.getId());
			if (ret == null)
				return null;
			return ret;
		}
	}
}
