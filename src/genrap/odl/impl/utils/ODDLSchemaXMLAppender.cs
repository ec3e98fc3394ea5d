/*
 * Merges entities from a supplementary XML-mapped schema into a base XML-mapped schema;
 * relationships and functions stay as in the base. Unless both schemas are XML-mapped, the base is
 * returned unchanged. Listed plain entities are copied first, then listed filter entities are
 * rebuilt from their base entity's mapping. The result mapping is built with empty EntitiesAsRels
 * and ChangedEntities and no XMLSchema.
 */
#define _USE_ORCAS_SQLSERVER_SUPPORT_CV_
#define _USE_ORCAS_XMLSERVER_SUPPORT_CV_

using System;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.misc;

using ocean.common;

namespace genrap.odl.impl.utils
{
	public class ODDLSchemaXMLAppender
	{
		private EntityDefs ents;
		private RelationshipDefs rels;
		private FunctionDefs functs;

		private EntitiesXMLMapping entsMapp;

		/// <summary>
		/// Only entity keys are selected here; relationship and function selections in the synch
		/// structure are not read.
		/// </summary>
		private readonly ODDLSynchDict entsForAdd;

		public static ODDLSchema append(ODDLSchema baseOddl, ODDLSchema appOddl, ODDLSynchStruct synchStruct)
		{
			XMLMapping sqlBase = tryGetXMLMapping(baseOddl);
			ODDLSchema res;
			if (sqlBase == null) {
				res = baseOddl;
			} else {
				XMLMapping sqlApp = tryGetXMLMapping(appOddl);
				if (sqlApp == null) {
					res = baseOddl;
				} else {
					ODDLSchemaXMLAppender eventCtx = new ODDLSchemaXMLAppender(baseOddl.getEr(), sqlBase, synchStruct);
					res = eventCtx.append(appOddl.getEr(), sqlApp);
				}
			}
			return res;
		}

		/// <summary>
		/// Null for an SQL mapping makes the caller return the base; any other kind throws.
		/// </summary>
		private static XMLMapping tryGetXMLMapping(ODDLSchema oddl)
		{
			Mapping mapping = oddl.getMapping();
			XMLMapping res;
			if (mapping.isSql()) {
				res = null;
			} else {
				if (mapping.isXml()) {
					res = mapping.asXml();
				} else {
					throw Err.errM(mapping);
				}
			}
			return res;
		}

		private ODDLSchemaXMLAppender(ERSchema er, XMLMapping mapping, ODDLSynchStruct synchStruct)
		{
			this.ents = er.getEntities();
			this.rels = er.getRels();
			this.functs = er.getFunctions();
			this.entsMapp = mapping.getEntities();
			this.entsForAdd = synchStruct.getEnts();
		}

		private ODDLSchema append(ERSchema appEr, XMLMapping appXMLMapp)
		{
			ODDLSchemaXMLAppender doNotAssignVarCtx = this;
			doNotAssignVarCtx.appendEntities(appXMLMapp.getEntities(), appEr.getEntities());
			doNotAssignVarCtx.appendFilterEntities(appXMLMapp.getEntities(), appEr.getEntities());
			return ODDLSchema.create(ERSchema.create(ents, rels, functs), Mapping.createXml(XMLMapping.create(EntitiesAsRels.EMPTY, ChangedEntities.EMPTY, entsMapp, (XMLSchema)null)));
		}

		/// <summary>
		/// Walks entity definitions, not mappings, so a listed non-filter entity without a mapping
		/// is still added, with no mapping.
		/// </summary>
		private void appendEntities(EntitiesXMLMapping appEntsMapp, EntityDefs appEnts)
		{
			ODDLSchemaXMLAppender doNotAssignVarCtx = this;
			foreach (EntityDefs.Entry e in appEnts.getAll()) {
				Err.errN(e);
				
				String key = e.key;
				Entity value = e.value;
				EntityXMLMapping entMapp = appEntsMapp.tryGet(key);
				if (entsForAdd.tryGet(key) != null && !doNotAssignVarCtx.isFilterEnt(entMapp)) {
					if (entMapp != null) {
						// The mapping carries its own entity name; no key is passed.
						entsMapp = entsMapp.put(entMapp);
					}
					ents = ents.put(key, value);
				}
			}
		}

		/// <summary>
		/// Only mappings with a filter are considered; one is merged when the supplementary schema
		/// defines the entity, its key is listed, and the filtered base entity has both a
		/// definition and a mapping in the merged schema.
		/// </summary>
		private void appendFilterEntities(EntitiesXMLMapping appEntsMapp, EntityDefs appEnts)
		{
			foreach (EntityXMLMapping e in appEntsMapp.getAll()) {
				Err.errN(e);
				String key = e.getEntityName();
				
				EntityXMLMapping value = e;
				Entity appEntOrNull = appEnts.tryGet(key);
				BaseEntFilter entFilter = value.tryGetFilter();
				if (entFilter == null) {
					continue;
				}
				Entity ent = ents.tryGet(entFilter.getBaseName());
				if (appEntOrNull != null && ent != null && entsForAdd.tryGet(key) != null) {
					EntityXMLMapping baseEsmOrNull = entsMapp.tryGet(entFilter.getBaseName());
					if (baseEsmOrNull != null) {
						// The filtered entity takes the base entity's XML mapping under its own name
						// with the filter applied, while its definition comes from the supplementary
						// schema.
						value = baseEsmOrNull.setFilter(entFilter).setEntityName(key);
						ents = ents.put(key, appEntOrNull);
						entsMapp = entsMapp.put(value);
					}
				}
			}
		}

		/// <summary>
		/// A missing mapping counts as not filtered, so appendEntities still adds its entity.
		/// </summary>
		private bool isFilterEnt(EntityXMLMapping appEsmOrNull)
		{
			return appEsmOrNull != null && (appEsmOrNull.tryGetFilter() != null);
		}
	}

} // namespace genrap.odl.impl.utils
