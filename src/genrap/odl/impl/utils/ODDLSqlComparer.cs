/*
 * Compares a base ER schema and its SQL mapping against another schema and mapping, and reports
 * whether the other side fits within the base or where they conflict. The static compare builds an
 * instance that holds the base entities, relationships, functions and their mappings. It then
 * walks the other side in three passes: entities, functions, relationships. Each pass visits only
 * keys present in the other side's mapping, so entries that exist only in the base are never
 * reported. Per-key results are collected as conflict lists, and createResult turns them into
 * either a subset result or a conflicts result.
 */
namespace genrap.odl.impl.utils {
	public class ODDLSqlComparer {
		/// <summary>
		/// Base-side collections, captured once by the constructor and then only read. Every key
		/// from the other side is looked up in them.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.EntityDefs ents;
		private readonly genrap.odl.intf.types.erschema.RelationshipDefs rels;
		private readonly genrap.odl.intf.types.erschema.FunctionDefs functs;
		private readonly genrap.odl.intf.types.erschema.EntitiesSQLMapping entsMapp;
		private readonly genrap.odl.intf.types.erschema.RelsSQLMapping relsMapp;
		private readonly genrap.odl.intf.types.erschema.FunctionMapping functsMapp;
		/// <summary>
		/// Entry point. It builds a comparer bound to the base schema and mapping, then compares
		/// the other pair against it. Argument order matters: the base is the reference, and
		/// additions on the other side are what get flagged.
		/// </summary>
		public static genrap.odl.intf.types.misc.OddlSchemaCompareRes compare(genrap.odl.intf.types.erschema.ERSchema baseSch, genrap.odl.intf.types.erschema.ERSchema otherSch, genrap.odl.intf.types.erschema.SQLMapping baseMap, genrap.odl.intf.types.erschema.SQLMapping otherMap) {
			genrap.odl.impl.utils.ODDLSqlComparer comparer = new genrap.odl.impl.utils.ODDLSqlComparer(baseSch, baseMap);
			return comparer.compare(otherSch, otherMap);
		}
		private ODDLSqlComparer(genrap.odl.intf.types.erschema.ERSchema baseSch, genrap.odl.intf.types.erschema.SQLMapping baseMap) {
			{
				ents = baseSch.getEntities();
				rels = baseSch.getRels();
				functs = baseSch.getFunctions();
				entsMapp = baseMap.getEntities();
				relsMapp = baseMap.getRels();
				functsMapp = baseMap.getFunctions();
			}
		}
		/// <summary>
		/// The three passes do not depend on each other's results. The function pass also gets the
		/// other side's entity definitions and mappings, because a function returning a table is
		/// checked through the entity that shares its key.
		/// </summary>
		private genrap.odl.intf.types.misc.OddlSchemaCompareRes compare(genrap.odl.intf.types.erschema.ERSchema otherSch, genrap.odl.intf.types.erschema.SQLMapping otherMap) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.CompareConflicts entConflicts = thisRef.compareEntities(otherSch.getEntities(), otherMap.getEntities());
			genrap.odl.intf.types.misc.CompareConflicts funcConflicts = thisRef.compareFuncs(otherMap.getEntities(), otherSch.getEntities(), otherMap.getFunctions(), otherSch.getFunctions());
			genrap.odl.intf.types.misc.CompareConflicts relConflicts = thisRef.compareRels(otherSch.getRels(), otherMap.getRels());
			return createResult(entConflicts, funcConflicts, relConflicts);
		}
		/// <summary>
		/// A subset result requires all three lists to be empty. Otherwise all three lists are
		/// bundled, even the empty ones. For example, 0 entity, 1 function and 0 relationship
		/// conflicts give a conflicts result.
		/// </summary>
		private static genrap.odl.intf.types.misc.OddlSchemaCompareRes createResult(genrap.odl.intf.types.misc.CompareConflicts entConflicts, genrap.odl.intf.types.misc.CompareConflicts funcConflicts, genrap.odl.intf.types.misc.CompareConflicts relConflicts) {
			genrap.odl.intf.types.misc.OddlSchemaCompareRes res;
			if (entConflicts.size() == 0 && funcConflicts.size() == 0 && relConflicts.size() == 0) {
				res = genrap.odl.intf.types.misc.OddlSchemaCompareRes.createSubset();
			}
			else {
				res = genrap.odl.intf.types.misc.OddlSchemaCompareRes.createConflicts(genrap.odl.intf.types.misc.AllCompareConflicts.create(entConflicts, funcConflicts, relConflicts));
			}
			return res;
		}
		/// <summary>
		/// Visits each entity in the other mapping. An entity that has a mapping but no definition
		/// in otherEnts is skipped. A missing base mapping is passed on as null, and the per-entity
		/// compare reports it as a new entity.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflicts compareEntities(genrap.odl.intf.types.erschema.EntityDefs otherEnts, genrap.odl.intf.types.erschema.EntitiesSQLMapping otherMap) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.CompareConflicts conflicts = genrap.odl.intf.types.misc.CompareConflicts.EMPTY;
			genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry[] allEntries = otherMap.getAll();
			foreach (genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry en in allEntries) {
				ocean.common.Err.errN(en);
				string key = en.key;
				genrap.odl.intf.types.erschema.EntitySQLMapping otherEsm = en.value;
				// The three lookups use the same key. A null from the base side means the entity
				// is absent from the base.
				genrap.odl.intf.types.erschema.EntitySQLMapping baseEsmOrNull = entsMapp.tryGet(key);
				genrap.odl.intf.types.erschema.Entity otherEnt = otherEnts.tryGet(key);
				genrap.odl.intf.types.erschema.Entity baseEntOrNull = ents.tryGet(key);
				if (otherEnt != null) {
					genrap.odl.intf.types.misc.CompareConflictOption res = thisRef.compare(key, baseEsmOrNull, baseEntOrNull, otherEsm, otherEnt);
					conflicts = addConflictOpt(conflicts, res);
				}
			}
			return conflicts;
		}
		/// <summary>
		/// Each option must be either a conflict, which is appended to the accumulator, or a
		/// no-conflict, which is dropped. Any other state throws. Callers reassign the returned
		/// collection, so the value returned by add is the one that is kept.
		/// </summary>
		private static genrap.odl.intf.types.misc.CompareConflicts addConflictOpt(genrap.odl.intf.types.misc.CompareConflicts conflicts, genrap.odl.intf.types.misc.CompareConflictOption cco) {
			if (cco.isConflict()) {
				conflicts = conflicts.add(cco.asConflict());
			}
			else {
				if (!cco.isNoConflict()) {
					throw ocean.common.Err.errM(cco);
				}
			}
			return conflicts;
		}
		/// <summary>
		/// Compares the table sources of an entity's two mappings. There are four kinds: table
		/// name, SQL query, entity with filter, and union entity. Two different kinds give a
		/// DiffTableType conflict. For the same kind, the definitions are compared and a mismatch
		/// gives a conflict. Returns null when nothing differs.
		/// </summary>
		private static genrap.odl.intf.types.misc.EntityConflict tryFindTableConflict(string key, genrap.odl.intf.types.erschema.EntitySQLMapping baseEsm, genrap.odl.intf.types.erschema.EntitySQLMapping otherEsm) {
			genrap.odl.intf.types.expr.EntityRef er = genrap.odl.intf.types.expr.EntityRef.create(key);
			genrap.odl.intf.types.erschema.SQLTableDef baseTab = baseEsm.getSqlTable();
			genrap.odl.intf.types.misc.EntityConflict res = null;
			if (baseTab.isSqlTableName()) {
				genrap.odl.intf.types.erschema.SQLTableDef otherTab = otherEsm.getSqlTable();
				// Two plain table names count as a match: the names themselves are not compared
				// here.
				if (otherTab.isSqlTableName()) {
				}
				else {
					if (otherTab.isSqlQuery() || otherTab.isEntWithFilter() || otherTab.isUnionEnt()) {
						res = genrap.odl.intf.types.misc.EntityConflict.create(er, genrap.odl.intf.types.misc.EntityConflictDescr.createDiffTableType());
					}
					else {
						// The other side holds a kind this method does not handle, so it throws.
						throw ocean.common.Err.errM(otherTab);
					}
				}
			}
			else {
				if (baseTab.isSqlQuery()) {
					genrap.odl.intf.types.erschema.SQLTableDef otherTab = otherEsm.getSqlTable();
					if (otherTab.isSqlTableName() || otherTab.isEntWithFilter() || otherTab.isUnionEnt()) {
						res = genrap.odl.intf.types.misc.EntityConflict.create(er, genrap.odl.intf.types.misc.EntityConflictDescr.createDiffTableType());
					}
					else if (otherTab.isSqlQuery()) {
						// Queries are compared with Equals; the later kinds use their own eq
						// method.
						if (!baseTab.asSqlQuery().Equals(otherTab.asSqlQuery())) {
							res = genrap.odl.intf.types.misc.EntityConflict.create(er, genrap.odl.intf.types.misc.EntityConflictDescr.createDiffSqlQuery());
						}
					}
					else {
						throw ocean.common.Err.errM(otherTab);
					}
				}
				else {
					if (baseTab.isEntWithFilter()) {
						genrap.odl.intf.types.erschema.SQLTableDef otherTab = otherEsm.getSqlTable();
						if (otherTab.isSqlTableName() || otherTab.isUnionEnt() || otherTab.isSqlQuery()) {
							res = genrap.odl.intf.types.misc.EntityConflict.create(er, genrap.odl.intf.types.misc.EntityConflictDescr.createDiffTableType());
						}
						else if (otherTab.isEntWithFilter()) {
							if (!baseTab.asEntWithFilter().eq(otherTab.asEntWithFilter())) {
								res = genrap.odl.intf.types.misc.EntityConflict.create(er, genrap.odl.intf.types.misc.EntityConflictDescr.createDiffEntWithFilter());
							}
						}
						else {
							throw ocean.common.Err.errM(otherTab);
						}
					}
					else {
						if (baseTab.isUnionEnt()) {
							genrap.odl.intf.types.erschema.SQLTableDef otherTab = otherEsm.getSqlTable();
							if (otherTab.isSqlTableName() || otherTab.isEntWithFilter() || otherTab.isSqlQuery()) {
								res = genrap.odl.intf.types.misc.EntityConflict.create(er, genrap.odl.intf.types.misc.EntityConflictDescr.createDiffTableType());
							}
							else if (otherTab.isUnionEnt()) {
								if (!baseTab.asUnionEnt().eq(otherTab.asUnionEnt())) {
									res = genrap.odl.intf.types.misc.EntityConflict.create(er, genrap.odl.intf.types.misc.EntityConflictDescr.createDiffSqlQuery());
								}
							}
							else {
								throw ocean.common.Err.errM(otherTab);
							}
						}
						else {
							// The base table is none of the four kinds, so it throws.
							throw ocean.common.Err.errM(baseTab);
						}
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Per-entity check, done in order. A missing base mapping gives a NewEnt conflict.
		/// Otherwise a table-source conflict wins first. If either side is a return entity, the
		/// result is no conflict here, because such entities are compared through their function
		/// instead. All other cases go on to the attribute and primary-key comparison.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflictOption compare(string key, genrap.odl.intf.types.erschema.EntitySQLMapping baseEsmOrNull, genrap.odl.intf.types.erschema.Entity baseEntOrNull, genrap.odl.intf.types.erschema.EntitySQLMapping otherEsm, genrap.odl.intf.types.erschema.Entity otherEnt) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.CompareConflictOption res;
			if (baseEsmOrNull == null) {
				res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createEntity(genrap.odl.intf.types.misc.EntityConflict.create(genrap.odl.intf.types.expr.EntityRef.create(key), genrap.odl.intf.types.misc.EntityConflictDescr.createNewEnt())));
			}
			else {
				// A base mapping is present, so the base entity is expected as well. It is passed
				// to Err.errN before it is dereferenced below.
				ocean.common.Err.errN(baseEntOrNull);
				genrap.odl.intf.types.misc.EntityConflict entTableConfl = tryFindTableConflict(key, baseEsmOrNull, otherEsm);
				if (entTableConfl != null) {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createEntity(entTableConfl));
				}
				else if (baseEntOrNull.getIsReturnEntity() || otherEnt.getIsReturnEntity()) {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
				}
				else {
					res = thisRef.compareEntity(key, baseEsmOrNull, baseEntOrNull, otherEsm, otherEnt);
				}
			}
			return res;
		}
		/// <summary>
		/// Two record attributes match when their keys are equal and their types are eq.
		/// </summary>
		private static bool sameEntry(genrap.odl.intf.types.erschema.RecAttrType.Entry e1, genrap.odl.intf.types.erschema.RecAttrType.Entry e2) {
			return e1.key.Equals(e2.key) && e1.value.eq(e2.value);
		}
		/// <summary>
		/// Two mapping entries match on key and SQL type only. Other properties of the mapped
		/// attribute are not looked at.
		/// </summary>
		private static bool sameEntry(genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry e1, genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry e2) {
			return e1.key.Equals(e2.key) && e1.value.getSqlType().Equals(e2.value.getSqlType());
		}
		/// <summary>
		/// Walks the attributes of the other mapping and keeps those that are also defined in the
		/// other entity's record. An attribute with no base mapping entry goes into newAttrs. One
		/// that has a base entry but a different type or SQL type goes into conflAttrs. Attributes
		/// that exist only in the base are ignored. Example: other has a and b, and base has only a
		/// with identical types, giving newAttrs {b} and conflAttrs empty.
		/// </summary>
		private genrap.odl.intf.types.misc.AttrsConflict compareAtrrs(genrap.odl.intf.types.erschema.EntitySQLMapping baseEsm, genrap.odl.intf.types.erschema.Entity baseEnt, genrap.odl.intf.types.erschema.EntitySQLMapping otherEsm, genrap.odl.intf.types.erschema.Entity otherEnt) {
			genrap.odl.intf.types.misc.AttrRefs newAttrs = genrap.odl.intf.types.misc.AttrRefs.EMPTY;
			genrap.odl.intf.types.misc.AttrRefs conflAttrs = genrap.odl.intf.types.misc.AttrRefs.EMPTY;
			genrap.odl.intf.types.erschema.AttrsSQLMapping baseMap = baseEsm.getAttrs();
			genrap.odl.intf.types.erschema.RecAttrType baseAttrs = baseEnt.getAttr();
			genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry[] allEntries = otherEsm.getAttrs().getAll();
			foreach (genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry en in allEntries) {
				ocean.common.Err.errN(en);
				string attr1Key = en.key;
				genrap.odl.intf.types.erschema.RecAttrType.Entry attr2 = otherEnt.getAttr().tryGetEntry(attr1Key);
				if (attr2 != null) {
					genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry sqlAttr1 = baseMap.tryGetEntry(attr1Key);
					genrap.odl.intf.types.erschema.RecAttrType.Entry attr1 = baseAttrs.tryGetEntry(attr1Key);
					if (sqlAttr1 == null) {
						newAttrs = newAttrs.add(genrap.odl.intf.types.expr.AttrRef.create(attr1Key));
					}
					else {
						// A base mapping entry for the attribute implies a base record entry.
						// Err.errN is applied before sameEntry dereferences it.
						ocean.common.Err.errN(attr1);
						if (!(sameEntry(attr1, attr2) && sameEntry(sqlAttr1, en))) {
							conflAttrs = conflAttrs.add(genrap.odl.intf.types.expr.AttrRef.create(attr1Key));
						}
					}
				}
			}
			return genrap.odl.intf.types.misc.AttrsConflict.create(newAttrs, conflAttrs);
		}
		/// <summary>
		/// Combines the attribute comparison with a comparison of the primary-key columns. A PK
		/// conflict is flagged whenever the two column sets are not eq.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflictOption compareEntity(string entKey, genrap.odl.intf.types.erschema.EntitySQLMapping baseEsm, genrap.odl.intf.types.erschema.Entity baseEnt, genrap.odl.intf.types.erschema.EntitySQLMapping otherEsm, genrap.odl.intf.types.erschema.Entity otherEnt) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.AttrsConflict attrsConflict = thisRef.compareAtrrs(baseEsm, baseEnt, otherEsm, otherEnt);
			bool pkConflict = baseEsm.getPkCols().eq(otherEsm.getPkCols()) ? false : true;
			return createConflictOpt(entKey, attrsConflict, pkConflict);
		}
		/// <summary>
		/// Returns no conflict only when there are no new attributes, no conflicting attributes and
		/// no PK difference. Otherwise all three go into one DiffAttrsPK descriptor. Example: a
		/// single new attribute with equal PKs still gives a conflict, with pkConflict false. This
		/// is the only kind of conflict compareEntity can produce.
		/// </summary>
		private static genrap.odl.intf.types.misc.CompareConflictOption createConflictOpt(string entKey, genrap.odl.intf.types.misc.AttrsConflict attrsConflict, bool pkConflict) {
			genrap.odl.intf.types.misc.CompareConflictOption res;
			if (attrsConflict.getConflictAttrs().size() == 0 && attrsConflict.getNewAttrs().size() == 0 && (pkConflict == false)) {
				res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
			}
			else {
				genrap.odl.intf.types.misc.AttrsPKConflict ac = genrap.odl.intf.types.misc.AttrsPKConflict.create(attrsConflict.getNewAttrs(), attrsConflict.getConflictAttrs(), pkConflict);
				genrap.odl.intf.types.misc.EntityConflictDescr edescr = genrap.odl.intf.types.misc.EntityConflictDescr.createDiffAttrsPK(ac);
				genrap.odl.intf.types.misc.EntityConflict ec = genrap.odl.intf.types.misc.EntityConflict.create(genrap.odl.intf.types.expr.EntityRef.create(entKey), edescr);
				genrap.odl.intf.types.misc.CompareConflict cc = genrap.odl.intf.types.misc.CompareConflict.createEntity(ec);
				res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(cc);
			}
			return res;
		}
		/// <summary>
		/// Same pattern as compareEntities, applied to relationships. Relationships mapped but not
		/// defined in otherRels are skipped.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflicts compareRels(genrap.odl.intf.types.erschema.RelationshipDefs otherRels, genrap.odl.intf.types.erschema.RelsSQLMapping othersRelsMapp) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.CompareConflicts conflicts = genrap.odl.intf.types.misc.CompareConflicts.EMPTY;
			genrap.odl.intf.types.erschema.RelsSQLMapping.Entry[] allEntries = othersRelsMapp.getAll();
			foreach (genrap.odl.intf.types.erschema.RelsSQLMapping.Entry en in allEntries) {
				ocean.common.Err.errN(en);
				string key = en.key;
				genrap.odl.intf.types.erschema.RelSQLMapping otherRsm = en.value;
				genrap.odl.intf.types.erschema.RelSQLMapping baseRsmOrNull = relsMapp.tryGet(key);
				genrap.odl.intf.types.expr.Relationship otherRel = otherRels.tryGet(key);
				genrap.odl.intf.types.expr.Relationship baseRelOrNull = rels.tryGet(key);
				if (otherRel != null) {
					genrap.odl.intf.types.misc.CompareConflictOption co = thisRef.compare(key, baseRsmOrNull, baseRelOrNull, otherRsm, otherRel);
					conflicts = addConflictOpt(conflicts, co);
				}
			}
			return conflicts;
		}
		/// <summary>
		/// A missing base mapping gives a NewRel conflict. Otherwise the base relationship
		/// definition is expected and is passed to Err.errN before the detailed compare.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflictOption compare(string key, genrap.odl.intf.types.erschema.RelSQLMapping baseRsmOrNull, genrap.odl.intf.types.expr.Relationship baseRelOrNull, genrap.odl.intf.types.erschema.RelSQLMapping otherRsm, genrap.odl.intf.types.expr.Relationship otherRel) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.CompareConflictOption res;
			if (baseRsmOrNull == null) {
				res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createRel(genrap.odl.intf.types.misc.RelConflict.create(genrap.odl.intf.types.expr.RelRef.create(key), genrap.odl.intf.types.misc.RelConflictDescr.createNewRel())));
			}
			else {
				ocean.common.Err.errN(baseRelOrNull);
				res = thisRef.compareRel(key, baseRsmOrNull, baseRelOrNull, otherRsm, otherRel);
			}
			return res;
		}
		/// <summary>
		/// The checks run in a fixed order, and the first mismatch decides the descriptor: endpoint
		/// entities, then quantities, then mapped join conditions. Example: same endpoints but a
		/// different qtyTo gives a QTy conflict, and the conditions are not checked.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflictOption compareRel(string relKey, genrap.odl.intf.types.erschema.RelSQLMapping baseRsm, genrap.odl.intf.types.expr.Relationship baseRel, genrap.odl.intf.types.erschema.RelSQLMapping otherRsm, genrap.odl.intf.types.expr.Relationship otherRel) {
			genrap.odl.intf.types.misc.CompareConflictOption res;
			if ((!baseRel.getEntFrom().eq(otherRel.getEntFrom())) || (!baseRel.getEntTo().eq(otherRel.getEntTo()))) {
				res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createRel(genrap.odl.intf.types.misc.RelConflict.create(genrap.odl.intf.types.expr.RelRef.create(relKey), genrap.odl.intf.types.misc.RelConflictDescr.createEntConflict())));
			}
			else if ((!baseRel.getQtyFrom().eq(otherRel.getQtyFrom())) || (!baseRel.getQtyTo().eq(otherRel.getQtyTo()))) {
				res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createRel(genrap.odl.intf.types.misc.RelConflict.create(genrap.odl.intf.types.expr.RelRef.create(relKey), genrap.odl.intf.types.misc.RelConflictDescr.createQTyConflict())));
			}
			else if (!baseRsm.getConds().eq(otherRsm.getConds())) {
				res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createRel(genrap.odl.intf.types.misc.RelConflict.create(genrap.odl.intf.types.expr.RelRef.create(relKey), genrap.odl.intf.types.misc.RelConflictDescr.createEqColsConflict())));
			}
			else {
				res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
			}
			return res;
		}
		/// <summary>
		/// True only when the base defines an entity with this key that is not a return entity. A
		/// missing entity or a return entity gives false.
		/// </summary>
		private bool entityExist(string key) {
			bool res;
			genrap.odl.intf.types.erschema.Entity e = ents.tryGet(key);
			if (e == null) {
				res = false;
			}
			else {
				res = e.getIsReturnEntity() == false ? true : false;
			}
			return res;
		}
		/// <summary>
		/// Visits each function in the other function mapping. If the base already has a non-return
		/// entity under the same key, an EntExists conflict is recorded and nothing else is
		/// checked. Otherwise all base and other lookups are gathered, and functions without a
		/// definition in otherFuncts are skipped.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflicts compareFuncs(genrap.odl.intf.types.erschema.EntitiesSQLMapping otherEntsMapp, genrap.odl.intf.types.erschema.EntityDefs otherEnts, genrap.odl.intf.types.erschema.FunctionMapping otherFunctsMapp, genrap.odl.intf.types.erschema.FunctionDefs otherFuncts) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.CompareConflicts conflicts = genrap.odl.intf.types.misc.CompareConflicts.EMPTY;
			genrap.odl.intf.types.erschema.FunctionMapping.Entry[] allEntries = otherFunctsMapp.getAll();
			foreach (genrap.odl.intf.types.erschema.FunctionMapping.Entry en in allEntries) {
				ocean.common.Err.errN(en);
				string key = en.key;
				// Entities and functions share one key space, so a function name that collides
				// with a plain base entity is a conflict in itself.
				if (thisRef.entityExist(key)) {
					genrap.odl.intf.types.misc.CompareConflict cc = genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createEntExists()));
					conflicts = conflicts.add(cc);
				}
				else {
					genrap.odl.intf.types.erschema.SQLFunction sfo = en.value;
					genrap.odl.intf.types.erschema.SQLFunction baseSFOrNull = functsMapp.tryGet(key);
					genrap.odl.intf.types.erschema.Function otherFuncOrNull = otherFuncts.tryGet(key);
					genrap.odl.intf.types.erschema.Function baseFuncOrNull = functs.tryGet(key);
					// These entity lookups may all be null. They matter only when a function
					// returns a table.
					genrap.odl.intf.types.erschema.EntitySQLMapping otherEsmOrNull = otherEntsMapp.tryGet(key);
					genrap.odl.intf.types.erschema.EntitySQLMapping baseEsmOrNull = entsMapp.tryGet(key);
					genrap.odl.intf.types.erschema.Entity otherEntOrNull = otherEnts.tryGet(key);
					genrap.odl.intf.types.erschema.Entity baseEntOrNull = ents.tryGet(key);
					if (otherFuncOrNull != null) {
						genrap.odl.intf.types.misc.CompareConflictOption co = thisRef.compare(key, baseSFOrNull, baseFuncOrNull, sfo, otherFuncOrNull, baseEsmOrNull, baseEntOrNull, otherEsmOrNull, otherEntOrNull);
						conflicts = addConflictOpt(conflicts, co);
					}
				}
			}
			return conflicts;
		}
		/// <summary>
		/// Checks parameters first, then function kind, and returns the first mismatch found.
		/// Returns null when both match. Return types are compared later, by the private compare
		/// overloads.
		/// </summary>
		private static genrap.odl.intf.types.misc.FuncConflict tryFindFuncConflict(string key, genrap.odl.intf.types.erschema.SQLFunction sf1, genrap.odl.intf.types.erschema.SQLFunction sf2) {
			genrap.odl.intf.types.misc.FuncConflict res;
			if (!sf1.getDef().getParams().eq(sf2.getDef().getParams())) {
				res = genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createParamConflict());
			}
			else if (!sf1.getKind().eq(sf2.getKind())) {
				res = genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createKindConflict());
			}
			else {
				res = null;
			}
			return res;
		}
		/// <summary>
		/// Maps the return type to a flag: simple gives false, table gives true, unknown gives
		/// false. Any other variant throws.
		/// </summary>
		private static bool retTable(genrap.odl.intf.types.erschema.SQLFunction sf) {
			genrap.odl.intf.types.erschema.ReturnType ro1 = sf.getDef().getReturnType();
			bool rt;
			if (ro1.isSimple()) {
				rt = false;
			}
			else {
				if (ro1.isTable()) {
					rt = true;
				}
				else {
					if (ro1.isUnknown()) {
						rt = false;
					}
					else {
						throw ocean.common.Err.errM(ro1);
					}
				}
			}
			return rt;
		}
		/// <summary>
		/// Per-function check. For a function new to the base: if it returns a table and the other
		/// side has both its entity and mapping, the result is NewFuncAndRetTable. If it returns a
		/// table but either of those is missing, the result is no conflict. Any other new function
		/// gives NewFunc. For an existing function, a parameter or kind conflict wins first. Next,
		/// a table-returning other function that lacks its entity or mapping is no conflict.
		/// Otherwise the return types are compared.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflictOption compare(string key, genrap.odl.intf.types.erschema.SQLFunction baseSFOrNull, genrap.odl.intf.types.erschema.Function baseFuncOrNull, genrap.odl.intf.types.erschema.SQLFunction otherSF, genrap.odl.intf.types.erschema.Function otherFunc, genrap.odl.intf.types.erschema.EntitySQLMapping baseEsmOrNull, genrap.odl.intf.types.erschema.Entity baseEntOrNull, genrap.odl.intf.types.erschema.EntitySQLMapping otherEsmOrNull, genrap.odl.intf.types.erschema.Entity otherEntOrNull) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.misc.CompareConflictOption res;
			if (baseSFOrNull == null) {
				if (retTable(otherSF)) {
					if (otherEsmOrNull == null || otherEntOrNull == null) {
						res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
					}
					else {
						res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createNewFuncAndRetTable())));
					}
				}
				else {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createNewFunc())));
				}
			}
			else {
				// A base mapping implies a base function definition. Err.errN is applied before it
				// is used further on.
				ocean.common.Err.errN(baseFuncOrNull);
				genrap.odl.intf.types.misc.FuncConflict fc = tryFindFuncConflict(key, baseSFOrNull, otherSF);
				if (fc != null) {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(fc));
				}
				else {
					// Only the other side's return kind is computed here. The base kind is read
					// inside the overload that follows.
					bool baseOtherRs = retTable(otherSF);
					if (baseOtherRs && (otherEsmOrNull == null || otherEntOrNull == null)) {
						res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
					}
					else {
						res = thisRef.compare(baseSFOrNull, baseFuncOrNull, baseEsmOrNull, baseEntOrNull, otherSF, otherEsmOrNull, otherEntOrNull, key, baseOtherRs);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Branches on the base return kind. Simple: the result is a conflict unless the other
		/// return type is eq. Table: the result is a conflict unless the other also returns a
		/// table, in which case both backing entities are compared. Unknown: the result is
		/// NewTableRet if the other returns a table, otherwise a conflict unless the return types
		/// are eq.
		/// </summary>
		private genrap.odl.intf.types.misc.CompareConflictOption compare(genrap.odl.intf.types.erschema.SQLFunction baseSF, genrap.odl.intf.types.erschema.Function baseFunc, genrap.odl.intf.types.erschema.EntitySQLMapping baseEsmOrNull, genrap.odl.intf.types.erschema.Entity baseEntOrNull, genrap.odl.intf.types.erschema.SQLFunction otherSF, genrap.odl.intf.types.erschema.EntitySQLMapping otherEsmOrNull, genrap.odl.intf.types.erschema.Entity otherEntOrNull, string key, bool otherRetTable) {
			genrap.odl.impl.utils.ODDLSqlComparer thisRef = this;
			genrap.odl.intf.types.erschema.ReturnType retType = baseSF.getDef().getReturnType();
			genrap.odl.intf.types.misc.CompareConflictOption res;
			if (retType.isSimple()) {
				if (!retType.eq(otherSF.getDef().getReturnType())) {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createRetConflict())));
				}
				else {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
				}
			}
			else {
				if (retType.isTable()) {
					if (!otherRetTable) {
						res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createRetConflict())));
					}
					else {
						// Reaching this point, both sides return tables and the caller has already
						// confirmed that the other entity and mapping exist. The base ones are
						// expected as well.
						ocean.common.Err.errN(baseEntOrNull);
						ocean.common.Err.errN(baseEsmOrNull);
						ocean.common.Err.errN(otherEsmOrNull);
						ocean.common.Err.errN(otherEntOrNull);
						// Attributes are compared only when both entities are marked as return
						// entities; otherwise there is no conflict. When called from compareFuncs,
						// entityExist has already made any base entity under this key a return
						// entity.
						if (!baseEntOrNull.getIsReturnEntity() || !otherEntOrNull.getIsReturnEntity()) {
							res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
						}
						else {
							// Reuses the entity attribute and PK comparison. Its result is then
							// converted into a function-level conflict.
							genrap.odl.intf.types.misc.CompareConflictOption entConflOpt = thisRef.compareEntity(key, baseEsmOrNull, baseEntOrNull, otherEsmOrNull, otherEntOrNull);
							res = createFuncConflict(key, entConflOpt);
						}
					}
				}
				else {
					if (retType.isUnknown()) {
						if (!otherRetTable) {
							if (!retType.eq(otherSF.getDef().getReturnType())) {
								res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createRetConflict())));
							}
							else {
								res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
							}
						}
						else {
							res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createNewTableRet())));
						}
					}
					else {
						throw ocean.common.Err.errM(retType);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Pulls the attribute and PK details out of a conflict. Only a DiffAttrsPK entity
		/// descriptor yields a value. Other entity descriptors, and relationship or function
		/// conflicts, yield null. An unrecognised variant throws.
		/// </summary>
		private static genrap.odl.intf.types.misc.AttrsPKConflict tryGetAttrPKConflict(genrap.odl.intf.types.misc.CompareConflict cc) {
			genrap.odl.intf.types.misc.AttrsPKConflict res;
			if (cc.isEntity()) {
				genrap.odl.intf.types.misc.EntityConflictDescr ecd = cc.asEntity().getDescr();
				if (ecd.isNewEnt()) {
					res = null;
				}
				else {
					if (ecd.isDiffAttrsPK()) {
						res = ecd.asDiffAttrsPK();
					}
					else {
						if (ecd.isDiffTableType() || ecd.isDiffSqlQuery() || ecd.isDiffUnionEnt() || ecd.isDiffEntWithFilter()) {
							res = null;
						}
						else {
							throw ocean.common.Err.errM(ecd);
						}
					}
				}
			}
			else {
				if (cc.isRel() || cc.isFunc()) {
					res = null;
				}
				else {
					throw ocean.common.Err.errM(cc);
				}
			}
			return res;
		}
		/// <summary>
		/// Converts an entity comparison into a function result. An entity conflict carrying
		/// attribute and PK details becomes a RetTableConflict with those details. An entity
		/// conflict without details becomes no conflict. A no-conflict result passes through
		/// unchanged, and any other state throws.
		/// </summary>
		private static genrap.odl.intf.types.misc.CompareConflictOption createFuncConflict(string key, genrap.odl.intf.types.misc.CompareConflictOption entConflictOpt) {
			genrap.odl.intf.types.misc.CompareConflictOption res;
			if (entConflictOpt.isConflict()) {
				genrap.odl.intf.types.misc.CompareConflict cc = entConflictOpt.asConflict();
				genrap.odl.intf.types.misc.AttrsPKConflict apc = tryGetAttrPKConflict(cc);
				if (apc == null) {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createNoConflict();
				}
				else {
					res = genrap.odl.intf.types.misc.CompareConflictOption.createConflict(genrap.odl.intf.types.misc.CompareConflict.createFunc(genrap.odl.intf.types.misc.FuncConflict.create(genrap.odl.intf.types.expr.FunctionRef.create(key), genrap.odl.intf.types.misc.FuncConflictDescr.createRetTableConflict(apc))));
				}
			}
			else {
				if (entConflictOpt.isNoConflict()) {
					res = entConflictOpt;
				}
				else {
					throw ocean.common.Err.errM(entConflictOpt);
				}
			}
			return res;
		}
	}
}
