using System.Collections.Generic;//uses import
using System.Text;//uses import
using ocean.common;//uses import
using genrap.odl.intf.types.datatypes;//uses import
using genrap.odl.intf.types.erschema;//uses import
using genrap.odl.intf.types.query;//uses import
using genrap.odl_xml.helpers;//uses import
using genrap.odl_xml.metadata;//uses import
using genrap.odl_xml.resultSets.intf;//uses import

namespace genrap.odl_xml.resultSets.impl{
    /// <summary>
    /// Reads result sets as if they were one XML document: a root element holding one repeated
    /// element per table without a master, each row holding its columns as simple elements and
    /// the rows of its detail tables as repeated child elements. The schema is built from that
    /// XML schema by ERSchemaComputer and the tree data has the shape the XML reader gives, so the
    /// same client-side engine serves both.
    /// masters[i] is the table name (ResultSetMetaData.getTableName) of the master of tables[i],
    /// or null for a table without a master. The interface exposes no keys, so a detail row goes
    /// under each master row whose values agree on every column name the two tables share (a
    /// natural join; with no shared column every detail row goes under every master row).
    /// Column indexes run from 0 to getColumnCount() - 1; a null string is a missing value.
    /// </summary>
    public class ResultSetsReaderImpl : ResultSetsReader {
		private const string ROOT = "resultSets";
		private const string NAME_SPACE = "http://www.w3.org/2001/XMLSchema";

		private readonly ResultSet[] tables;
		private readonly string[] masters;

		public ResultSetsReaderImpl(ResultSet[] tables, string[] masters) {
			Err.errN(tables);
			Err.errN(masters);
			this.tables = tables;
			this.masters = masters;
		}

		public virtual ODDLSchema tryGetODDLSchema() {
			int[] masterIx = tryComputeMasters();
			if(masterIx == null){
				return null;
			}
			XSDElems tops = XSDElems.EMPTY;
			for(int i = 0; i < tables.Length; i++){
				if(masterIx[i] == -1){
					XSDElem elem = tryTableElem(i, masterIx);
					if(elem == null){
						return null;
					}
					tops = tops.add(elem);
				}
			}
			XSDElem root = XSDElem.create(ROOT, XSDDef.createDefined(XSDDefElem.create(ROOT, NAME_SPACE, XSDType.create(XSDTypeVariant.createSequence(tops), XSDAttributes.EMPTY, XSDKeys.EMPTY), false)), ElemQty.createOne());
			XMLSchema xmlSchema = XMLSchema.create(XSDElemMap.EMPTY.put(root), ROOT, "");
			return ERSchemaComputer.tryODDLSchemaFromXMLSchema(xmlSchema);
		}

		/// <summary>
		/// A row limit is applied to each result set separately. IDs are numbered in document
		/// order from the root (0), as the XML reader numbers its elements.
		/// </summary>
		public virtual TreeData tryComputeTreeData(DataLimit limit) {
			int[] masterIx = tryComputeMasters();
			if(masterIx == null){
				return null;
			}
			java.util.ArrayList[] rows = new java.util.ArrayList[tables.Length];
			for(int i = 0; i < tables.Length; i++){
				rows[i] = readRows(tables[i], limit);
			}
			// Detail rows by the values of the columns they share with their master.
			HashMultiMap[] byMasterKey = new HashMultiMap[tables.Length];
			int[][] linkCols = new int[tables.Length][];
			for(int i = 0; i < tables.Length; i++){
				if(masterIx[i] != -1){
					linkCols[i] = getLinkColumns(tables[i], tables[masterIx[i]]);
					byMasterKey[i] = new HashMultiMap();
					for(int r = 0; r < rows[i].size(); r++){
						string[] row = (string[])rows[i].get(r);
						byMasterKey[i].put(getKey(row, linkCols[i], 0), row);
					}
				}
			}
			int[] nextId = new int[]{1};
			TreeData rootRow = TreeData.EMPTY.put(XMLSchemaHelper.getID(ROOT, EntitiesXMLMapping.EMPTY), FieldData.createScalar("0"));
			for(int i = 0; i < tables.Length; i++){
				if(masterIx[i] == -1){
					rootRow = putRows(rootRow, i, rows[i].toArray(), masterIx, byMasterKey, linkCols, nextId);
				}
			}
			return TreeData.EMPTY.put(ROOT, FieldData.createArr(ArrData.EMPTY.add(rootRow)));
		}

		/// <summary>
		/// For each table the index of its master table, or -1. Null when the two arrays differ in
		/// length, a table name is repeated or is the root's, a master is unknown or the masters
		/// form a cycle.
		/// </summary>
		private int[] tryComputeMasters() {
			if(tables.Length != masters.Length){
				return null;
			}
			int[] masterIx = new int[tables.Length];
			for(int i = 0; i < tables.Length; i++){
				string name = getName(i);
				if(name == null || name.Equals(ROOT) || findTable(name) != i){
					return null;
				}
				if(masters[i] == null){
					masterIx[i] = -1;
				}else{
					masterIx[i] = findTable(masters[i]);
					if(masterIx[i] == -1){
						return null;
					}
				}
			}
			for(int i = 0; i < tables.Length; i++){
				int m = masterIx[i];
				for(int steps = 0; m != -1; steps++){
					if(steps >= tables.Length){
						return null;
					}
					m = masterIx[m];
				}
			}
			return masterIx;
		}

		private string getName(int table) {
			return tables[table].getMetaData().getTableName();
		}

		private int findTable(string name) {
			for(int i = 0; i < tables.Length; i++){
				if(name.Equals(getName(i))){
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The table's columns come first, nullable ones optional, then its detail tables as
		/// repeated elements. Null when a column has no XML type.
		/// </summary>
		private XSDElem tryTableElem(int table, int[] masterIx) {
			ResultSetMetaData meta = tables[table].getMetaData();
			XSDElems elems = XSDElems.EMPTY;
			for(int c = 0; c < meta.getColumnCount(); c++){
				XMLType xmlType = tryToXMLType(meta.getColumnDataType(c));
				if(xmlType == null){
					return null;
				}
				string col = meta.getColumnName(c);
				XSDType type = XSDType.create(XSDTypeVariant.createSimple(xmlType), XSDAttributes.EMPTY, XSDKeys.EMPTY);
				elems = elems.add(XSDElem.create(col, XSDDef.createDefined(XSDDefElem.create(col, NAME_SPACE, type, false)), meta.getIsNullable(c) ? ElemQty.createOneOrNone() : ElemQty.createOne()));
			}
			for(int d = 0; d < tables.Length; d++){
				if(masterIx[d] == table){
					XSDElem detail = tryTableElem(d, masterIx);
					if(detail == null){
						return null;
					}
					elems = elems.add(detail);
				}
			}
			string name = meta.getTableName();
			XSDType tableType = XSDType.create(XSDTypeVariant.createSequence(elems), XSDAttributes.EMPTY, XSDKeys.EMPTY);
			return XSDElem.create(name, XSDDef.createDefined(XSDDefElem.create(name, NAME_SPACE, tableType, false)), ElemQty.createMany());
		}

		private static XMLType tryToXMLType(DataType type) {
			if(type.isInteger()){
				return XMLType.createInteger();
			}else if(type.isBoolean()){
				return XMLType.createBoolean();
			}else if(type.isDecimal()){
				return XMLType.createDecimal();
			}else if(type.isString()){
				return XMLType.createString();
			}else if(type.isDatetime()){
				return XMLType.createDateTime();
			}else if(type.isError()){
				return null;
			}else{
				throw Err.errM(type);
			}
		}

		/// <summary>
		/// Each row is an array of the column strings; the cursor is rewound with first, so the
		/// result sets can be read again on the next call.
		/// </summary>
		private static java.util.ArrayList readRows(ResultSet rs, DataLimit limit) {
			java.util.ArrayList rows = new java.util.ArrayList();
			int count = rs.getMetaData().getColumnCount();
			bool more = rs.first();
			while(more && !(limit.isRowLimit() && rows.size() >= limit.asRowLimit())){
				string[] row = new string[count];
				for(int c = 0; c < count; c++){
					row[c] = rs.tryGetString(c);
				}
				rows.add(row);
				more = rs.next();
			}
			return rows;
		}

		/// <summary>
		/// The detail's columns whose names the master also has, each followed by the master's
		/// column of that name: {detailCol, masterCol, detailCol, masterCol, ...}.
		/// </summary>
		private static int[] getLinkColumns(ResultSet detail, ResultSet master) {
			ResultSetMetaData d = detail.getMetaData();
			ResultSetMetaData m = master.getMetaData();
			java.util.ArrayList pairs = new java.util.ArrayList();
			for(int dc = 0; dc < d.getColumnCount(); dc++){
				for(int mc = 0; mc < m.getColumnCount(); mc++){
					if(d.getColumnName(dc).Equals(m.getColumnName(mc))){
						pairs.add(new int[]{dc, mc});
						break;
					}
				}
			}
			int[] cols = new int[pairs.size() * 2];
			for(int i = 0; i < pairs.size(); i++){
				int[] pair = (int[])pairs.get(i);
				cols[2 * i] = pair[0];
				cols[2 * i + 1] = pair[1];
			}
			return cols;
		}

		/// <summary>
		/// The values at cols[offset], cols[offset + 2], ... as one string; each value is prefixed
		/// by its length so distinct value lists never give the same key, and null is "-".
		/// </summary>
		private static string getKey(string[] row, int[] cols, int offset) {
			StringBuilder key = new StringBuilder();
			for(int i = offset; i < cols.Length; i += 2){
				string value = row[cols[i]];
				key.Append(value == null ? "-" : value.Length + ":" + value).Append(';');
			}
			return key.ToString();
		}

		/// <summary>
		/// Adds the rows of a table under its name to parent; no rows add nothing, as an XML
		/// element with no such children has no field for them.
		/// </summary>
		private TreeData putRows(TreeData parent, int table, object[] rows, int[] masterIx, HashMultiMap[] byMasterKey, int[][] linkCols, int[] nextId) {
			if(rows.Length == 0){
				return parent;
			}
			ResultSetMetaData meta = tables[table].getMetaData();
			string name = meta.getTableName();
			ArrData arr = ArrData.EMPTY;
			for(int r = 0; r < rows.Length; r++){
				string[] row = (string[])rows[r];
				TreeData tree = TreeData.EMPTY.put(XMLSchemaHelper.getID(name, EntitiesXMLMapping.EMPTY), FieldData.createScalar(nextId[0] + ""));
				nextId[0]++;
				for(int c = 0; c < row.Length; c++){
					if(row[c] != null){
						tree = tree.put(XMLSchemaHelper.getFieldName(meta.getColumnName(c)), FieldData.createScalar(row[c]));
					}
				}
				for(int d = 0; d < tables.Length; d++){
					if(masterIx[d] == table){
						tree = putRows(tree, d, byMasterKey[d].get(getKey(row, linkCols[d], 1)), masterIx, byMasterKey, linkCols, nextId);
					}
				}
				arr = arr.add(tree);
			}
			return parent.put(name, FieldData.createArr(arr));
		}
    }
}
