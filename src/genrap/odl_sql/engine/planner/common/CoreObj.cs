/*
 * Builds and edits one query-plan core for the SQL planner, working against the schema mapping in
 * ODDL and drawing fresh names from a shared AliasGen. Entities, relation links, functions and
 * aggregates are added as tables and values. Each change reassigns the single core field with the
 * value returned by the Core setters or CoreMethods. When the core is already grouped, most
 * additions first wrap it as a subcore, so the new table, filter or aggregate sits on top of the
 * grouped result. Aggregate extensions are reused when their for-expression and environment match.
 * clearAggrExts later drops filters and values that depend on aggregates, then renumbers the
 * tables that point at extensions.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.common;
using genrap.odl_sql.engine;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using ocean.common;

namespace genrap.odl_sql.engine.planner.common
{

	/// <summary>
	/// Mutable wrapper around a Core. oddl and gen are fixed at construction; the core field is the
	/// only state that changes. Copies and subcores produced here share the same gen, so names stay
	/// unique across them.
	/// </summary>
	public class CoreObj
	{
	private readonly ODDL oddl;
	private readonly AliasGen gen;
	/// <summary>
	/// Each edit replaces this field with a newly returned Core instead of modifying it in place.
	/// </summary>
	private Core core;
	/// <summary>
	/// Private; instances come from wrap or createEmpty.
	/// </summary>
	private CoreObj(Core core, ODDL oddl, AliasGen gen)
	{
		this.core = core;
		this.oddl = oddl;
		this.gen = gen;
	}
	public static CoreObj wrap(Core core, ODDL oddl, AliasGen gen)
	{
		return new CoreObj(core, oddl, gen);
	}
	public virtual Core unwrap()
	{
		return core;
	}
	/// <summary>
	/// Takes only the other object's core; this object keeps its own oddl and gen.
	/// </summary>
	public virtual void set(CoreObj obj)
	{
		core = obj.unwrap();
	}
	public virtual ODDL getODDL()
	{
		return oddl;
	}
	public override String ToString()
	{
		return new java.lang.StringBuffer().append("CoreObj[").append(core.ToString()).append("]").ToString();
	}
	public virtual AliasGen getAliasGen()
	{
		return gen;
	}
	/// <summary>
	/// Adds the whole entity as a non-singular domain table and returns its new table ref. A
	/// grouped core is wrapped first. addDBTable decides from the SQL mapping whether the entity
	/// becomes a union or a plain entity.
	/// </summary>
	public virtual String joinAll(EntityRef ent, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env)
	{
		CoreObj self = this;
		if (core.getIsGroupped())
		{
			self.turnIntoSubcore();
		}
		return self.addDBTable(ent, DbTableKind.createAll(), false, true, EntKind.createEntOrUnionEnt(), vpArgs, sqlSpecials, aggrMode, env);
	}
	/// <summary>
	/// Same as joinAll, except that the table kind carries the join condition.
	/// </summary>
	public virtual String joinWhere(EntityRef ent, CExpr condition, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env)
	{
		CoreObj self = this;
		if (core.getIsGroupped())
		{
			self.turnIntoSubcore();
		}
		String rc = self.addDBTable(ent,
						            DbTableKind.createWhere(condition),
						            false,
						            true,
						            EntKind.createEntOrUnionEnt(),
						            vpArgs,
						            sqlSpecials,
						            aggrMode,
						            env);
		return rc;
	}
	/// <summary>
	/// Follows link from table tblRef in core level coreRef and returns the target table ref. Level
	/// 0 is this core; level n is entry n-1 of cs. For non-domain links on level 0, a target
	/// already recorded as a dependant of tblRef for an equal link is returned instead of adding a
	/// second table.
	/// </summary>
	public virtual String joinLink(RelLink link, int coreRef, String tblRef, bool domainTable, EntKind entKind, EntityRef entRef, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env, CoreStack cs)
	{
		CoreObj self = this;
		String rc;
		if (!domainTable)
		{
			String existing_tblRef = self.tryFindDependant(coreRef, tblRef, link);
			if (existing_tblRef != null)
			{
				rc = existing_tblRef;
				return rc;
			}
		}
		// Computed before any subcore wrapping; it controls both the entity kind choice and
		// whether a dependant is recorded.
		bool singular = oddl.isSingular(link);
		if (core.getIsGroupped())
		{
			self.turnIntoSubcore();
		}
		// The caller's entKind is used only when the target's mapping is an entity-with-filter and
		// the link is singular. Every other case falls back to resolving entity or union from the
		// mapping.
		EntKind ekind = EntKind.createEntOrUnionEnt();
		EntitySQLMapping entMap = oddl.getSqlEnt(entRef);
		if (self.isFilterEnt(entMap))
		{
			if (singular)
			{
				ekind = entKind;
			}
		}
		String tgtTblRef = self.addDBTable(entRef,
			                               DbTableKind.mkLink(coreRef, tblRef, link),
					                       singular,
					                       domainTable,
					                       ekind,
						                   vpArgs,
						                   sqlSpecials,
						                   aggrMode,
						                   env);
		// On level 0, the source columns are marked here. Only singular links record the target as
		// a dependant, which lets a later call with an equal link reuse it. On an outer level, the
		// stacked core is fetched, marked and stored back at the same index; for example, coreRef
		// 2 uses cs entry 1.
		if (coreRef == 0)
		{
			self.markLinkCols(tblRef, link, true);
			if (singular)
			{
				self.addDependant(link, tblRef, tgtTblRef);
			}
		}
		else
		{
			CoreObj subcore = cs.getCore(coreRef - 1);
			subcore.markLinkCols(tblRef, link, true);
			cs.setCore(coreRef - 1, subcore);
		}
		// The target side of the link's columns and the target's primary key columns are marked on
		// the newly added table.
		self.markLinkCols(tgtTblRef, link, false);
		self.addPKMarks(tgtTblRef);
		rc = tgtTblRef;
		return rc;
	}
	/// <summary>
	/// True only for entity-with-filter mappings. Table names, queries and unions give false, and
	/// any other mapping kind raises Err.errM.
	/// </summary>
	private bool isFilterEnt(EntitySQLMapping entMap)
	{
		SQLTableDef sqlEnt = entMap.getSqlTable();
		bool rc;
		if (sqlEnt.isSqlTableName() || sqlEnt.isSqlQuery())
		{
			rc = false;
		}
		else if (sqlEnt.isEntWithFilter())
		{
			rc = true;
		}
		else if (sqlEnt.isUnionEnt())
		{
			rc = false;
		}
		else
		{
			throw Err.errM(sqlEnt);
		}
		return rc;
	}
	/// <summary>
	/// Marks each primary key column of tblRef. TableInfo is built from the current core, so tblRef
	/// must already be among its tables.
	/// </summary>
	private void addPKMarks(String tblRef)
	{
		TableInfo ti = new TableInfo(oddl, core, tblRef);
		for (int count = ti.getPkSize(), i = 0; i < count; i++)
		{
			String col = ti.getPKColumn(i);
			core = CoreMethods.markColumn(core, tblRef, col);
		}
	}
	/// <summary>
	/// Appends a (link, target ref) dependant to the source table and writes the table back under
	/// the same key.
	/// </summary>
	private void addDependant(RelLink link, String srcTblRef, String tgtTblRef)
	{
		CTable ctable = CoreHelpers.findTable(core.getTables(), srcTblRef);
		CTableDeps deps = ctable.getDependants();
		deps = deps.add(CTableDep.create(link, tgtTblRef));
		ctable = ctable.setDependants(deps);
		core = core.setTables(CoreHelpers.setTable(core.getTables(), srcTblRef, ctable));
	}
	/// <summary>
	/// Only level 0 is searched. Outer levels always return null, so joinLink adds a new table for
	/// them.
	/// </summary>
	private String tryFindDependant(int coreRef, String tblRef, RelLink link)
	{
		CoreObj self = this;
		String rc;
		if (coreRef == 0)
		{
			rc = self.tryFindDependant(tblRef, link);
		}
		else
		{
			rc = null;
		}
		return rc;
	}
	/// <summary>
	/// Returns the table ref of the first dependant whose link is eq to link, or null when none
	/// matches.
	/// </summary>
	private String tryFindDependant(String tblRef, RelLink link)
	{
		CTable ctable = CoreHelpers.findTable(core.getTables(), tblRef);
		CTableDeps deps = ctable.getDependants();
		for (int i = 0; i < deps.size(); i++)
		{
			CTableDep dep = deps.get(i);
			if (dep.getLink().eq(link))
			{
				return dep.getTblRef();
			}
		}
		return null;
	}
	/// <summary>
	/// Marks, on tblRef, the columns that take part in the link's SQL equality conditions, on the
	/// side chosen by src.
	/// </summary>
	private void markLinkCols(String tblRef, RelLink link, bool src)
	{
		CoreObj self = this;
		Columns cols;
		if (src)
		{
			cols = self.getLinkColumns(link, true);
		}
		else
		{
			cols = self.getLinkColumns(link, false);
		}
		for (int i = 0; i < cols.size(); i++)
		{
			core = CoreMethods.markColumn(core, tblRef, cols.get(i));
		}
	}
	/// <summary>
	/// Picks col1 or col2 from every equality condition of the link. For the target side the
	/// direction flag is inverted. Example: a forward link takes col1 for the source and col2 for
	/// the target; a backward link takes col2 and col1. No conditions gives an empty list.
	/// </summary>
	private Columns getLinkColumns(RelLink link, bool src)
	{
		const bool TRUE = true;
		SqlEqConds eqs = oddl.getRelSql(link);
		bool forward = link.getForward();
		if (!src)
		{
			forward ^= TRUE;
		}
		Columns cols = Columns.EMPTY;
		for (int i = 0; i < eqs.size(); i++)
		{
			SqlEqCond eq = eqs.get(i);
			cols = cols.add(!forward ? eq.getCol2() : eq.getCol1());
		}
		return cols;
	}
	/// <summary>
	/// Returns the union definition only for union mappings, null for table, query and filter
	/// mappings, and raises Err.errM for anything else.
	/// </summary>
	private UnionEnt tryGetUnionEnt(EntityRef entRef)
	{
		EntitySQLMapping entMap = oddl.getSqlEnt(entRef);
		SQLTableDef sqlEnt = entMap.getSqlTable();
		UnionEnt rc;
		if (sqlEnt.isSqlTableName() || sqlEnt.isSqlQuery() || sqlEnt.isEntWithFilter())
		{
			rc = null;
		}
		else if (sqlEnt.isUnionEnt())
		{
			rc = sqlEnt.asUnionEnt();
		}
		else
		{
			throw Err.errM(sqlEnt);
		}
		return rc;
	}
	/// <summary>
	/// Adds the entity as a parameter table, neither singular nor a domain table, using the
	/// caller's entity kind as given.
	/// </summary>
	public virtual String addEntityParam(EntityRef ent, ParamIdents idents, EntKind entKind, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env)
	{
		CoreObj self = this;
		return self.addDBTable(ent, DbTableKind.createParam(idents), false, false, entKind, vpArgs, sqlSpecials, aggrMode, env);
	}
	/// <summary>
	/// Converts the planner's EntKind into an EntityKind. Ent-or-union is resolved through the
	/// mapping: a union gets one CTable per member, and anything else becomes a plain entity.
	/// FilterEnt takes its prepared core from entKind. Any other kind raises Err.errM.
	/// </summary>
	private String addDBTable(EntityRef entRef, DbTableKind kind, bool singular, bool domainTable, EntKind entKind, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env)
	{
		CoreObj self = this;
		String rc;
		if (entKind.isEntOrUnionEnt())
		{
			UnionEnt unionEnt = self.tryGetUnionEnt(entRef);
			if (unionEnt != null)
			{
				rc = self.addDBTable(entRef, kind, singular, domainTable, EntityKind.createUnion(self.getUnionCTables(unionEnt, vpArgs, sqlSpecials, aggrMode, env)));
			}
			else
			{
				rc = self.addDBTable(entRef, kind, singular, domainTable, EntityKind.createEnt(entRef));
			}
		}
		else if (entKind.isFilterEnt())
		{
			rc = self.addDBTable(entRef, kind, singular, domainTable, EntityKind.createFilteredEntityCore(entKind.asFilterEnt()));
		}
		else
		{
			throw Err.errM(entKind);
		}
		return rc;
	}
	/// <summary>
	/// Builds one CTable per union member, in member order. The result is named after the union
	/// entity.
	/// </summary>
	private UnionEntity getUnionCTables(UnionEnt unionEnt, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env)
	{
		CoreObj self = this;
		UnionRelatedEnts ents = unionEnt.getUnionEnts();
		CTables tables = CTables.EMPTY;
		for (int i = 0; i < ents.size(); i++)
		{
			tables = tables.add(self.getUnionCTable(ents.get(i).getEntName(), vpArgs, sqlSpecials, aggrMode, env));
		}
		return UnionEntity.create(EntityRef.create(unionEnt.getEntName()), tables);
	}
	/// <summary>
	/// Each member gets a fresh table ref and alias, and is added as a whole, non-singular domain
	/// table with no dependants. A filtered member gets its own core prepared by FilterEntHelper. A
	/// nested union recurses through getUnionCTables. These tables live inside the union kind and
	/// are not added to this core's table list.
	/// </summary>
	private CTable getUnionCTable(String ent, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env)
	{
		CoreObj self = this;
		EntityRef entRef = EntityRef.create(ent);
		EntitySQLMapping entMap = oddl.getSqlEnt(entRef);
		SQLTableDef sqlEnt = entMap.getSqlTable();
		String tblRef = gen.genTblRef();
		String tblAlias = gen.genAlias();
		EntityKind entKind;
		if (sqlEnt.isSqlTableName())
		{
			entKind = EntityKind.createEnt(entRef);
		}
		else if (sqlEnt.isSqlQuery())
		{
			entKind = EntityKind.createEnt(entRef);
		}
		else if (sqlEnt.isEntWithFilter())
		{
			ValueExpr filter = sqlEnt.asEntWithFilter().getBaseEntFilter().getExpr();
			Core filterCore = FilterEntHelper.prepareFilterEntCore(gen, oddl, env, entRef, filter, vpArgs, sqlSpecials, aggrMode);
			entKind = EntityKind.createFilteredEntityCore(filterCore);
		}
		else if (sqlEnt.isUnionEnt())
		{
			entKind = EntityKind.createUnion(self.getUnionCTables(sqlEnt.asUnionEnt(), vpArgs, sqlSpecials, aggrMode, env));
		}
		else
		{
			throw Err.errM(sqlEnt);
		}
		CTableSource source = CTableSource.mkDbTable(entKind, tblAlias, DbTableKind.createAll(), Columns.EMPTY, false, true);
		CTable cTable = CTable.create(tblRef, entRef, source, CTableDeps.EMPTY, false);
	return cTable;
	}
	/// <summary>
	/// Entity and union kinds get a freshly generated ref and alias. A filtered core instead lends
	/// the key and alias of its first table to the new table. In every successful branch the table
	/// is appended to the core and its ref is returned.
	/// </summary>
	private String addDBTable(EntityRef ent, DbTableKind kind, bool singular, bool domainTable, EntityKind entKind)
	{
		CoreObj self = this;
		String tblRef = null;
		String tblAlias = null;
		CTableSource source = null;
		String rc;
		if (entKind.isEnt() || entKind.isUnion())
		{
			tblRef = gen.genTblRef();
			tblAlias = gen.genAlias();
			source = CTableSource.mkDbTable(entKind, tblAlias, kind, Columns.EMPTY, singular, domainTable);
			CTable cTable = CTable.create(tblRef, ent, source, CTableDeps.EMPTY, false);
			core = core.setTables(core.getTables().add(cTable));
			rc = tblRef;
		}
		else if (entKind.isFilteredEntityCore())
		{
			Core filteredCore = entKind.asFilteredEntityCore();
			DbTable filteredTable = self.tryGetDbTable(filteredCore.getTables().get(0).getSource());
			Err.errN(filteredTable);
			tblRef = filteredCore.getTables().get(0).getKey();
			tblAlias = filteredTable.getTableAlias();
			source = CTableSource.mkDbTable(EntityKind.createFilteredEntityCore(filteredCore), tblAlias, kind, Columns.EMPTY, singular, domainTable);
			CTable cTable = CTable.create(tblRef, ent, source, CTableDeps.EMPTY, false);
			core = core.setTables(core.getTables().add(cTable));
			rc = tblRef;
		}
		else
		{
			throw Err.errM(entKind);
		}
		return rc;
	}
	/// <summary>
	/// Gives the DbTable for database sources and null for subcore, function and
	/// aggregate-extension sources. Any other source kind raises Err.errM.
	/// </summary>
	private DbTable tryGetDbTable(CTableSource source)
	{
		DbTable rc;
		if (source.isDbTable())
		{
			rc = source.asDbTable();
		}
		else if (source.isSubcore() || source.isFunction() || source.isAggrExt())
		{
			rc = null;
		}
		else
		{
			throw Err.errM(source);
		}
		return rc;
	}
	/// <summary>
	/// Shorthand for joinLink on level 0, resolving the target as entity or union.
	/// </summary>
	public virtual String joinLink(RelLink link, String tblRef, bool domainLink, EntityRef entRef, VParamArgs vpArgs, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, Env env, CoreStack cs)
	{
		String rc = joinLink(link, 0, tblRef, domainLink, EntKind.createEntOrUnionEnt(),
			entRef, vpArgs, sqlSpecials, aggrMode, env, cs);
		return rc;
	}
	/// <summary>
	/// Column marking for the attribute is done by CoreMethods using the schema in oddl.
	/// </summary>
	public virtual void markAttr(String tblref, AttrRef attr)
	{
		core = CoreMethods.markAttr(core, tblref, attr, oddl);
	}
	public virtual void markVal(String valref)
	{
	}
	public static CoreObj createEmpty(ODDL oddl, AliasGen gen)
	{
		return CoreObj.wrap(CoreMethods.mkEmptyCore(), oddl, gen);
	}
	/// <summary>
	/// A grouped core is wrapped first, so the filter goes into the new outer core rather than into
	/// the grouped one.
	/// </summary>
	public virtual void addFilter(CExpr expr)
	{
		CoreObj self = this;
		if (core.getIsGroupped())
		{
			self.turnIntoSubcore();
		}
		core = core.setFilters(core.getFilters().add(expr));
	}
	/// <summary>
	/// Each wrap consumes a fresh alias from gen for the new subcore.
	/// </summary>
	private void turnIntoSubcore()
	{
		core = CoreMethods.turnIntoSubcore(core, oddl, gen.genAlias());
	}
	public virtual CoreInfo getInfo()
	{
		return new CoreInfo(oddl, core);
	}
	public virtual GBItemRefs generateGroupItemRefs(CGroupByItems gbItems)
	{
		CoreObj self = this;
		return self.genGBItemRefs(gbItems);
	}
	/// <summary>
	/// refs must be parallel to gbItems, because refs.get(i) belongs to item i. Expression items
	/// become group-kind values. Link items add nothing, because their ref is already a table ref.
	/// Example: items [expr, link t3, expr] with refs [v1, t3, v2] add the values v1 and v2.
	/// </summary>
	public virtual void addGroupItemRefs(GBItemRefs refs, CGroupByItems gbItems)
	{
		for (int i = 0; i < gbItems.size(); i++)
		{
			CGroupByItem item = gbItems.get(i);
			if (item.isExpr())
			{
				CExpr expr = item.asExpr();
				SqlDataType type = ExprTypes.getType(expr);
				CValueKind kind = CValueKind.mkExpr(expr, CExprValueKind.createGroup());
				CValue value = CValue.create(refs.get(i), type, true, kind);
				core = core.setValues(core.getValues().add(value));
			}
			else if (item.isLink())
			{
				continue;
			}
			else
			{
				throw Err.errM(item);
			}
		}
	}
	/// <summary>
	/// Always wraps into a subcore, even when the core is not yet grouped. The signature is
	/// extended with the group items and refs, and the core is narrowed to it. The result then
	/// passes through clearDependantsInfo and is flagged as grouped, so later joins, filters and
	/// aggregates wrap it again.
	/// </summary>
	public virtual void groupCore(GBItemRefs refs, CGroupByItems gbItems, CoreSig sig)
	{
		CoreObj self = this;
		self.turnIntoSubcore();
		sig = CoreHelpers.extendSig(sig, gbItems, refs);
		core = CoreMethods.narrowSig(core, sig);
		core = CoreMethods.clearDependantsInfo(core);
		core = core.setIsGroupped(true);
	}
	/// <summary>
	/// An expression item gets a new value ref; a link item reuses its table ref. The result has
	/// the same length and order as gbItems.
	/// </summary>
	private GBItemRefs genGBItemRefs(CGroupByItems gbItems)
	{
		GBItemRefs gbRefs = GBItemRefs.EMPTY;
		for (int i = 0; i < gbItems.size(); i++)
		{
			if (gbItems.get(i).isExpr())
			{
				gbRefs = gbRefs.add(gen.genValRef());
			}
			else if (gbItems.get(i).isLink())
			{
				gbRefs = gbRefs.add(gbItems.get(i).asLink().getTbl());
			}
			else
			{
				throw Err.errM(gbItems.get(i));
			}
		}
		return gbRefs;
	}
	/// <summary>
	/// Only unwraps a grouped core into a subcore; an ungrouped core is left as is.
	/// </summary>
	public virtual void clearForAggr()
	{
		CoreObj self = this;
		if (core.getIsGroupped())
		{
			self.turnIntoSubcore();
		}
	}
	/// <summary>
	/// New wrapper around the current core with the same oddl and gen; later edits to either
	/// wrapper reassign only its own field.
	/// </summary>
	public virtual CoreObj createCopy()
	{
		return CoreObj.wrap(unwrap(), oddl, gen);
	}
	public virtual CoreSig getSig()
	{
		return CoreHelpers.getCoreSig(unwrap());
	}
	public virtual String addAggrExt(Core core2, CExpr expr, AggrFunction aggrFunc, CEnv aggrEnv, ForExpr forExpr, CEnv forEnv)
	{
		CoreObj self = this;
		CAggrExprBody body = CAggrExprBody.mkNormal(aggrFunc, expr);
		return self.addAggrExt(core2, body, aggrEnv, forExpr, forEnv);
	}
	/// <summary>
	/// A grouped core is wrapped first, and the signature for a new extension is read after that
	/// wrap. core2 is wrapped when it has compound signature values. An extension with an eq
	/// for-expression and environment is reused and given core2; otherwise a new one starts with no
	/// expressions and a fresh alias. Either way the aggregate gets a new value ref and is recorded
	/// as a non-group value, and that ref is returned.
	/// </summary>
	private String addAggrExt(Core core2, CAggrExprBody aggrExprBody, CEnv aggrEnv, ForExpr forExpr, CEnv forEnv)
	{
		CoreObj self = this;
		if (core.getIsGroupped())
		{
			self.turnIntoSubcore();
		}
		if (CoreChecker.hasCompoundSigValues(core2))
		{
			core2 = CoreMethods.turnIntoSubcore(core2, oddl, gen.genAlias());
		}
		int index_foundExt = self.findAggrExt(forExpr, forEnv);
		CoreAggrExt ext = null;
		if (index_foundExt == -1)
		{
			CoreSig sig = self.getSig();
			ext = CoreAggrExt.create(CAggrExprs.EMPTY, aggrEnv, forExpr, forEnv, sig, core2, gen.genAlias());
		}
		else
		{
			ext = core.getAggrExts().get(index_foundExt);
			ext = ext.setCore(core2);
		}
		String valRef = gen.genValRef();
		CAggrExpr aggrExpr = CAggrExpr.create(valRef, CoreHelpers.genAlias(ext), aggrExprBody);
		CAggrExprs aggrExprs = ext.getAggrExpr();
		aggrExprs = aggrExprs.add(aggrExpr);
		ext = ext.setAggrExpr(aggrExprs);
		if (index_foundExt == -1)
		{
			core = core.setAggrExts(core.getAggrExts().add(ext));
			String aggrTblRef = gen.genTblRef();
			CTables tables = core.getTables();
			// The new table's source is the index of the extension just appended, which is size -
			// 1.
			tables = tables.add(CTable.create(aggrTblRef, EntityRef.create(""), CTableSource.createAggrExt(core.getAggrExts().size() - 1), CTableDeps.EMPTY, false));
			core = core.setTables(tables);
		}
		else
		{
			core = core.setAggrExts(core.getAggrExts().put(index_foundExt, ext));
		}
		CValue value = CValue.create(valRef, ExprTypes.evalAggrType(aggrExprBody), false, CValueKind.createAggrExt());
		core = core.setValues(core.getValues().add(value));
		String rc = valRef;
	return rc;
	}
	/// <summary>
	/// Index of the first extension whose for-expression and for-environment are both eq, or -1.
	/// </summary>
	private int findAggrExt(ForExpr expr, CEnv forEnv)
	{
		CoreAggrExts exts = core.getAggrExts();
		for (int count = exts.size(), i = 0; i < count; i++)
		{
			CoreAggrExt ext = exts.get(i);
			if (ext.getBaseForExpr().eq(expr) && ext.getForEnv().eq(forEnv))
			{
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Same search as findAggrExt, returning the extension itself or null.
	/// </summary>
	public virtual CoreAggrExt tryFindAggrExt(ForExpr expr, CEnv forEnv)
	{
		CoreObj self = this;
		int index = self.findAggrExt(expr, forEnv);
		CoreAggrExt rc;
		if (index == -1)
		{
			rc = null;
		}
		else
		{
			rc = core.getAggrExts().get(index);
		}
		return rc;
	}
	public virtual String addCountAggrExt(Core core2, CEnv aggrEnv, ForExpr forExpr, CEnv forEnv)
	{
		CoreObj self = this;
		return self.addAggrExt(core2, CAggrExprBody.createCount(), aggrEnv, forExpr, forEnv);
	}
	/// <summary>
	/// Order matters: filters that use aggregate values are pruned while those values are still in
	/// the core. Removing the values first would leave such filters in place, because their refs
	/// would no longer be found.
	/// </summary>
	public virtual void clearAggrExts()
	{
		CoreObj self = this;
		self.removeExpensiveFilters();
		self.removeAggrExtsValues();
	}
	/// <summary>
	/// usedRefs holds the refs read by function-table arguments and expression values. Expression,
	/// parameter, subcore and simple-detail values are always kept; an aggregate-extension value is
	/// kept only when it is referenced. An extension survives only if at least one of its
	/// expressions is referenced, and changeMap records its old index, as a string, against its new
	/// one.
	/// </summary>
	private void removeAggrExtsValues()
	{
		CoreObj self = this;
		UsedRefs usedRefs = self.getUsedRefs();
		CoreAggrExts extsOld = core.getAggrExts();
		CoreAggrExts extsNew = CoreAggrExts.EMPTY;
		CValues valuesOld = core.getValues();
		CValues valuesNew = CValues.EMPTY;
		SpecialTableChangeMap changeMap = SpecialTableChangeMap.EMPTY;
		for (int count = valuesOld.size(), i = 0; i < count; i++)
		{
			CValue value = valuesOld.get(i);
			CValueKind kind = value.getKind();
			if (kind.isExpr() || kind.isParam() || kind.isSubcore() || kind.isSimpleDetailAggr())
			{
				valuesNew = valuesNew.add(value);
			}
			else if (kind.isAggrExt())
			{
				if (usedRefs.hasKey(value.getKey()))
				{
					changeMap = changeMap.put(TableIdxChange.create("" + i, extsNew.size() - 1));
					valuesNew = valuesNew.add(value);
				}
			}
			else
			{
				throw Err.errM(kind);
			}
		}
		for (int count = extsOld.size(), i = 0; i < count; i++)
		{
			CoreAggrExt ext = extsOld.get(i);
			CAggrExprs exprsOld = self.removeCAggrExprs(usedRefs, ext);
			if (exprsOld.size() > 0)
			{
				ext = ext.setAggrExpr(exprsOld);
				extsNew = extsNew.add(ext);
				// Example: if only the second of two extensions keeps expressions, key "1" maps to
				// destination 0.
				changeMap = changeMap.put(TableIdxChange.create("" + i, extsNew.size() - 1));
			}
		}
		core = core.setValues(valuesNew);
		core = core.setAggrExts(extsNew);
		core = core.setTables(self.correctSpecialTables(core.getTables(), changeMap));
	}
	/// <summary>
	/// Keeps, in order, the extension's expressions whose value ref is used; the result may be
	/// empty.
	/// </summary>
	private CAggrExprs removeCAggrExprs(UsedRefs usedRefs, CoreAggrExt ext)
	{
		CAggrExprs exprsNew = CAggrExprs.EMPTY;
		CAggrExprs exprsOld = ext.getAggrExpr();
		for (int count = exprsOld.size(), i = 0; i < count; i++)
		{
			CAggrExpr expr = exprsOld.get(i);
			if (usedRefs.hasKey(expr.getValref()))
			{
				exprsNew = exprsNew.add(expr);
			}
		}
		return exprsNew;
	}
	/// <summary>
	/// Collects the keys of aggregate-extension and simple-detail aggregate values; any filter part
	/// reading one of these is pruned.
	/// </summary>
	private UsedRefs getAggrExtsValues()
	{
		UsedRefs refs = UsedRefs.EMPTY;
		CValues values = core.getValues();
		for (int count = values.size(), i = 0; i < count; i++)
		{
			CValue value = values.get(i);
			CValueKind kind = value.getKind();
			if (kind.isExpr() || kind.isParam() || kind.isSubcore())
			{
				continue;
			}
			if (kind.isAggrExt() || kind.isSimpleDetailAggr())
			{
				refs = refs.put(value.getKey(), value.getKey());
			}
			else
			{
				throw Err.errM(kind);
			}
		}
		return refs;
	}
	/// <summary>
	/// Each top-level filter is pruned with no negation and not in all-or-nothing mode. A filter
	/// that reduces to null is dropped entirely.
	/// </summary>
	private void removeExpensiveFilters()
	{
		CoreObj self = this;
		UsedRefs toRemove = self.getAggrExtsValues();
		CExprs filtersOld = core.getFilters();
		CExprs filtersNew = CExprs.EMPTY;
		for (int count = filtersOld.size(), i = 0; i < count; i++)
		{
			CExpr expr = filtersOld.get(i);
			expr = self.tryRemoveExpensiveExprs(expr, toRemove, false, false);
			if (expr != null)
			{
				filtersNew = filtersNew.add(expr);
			}
		}
		core = core.setFilters(filtersNew);
	}
	/// <summary>
	/// Returns expr unchanged, a reduced copy, or null when it must go. not tracks whether the term
	/// sits under NOT, and all whether every subterm has to survive. Constants, attributes and
	/// entity equalities are kept. Aggregates, subqueries, EXISTS and counts are always removed,
	/// and a value is removed when its ref is in toRemove.
	/// </summary>
	private CExpr tryRemoveExpensiveExprs(CExpr expr, UsedRefs toRemove, bool not, bool all)
	{
		CoreObj self = this;
		CExpr rc;
		if (expr.isConst() || expr.isAttr() || expr.isEntityEq())
		{
			rc = expr;
		}
		else if (expr.isSimple())
		{
			expr = self.tryRemoveExpensiveExprs(expr.asSimple(), toRemove, not, all);
			if (expr == null)
			{
				rc = null;
			}
			else
			{
				rc = expr;
			}
		}
		else if (expr.isValue())
		{
			if (toRemove.hasKey(expr.asValue().getVal()))
			{
				rc = null;
			}
			else
			{
				rc = expr;
			}
		}
		else if (expr.isAggr() || expr.isSubquery() || expr.isExists() || expr.isCount())
		{
			rc = null;
		}
		else if (expr.isValEq())
		{
			expr = self.tryRemoveAllExpensiveExprs(expr.asValEq(), toRemove, not, all);
			if (expr == null)
			{
				rc = null;
			}
			else
			{
				rc = expr;
			}
		}
		else
		{
			throw Err.errM(expr);
		}
		return rc;
	}
	/// <summary>
	/// Both sides must survive; the equality is then rebuilt from them, otherwise null.
	/// </summary>
	private CExpr tryRemoveAllExpensiveExprs(ValEqCExpr expr, UsedRefs toRemove, bool not, bool all)
	{
		CoreObj self = this;
		CExpr left = self.tryRemoveExpensiveExprs(expr.getLeft(), toRemove, not, all);
		CExpr right = self.tryRemoveExpensiveExprs(expr.getRight(), toRemove, not, all);
		CExpr rc;
		if (left != null && right != null)
		{
			rc = CExpr.mkValEq(left, right);
		}
		else
		{
			rc = null;
		}
		return rc;
	}
	/// <summary>
	/// An empty operator, or a multi operator, gives null. For a non-unary node left with one
	/// operand, that operand replaces the node, while a unary node is rebuilt around its single
	/// operand. A multi-AND outside negation and all mode keeps its surviving conjuncts, because
	/// dropping a conjunct only widens what it accepts. Example: a AND agg&gt;5 becomes a, but
	/// NOT(a AND agg&gt;5) is removed.
	/// </summary>
	private CExpr tryRemoveExpensiveExprs(SimpleCExpr expr, UsedRefs toRemove, bool not, bool all)
	{
		CoreObj self = this;
		CExprs exprs = expr.getExprs();
		CExprOp op = expr.getOp();
		bool unaryOp = false;
		CExpr rc;
		if (op.isEmpty())
		{
			rc = null;
		}
		else
		{
		if (op.isUnary())
		{
			unaryOp = true;
			exprs = self.tryRemoveUnaryExpensiveExprs(exprs, op.asUnary(), toRemove, not, all);
		}
		else if (op.isBinary())
		{
			exprs = self.tryRemoveBinaryExpensiveExprs(exprs, op.asBinary(), toRemove, not, all);
		}
		else if (op.isMulti())
		{
			rc = null;
			return rc;
		}
		else if (op.isMultiAnd())
		{
			if (not || all)
			{
				exprs = self.tryRemoveAllExpensiveExprs(exprs, toRemove, not, all);
			}
			else
			{
				exprs = self.tryRemoveSomeExpensiveExprs(exprs, toRemove, not, all);
			}
		}
		else
		{
			throw Err.errM(op);
		}
		if (exprs == null)
		{
			rc = null;
		}
		else if (!unaryOp && exprs.size() == 1)
		{
			rc = exprs.get(0);
		}
		else
		{
			expr = expr.setExprs(exprs);
			rc = CExpr.createSimple(expr);
		}
		}
		return rc;
	}
	/// <summary>
	/// Arithmetic, comparison, string, date and math operators need every operand, so all is forced
	/// to true. AND behaves like multi-AND. OR may lose operands only under negation outside all
	/// mode, since NOT(a OR b) acts as NOT a AND NOT b. Example: x OR agg&gt;5 outside negation
	/// becomes null. Any other kind raises Err.errM.
	/// </summary>
	private CExprs tryRemoveBinaryExpensiveExprs(CExprs exprs, BinaryExprKind kind, UsedRefs toRemove, bool not, bool all)
	{
		CoreObj self = this;
		CExprs rc;
		if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isNvl() || kind.isCmp() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd() || kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isDivide() || kind.isMinimum() || kind.isMaximum() || kind.isExtract())
		{
			rc = self.tryRemoveAllExpensiveExprs(exprs, toRemove, not, true);
		}
		else
		{
		if (kind.isAnd())
		{
			if (not || all)
			{
				exprs = self.tryRemoveAllExpensiveExprs(exprs, toRemove, not, all);
			}
			else
			{
				exprs = self.tryRemoveSomeExpensiveExprs(exprs, toRemove, not, all);
			}
		}
		else if (kind.isOr())
		{
			if (not && !all)
			{
				exprs = self.tryRemoveSomeExpensiveExprs(exprs, toRemove, not, all);
			}
			else
			{
				exprs = self.tryRemoveAllExpensiveExprs(exprs, toRemove, not, all);
			}
		}
		else
		{
			throw Err.errM(kind);
		}
		rc = exprs;
		}
		return rc;
	}
	/// <summary>
	/// Ordinary unary functions need their operand, so all is forced to true. NOT flips the
	/// negation flag and keeps all as it is.
	/// </summary>
	private CExprs tryRemoveUnaryExpensiveExprs(CExprs exprs, UnaryExprKind kind, UsedRefs toRemove, bool not, bool all)
	{
		const bool TRUE = true;
		CoreObj self = this;
		CExprs rc;
		if (kind.isNeg() || kind.isToString() || kind.isRound() || kind.isToDecimal() || kind.isToInteger() || kind.isIsNull() || kind.isStrLen() || kind.isDatePart() || kind.isExtractDate() || kind.isExtractTime() || kind.isExp() || kind.isAbs() || kind.isLn() || kind.isSqrt() || kind.isSign() || kind.isSin() || kind.isCos() || kind.isTan() || kind.isCot() || kind.isToDegrees() || kind.isToRadians() || kind.isLog2() || kind.isLog10() || kind.isSqr() || kind.isCube() || kind.isCbrt() || kind.isTrim() || kind.isLower() || kind.isUpper() || kind.isCeil() || kind.isFloor())
		{
			rc = self.tryRemoveAllExpensiveExprs(exprs, toRemove, not, true);
		}
		else if (kind.isNot())
		{
			rc = self.tryRemoveAllExpensiveExprs(exprs, toRemove, not ^ TRUE, all);
		}
		else
		{
			throw Err.errM(kind);
		}
		return rc;
	}
	/// <summary>
	/// Returns the operands that survive, in order, or null when none does.
	/// </summary>
	private CExprs tryRemoveSomeExpensiveExprs(CExprs exprs, UsedRefs toRemove, bool neg, bool all)
	{
		CoreObj self = this;
		CExprs nExprs = CExprs.EMPTY;
		for (int count = exprs.size(), i = 0; i < count; i++)
		{
			CExpr expr = self.tryRemoveExpensiveExprs(exprs.get(i), toRemove, neg, all);
			if (expr != null)
			{
				nExprs = nExprs.add(expr);
			}
		}
		CExprs rc;
		if (nExprs.size() > 0)
		{
			rc = nExprs;
		}
		else
		{
			rc = null;
		}
		return rc;
	}
	/// <summary>
	/// Returns null as soon as any operand fails, and also for an empty list.
	/// </summary>
	private CExprs tryRemoveAllExpensiveExprs(CExprs exprs, UsedRefs toRemove, bool neg, bool all)
	{
		CoreObj self = this;
		CExprs nExprs = CExprs.EMPTY;
		for (int count = exprs.size(), i = 0; i < count; i++)
		{
			CExpr expr = self.tryRemoveExpensiveExprs(exprs.get(i), toRemove, neg, all);
			if (expr != null)
			{
				nExprs = nExprs.add(expr);
			}
			else
			{
				return null;
			}
		}
		CExprs rc2;
		if (nExprs.size() > 0)
		{
			rc2 = nExprs;
		}
		else
		{
			rc2 = null;
		}
		return rc2;
	}
	/// <summary>
	/// Rebuilds the table list in the same order; only aggregate-extension sources are changed.
	/// </summary>
	private CTables correctSpecialTables(CTables tables, SpecialTableChangeMap changeMap)
	{
		CoreObj self = this;
		CTables rc = CTables.EMPTY;
		for (int count = tables.size(), i = 0; i < count; i++)
		{
			CTable table = tables.get(i);
			rc = rc.add(self.correct(table, changeMap));
		}
		return rc;
	}
	/// <summary>
	/// Looks up the old extension index as its decimal string; no entry leaves the table pointing
	/// at -1.
	/// </summary>
	private CTable correct(CTable table, SpecialTableChangeMap changeMap)
	{
		CTableSource source = table.getSource();
		CTable rc;
		if (source.isDbTable() || source.isSubcore() || source.isFunction())
		{
			rc = table;
		}
		else if (source.isAggrExt())
		{
			int srcidx = source.asAggrExt();
			TableIdxChange idxchange = changeMap.tryGet("" + srcidx);
			if (idxchange == null)
			{
				rc = table.setSource(CTableSource.createAggrExt(-1));
			}
			else
			{
				rc = table.setSource(CTableSource.createAggrExt(idxchange.getDstidx()));
			}
		}
		else
		{
			throw Err.errM(source);
		}
		return rc;
	}
	/// <summary>
	/// Refs come only from function-table arguments and expression values. Database, subcore and
	/// aggregate-extension tables add nothing, and filters are not scanned.
	/// </summary>
	private UsedRefs getUsedRefs()
	{
		CoreObj self = this;
		UsedRefs r = UsedRefs.EMPTY;
		CTables tables = core.getTables();
		for (int count = tables.size(), i = 0; i < count; i++)
		{
			CTableSource source = tables.get(i).getSource();
			if (source.isDbTable() || source.isSubcore() || source.isAggrExt())
			{
				continue;
			}
			if (source.isFunction())
			{
				r = self.concat(r, self.getUsedRefs(source.asFunction().getArgs()));
			}
			else
			{
				throw Err.errM(source);
			}
		}
		r = self.concat(r, self.getUsedRefs(core.getValues()));
		return r;
	}
	/// <summary>
	/// Only expression values contribute refs; the other known kinds are skipped and unknown kinds
	/// raise Err.errM.
	/// </summary>
	private UsedRefs getUsedRefs(CValues values)
	{
		CoreObj self = this;
		UsedRefs refs = UsedRefs.EMPTY;
		for (int i = 0; i < values.size(); i++)
		{
			CValueKind kind = values.get(i).getKind();
			if (kind.isExpr())
			{
				refs = self.concat(refs, self.getUsedRefs(kind.asExpr().getExpr()));
			}
			else if (kind.isParam() || kind.isSubcore() || kind.isAggrExt() || kind.isSimpleDetailAggr())
			{
				continue;
			}
			else
			{
				throw Err.errM(kind);
			}
		}
		return refs;
	}
	/// <summary>
	/// Copies every entry of newRefs into refs through put and returns the result.
	/// </summary>
	private UsedRefs concat(UsedRefs refs, UsedRefs newRefs)
	{
		UsedRefs.Entry[] entries = newRefs.getAll();
		for (int i = 0; i < entries.Length; i++)
		{
			refs = refs.put(entries[i].key, entries[i].value);
		}
		return refs;
	}
	/// <summary>
	/// A value counts only when its core index equals coreRef. Aggregate and subquery bodies are
	/// checked with coreRef + 1. Only the keys of the result are used by callers.
	/// </summary>
	private UsedRefs getUsedRefs(CExpr expr, int coreRef)
	{
		CoreObj self = this;
		UsedRefs refs = UsedRefs.EMPTY;
		if (expr.isSimple())
		{
			CExprs exprs = expr.asSimple().getExprs();
			refs = self.getUsedRefs(exprs);
		}
		else if (expr.isValue())
		{
			ValCExpr valueExpr = expr.asValue();
			if (valueExpr.getCore() == coreRef)
			{
				refs = UsedRefs.EMPTY.put(expr.asValue().getVal(), "");
			}
		}
		else if (expr.isAggr())
		{
			refs = self.getUsedRefs(expr.asAggr().getExpr(), coreRef + 1);
		}
		else if (expr.isSubquery())
		{
			refs = self.getUsedRefs(expr.asSubquery().getExpr(), coreRef + 1);
		}
		else if (expr.isValEq())
		{
			ValEqCExpr valEqExpr = expr.asValEq();
			refs = self.concat(self.getUsedRefs(valEqExpr.getLeft()), self.getUsedRefs(valEqExpr.getRight()));
		}
		else if (!(expr.isConst() || expr.isAttr() || expr.isEntityEq() || expr.isExists() || expr.isCount()))
		{
			throw Err.errM(expr);
		}
	UsedRefs rc = refs;
		return rc;
	}
	/// <summary>
	/// Starts at core level 0.
	/// </summary>
	private UsedRefs getUsedRefs(CExpr expr)
	{
		CoreObj self = this;
		return self.getUsedRefs(expr, 0);
	}
	/// <summary>
	/// Union of the refs of each expression in the list.
	/// </summary>
	private UsedRefs getUsedRefs(CExprs exprs)
	{
		CoreObj self = this;
		UsedRefs rc = UsedRefs.EMPTY;
		for (int count = exprs.size(), i = 0; i < count; i++)
		{
			rc = self.concat(rc, self.getUsedRefs(exprs.get(i)));
		}
		return rc;
	}
	/// <summary>
	/// A grouped core is wrapped first. The function becomes a table with a fresh ref and alias,
	/// named after the function's fn part and carrying its arguments. The new ref is returned.
	/// </summary>
	public virtual String joinFunc(CUserFunc func)
	{
		CoreObj self = this;
		if (core.getIsGroupped())
		{
			self.turnIntoSubcore();
		}
		String tblRef = gen.genTblRef();
		String tblAlias = gen.genAlias();
		CTableSource source = CTableSource.mkFunction(func.getName(), tblAlias, func.getArgs(), Columns.EMPTY);
		CTable cTable = CTable.create(tblRef, EntityRef.create(func.getName().getFn()), source, CTableDeps.EMPTY, false);
		core = core.setTables(core.getTables().add(cTable));
		return tblRef;
	}
	/// <summary>
	/// Replaces the core directly; oddl and gen are kept.
	/// </summary>
	public virtual void changeCore(Core core)
	{
		this.core = core;
	}
	/// <summary>
	/// Wraps the current subcore's core with the same oddl and gen; doGetSubcore throws ODLSqlErr
	/// when the core has no subcore.
	/// </summary>
	public virtual CoreObj getSubcore()
	{
		CoreObj self = this;
		Subcore subcore = self.doGetSubcore();
		return CoreObj.wrap(subcore.getCore(), oddl, gen);
	}
	private Subcore doGetSubcore()
	{
		Subcore subcore = core.tryGetSubcore();
		if (subcore == null)
		{
			throw ODLSqlErr.err();
		}
		return subcore;
	}
	/// <summary>
	/// Only value expressions are exposed through the subcore; any other expression is ignored
	/// here.
	/// </summary>
	public virtual void updateSubcore(Core subcore, CExpr expr)
	{
		CoreObj self = this;
		ValCExpr valCExpr = self.tryAsValue(expr);
		if (valCExpr != null)
		{
			self.updateSubcore(subcore, valCExpr);
		}
	}
	/// <summary>
	/// Puts subcore in place of the subcore's core and gives the inner value a column alias with
	/// its type. The outer core then gets a subcore-kind value under the same ref, so outer
	/// expressions can keep using that ref.
	/// </summary>
	private void updateSubcore(Core subcore, ValCExpr valCExpr)
	{
		CoreObj self = this;
		Subcore sc = self.doGetSubcore();
		sc = sc.setCore(subcore);
		ValAliases valAliases = sc.getValAliases();
		valAliases = valAliases.add(ValAlias.create(valCExpr.getVal(), ColWithType.create(CoreHelpers.genAlias(valAliases), valCExpr.getType())));
		sc = sc.setValAliases(valAliases);
		core = core.setSubcore(sc);
		CValues values = core.getValues();
		values = values.add(CValue.create(valCExpr.getVal(), valCExpr.getType(), true, CValueKind.createSubcore(valCExpr.getVal())));
		core = core.setValues(values);
	}
	/// <summary>
	/// Null for every listed non-value expression kind, the value itself for value expressions, and
	/// Err.errM for any other kind.
	/// </summary>
	private ValCExpr tryAsValue(CExpr expr)
	{
		ValCExpr rc;
		if (expr.isConst() || expr.isSimple() || expr.isAttr() || expr.isEntityEq() || expr.isAggr() || expr.isSubquery() || expr.isExists() || expr.isCount() || expr.isValEq())
		{
			rc = null;
		}
		else if (expr.isValue())
		{
			rc = expr.asValue();
		}
		else
		{
			throw Err.errM(expr);
		}
		return rc;
	}
	/// <summary>
	/// Records a count over the detail rows under a new value ref, typed as integer.
	/// </summary>
	public virtual String addSimpleCount()
	{
		CoreObj self = this;
		CSimpleAggrExprs exprs = core.getSimpleDetailAggrs();
		String valRef = gen.genValRef();
		exprs = exprs.add(CSimpleAggrExpr.create(valRef, CAggrExprBody.createCount()));
		core = core.setSimpleDetailAggrs(exprs);
		self.addSimpleAggrVal(valRef, SqlDataType.createInteger());
		return valRef;
	}
	private void addSimpleAggrVal(String valRef, SqlDataType type)
	{
		CValues values = core.getValues();
		values = values.add(CValue.create(valRef, type, true, CValueKind.createSimpleDetailAggr()));
		core = core.setValues(values);
	}
	/// <summary>
	/// When expr is a value, it is first exposed through the subcore via updateSubcore. The
	/// aggregate is then recorded under a new value ref with the caller's type.
	/// </summary>
	public virtual String addSimpleAggr(Core subcore, CExpr expr, AggrFunction aggrFunc, SqlDataType type)
	{
		CoreObj self = this;
		ValCExpr exprAsValue = self.tryAsValue(expr);
		if (exprAsValue != null)
		{
			self.updateSubcore(subcore, exprAsValue);
		}
		CSimpleAggrExprs exprs = core.getSimpleDetailAggrs();
		String valRef = gen.genValRef();
		exprs = exprs.add(CSimpleAggrExpr.create(valRef, CAggrExprBody.mkNormal(aggrFunc, expr)));
		core = core.setSimpleDetailAggrs(exprs);
		self.addSimpleAggrVal(valRef, type);
		return valRef;
	}
	/// <summary>
	/// Records an aggregate-kind expression value under a new ref and returns that ref. Unlike the
	/// other additions, a grouped core is not wrapped first.
	/// </summary>
	public virtual String addAggrExpr(CExpr expr, SqlDataType type)
	{
		CValues values = core.getValues();
		String valRef = gen.genValRef();
		values = values.add(CValue.create(valRef, type, false, CValueKind.mkExpr(expr, CExprValueKind.createAggr())));
		core = core.setValues(values);
		return valRef;
	}
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	}

}
