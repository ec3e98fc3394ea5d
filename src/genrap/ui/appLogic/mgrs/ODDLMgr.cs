/*
 * Removes user-defined entities or functions from the document's ODDL schema and hands the rebuilt
 * value to the document commands. Two filtered views of the document model supply the inputs:
 * stateM yields the store's server state and oddlValueM yields the current ODDL value. removeEnts
 * and removeFuncs strip the named items from the ER schema and its SQL or XML mapping, and drop
 * relationships that touch those names. They then rebuild the index and pass a new ODDLValue to
 * docMM, keeping the old value's entities without primary key.
 */
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.mgrs.types;
using ocean.common;
using ocean.models;
using static ocean.common.Err;
using StringArray = genrap.logic.intf.appliers.StringArray;

namespace genrap.ui.appLogic.mgrs
{
	public class ODDLMgr
	{

		private readonly DocumentCmd.MMIntf docMM;
		private readonly Model stateM;
		private readonly Model oddlValueM;


		public ODDLMgr(DocumentCmd.MMIntf docMM, Model docM)
		{
			this.docMM = docMM;
			oddlValueM = createODDLValueM(docM);
			stateM = getStoreModel(docM);
		}

		private static Model getStoreModel(Model docM)
		{
			Filter f = new SmFilter();
			return new FilterModel(docM, f);
		}

		private static Model createODDLValueM(Model docM)
		{
			Filter f = new OVFilter();
			return new FilterModel(docM, f);
		}


		public virtual void removeEnts(StringArray names)
		{
			ODDLMgr me = this;
			ServerState state = (ServerState)me.stateM.get();
			ODDLSchema schema0 = me.getOddlSchema();
			ODDLValue oddlValue = me.getOddlValue();
			// Entities are removed first, then any relationship whose source or target is one of
			// the removed names. The index is built from the final schema.
			ODDLSchema schema1 = me.removeEnts(schema0, names);
			schema1 = me.removeRelsForEnt(schema1, me.toNamesDict(names));
			ODDLIndex index = ODLFactory.create().getIndex(schema1);
			me.docMM.removeUserDefEnts(names,
									   state,
									   ODDLValue.create(AppODDLSchema.create(schema1, oddlValue.getSchema().getEntsWithoutPK()), index),
									   true);
		}


		private StringDict toNamesDict(StringArray names)
		{
			StringDict sd = StringDict.EMPTY;
			for (int i = 0; i < names.size(); i++) sd = sd.put(StringDictEntry.create(names.get(i)));
			return sd;
		}


		private ODDLSchema removeEnts(ODDLSchema schema, StringArray names)
		{
			ERSchema er = schema.getEr();
			Mapping m = schema.getMapping();
			EntityDefs ents = er.getEntities();
			// The same names are removed from the ER entities and from the matching mapping's
			// entities; a mapping that is neither SQL nor XML throws.
			if (m.isSql())
			{
				SQLMapping sqlM = m.asSql();
				EntitiesSQLMapping ents0 = sqlM.getEntities();
				for (int i = 0; i < names.size(); i++)
				{
					string key = names.get(i);
					ents = ents.remove(key);
					ents0 = ents0.remove(key);
				}
				er = er.setEntities(ents);
				sqlM = sqlM.setEntities(ents0);
				schema = ODDLSchema.create(er, Mapping.createSql(sqlM));
			}
			else if (m.isXml())
			{
				XMLMapping xmlM = m.asXml();
				EntitiesXMLMapping ents0 = xmlM.getEntities();
				for (int i = 0; i < names.size(); i++)
				{
					string key = names.get(i);
					ents = ents.remove(key);
					ents0 = ents0.remove(key);
				}
				er = er.setEntities(ents);
				xmlM = xmlM.setEntities(ents0);
				schema = ODDLSchema.create(er, Mapping.createXml(xmlM));
			}
			else { throw errM(m); }
			return schema;
		}


		public virtual void removeFuncs(StringArray names)
		{
			ODDLMgr me = this;
			ServerState state = (ServerState)me.stateM.get();
			ODDLSchema schema = me.getOddlSchema();
			ODDLValue oddlValue = me.getOddlValue();
			for (int i = 0; i < names.size(); i++)
			{
				string key = names.get(i);
				schema = me.removeFunc(schema, key);
				// Each pass removes relationships for every name in the list, not only the current
				// one, so with names [a, b] the cleanup runs twice over both.
				schema = me.removeRelsForEnt(schema, me.toNamesDict(names));
			}
			ODDLIndex index = ODLFactory.create().getIndex(schema);
			me.docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(schema, oddlValue.getSchema().getEntsWithoutPK()), index), true);
		}

		private ODDLSchema removeFunc(ODDLSchema schema, string name)
		{
			ODDLMgr me = this;
			ERSchema er = schema.getEr();
			Mapping m = schema.getMapping();
			FunctionDefs funcs = er.getFunctions();
			funcs = funcs.remove(name);
			er = er.setFunctions(funcs);
			// Under SQL, a name with no mapped function returns the original schema. When the
			// function returns a table, the entity with the same name is also removed, e.g.
			// removing function f drops entity f. An XML mapping returns the schema it was given.
			if (m.isSql())
			{
				SQLMapping sqlM = m.asSql();
				FunctionMapping funcs0 = sqlM.getFunctions();
				SQLFunction func = funcs0.tryGet(name);
				if (func is null) return schema;
				funcs0 = funcs0.remove(name);
				sqlM = sqlM.setFunctions(funcs0);
				schema = ODDLSchema.create(er, Mapping.createSql(sqlM));
				if (isReturnEnt(func)) schema = me.removeEnts(schema, StringArray.EMPTY.add(name));
				return schema;
			}
			if (m.isXml()) return schema;
			throw errM(m);
		}


		/// <summary>
		/// Removes, under the same key, both the ER definition and the SQL mapping of any
		/// relationship that has either end entity named in entNamesDict.
		/// </summary>
		private ODDLSchema removeRelsForEnt(SQLMapping sqlMapping, ERSchema er, StringDict entNamesDict)
		{
			RelationshipDefs rels = er.getRels();
			RelsSQLMapping rels0 = sqlMapping.getRels();
			foreach (RelationshipDefs.Entry entry in rels.getAll())
			{
				errN(entry);
				string key = entry.key;
				if (entNamesDict.hasKey(entry.value.getEntFrom().getEntityName()) ||
					entNamesDict.hasKey(entry.value.getEntTo().getEntityName()))
				{
					rels = rels.remove(key);
					rels0 = rels0.remove(key);
				}
			}
			er = er.setRels(rels);
			sqlMapping = sqlMapping.setRels(rels0);
			return ODDLSchema.create(er, Mapping.createSql(sqlMapping));
		}


		private ODDLSchema removeRelsForEnt(ODDLSchema schema, StringDict entNamesDict)
		{
			ODDLMgr me = this;
			Mapping m = schema.getMapping();
			// Relationships are pruned only for SQL mappings; XML schemas come back unchanged and
			// other kinds throw.
			if (m.isSql()) return me.removeRelsForEnt(m.asSql(), schema.getEr(), entNamesDict);
			if (m.isXml()) return schema;
			throw errM(m);
		}

		/// <summary>
		/// A table return type counts as returning an entity; simple and unknown types do not, and
		/// any other kind throws.
		/// </summary>
		private static bool isReturnEnt(SQLFunction func)
		{
			ReturnType rt = func.getDef().getReturnType();
			if (rt.isSimple()) return false;
			if (rt.isTable()) return true;
			if (rt.isUnknown()) return false;
			throw errM(rt);
		}

		private ODDLSchema getOddlSchema()
		{
			ODDLMgr me = this;
			return me.getOddlValue().getSchema().getSchema();
		}

		private ODDLValue getOddlValue()
		{
			return (ODDLValue)oddlValueM.get();
		}


		/// <summary>
		/// Maps a DocumentOption to its store's server state for stateM.
		/// </summary>
		public class SmFilter : Filter
		{
			public virtual object filter(object o)
			{
				DocumentOption opt = (DocumentOption)o;
				return opt.getStore().getServerState();
			}
		}

		/// <summary>
		/// Maps a DocumentOption to its ODDL value for oddlValueM.
		/// </summary>
		public class OVFilter : Filter
		{
			public virtual object filter(object o)
			{
				DocumentOption opt = (DocumentOption)o;
				return ODDLHelper.getODDLValue(opt);
			}
		}
	}
}
