/*
 * Describes one table of a planner core, found by its reference, and answers questions about its
 * alias, column aliases, primary key columns, types and used columns. The constructor resolves the
 * table once and derives the other fields from the kind of its source: database table, function,
 * aggregate extension or subcore. For a subcore source, the alias and column aliases come from the
 * core's subcore and its alias list. For the other kinds, columns keep their SQL names. Key
 * columns and SQL types come from the ODDL wrapper.
 */
using genrap.odl.helpers;
using genrap.odl.intf;

using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.planner.types;

namespace genrap.odl_sql.engine.planner.common
{
	public class TableInfo
	{
		private readonly ODDL oddl;
		private readonly Core core;
		private readonly string tblRef;
		private readonly CTable ct;
		private readonly bool subcored;
		private readonly string tableAlias;
		private readonly Columns marks;
		private readonly string subTblRef;

		/// <summary>
		/// ct has to be set first because every derived field below reads its source.
		/// </summary>
		public TableInfo (ODDL oddl, Core core, string tblRef) {
			TableInfo @this = this;
			this.oddl = oddl;
			this.core = core;
			ct = CoreHelpers.findTable(core.getTables(), tblRef);
			this.tblRef = tblRef;
			tableAlias = @this.tryGetTableAlias(ct.getSource());
			subcored = isSubcored(ct.getSource(), core.getTables());
			marks = @this.tryGetMarks(ct.getSource());
			subTblRef = tryAsSubcore(ct.getSource());
		}

		/// <summary>
		/// Only database tables and functions carry marked columns; subcore and aggregate-extension
		/// sources give null, and an unknown kind throws.
		/// </summary>
		private Columns tryGetMarks (CTableSource source) {
			Columns retColumns_;
			if (source.isDbTable())
			{
				retColumns_ = source.asDbTable().getMarks();
			} else {
				if (source.isSubcore()) {
					retColumns_ = null;
				} else {
					if (source.isAggrExt()) {
						retColumns_ = null;
					} else {
						if (source.isFunction()) {
							retColumns_ = source.asFunction().getMarks();
						} else {
							throw ocean.common.Err.errM(source);
						}
					}
				}
			}
			return retColumns_;
		}

		private string tryGetTableAlias (CTableSource source) {
			string retString_;
			if (source.isDbTable())
			{
				retString_ = source.asDbTable().getTableAlias();
			} else {
				if (source.isSubcore()) {
					retString_ = null;
				} else {
					if (source.isAggrExt()) {
						retString_ = null;
					} else {
						if (source.isFunction()) {
							retString_ = source.asFunction().getFunctionAlias();
						} else {
							throw ocean.common.Err.errM(source);
						}
					}
				}
			}
			return retString_;
		}

		/// <summary>
		/// Only a subcore source yields a value, the table reference used to filter the subcore's
		/// alias list.
		/// </summary>
		private static string tryAsSubcore (CTableSource cts) {
			string retString_;
			if (cts.isDbTable())
			{
				retString_ = null;
			} else {
				if (cts.isFunction()) {
					retString_ = null;
				} else {
					if (cts.isAggrExt()) {
						retString_ = null;
					} else {
						if (cts.isSubcore()) {
							retString_ = cts.asSubcore();
						} else {
							throw ocean.common.Err.errM(cts);
						}
					}
				}
			}
			return retString_;
		}

		private static bool isSubcored (CTableSource cts, CTables tables) {
			bool retBoolean_;
			if (cts.isDbTable())
			{
				retBoolean_ = false;
			} else {
				if (cts.isFunction()) {
					retBoolean_ = false;
				} else {
					if (cts.isAggrExt()) {
						retBoolean_ = false;
					} else {
						if (cts.isSubcore()) {
							retBoolean_ = true;
						} else {
							throw ocean.common.Err.errM(cts);
						}
					}
				}
			}
			return retBoolean_;
		}

		/// <summary>
		/// A subcored table takes the subcore's alias; aggregate extensions give null.
		/// </summary>
		public string getTableAlias () {
			string retString_;
			if (subcored)
			{
				retString_ = core.tryGetSubcore().getTableAlias();
			} else {
				retString_ = tableAlias;
			}
			return retString_;
		}

		public string getAttrAlias (AttrRef attr) {
			return getColAlias(oddl.getSqlAttrColumn(getEntity(), attr));
		}

		private static bool eq (string s1, string s2) {
			return s1.Equals(s2);
		}

		public EntityRef getEntity () {
			return ct.getEnt();
		}

		/// <summary>
		/// pkIx runs from 0 to getPkSize() - 1 over the mapped key columns; the result differs from
		/// getPKColumn only for subcored tables.
		/// </summary>
		public string getPkAlias (int pkIx) {
			TableInfo @this = this;
			return getColAlias(oddl.getSqlAttrColumn(getEntity(), @this.getPkCols().get(pkIx).getAttrRef()));
		}

		public string getPKColumn (int pkIx) {
			TableInfo @this = this;
			return oddl.getSqlAttrColumn(getEntity(), @this.getPkCols().get(pkIx).getAttrRef());
		}

		public AttrRef getPKAttrRef (int pkIx) {
			TableInfo @this = this;
			return @this.getPkCols().get(pkIx).getAttrRef();
		}

		public int getPkSize () {
			TableInfo @this = this;
			int retI_ = @this.getPkCols().size();
			return retI_;
		}

		private odl.intf.types.erschema.PKColumns getPkCols () {
			return oddl.getSqlEntPk(ct.getEnt());
		}

		/// <summary>
		/// Outside a subcore, a column name is its own alias; inside one, the alias is looked up
		/// under subTblRef, and a missing alias throws.
		/// </summary>
		public string getColAlias (string column) {
			string retString_;
			if (subcored)
			{
				global::genrap.odl_sql.engine.planner.types.Subcore sc = core.tryGetSubcore();
				retString_ = findColAlias(sc.getAliases(), subTblRef, column);
			} else {
				retString_ = column;
			}
			return retString_;
		}

		private static string findColAlias (TblColAliases aliases, string tblRef, string column) {
			string retString_ = CoreHelpers.tryFindColAlias(aliases, tblRef, column);
			if (retString_ == null)
			{
				throw odl_sql.common.ODLSqlErr.err();
			}
			return retString_;
		}

		private Columns getMarkedColumns () {
			Columns retColumns_;
			if (subcored)
			{
				global::genrap.odl_sql.engine.planner.types.Subcore sc = core.tryGetSubcore();
				retColumns_ = getColumns(sc, subTblRef);
			} else {
				retColumns_ = marks;
			}
			return retColumns_;
		}

		/// <summary>
		/// Collects, in alias-list order, every column listed for the given table reference, using
		/// exact string equality.
		/// </summary>
		private static Columns getColumns (global::genrap.odl_sql.engine.planner.types.Subcore sc, string tblRef) {
			TblColAliases tAliases = sc.getAliases();
			Columns columns = Columns.EMPTY;
			for (int i = 0; i < tAliases.size(); i++) {
				TblColAlias tCol = tAliases.get(i);
				if (eq(tCol.getTbl(), tblRef))
				{
					columns = columns.add(tCol.getCol());
				}
			}
			return columns;
		}

		/// <summary>
		/// Adds each primary key column by SQL name to the marked columns, so keys are included
		/// even when they are not marked.
		/// </summary>
		public Columns getUsedColumns () {
			TableInfo @this = this;
			Columns cols = @this.getMarkedColumns();
			odl.intf.types.erschema.PKColumns pkCols = @this.getPkCols();
			for (int i = 0; i < pkCols.size(); i++)
			{
				cols = cols.add(oddl.getSqlAttrColumn(getEntity(), pkCols.get(i).getAttrRef()));
			}
			return cols;
		}

		public SqlDataType getAttrType (AttrRef attr) {
			SqlDataType retSqlDataType_ = oddl.getAttrType(getEntity(), attr);
			return retSqlDataType_;
		}

		public SqlDataType getPkType (int pkIx) {
			TableInfo @this = this;
			SqlDataType retSqlDataType_ = oddl.getAttrType(getEntity(), @this.getPkCols().get(pkIx).getAttrRef());
			return retSqlDataType_;
		}

		/// <summary>
		/// Unlike the attribute lookups, this goes by column name through CoreHelpers, using the
		/// core and the table reference.
		/// </summary>
		public SqlDataType getColType (string column) {
			SqlDataType retSqlDataType_ = CoreHelpers.getColType(oddl, core, tblRef, column);
			return retSqlDataType_;
		}
	}
}
