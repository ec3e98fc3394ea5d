/*
 * Builds a SQL derived table for a union entity. Each related entity becomes one SELECT branch
 * that projects its mapped columns under quoted union column names. The branches are combined with
 * UNION ALL, or with DISTINCT when the union's distinct flag is set. How a branch is built depends
 * on how the member entity maps to SQL. Plain tables, SQL queries and nested unions are read
 * through oddl.getTableDef. Filtered entities are rebuilt from their Core in the union entity's
 * CTables. The format type, parameter args, specials and Cores given to the constructor are passed
 * unchanged into every nested SQL generation call.
 */
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.planner.sqlproducer;
using scheme = genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.sqlplan;
namespace genrap.odl_sql.engine.planner.common
{
	public class UnionHelper
	{
		private readonly ODDL oddl;
		private readonly SqlFormatType formatType;
		private readonly VParamArgs vpArgs;
		private readonly SqlSpecialResults sqlSpecials;
		private readonly AggregationMode aggrMode;
		private readonly Cores cs;
		private readonly UnionEntity unionEntity;

		/// <summary>
		/// Computing the aggregation mode here means the constructor throws for any format type
		/// other than DB2, SQL Server, ODBC or Oracle.
		/// </summary>
		public UnionHelper(UnionEntity unionEntity, SqlFormatType formatType, scheme.ODDLSchema oddlSchema, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, Cores cs)
		{
			oddl = ODDL.wrap(oddlSchema);
			this.formatType = formatType;
			this.vpArgs = vpArgs;
			this.sqlSpecials = sqlSpecials;
			aggrMode = getAggrMode(formatType);
			this.cs = cs;
			this.unionEntity = unionEntity;
		}

		public virtual TableExpr getUnionTableExpr(scheme.UnionEnt union)
		{
			scheme.UnionRelatedEnts ents = union.getUnionEnts();
			UnionQueries queries = UnionQueries.EMPTY;
			int i;
			scheme.UnionRelatedEnt related;
			string entName;
			// Branches follow the order of the related entities, and branch i gets the alias
			// suffix i, so its table is aliased t0, t1, and so on.
			for (i = 0; i < ents.size(); i++)
			{
				related = ents.get(i);
				entName = related.getEntName();
				queries = queries.add(getUnionQuery(entName, related.getCols(), "" + i));
			}
			MultiKind kind = MultiKind.createAll();
			if (union.getDistinct())
			{
				kind = MultiKind.createDistinct();
			}
			// The union is wrapped in a SELECT statement with no further clauses and returned as a
			// derived table.
			return TableExpr.createDerivedTable(SelectStmt.create(QueryExpr.createUnion(UnionSpec.create(kind, queries)), null));
		}
		private QueryExpr getUnionQuery(string ent, scheme.UnionRelatedCols cols, string alias)
		{
			scheme.EntitySQLMapping mapping = oddl.getSqlEnt(EntityRef.create(ent));
			scheme.SQLTableDef tableDef = mapping.getSqlTable();
			QueryExpr query;
			// The branch builder is chosen by the member's SQL mapping, and any unrecognised
			// mapping throws.
			if (tableDef.isSqlTableName() || tableDef.isSqlQuery())
			{
				query = getOtherUnionQuery(ent, cols, alias);
			}
			else if (tableDef.isUnionEnt())
			{
				query = getUnionUnionQuery(ent, cols, alias);
			}
			else if (tableDef.isEntWithFilter())
			{
				query = getFilterUnionQuery(cols, tableDef.asEntWithFilter());
			}
			else
			{
				throw Err.errM(tableDef);
			}
			return query;
		}
		private SelectList getSelectList(string ent, scheme.UnionRelatedCol[] cols, string tblAlias)
		{
			SelectList list = SelectList.EMPTY;
			int i;
			scheme.UnionRelatedCol col;
			SqlDataType type;
			for (i = 0; i < cols.Length; i++)
			{
				col = cols[i];
				Err.errN(col);
				type = oddl.getAttrType(EntityRef.create(ent), AttrRef.create(col.getEntColName()));
				// For entity column NAME mapped to union column FULLNAME in branch 0, this yields
				// "NAME" qualified by t0 and aliased "FULLNAME". The type is looked up from the
				// entity attribute and attached to both the column and the select item.
				list = list.add(SelectItem.create(SelectItemBody.createColAlias(ColumnAliasItem.create("\"" + col.getColName() + "\"", ColumnItem.createExpr(SqlExpr.createColumn(ColumnExpr.create("\"" + col.getEntColName() + "\"", tblAlias, type))))), type));
			}
			return list;
		}
		/// <summary>
		/// Unlike getOtherUnionQuery, this passes getTableDef the UnionEntity found for this nested
		/// member rather than this helper's own one.
		/// </summary>
		private QueryExpr getUnionUnionQuery(string ent, scheme.UnionRelatedCols cols, string alias)
		{
			SelectList selectList = getSelectList(ent, cols.getAll(), "t" + alias);
			FromClause from = FromClause.EMPTY.add(TableSource.mkTable(oddl.getTableDef(EntityRef.create(ent), getUnionEntity(ent), formatType, vpArgs, sqlSpecials, cs), "t" + alias, oddl.toSqlDriver(oddl.getDriver(EntityRef.create(ent)))));
			return QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, selectList, from, null, null));
		}
		private QueryExpr getOtherUnionQuery(string ent, scheme.UnionRelatedCols cols, string alias)
		{
			SelectList selectList = getSelectList(ent, cols.getAll(), "t" + alias);
			FromClause from = FromClause.EMPTY.add(TableSource.mkTable(oddl.getTableDef(EntityRef.create(ent), unionEntity, formatType, vpArgs, sqlSpecials, cs), "t" + alias, oddl.toSqlDriver(oddl.getDriver(EntityRef.create(ent)))));
			return QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, selectList, from, null, null));
		}
		/// <summary>
		/// Looks for the member by exact name among the union's CTables. A database table of union
		/// kind returns that union, while a plain or filtered-entity kind throws. With no matching
		/// table the helper's own unionEntity is used.
		/// </summary>
		private UnionEntity getUnionEntity(string ent)
		{
			CTables tables = unionEntity.getCTables();
			int i;
			CTable table;
			DbTable dbTable;
			EntityKind kind;
			for (i = 0; i < tables.size(); i++)
			{
				table = tables.get(i);
				if (StringImpl.equals(table.getEnt().getEntityName(), ent))
				{
					dbTable = tryGetDBTable(table.getSource());
					Err.errN(dbTable);
					kind = dbTable.getEntityKind();
					if (kind.isEnt() || kind.isFilteredEntityCore())
					{
						throw Err.err();
					}
					if (kind.isUnion())
					{
						return kind.asUnion();
					}
					throw Err.errM(kind);
				}
			}
			return unionEntity;
		}
		private QueryExpr getFilterUnionQuery(scheme.UnionRelatedCols cols, scheme.EntWithFilter ent)
		{
			// Steps: find the Core built for the filtered entity, find the base entity's table
			// inside it, and take that table's alias. Select list columns must use the same alias
			// as the FROM clause that CoreSqlProducer generates.
			CTables tables = unionEntity.getCTables();
			Core core = tryGetCore(tables, ent.getName());
			Err.errN(core);
			CTable tblRef = tryGetTblRef(core.getTables(), ent.getBaseEntFilter().getBaseName());
			Err.errN(tblRef);
			DbTable dbTable = tryGetDBTable(tblRef.getSource());
			Err.errN(dbTable);
			string tableAlias = dbTable.getTableAlias();
			SelectList selectList = getSelectList(ent.getName(), cols.getAll(), tableAlias);
			JoinCond join = CoreSqlProducer.getJoin(oddl, selectList, core, cs, formatType, vpArgs, sqlSpecials);
			// All predicates of the where list are joined by AND; with none the branch has no WHERE.
			PredicateList where = getWhere(core, join);
			return QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, selectList, toFromClause(join.getFrom()), where.size() == 0 ? null : Predicate.createConjunction(where), null));
		}
		/// <summary>
		/// Matches ignoring case and returns the first hit, or null when no table has the name.
		/// </summary>
		private CTable tryGetTblRef(CTables cTables, string name)
		{
			int i;
			string entityName;
			for (i = 0; i < cTables.size(); i++)
			{
				entityName = cTables.get(i).getEnt().getEntityName();
				if (StringImpl.equalsIgnoreCase(entityName, name))
				{
					return cTables.get(i);
				}
			}
			return null;
		}
		/// <summary>
		/// Subcore, function and aggregate-extension sources have no database table and give null.
		/// Any other source kind throws.
		/// </summary>
		private DbTable tryGetDBTable(CTableSource cts)
		{
			DbTable dbTable;
			if (cts.isDbTable())
			{
				dbTable = cts.asDbTable();
			}
			else if (cts.isSubcore() || cts.isFunction() || cts.isAggrExt())
			{
				dbTable = null;
			}
			else
			{
				throw Err.errM(cts);
			}
			return dbTable;
		}
		private Core tryGetCore(CTables cTables, string ent)
		{
			int i;
			CTable table;
			CTableSource source;
			DbTable dbTable;
			EntityKind kind;
			// Only the first table whose entity name matches exactly is examined. It yields a Core
			// only when it is a database table of filtered-entity-core kind. Plain entities,
			// unions, subcores, functions, aggregate extensions and a missing match all give null.
			for (i = 0; i < cTables.size(); i++)
			{
				table = cTables.get(i);
				source = table.getSource();
				if (StringImpl.equals(table.getEnt().getEntityName(), ent))
				{
					if (source.isDbTable())
					{
						dbTable = source.asDbTable();
						kind = dbTable.getEntityKind();
						if (kind.isEnt() || kind.isUnion())
						{
							return null;
						}
						if (kind.isFilteredEntityCore())
						{
							return kind.asFilteredEntityCore();
						}
						throw Err.errM(kind);
					}
					if (source.isSubcore() || source.isFunction() || source.isAggrExt())
					{
						return null;
					}
					throw Err.errM(source);
				}
			}
			return null;
		}
		private FromClause toFromClause(FromList from)
		{
			TableSource source;
			FromClause clause;
			// The join's FROM may only be empty or a single table source; anything else, such as a
			// join list, throws.
			if (from.isEmpty())
			{
				clause = FromClause.EMPTY;
			}
			else if (from.isTableSource())
			{
				source = from.asTableSource();
				clause = FromClause.EMPTY.add(source);
			}
			else
			{
				throw Err.errM(from);
			}
			return clause;
		}
		private PredicateList getWhere(Core core, JoinCond join)
		{
			// Join predicates come first, then each core filter in order. The core is added to the
			// Cores so filter attributes resolve against it.
			PredicateList predicates = join.getWhere();
			int i;
			CExpr filter;
			SqlExpr sqlExpr;
			for (i = 0; i < core.getFilters().size(); i++)
			{
				filter = core.getFilters().get(i);
				sqlExpr = SqlProducer.toSqlExpr(oddl, filter, cs.add(core), formatType, vpArgs, sqlSpecials);
				predicates = predicates.add(SQL.mkPredicate(sqlExpr));
			}
			return predicates;
		}
		private AggregationMode getAggrMode(SqlFormatType formatType)
		{
			AggregationMode mode;
			// DB2, SQL Server and ODBC use flat aggregation, while Oracle uses mixed aggregation
			// created with settings (true, 1).
			if (formatType.isDb2() || formatType.isMssql() || formatType.isOdbc())
			{
				mode = AggregationMode.createFlat();
			}
			else if (formatType.isOracle())
			{
				mode = AggregationMode.createMixed(MixedSettings.create(true, 1));
			}
			else
			{
				throw Err.errM(formatType);
			}
			return mode;
		}
	}
}
