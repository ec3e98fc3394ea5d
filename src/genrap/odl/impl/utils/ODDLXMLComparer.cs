/*
 * Tests whether one entity schema with its XML mapping fits inside a base schema and mapping. Only
 * the other side's entities are walked, so a base entity that is absent from the other side never
 * makes a conflict. Each entity is checked in order. An entity missing from the base is a
 * new-entity conflict. Otherwise a difference in filter presence or in the filter itself is a
 * table conflict. Otherwise new or changed attributes and differing primary-key columns are
 * compared. An empty conflict set gives a subset result; any conflict gives a conflicts result.
 * Function and relationship conflicts are always empty.
 */
using ocean.common;
using com.ms.vjsharp.lang;
using genrap.odl.intf;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using AttrRefs = genrap.odl.intf.types.misc.AttrRefs;
namespace genrap.odl.impl.utils
{
	/// <summary>* Porównanie bazy ODDLa w kontekscie XML. 
	/// 
	/// Porównujeme ER schematy i mapowania ODDL-owe. </summary>
	
	public class ODDLXMLComparer
	{
        /// <summary>
        /// Porównanie DDLowo 2 ER schematów i mapowań ODDLa w kontekścię XML. </summary>
        /// <returns>
        /// OddlSchemaCompareRes podzbiór, jeśli 1 zawiera się w 2-gim
        /// OddlSchemaCompareRes konflikt, jeśli 1 nie zawiera się w 2-gim
        ///  </returns>
        //============================================================
		/// <param name="baseSch"> bazowy ER schemat bazy 
		/// </param>
		/// <param name="baseMap"> bazowe ODDL-owe mapowanie SQL bazy 
		/// </param>
		/// <param name="otherSch"> porównywany ER schemat bazy 
		/// </param>
		/// <param name="otherMap"> porównywane ODDL-owe mapowanie SQL bazy
		/// </param>
		public static OddlSchemaCompareRes compare(ERSchema baseSch, ERSchema otherSch, XMLMapping baseMap, XMLMapping otherMap)
		{
			// The instance keeps only the base side's entities and mappings; the other side is
			// passed to compare, so each comparison uses a fresh instance.
			ODDLXMLComparer comparer = new ODDLXMLComparer(baseSch, baseMap);
			return comparer.compare(otherSch, otherMap);
		}
		private ODDLXMLComparer(ERSchema baseSch, XMLMapping baseMap)
		{
			ents = baseSch.getEntities();
			entsMapp = baseMap.getEntities();
		}
		private OddlSchemaCompareRes compare(ERSchema otherSch, XMLMapping otherMap)
		{
			ODDLXMLComparer self = this;
			CompareConflicts entConflicts = self.compareEntities(otherSch.getEntities(), otherMap.getEntities());
			CompareConflicts funcConflicts = CompareConflicts.EMPTY;
			CompareConflicts relConflicts = CompareConflicts.EMPTY;
			return createResult(entConflicts, funcConflicts, relConflicts);
		}
		private static OddlSchemaCompareRes createResult(CompareConflicts entConflicts, CompareConflicts funcConflicts, CompareConflicts relConflicts)
		{
			OddlSchemaCompareRes res;
			// The result is a subset only when all three conflict lists are empty; any single
			// conflict turns the whole result into a conflicts result.
			if (entConflicts.size() == 0 && funcConflicts.size() == 0 && relConflicts.size() == 0)
			{
				res = OddlSchemaCompareRes.createSubset();
			}
			else
			{
				res = OddlSchemaCompareRes.createConflicts(AllCompareConflicts.create(entConflicts, funcConflicts, relConflicts));
			}
			return res;
		}
		private CompareConflicts compareEntities(EntityDefs otherEnts, EntitiesXMLMapping otherMap)
		{
			ODDLXMLComparer self = this;
			
			CompareConflicts res = CompareConflicts.EMPTY;
			EntityDefs.Entry[] otherEntsA = otherEnts.getAll();
			for (int i = 0; i < otherEntsA.Length; i++)
			{
				EntityDefs.Entry otherEnt = otherEntsA[i];
				ocean.common.Err.errN(otherEnt);
				string entKey = otherEnt.key;
				Entity otherEntity = otherEnt.value;
				// Either mapping and the base entity may be null here; the per-entity compare
				// treats a null base entity as a new entity and handles null mappings case by
				// case.
				EntityXMLMapping otherEntMap = otherMap.tryGet(entKey);
				EntityXMLMapping entMapp = entsMapp.tryGet(entKey);
				Entity entity = ents.tryGet(entKey);
				CompareConflictOption cco;
				cco = self.compare(entKey, entMapp, entity, otherEntMap, otherEntity);
				res = addConflictOpt(res, cco);
			}
			return res;
		}
		private static CompareConflicts addConflictOpt(CompareConflicts conflicts, CompareConflictOption cco)
		{
			if (cco.isConflict())
			{
				conflicts = conflicts.add(cco.asConflict());
			}
			else
			{
				// An option that is neither a conflict nor a no-conflict is not expected, so it
				// ends the comparison with the exception built by Err.errM.
				if (!cco.isNoConflict())
				{
					throw Err.errM(cco);
				}
			}
			return conflicts;
		}
		private static EntityConflict tryFindTableConflict(string key, EntityXMLMapping baseEsmOrNull, EntityXMLMapping otherEsmOrNull)
		{
			EntityRef entRef = EntityRef.create(key);
			
			
			BaseEntFilter baseFilterOrNull = baseEsmOrNull != null?baseEsmOrNull.tryGetFilter():null;
			BaseEntFilter otherFilterOrNull = otherEsmOrNull != null?otherEsmOrNull.tryGetFilter():null;
			
			EntityConflict res;
			// Outcomes: with no filter on either side there is no conflict; with a filter on only
			// one side there is a different-table-type conflict; with filters on both sides that
			// differ there is a differing-filter conflict. A missing mapping counts as having no
			// filter.
			if (baseFilterOrNull == null)
			{
				if (otherFilterOrNull != null)
				{
					res = EntityConflict.create(entRef, EntityConflictDescr.createDiffTableType());
				}
				else
				{
					res = null;
				}
			}
			else
			{
				if (otherFilterOrNull == null)
				{
					res = EntityConflict.create(entRef, EntityConflictDescr.createDiffTableType());
				}
				else
				{
					if (!baseFilterOrNull.eq(otherFilterOrNull))
					{
						res = EntityConflict.create(entRef, EntityConflictDescr.createDiffEntWithFilter());
					}
					else
					{
						res = null;
					}
				}
			}
			return res;
		}
		private CompareConflictOption compare(string key, EntityXMLMapping baseEsmOrNull, Entity baseEntOrNull, EntityXMLMapping otherEsmOrNull, Entity otherEnt)
		{
			ODDLXMLComparer self = this;
			// A key that exists only on the other side is reported at once as a new entity; no
			// filter or attribute checks are made.
			if (baseEntOrNull == null)
			{
				return CompareConflictOption.createConflict(CompareConflict.createEntity(EntityConflict.create(EntityRef.create(key), EntityConflictDescr.createNewEnt())));
			}
			// A filter mismatch returns at once, so the attributes and primary keys of that entity
			// are not compared and are not reported.
			EntityConflict tableConflict = tryFindTableConflict(key, baseEsmOrNull, otherEsmOrNull);
			if (tableConflict != null)
			{
				return CompareConflictOption.createConflict(CompareConflict.createEntity(tableConflict));
			}
			return self.compareEntity(key, baseEsmOrNull, baseEntOrNull, otherEsmOrNull, otherEnt);
		}
		private static bool sameEntry(RecAttrType.Entry e1, RecAttrType.Entry e2)
		{
			// Two attributes match only when both the key and the attribute type compare equal.
			return StringImpl.equals(e1.key, e2.key) && e1.value.eq(e2.value);
		}
		private AttrsConflict compareAtrrs(Entity baseEnt, Entity otherEnt)
		{
			AttrRefs newAttrs = AttrRefs.EMPTY;
			AttrRefs conflictAttrs = AttrRefs.EMPTY;
			RecAttrType baseAttrs = baseEnt.getAttr();
			// Only the other entity's attributes are walked. A base attribute missing from the
			// other entity is ignored, which matches the subset test. An attribute absent from the
			// base is new; one present with a different type is conflicting.
			RecAttrType.Entry[] otherEntriesA = otherEnt.getAttr().getAll();
			for (int i = 0; i < otherEntriesA.Length; i++)
			{
				RecAttrType.Entry otherEntry = otherEntriesA[i];
				ocean.common.Err.errN(otherEntry);
				string otherKey = otherEntry.key;
				RecAttrType.Entry baseEntryOrNull = baseAttrs.tryGetEntry(otherKey);
				if (baseEntryOrNull == null)
				{
					newAttrs = newAttrs.add(AttrRef.create(otherKey));
				}
				else
				{
					if (!sameEntry(baseEntryOrNull, otherEntry))
					{
						conflictAttrs = conflictAttrs.add(AttrRef.create(otherKey));
					}
				}
			}
			return AttrsConflict.create(newAttrs, conflictAttrs);
		}
		private CompareConflictOption compareEntity(string entKey, EntityXMLMapping baseEsmOrNull, Entity baseEnt, EntityXMLMapping otherEsmOrNull, Entity otherEnt)
		{
			bool pkConflict;
			
			ODDLXMLComparer self = this;
			AttrsConflict attrsConflict = self.compareAtrrs(baseEnt, otherEnt);
			
			// A missing mapping on both sides means no primary-key conflict. A mapping on only one
			// side, or primary-key columns that differ, means a conflict.
			if (baseEsmOrNull == null)
			{
				pkConflict = otherEsmOrNull != null;
			}
			else
			{
				pkConflict = otherEsmOrNull == null || !baseEsmOrNull.getPkCols().eq(otherEsmOrNull.getPkCols());
			}
			return createConflictOpt(entKey, attrsConflict, pkConflict);
		}
		private static CompareConflictOption createConflictOpt(string entKey, AttrsConflict attrsConflict, bool pkConflict)
		{
			CompareConflictOption res;
			// Example: no new attributes, one conflicting attribute "x" and matching primary keys
			// give a conflict that lists "x" and has the primary-key flag false.
			if (attrsConflict.getConflictAttrs().size() == 0 && attrsConflict.getNewAttrs().size() == 0 && !pkConflict)
			{
				res = CompareConflictOption.createNoConflict();
			}
			else
			{
				AttrsPKConflict attrsPKConflict = AttrsPKConflict.create(attrsConflict.getNewAttrs(), attrsConflict.getConflictAttrs(), pkConflict);
				EntityConflictDescr entDescr = EntityConflictDescr.createDiffAttrsPK(attrsPKConflict);
				EntityConflict entConflict = EntityConflict.create(EntityRef.create(entKey), entDescr);
				CompareConflict confl = CompareConflict.createEntity(entConflict);
				res = CompareConflictOption.createConflict(confl);
			}
			return res;
		}
		
		private readonly EntityDefs ents;
		private readonly EntitiesXMLMapping entsMapp;
	}
}
