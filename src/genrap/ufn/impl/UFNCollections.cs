// Indexed collections of user-friendly names (entities, attributes, relations, functions): each
// keeps its entries in a list plus look-up dictionaries by schema key and by friendly name; every
// change rebuilds the dictionaries from the list so they always agree. Also converts between the
// full schema and its compact (list-only) stored form.
using genrap.ufn.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.erschema;

namespace genrap.ufn.impl
{
	/// <summary>
	/// Every method here is static and reassigns the result of each put, add and create call, so it
	/// relies on those calls returning the updated collection.
	/// </summary>
	public class UFNCollections
	{
		// ---- building the dictionaries

		public static UFEntityCol createEntCol(UFEntityArray arr)
		{
			// Both indexes are filled in one pass over the list. byEnt is keyed by entity name,
			// and byName maps each friendly name to every entry that carries it, so two entities
			// sharing a friendly name both stay reachable.
			UFEntityDict byEnt = UFEntityDict.EMPTY;
			UFEntityArrayDict byName = UFEntityArrayDict.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				UFEntityName e = arr.get(i);
				byEnt = byEnt.put(e.getEnt().getEntityName(), e);
				// tryGet gives null the first time a name is seen, and the ?: then starts an empty
				// array; later entries are appended to that group. Example: entries A and B both
				// named "Customer" give byName["Customer"] = [A, B] in list order.
				UFEntityArray same = byName.tryGet(e.getName());
				byName = byName.put(e.getName(), (same != null ? same : UFEntityArray.EMPTY).add(e));
			}
			return UFEntityCol.create(arr, byEnt, byName);
		}

		public static UFAttrCol createAttrCol(UFAttrArray arr)
		{
			// Attributes are indexed two levels deep, by entity name and then by attribute key
			// within that entity, so the same attribute key under two entities stays distinct.
			UFAttrDictDict byEntAttr = UFAttrDictDict.EMPTY;
			UFAttrArrayDict byName = UFAttrArrayDict.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				UFAttrName a = arr.get(i);
				string entName = a.getEnt().getEntityName();
				// The entity's inner dictionary is null the first time that entity appears. The
				// attribute is put into it, or into an empty one, and the updated inner dictionary
				// is stored back under the entity name.
				UFAttrDict attrs = byEntAttr.tryGet(entName);
				byEntAttr = byEntAttr.put(entName, (attrs != null ? attrs : UFAttrDict.EMPTY).put(a.getAttr().getKey(), a));
				UFAttrArray same = byName.tryGet(a.getName());
				byName = byName.put(a.getName(), (same != null ? same : UFAttrArray.EMPTY).add(a));
			}
			return UFAttrCol.create(arr, byEntAttr, byName);
		}

		public static UFRelCol createRelCol(UFRelArray arr)
		{
			UFRelDict byRel = UFRelDict.EMPTY;
			// A relation can be indexed under two names: its forward name in byNameFwd and its
			// backward name in byNameBkw. A one-way relation appears in only one of the two.
			UFRelArrayDict byNameFwd = UFRelArrayDict.EMPTY;
			UFRelArrayDict byNameBkw = UFRelArrayDict.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				UFRelName r = arr.get(i);
				byRel = byRel.put(r.getRel().getRelName(), r);
				// A backward-only name gives null here, so that relation is left out of byNameFwd.
				string fwd = tryGetFwd(r.getName());
				if (fwd != null)
				{
					UFRelArray same = byNameFwd.tryGet(fwd);
					byNameFwd = byNameFwd.put(fwd, (same != null ? same : UFRelArray.EMPTY).add(r));
				}
				string bkw = tryGetBkw(r.getName());
				if (bkw != null)
				{
					UFRelArray same = byNameBkw.tryGet(bkw);
					byNameBkw = byNameBkw.put(bkw, (same != null ? same : UFRelArray.EMPTY).add(r));
				}
			}
			return UFRelCol.create(arr, byRel, byNameFwd, byNameBkw);
		}

		public static UFFunCol createFunCol(UFFunArray arr)
		{
			// Function dictionaries start from create() and take explicit element objects instead
			// of key/value puts; the grouping by name otherwise follows the other builders.
			UFFunDict byFun = UFFunDict.create();
			UFFunArrayDict byName = UFFunArrayDict.create();
			for (int i = 0; i < arr.size(); i++)
			{
				UFFunName f = arr.get(i);
				byFun = byFun.put(UFFunDictElem.create(f.getFn().getFn(), f));
				// same is a dictionary element here, so its array is read with getVal before the
				// new entry is appended.
				UFFunArrayDictElem same = byName.tryGet(f.getName());
				byName = byName.put(UFFunArrayDictElem.create(f.getName(), (same != null ? same.getVal() : UFFunArray.EMPTY).add(f)));
			}
			return UFFunCol.create(arr, byFun, byName);
		}

		/// <summary>
		/// A two-way name gives its forward part, and a one-way name only when it is forward;
		/// otherwise the result is null.
		/// </summary>
		private static string tryGetFwd(RelNames names)
		{
			if (names.isTwoWay())
				return names.asTwoWay().getNameFwd();
			if (names.isOneWay() && names.asOneWay().isForward())
				return names.asOneWay().asForward();
			return null;
		}

		/// <summary>
		/// Mirrors tryGetFwd: a two-way name gives its backward part, and a one-way name only when
		/// it is backward.
		/// </summary>
		private static string tryGetBkw(RelNames names)
		{
			if (names.isTwoWay())
				return names.asTwoWay().getNameBkw();
			if (names.isOneWay() && names.asOneWay().isBackward())
				return names.asOneWay().asBackward();
			return null;
		}

		// ---- setting names (an existing entry for the same key is replaced in place)

		public static UFEntityCol setEntUFName(UFEntityCol col, EntityRef ent, string name, DefaultFields fields)
		{
			UFEntityArray arr = col.getArr();
			UFEntityName elem = UFEntityName.create(ent, name, null, fields);
			// The entry is found by a linear search on entity name. The first match is overwritten
			// at its position, so list order is kept, and an unknown entity is appended at the
			// end. Either way all the dictionaries are rebuilt from the new list.
			for (int i = 0; i < arr.size(); i++)
			{
				if (arr.get(i).getEnt().getEntityName().Equals(ent.getEntityName()))
				{
					return createEntCol(arr.put(i, elem));
				}
			}
			return createEntCol(arr.add(elem));
		}

		public static UFAttrCol setAttrUFName(UFAttrCol col, EntityRef ent, AttrRef attr, string name, ExprFormat formatOrNull)
		{
			UFAttrArray arr = col.getArr();
			UFAttrName elem = UFAttrName.create(ent, attr, name, formatOrNull);
			for (int i = 0; i < arr.size(); i++)
			{
				// An entry matches only when both the entity name and the attribute key agree.
				if (isAttr(arr.get(i), ent, attr))
				{
					return createAttrCol(arr.put(i, elem));
				}
			}
			return createAttrCol(arr.add(elem));
		}

		/// <summary>
		/// Without any name the relation's entry goes; one name gives a one-way entry.
		/// </summary>
		public static UFRelCol setRelUFName(UFRelCol col, RelRef rel, string nameFwdOrNull, string nameBkwOrNull)
		{
			// Passing two nulls removes the relation's entry instead of storing an empty name.
			if (nameFwdOrNull == null && nameBkwOrNull == null)
			{
				return remove(col, rel);
			}
			RelNames names;
			// Example: ("Orders", null) gives a forward one-way name, (null, "Customer") a
			// backward one, and two non-null names give a two-way name.
			if (nameFwdOrNull != null && nameBkwOrNull != null)
				names = RelNames.createTwoWay(TwoWayRelName.create(nameFwdOrNull, nameBkwOrNull));
			else if (nameFwdOrNull != null)
				names = RelNames.createOneWay(OneWayRelName.createForward(nameFwdOrNull));
			else
				names = RelNames.createOneWay(OneWayRelName.createBackward(nameBkwOrNull));
			UFRelArray arr = col.getArr();
			UFRelName elem = UFRelName.create(rel, names);
			for (int i = 0; i < arr.size(); i++)
			{
				// The match is by relation name; it is replaced in place or appended, and then the
				// collection is rebuilt.
				if (arr.get(i).getRel().getRelName().Equals(rel.getRelName()))
				{
					return createRelCol(arr.put(i, elem));
				}
			}
			return createRelCol(arr.add(elem));
		}

		public static UFFunCol setFunUFName(UFFunCol col, FunctionRef fn, string name)
		{
			UFFunArray arr = col.getArr();
			UFFunName elem = UFFunName.create(fn, name);
			for (int i = 0; i < arr.size(); i++)
			{
				// Functions are matched by the value getFn gives on both references, the same key
				// used for byFun.
				if (arr.get(i).getFn().getFn().Equals(fn.getFn()))
				{
					return createFunCol(arr.put(i, elem));
				}
			}
			return createFunCol(arr.add(elem));
		}

		// ---- removing names (absent keys are ignored)

		private static bool isAttr(UFAttrName a, EntityRef ent, AttrRef attr)
		{
			// The same entity-plus-key test that setAttrUFName uses, so setting and removing agree
			// on what one attribute is.
			return a.getEnt().getEntityName().Equals(ent.getEntityName()) && a.getAttr().getKey().Equals(attr.getKey());
		}

		/// <summary>
		/// Attribute names and names of user-friendly expressions share this collection, keyed by
		/// entity and attribute (expression) name; isExpr tells which kind the caller removes, the
		/// key is the same for both.
		/// </summary>
		public static UFAttrCol remove(UFAttrCol col, EntityAttrRef attr, bool isExpr)
		{
			// Removal keeps the entry only if both parts of the key differ from it; every matching
			// entry is dropped, not just the first.
			UFAttrArray arr = col.getArr();
			UFAttrArray res = UFAttrArray.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				if (!isAttr(arr.get(i), attr.getEntity(), attr.getAttr()))
				{
					res = res.add(arr.get(i));
				}
			}
			// Equal sizes mean nothing matched, so the original collection is returned as it is
			// and no rebuild is done.
			return res.size() == arr.size() ? col : createAttrCol(res);
		}

		public static UFEntityCol remove(UFEntityCol col, EntityRef ent)
		{
			UFEntityArray arr = col.getArr();
			UFEntityArray res = UFEntityArray.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				if (!arr.get(i).getEnt().getEntityName().Equals(ent.getEntityName()))
				{
					res = res.add(arr.get(i));
				}
			}
			// Same pattern as the attribute removal, keyed by entity name, with the input returned
			// when nothing was removed.
			return res.size() == arr.size() ? col : createEntCol(res);
		}

		public static UFRelCol remove(UFRelCol col, RelRef rel)
		{
			UFRelArray arr = col.getArr();
			UFRelArray res = UFRelArray.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				if (!arr.get(i).getRel().getRelName().Equals(rel.getRelName()))
				{
					res = res.add(arr.get(i));
				}
			}
			return res.size() == arr.size() ? col : createRelCol(res);
		}

		public static UFFunCol remove(UFFunCol col, FunctionRef fn)
		{
			UFFunArray arr = col.getArr();
			UFFunArray res = UFFunArray.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				if (!arr.get(i).getFn().getFn().Equals(fn.getFn()))
				{
					res = res.add(arr.get(i));
				}
			}
			return res.size() == arr.size() ? col : createFunCol(res);
		}

		// ---- stored form

		/// <summary>
		/// Keeps only the name lists; the dictionaries are rebuilt by uncompactify.
		/// </summary>
		public static UFSchemaCompact compactify(UFSchema ufs)
		{
			UFNames names = ufs.getNames();
			// The argument order follows UFSchemaCompact.create. Only the four name arrays come
			// out of the indexed collections; every other part of the schema is passed through
			// unchanged.
			return UFSchemaCompact.create(names.getEnt().getArr(), names.getAttr().getArr(), names.getRel().getArr(), ufs.getExprs(), ufs.getRelDefaults(), ufs.getUserDefRels(), ufs.getUserDefEnts(), ufs.tryGetServer(), ufs.tryGetPrivileges(), ufs.getFolders(), ufs.getProperties(), ufs.getUserDefKeys(), names.getFun().getArr(), ufs.tryGetOddlSchema());
		}

		public static UFSchema uncompactify(UFSchemaCompact ufc)
		{
			// Each stored name list is re-indexed by its create*Col builder. The two null
			// arguments of UFNames.create stay null, and folders and properties go into both
			// UFNames and UFSchema.
			UFNames names = UFNames.create(createEntCol(ufc.getEntityNames()), createAttrCol(ufc.getAttrNames()), createRelCol(ufc.getRelNames()), null, null, ufc.getFolders(), ufc.getProperties(), createFunCol(ufc.getFunNames()));
			// The user entities come before the relation defaults here, the reverse of their order
			// in the UFSchemaCompact.create call in compactify.
			return UFSchema.create(names, ufc.getExprs(), ufc.getUserEnts(), ufc.getRelDefault(), ufc.getRels(), ufc.getFolders(), ufc.getProperties(), ufc.tryGetServer(), ufc.tryGetPrivileges(), ufc.getUserDefKeys(), ufc.tryGetOddlSchema());
		}
	}
}
