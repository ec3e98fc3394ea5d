/*
 * Turns the schema held in a model into a sorted array of UnionEntity values that lists the
 * entities a union may draw on, with their columns. createEntities wraps the schema model in a
 * FilterModel. On each value, its UnionEntitiesFilter runs getEntityDefs to select entities,
 * getEntitiesMapping to fetch the SQL mapping, asEntityRefsArray to build the columns and
 * sortByUFName to order them. Selection drops the union entity being edited, return entities,
 * entities without a mapping, unions that depend on the edited entity, and entities or attributes
 * that the privilege check rejects. In user mode the result is further cropped by the UF name
 * dictionaries.
 */
using System;

namespace genrap.ui.appLogic.mgrs.dialogs.union.helpers
{
	
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using UFSchema = genrap.ufn.intf.types.UFSchema;
	using EntityDefs = genrap.odl.intf.types.erschema.EntityDefs;
	using EntitiesSQLMapping = genrap.odl.intf.types.erschema.EntitiesSQLMapping;
	using UnionEntity = genrap.ui.appLogic.mgrs.types.UnionEntity;
	using EntitySQLMapping = genrap.odl.intf.types.erschema.EntitySQLMapping;
	using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
	using AttrsSQLMapping = genrap.odl.intf.types.erschema.AttrsSQLMapping;
	using UnionEntityColumns = genrap.ui.appLogic.mgrs.types.UnionEntityColumns;
	using UnionEntityColumn = genrap.ui.appLogic.mgrs.types.UnionEntityColumn;
	using AttrSQLMapping = genrap.odl.intf.types.erschema.AttrSQLMapping;
	using UnionOpKind = genrap.ui.appLogic.mgrs.types.UnionOpKind;
	using UFNames = genrap.ufn.intf.types.UFNames;
	using UFEntityDict = genrap.ufn.intf.types.UFEntityDict;
	using UFAttrDictDict = genrap.ufn.intf.types.UFAttrDictDict;
	using FullComparator = ocean.common.FullComparator;
	using Entity = genrap.odl.intf.types.erschema.Entity;
	using Mapping = genrap.odl.intf.types.erschema.Mapping;
	using SchemaPrivileges = genrap.odl.intf.types.erschema.SchemaPrivileges;
	using PrivilegeGroup = genrap.odl.intf.types.erschema.PrivilegeGroup;
	using MelvoRoIntfFunc = genrap.melvoro.intf.MelvoRoIntfFunc;
	using EntityXMLMapping = genrap.odl.intf.types.erschema.EntityXMLMapping;
	using EntitiesXMLMapping = genrap.odl.intf.types.erschema.EntitiesXMLMapping;
	using SQLTableDef = genrap.odl.intf.types.erschema.SQLTableDef;
	using EntitiesSQLMappingEntry = genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry;
	using UnionRelatedEnts = genrap.odl.intf.types.erschema.UnionRelatedEnts;
	using UnionRelatedEnt = genrap.odl.intf.types.erschema.UnionRelatedEnt;
	using Filter = ocean.models.Filter;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using AttrRef = genrap.odl.intf.types.expr.AttrRef;
	using MelvoRoFactoryFunc = genrap.melvoro.factory.MelvoRoFactoryFunc;
	using UFNFactory = genrap.ufn.UFNFactory;
	using UFNHelpers = genrap.ufn.helpers.UFNHelpers;
	using EntityHelper = genrap.ui.appLogic.helpers.EntityHelper;
	using Model = ocean.models.Model;
	using FilterModel = ocean.models.FilterModel;
	using Sorter = ocean.common.Sorter;
	
	public class UnionEntitiesHelper
	{
		private readonly ODDLSchema oddl;
		private readonly UFSchema ufs;
		private readonly Model ufsConfM;
		private readonly Model oddlM;
		/// <summary>
		/// When true, getEntityDefs also crops the entities to those present in the UF name
		/// dictionaries of ufs.
		/// </summary>
		private readonly bool userMode;
		/// <summary>
		/// Created once in the constructor and reused by every comparison during sorting.
		/// </summary>
		private readonly genrap.ufn.intf.UFNIntf ufnIntf;
		/// <summary>
		/// Add or edit. In edit mode the named entity is removed from the candidates and unions
		/// depending on it are excluded; any other kind makes those checks raise an error.
		/// </summary>
		private readonly UnionOpKind kind;
		
		public UnionEntitiesHelper(ODDLSchema oddl, UFSchema ufs, Model ufsConfM, bool userMode, Model oddlM, UnionOpKind kind)
		{
			this.oddl = oddl;
			this.ufs = ufs;
			this.ufsConfM = ufsConfM;
			this.oddlM = oddlM;
			this.userMode = userMode;
			this.ufnIntf = UFNFactory.create();
			this.kind = kind;
		}
		
		/// <summary>
		/// Keeps only the entities and attributes listed in the UF names of ufs, by handing the
		/// by-entity and by-entity-attribute dictionaries to EntityHelper.cropEnts.
		/// </summary>
		private EntityDefs cropEnts(EntityDefs ents)
		{
			UFNames n = UnionHelper.getUFNames(this.ufs);
			UFEntityDict ufEnts = n.getEnt().getByEnt();

			UFAttrDictDict ufAttrs = n.getAttr().getByEntAttr();
			
			EntityDefs newEnts = EntityHelper.cropEnts(ents, ufEnts, ufAttrs);
			
			return newEnts;
		}
		
		/// <summary>
		/// Sorts the given array in place with the UF-name comparator and returns that same array.
		/// </summary>
		private UnionEntity[] sortByUFName(UnionEntity[] ents)
		{
			UnionEntitiesHelper that = this;
			FullComparator c = that.getUFEntityNameComparator();
			
			Sorter.sort(ents, c);
			return ents;
		}
		
		private FullComparator getUFEntityNameComparator()
		{
			FullComparator comparator = new UnionEntityComparator(this);
			
			return comparator;
		}
		
		/// <summary>
		/// Builds one UnionEntity per entry, passing the entity name as both names to create and
		/// taking its columns from the entity's attributes paired with the entity's SQL attribute
		/// mapping. An empty input yields an empty array.
		/// </summary>
		private UnionEntity[] asEntityRefsArray(EntityDefs.Entry[] all, EntitiesSQLMapping entsMapping)
		{
			UnionEntitiesHelper that = this;
			UnionEntity[] result = new UnionEntity[all.Length];
			
			if (result.Length > 0)
			{
				for (int i = 0; i < all.Length; i++)
				{
					EntityDefs.Entry entry = all[i];
					ocean.common.Err.errN(entry);
					
					String entName = entry.key;
					EntitySQLMapping entMap = entsMapping.tryGet(entName);
					ocean.common.Err.errN(entMap);
					
					result[i] = UnionEntity.create(entName, entName, that.getCols(entry.value.getAttr().getAll(), entMap.getAttrs()));
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Each attribute becomes a column with its key, its ER type and the SQL type from the
		/// matching attribute mapping, in attribute order. cols.add returns the grown collection,
		/// so the result is reassigned on every step.
		/// </summary>
		private UnionEntityColumns getCols(RecAttrType.Entry[] attrs, AttrsSQLMapping mapping)
		{
			UnionEntityColumns cols = UnionEntityColumns.EMPTY;
			
			for (int i = 0; i < attrs.Length; i++)
			{
				RecAttrType.Entry entry = attrs[i];
				ocean.common.Err.errN(entry);
				
				String key = entry.key;
				AttrSQLMapping attrMap = mapping.tryGet(key);
				ocean.common.Err.errN(attrMap);
				
				cols = cols.add(UnionEntityColumn.create(key, entry.value.getType(), attrMap.getSqlType()));
			}
			
			return cols;
		}
		
		/// <summary>
		/// Privilege and dependency filtering runs on the full entity set before user-mode cropping
		/// is applied.
		/// </summary>
		public virtual EntityDefs getEntityDefs(ODDLSchema schema)
		{
			UnionEntitiesHelper that = this;
			EntityDefs ents = schema.getEr().getEntities();
			
			ents = that.extractProperEnts(ents);
			
			if (userMode)
			{
				ents = that.cropEnts(ents);
			}
			
			return ents;
		}
		
		public virtual Model createEntities()
		{
			UnionEntitiesHelper that = this;
			return new FilterModel(oddlM, new UnionEntitiesFilter(that));
		}
		
		public virtual EntitiesSQLMapping getEntitiesMapping( ODDLSchema schema)
		{
			// An XML mapping raises an error here, so the filter yields a result only for
			// SQL-mapped schemas, even though isProperEntity accepts entities that have XML
			// mapping entries.
			genrap.odl.intf.types.erschema.Mapping m = schema.getMapping();
			if(m.isSql())
			{
				return m.asSql().getEntities();
			}
			else if(m.isXml())
			{
				throw ocean.common.Err.err();
			}
			else
			{
				throw ocean.common.Err.errM(m);
			}
		}
		
		/// <summary>
		/// In add mode the set is returned unchanged; in edit mode the edited entity is taken out
		/// so it is not offered as one of its own members.
		/// </summary>
		private EntityDefs removeEditedUnionEnt(EntityDefs ents)
		{
			UnionOpKind k = kind;
			if(k.isAdd())
			{
				//no removal
			}
			else if(k.isEdit())
			{
				ents = ents.remove(k.asEdit().getEntName());
			}
			else
			{
				throw ocean.common.Err.errM(k);
			}
			
			return ents;
		}
		
		/// <summary>
		/// The foreach reads the array from getAll once, before the loop starts, so removing or
		/// replacing entries in ents does not change which keys are visited. Each step reassigns
		/// ents because remove and put return the updated set.
		/// </summary>
		private EntityDefs extractProperEnts(EntityDefs ents)
		{
			UnionEntitiesHelper that = this;
			ents = that.removeEditedUnionEnt(ents);
			foreach(genrap.odl.intf.types.erschema.EntityDefs.Entry it in ents.getAll())
			{
				if(it == null)
				{
					throw ocean.common.Err.err();
				}
				String key = it.key;
				Entity ent = it.value;
				if(!that.isProperEntity(ent,key))
				{
					ents = ents.remove(key);
					continue;
				}
				ents = that.getEntsAttrs(ents, key, ent);
			}

			return ents;
		}
		
		/// <summary>
		/// Removes every attribute that checkAttr rejects for the schema's privilege group. For an
		/// entity with attributes a and b where b is rejected, the entity is stored again with only
		/// a. If both are rejected, the entity is removed altogether, so no candidate ends up with
		/// zero columns.
		/// </summary>
		private EntityDefs getEntsAttrs(EntityDefs ents, String entkey, Entity ent)
		{
			UnionEntitiesHelper that = this;
			MelvoRoIntfFunc melvoRoIntf = MelvoRoFactoryFunc.createMelvoRoIntf(UnionHelper.getUFNames(that.ufs), that.oddl.getEr(), (genrap.melvoro.types.UFSCompConfig)that.ufsConfM.get());
			
			// The privilege group is looked up from the privileges of ufs, and checkAttr is asked
			// about each attribute against that group.
			PrivilegeGroup privGr = UFNFactory.create().tryGetGroup(that.tryGetSchemaPrivileges());
			
			RecAttrType attrs = ent.getAttr();
			RecAttrType.Entry[] attrAll = attrs.getAll();
			for( int i = 0; i < attrAll.Length; i++)
			{
				ocean.common.Err.errN(attrAll[i]);
				if(!melvoRoIntf.checkAttr(privGr, EntityRef.create(entkey), AttrRef.create(attrAll[i].key)))
				{
					attrs = attrs.remove(attrAll[i].key);
				}
			}
			
			if(attrs.size() > 0)
			{
				ents = ents.put(entkey, ent.setAttr(attrs));
			}
			else
			{
				ents = ents.remove(entkey);
			}
			
			return ents;
		}
		
		private SchemaPrivileges tryGetSchemaPrivileges()
		{
			return ufs.tryGetPrivileges();
		}
		
		/// <summary>
		/// Returns false for return entities and for keys missing from the mapping of the oddl
		/// field. With an SQL mapping it also returns false for unions that depend on the edited
		/// entity. Only an entity that passes these checks is put to the privilege check, whose
		/// answer is returned.
		/// </summary>
		private bool isProperEntity(Entity ent, String entKey)
		{
			UnionEntitiesHelper that = this;
			if( ent.getIsReturnEntity())
			{
				return false;
			}
			
			Mapping mapping = that.oddl.getMapping();
			if( mapping.isSql())
			{
				EntitiesSQLMapping esm = mapping.asSql().getEntities();
				EntitiesSQLMapping.Entry ent2 = esm.tryGetEntry(entKey);
				if (ent2 == null)
				{
					return false;
				}
				if (that.checkIfDepended(esm, ent2.value.getSqlTable()))
				{
					return false;
				}
			}
			else if( mapping.isXml())
			{
				EntitiesXMLMapping esm = mapping.asXml().getEntities();
				EntityXMLMapping ent2 = esm.tryGet(entKey);
				if (ent2 == null)
				{
					return false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(mapping);
			}
			
			PrivilegeGroup group = UFNFactory.create().tryGetGroup(that.tryGetSchemaPrivileges());
			MelvoRoIntfFunc melvoRoIntf = MelvoRoFactoryFunc.createMelvoRoIntf(UnionHelper.getUFNames(that.ufs), that.oddl.getEr(), (genrap.melvoro.types.UFSCompConfig)that.ufsConfM.get());
			return melvoRoIntf.checkEntity(group, EntityRef.create(entKey));
		}
		
		/// <summary>
		/// In add mode no existing union can depend on the new one, so no table is excluded.
		/// </summary>
		private bool checkIfDepended(EntitiesSQLMapping esm, SQLTableDef table)
		{
			UnionEntitiesHelper that = this;
			UnionOpKind kind = that.kind;
			if (kind.isAdd())
			{
				return false;
			}
			else if (kind.isEdit())
			{
				String entName = kind.asEdit().getEntName();
				return that.checkIfDepended(esm, table, entName);
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
		}
		
		/// <summary>
		/// Walks union tables recursively; a plain table name, SQL query or filtered entity depends
		/// on nothing. Example: while editing U1, a union U2 of A and U1 returns true when it
		/// reaches U1, and a union U3 of U2 recurses into U2 and also returns true.
		/// </summary>
		private bool checkIfDepended(EntitiesSQLMapping esm, SQLTableDef table, String entName)
		{
			UnionEntitiesHelper that = this;
			if (table.isSqlTableName() || table.isSqlQuery() || table.isEntWithFilter())
			{
				return false;
			}
			else if (table.isUnionEnt())
			{
				UnionRelatedEnts ents = table.asUnionEnt().getUnionEnts();
				for (int i = 0; i < ents.size(); i++)
				{
					if (ents.get(i).getEntName().Equals(entName))
					{
						return true;
					}
					
					EntitiesSQLMapping.Entry ent = esm.tryGetEntry(ents.get(i).getEntName());
					// A related entity with no mapping entry ends the walk with false, without
					// checking the remaining related entities.
					if (ent == null)
					{
						return false;
					}
					if (that.checkIfDepended(esm, ent.value.getSqlTable(), entName))
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				throw ocean.common.Err.errM(table);
			}
		}

		/// <summary>
		/// Orders UnionEntity values by the UF display names of their entities, compared ordinally
		/// after lowercasing. For example, "apple" sorts before "Banana", whereas plain ordinal
		/// order would put "Banana" first because uppercase letters have lower codes.
		/// </summary>
		public class UnionEntityComparator : FullComparator
		{
			private readonly UnionEntitiesHelper helper;
			
			public virtual int compare(Object o1, Object o2)
			{
				UnionEntity entity1 = (UnionEntity) o1;
				UnionEntity entity2 = (UnionEntity) o2;
				
				UFNames names = UnionHelper.getUFNames(this.helper.ufs);

				string name1 = this.helper.ufnIntf.getEntityUFName(names, EntityRef.create(entity1.getEntName()));
				string name2 = this.helper.ufnIntf.getEntityUFName(names, EntityRef.create(entity2.getEntName()));

				int result = String.CompareOrdinal(name1.ToLower(), name2.ToLower());

				return result;
			}
			
			public UnionEntityComparator(UnionEntitiesHelper parent)
			{
				this.helper = parent;
				if(parent == null)
				{
					ocean.glue.ObjectHelper.getClass(parent);
				}
			}
			#region Inherits from System.Object -- reimplemented
			
			public virtual System.Object MemberwiseClone()
			{
				ocean.glue.ObjectHelper.clone(this);
				return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
			    return ocean.glue.ObjectHelper.jloToString(this);
			}
			
			#endregion
		}
		
		#region Inherits from System.Object -- reimplemented
		
		public virtual System.Object MemberwiseClone()
		{
			ocean.glue.ObjectHelper.clone(this);
			return base.MemberwiseClone();
		}
		
		public override System.String ToString()
		{
		    return ocean.glue.ObjectHelper.jloToString(this);
		}
		
		#endregion

		/// <summary>
		/// Casts each model value to ODDLSchema and replaces it with the sorted UnionEntity array
		/// built from that schema.
		/// </summary>
		public class UnionEntitiesFilter : Filter
		{
			private readonly UnionEntitiesHelper helper;
			
			public virtual System.Object filter(System.Object o)
			{
				ODDLSchema schema = (ODDLSchema) o;
				EntityDefs ents = helper.getEntityDefs(schema);

				EntitiesSQLMapping mapping = helper.getEntitiesMapping(schema);
				
				UnionEntity[] urEnts = helper.asEntityRefsArray(ents.getAll(), mapping);
				urEnts = helper.sortByUFName(urEnts);
				
				return urEnts;
			}
			
			public UnionEntitiesFilter(UnionEntitiesHelper parent)
			{
				this.helper = parent;
				if(parent == null)
				{
					ocean.glue.ObjectHelper.getClass(parent);
				}
			}

			#region Inherits from System.Object -- reimplemented
			
			public virtual System.Object MemberwiseClone()
			{
				ocean.glue.ObjectHelper.clone(this);
				return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
			    return ocean.glue.ObjectHelper.jloToString(this);
			}
			
			#endregion
		}
	}
}
