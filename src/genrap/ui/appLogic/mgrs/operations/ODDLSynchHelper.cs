/*
 * Builds accept or reject decision sets from schema compare conflicts under two policies, and
 * tests whether a conflict set holds only additions. convertToAddAllDecs accepts every entity,
 * function and relation conflict. convertOnlyToAddDecs accepts only new elements and rejects those
 * that clash with existing ones. Both read the three lists of AllCompareConflicts separately and
 * pass each conflict through a per-kind tryGet method, which returns a decision, or null for a
 * conflict of another kind. Non-null decisions are folded into an EMPTY collection via put.
 * checkIfOnlyAddElems reuses the add-only-new classifiers, and no state is kept between calls
 * since every member is static.
 */
namespace genrap.ui.appLogic.mgrs.operations
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;

	/// <summary>
	/// Turns schema compare conflicts into per-element accept (true) or reject (false) decisions,
	/// keyed by entity name, function name or relation name.
	/// </summary>
	public class ODDLSynchHelper
	{
		/// <summary>
		/// Accepts every entity, function and relation conflict whatever its kind, so each imported
		/// element replaces or joins the old one.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions convertToAddAllDecs(genrap.odl.intf.types.misc.AllCompareConflicts allConflicts)
		{
			
			// Each list is filtered by conflict kind, so a conflict of another kind placed in the
			// wrong list is skipped rather than rejected.
			genrap.ui.appLogic.mgrs.types.EntityDecisions entityDecs = createAddAllEntityDecisions(allConflicts.getEnts());
			genrap.ui.appLogic.mgrs.types.FuncDecisions funcDecs = createAddAllFuncDecisions(allConflicts.getFuncs());
			genrap.ui.appLogic.mgrs.types.RelDecisions relDecs = createAddAllRelDecisions(allConflicts.getRels());

			// The three collections are combined as they stand; an empty conflict set gives three
			// EMPTY collections, because no loop body runs.
			return genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions.create(entityDecs, funcDecs, relDecs);
		}

		//#region mecalogic add

		private static genrap.ui.appLogic.mgrs.types.EntityDecision tryGetAddAllEntDec(genrap.odl.intf.types.misc.CompareConflict cc)
		{
			// Stays null when the conflict belongs to another kind, which tells the folding caller
			// to skip it.
			genrap.ui.appLogic.mgrs.types.EntityDecision result;

			// A conflict that is none of entity, relation or function raises an error instead of
			// being dropped.
			if (cc.isEntity())
			{
				genrap.odl.intf.types.misc.EntityConflict ec = cc.asEntity();
				
				// The entity name is the key, and true is given whatever the entity's conflict
				// description says, so even an entity with a different primary key is accepted
				// here.
				result = genrap.ui.appLogic.mgrs.types.EntityDecision.create(ec.getEnt().getEntityName(), true);
			}
			else if (cc.isRel())
			{
				result = null;
			}
			else if (cc.isFunc())
			{
				result = null;
			}
			else
			{
				throw Err.errM(cc);
			}
			return result;
		}

		/// <summary>
		/// Same pattern as the entity version, but only a function conflict yields a decision,
		/// keyed by getFn and always true.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.FuncDecision tryGetAddAllFuncDec(genrap.odl.intf.types.misc.CompareConflict cc)
		{
			
			genrap.ui.appLogic.mgrs.types.FuncDecision result;

			if (cc.isEntity())
			{
				result = null;
			}
			else if (cc.isRel())
			{
				result = null;
			}
			else if (cc.isFunc())
			{
				genrap.odl.intf.types.misc.FuncConflict fc = cc.asFunc();

				result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), true);
			}
			else
			{
				throw Err.errM(cc);
			}
			return result;
		}

		/// <summary>
		/// Relation counterpart: only a relation conflict yields a true decision, keyed by
		/// getRelName, while entity and function conflicts give null.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.RelDecision tryGetAddAllRelDec(genrap.odl.intf.types.misc.CompareConflict cc)
		{
			
			genrap.ui.appLogic.mgrs.types.RelDecision result;

			if (cc.isEntity())
			{
				result = null;
			}
			else if (cc.isRel())
			{
				genrap.odl.intf.types.misc.RelConflict rc = cc.asRel();

				result = genrap.ui.appLogic.mgrs.types.RelDecision.create(rc.getRel().getRelName(), true);
			}
			else if (cc.isFunc())
			{
				result = null;
			}
			else
			{
				throw Err.errM(cc);
			}
			return result;
		}

		/// <summary>
		/// Decisions are built by put on an immutable-style value, so the result must be reassigned
		/// each time; an empty conflict list yields EMPTY.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.EntityDecisions createAddAllEntityDecisions(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			
			// Starts from EMPTY, so a list without entity conflicts returns EMPTY rather than
			// null.
			genrap.ui.appLogic.mgrs.types.EntityDecisions result = genrap.ui.appLogic.mgrs.types.EntityDecisions.EMPTY;

			// Conflicts are visited in list order, and each is classified on its own without
			// looking at earlier decisions.
			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.EntityDecision dec = tryGetAddAllEntDec(cc);
				if (dec != null)
				{
					result = result.put(dec);
				}
			}

			return result;
		}

		private static genrap.ui.appLogic.mgrs.types.FuncDecisions createAddAllFuncDecisions(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			
			// Same fold as the entity version, with tryGetAddAllFuncDec deciding each function
			// conflict.
			genrap.ui.appLogic.mgrs.types.FuncDecisions result = genrap.ui.appLogic.mgrs.types.FuncDecisions.EMPTY;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.FuncDecision dec = tryGetAddAllFuncDec(cc);
				if (dec != null)
				{
					result = result.put(dec);
				}
			}

			return result;
		}

		private static genrap.ui.appLogic.mgrs.types.RelDecisions createAddAllRelDecisions(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			
			// Same fold for relations; a conflict of unknown kind makes tryGetAddAllRelDec throw
			// and aborts the whole conversion.
			genrap.ui.appLogic.mgrs.types.RelDecisions result = genrap.ui.appLogic.mgrs.types.RelDecisions.EMPTY;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.RelDecision dec = tryGetAddAllRelDec(cc);
				if (dec != null)
				{
					result = result.put(dec);
				}
			}

			return result;
		}

		//#endregion mecalogic add

		//#region mecalogic add only new

		public static genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions convertOnlyToAddDecs(genrap.odl.intf.types.misc.AllCompareConflicts allConflicts)
		{
			
			// Each conflict is judged by its description here. For entities A (new) and B
			// (different primary key) the result holds A true and B false, whereas
			// convertToAddAllDecs would hold both true.
			genrap.ui.appLogic.mgrs.types.EntityDecisions entityDecs = createEntityDecisions(allConflicts.getEnts());
			genrap.ui.appLogic.mgrs.types.FuncDecisions funcDecs = createFuncDecisions(allConflicts.getFuncs());
			genrap.ui.appLogic.mgrs.types.RelDecisions relDecs = createRelDecisions(allConflicts.getRels());

			return genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions.create(entityDecs, funcDecs, relDecs);
		}

		//#region privates

		private static genrap.ui.appLogic.mgrs.types.EntityDecision tryGetEntDec(genrap.odl.intf.types.misc.CompareConflict cc)
		{
			// Null for relation and function conflicts; otherwise a decision whose flag depends on
			// the entity conflict description.
			genrap.ui.appLogic.mgrs.types.EntityDecision result;

			if (cc.isEntity())
			{
				genrap.odl.intf.types.misc.EntityConflict ec = cc.asEntity();
				genrap.odl.intf.types.misc.EntityConflictDescr descr = ec.getDescr();

				if (descr.isNewEnt())
				{
					// Only a brand-new entity is accepted; each of the five differing-entity
					// descriptions below is rejected with a false decision.
					result = genrap.ui.appLogic.mgrs.types.EntityDecision.create(ec.getEnt().getEntityName(), true);
				}
				else if (descr.isDiffAttrsPK())
				{
					result = genrap.ui.appLogic.mgrs.types.EntityDecision.create(ec.getEnt().getEntityName(), false);
				}
				else if (descr.isDiffTableType())
				{
					result = genrap.ui.appLogic.mgrs.types.EntityDecision.create(ec.getEnt().getEntityName(), false);
				}
				else if (descr.isDiffSqlQuery())
				{
					result = genrap.ui.appLogic.mgrs.types.EntityDecision.create(ec.getEnt().getEntityName(), false);
				}
				else if (descr.isDiffUnionEnt())
				{
					result = genrap.ui.appLogic.mgrs.types.EntityDecision.create(ec.getEnt().getEntityName(), false);
				}
				else if (descr.isDiffEntWithFilter())
				{
					result = genrap.ui.appLogic.mgrs.types.EntityDecision.create(ec.getEnt().getEntityName(), false);
				}
				else
				{
					// An entity description of a kind not listed here raises an error, so every
					// new description kind needs a branch.
					throw Err.errM(descr);
				}
			}
			else if (cc.isRel())
			{
				result = null;
			}
			else if (cc.isFunc())
			{
				result = null;
			}
			else
			{
				throw Err.errM(cc);
			}
			return result;
		}

		/// <summary>
		/// The flag comes from the function conflict description: three description kinds give true
		/// and five give false.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.FuncDecision tryGetFuncDec(genrap.odl.intf.types.misc.CompareConflict cc)
		{
			genrap.ui.appLogic.mgrs.types.FuncDecision result;

			if (cc.isEntity())
			{
				result = null;
			}
			else if (cc.isRel())
			{
				result = null;
			}
			else if (cc.isFunc())
			{
				genrap.odl.intf.types.misc.FuncConflict fc = cc.asFunc();
				genrap.odl.intf.types.misc.FuncConflictDescr descr = fc.getDescr();

				// New functions, including those bringing a new return table, are accepted; a
				// conflict with an existing entity, parameters, kind or return is rejected.
				if (descr.isNewFunc())
				{
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), true);
				}
				else if (descr.isNewFuncAndRetTable())
				{
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), true);
				}
				else if (descr.isEntExists())
				{
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), false);
				}
				else if (descr.isParamConflict())
				{
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), false);
				}
				else if (descr.isKindConflict())
				{
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), false);
				}
				else if (descr.isRetConflict())
				{
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), false);
				}
				else if (descr.isNewTableRet())
				{
					// A new table return counts as an addition, while a conflicting return table
					// is rejected below.
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), true);
				}
				else if (descr.isRetTableConflict())
				{
					result = genrap.ui.appLogic.mgrs.types.FuncDecision.create(fc.getFunc().getFn(), false);
				}
				else
				{
					throw Err.errM(descr);
				}
			}
			else
			{
				throw Err.errM(cc);
			}
			return result;
		}

		/// <summary>
		/// Relation decisions are keyed by getRelName; entity and function conflicts give null so
		/// the caller skips them.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.RelDecision tryGetRelDec(genrap.odl.intf.types.misc.CompareConflict cc)
		{
			genrap.ui.appLogic.mgrs.types.RelDecision result;

			if (cc.isEntity())
			{
				result = null;
			}
			else if (cc.isRel())
			{
				genrap.odl.intf.types.misc.RelConflict rc = cc.asRel();
				genrap.odl.intf.types.misc.RelConflictDescr descr = rc.getDescr();

				// Only a new relation is accepted; a conflict in entities, quantity type or equal
				// columns keeps the old relation.
				if (descr.isNewRel())
				{
					result = genrap.ui.appLogic.mgrs.types.RelDecision.create(rc.getRel().getRelName(), true);
				}
				else if (descr.isEntConflict())
				{
					result = genrap.ui.appLogic.mgrs.types.RelDecision.create(rc.getRel().getRelName(), false);
				}
				else if (descr.isQTyConflict())
				{
					result = genrap.ui.appLogic.mgrs.types.RelDecision.create(rc.getRel().getRelName(), false);
				}
				else if (descr.isEqColsConflict())
				{
					result = genrap.ui.appLogic.mgrs.types.RelDecision.create(rc.getRel().getRelName(), false);
				}
				else
				{
					throw Err.errM(descr);
				}
			}
			else if (cc.isFunc())
			{
				result = null;
			}
			else
			{
				throw Err.errM(cc);
			}
			return result;
		}

		/// <summary>
		/// Folds tryGetEntDec over the entity list. Rejected entities are still present with a
		/// false flag, while conflicts of other kinds leave no entry.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.EntityDecisions createEntityDecisions(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			
			genrap.ui.appLogic.mgrs.types.EntityDecisions result = genrap.ui.appLogic.mgrs.types.EntityDecisions.EMPTY;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.EntityDecision dec = tryGetEntDec(cc);
				if (dec != null)
				{
					result = result.put(dec);
				}
			}

			return result;
		}

		/// <summary>
		/// Function fold; a description kind unknown to tryGetFuncDec throws and stops the whole
		/// conversion.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.FuncDecisions createFuncDecisions(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			
			genrap.ui.appLogic.mgrs.types.FuncDecisions result = genrap.ui.appLogic.mgrs.types.FuncDecisions.EMPTY;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.FuncDecision dec = tryGetFuncDec(cc);
				if (dec != null)
				{
					result = result.put(dec);
				}
			}

			return result;
		}

		/// <summary>
		/// Relation fold; an empty input list yields RelDecisions.EMPTY.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.RelDecisions createRelDecisions(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			
			genrap.ui.appLogic.mgrs.types.RelDecisions result = genrap.ui.appLogic.mgrs.types.RelDecisions.EMPTY;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.RelDecision dec = tryGetRelDec(cc);
				if (dec != null)
				{
					result = result.put(dec);
				}
			}

			return result;
		}

		//#endregion privates

		//#endregion mecalogic add only new

		/**
		 * Sprawdza czy sa tylko elementy ktore
		 */
		public static bool checkIfOnlyAddElems(genrap.odl.intf.types.misc.AllCompareConflicts allConflicts)
		{
			
			// The initial true is overwritten at once by the entity check.
			bool flag = true;

			// Stops at the first list that fails; an empty list counts as true.
			flag = checkIfOnlyAddEnts(allConflicts.getEnts());
			bool result;
			if (!flag)
			{
				result = flag;
			}
			else
			{
				// Reached only when every entity conflict is a new entity, so functions are
				// checked second.
				flag = checkIfOnlyAddFuncs(allConflicts.getFuncs());
				if (!flag)
				{
					result = flag;
				}
				else
				{
					// Relations are checked last, and their answer becomes the result. With one
					// new entity and one function with a parameter conflict, the entity check
					// passes, the function check returns false and relations are never inspected.
					flag = checkIfOnlyAddRels(allConflicts.getRels());
					result = flag;
				}
			}
			return result;
		}

		/// <summary>
		/// tryGetEntDec runs first, so a conflict of another kind gives null and fails the check.
		/// An unknown description still throws here, just as it would in convertOnlyToAddDecs.
		/// </summary>
		private static bool checkIfOnlyAddEnts(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			bool result = true;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.EntityDecision dec = tryGetEntDec(cc);
				// A null decision means the conflict was of another kind, and an entity that is not
				// new is no addition; the loop stops at the first such one.
				if (dec == null || !cc.asEntity().getDescr().isNewEnt())
				{
					result = false;
					break;
				}
			}
			return result;
		}

		private static bool checkIfOnlyAddFuncs(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			bool result = true;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.FuncDecision dec = tryGetFuncDec(cc);
				// The three accepted descriptions match those tryGetFuncDec marks true, so this
				// check agrees with convertOnlyToAddDecs. asFunc is reached only after dec is
				// non-null, which means the conflict is a function.
				if (dec == null || !(cc.asFunc().getDescr().isNewFunc()
					|| cc.asFunc().getDescr().isNewFuncAndRetTable()
					|| cc.asFunc().getDescr().isNewTableRet()))
				{
					result = false;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// True only if every entry is a relation conflict whose description is new; an empty list
		/// gives true.
		/// </summary>
		private static bool checkIfOnlyAddRels(genrap.odl.intf.types.misc.CompareConflicts conflicts)
		{
			bool result = true;

			for (int i = 0; i < conflicts.size(); i++)
			{
				genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
				genrap.ui.appLogic.mgrs.types.RelDecision dec = tryGetRelDec(cc);
				// Short-circuit evaluation keeps asRel from being called on an entity or function
				// conflict, since dec is null for those.
				if (dec == null || !cc.asRel().getDescr().isNewRel())
				{
					result = false;
					break;
				}
			}
			return result;
		}
	}
}
