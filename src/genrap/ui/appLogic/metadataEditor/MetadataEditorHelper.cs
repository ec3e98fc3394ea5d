/*
 * Converts the metadata editor's own schema objects to and from the erschema types and provides
 * display and sorting helpers for the editor. The conversions nest: a schema converts its
 * entities, each entity converts its record attributes, and each attribute converts its fields.
 * SQL mappings nest the same way, through entity mappings down to attribute mappings. Every
 * collection converter starts from an EMPTY value and reassigns the value returned by put or add
 * for each entry. The comparators order items by lowercased names using ordinal comparison.
 */
using System;

using ocean.common;
using ocean.models;

using genrap;

using genrap.odl.intf.types.datatypes;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.compLib.types;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.ui.compLib.@base;

namespace genrap.ui.appLogic.metadataEditor
{
	public class MetadataEditorHelper
	{
		/// <summary>
		/// A constant model of the five data types, in the order integer, boolean, decimal, string,
		/// datetime; DatatypeListFilter can give each of them a label.
		/// </summary>
		public static readonly ocean.models.Model DATATYPES_VALS = new ocean.models.ConstModel(new DataType[] { DataType.createInteger(), DataType.createBoolean(), DataType.createDecimal(), DataType.createString(), DataType.createDatetime() });

		 /// <summary>
		 /// Each erschema entry is passed to Err.errN before it is read, then converted and put
		 /// into the accumulator; without reassigning the result of put, the entries would be lost.
		 /// </summary>
		 static EntityDefs convertFromERSchema(genrap.odl.intf.types.erschema.EntityDefs entities)
		{
			EntityDefs entitiesUI = EntityDefs.EMPTY;
			
			var ents=entities.getAll();
			foreach(genrap.odl.intf.types.erschema.EntityDefs.Entry entry in ents )
			{
				Err.errN(entry);
				entitiesUI = entitiesUI.put(convertFromERSchema(entry.key, entry.value));
			}
			return entitiesUI;
		}

		/// <summary>
		/// In the erschema form, the entity name lives only as the map key, so the caller supplies
		/// it here and it becomes the UI entity's name; convertToERSchema(Entity) moves it back
		/// into the key.
		/// </summary>
		public static  Entity convertFromERSchema(String entityKey, genrap.odl.intf.types.erschema.Entity entity)
		{
			Entity entity_ui = Entity.create(entityKey, convertFromERSchema(entity.getAttr()), entity.getIsReturnEntity());
            return entity_ui;
		}

		/// <summary>
		/// UI fields are appended with add in the order getAll yields them, and
		/// convertToERSchema(RecAttrType) reads them back by index.
		/// </summary>
		static  RecAttrType convertFromERSchema(genrap.odl.intf.types.erschema.RecAttrType attr)
		{
			RecAttrType attr_ui = RecAttrType.EMPTY;
			var flds=attr.getAll();
			foreach(genrap.odl.intf.types.erschema.RecAttrType.Entry entry in flds )
			{
				Err.errN(entry);
				attr_ui = attr_ui.add(convertFromERSchema(entry.key, entry.value));
			}
			return attr_ui;
		}

		public static  FieldAttrType convertFromERSchema(String key, genrap.odl.intf.types.erschema.FieldAttrType field)
		{
			return FieldAttrType.create(key, field.getType(), field.getOptional());
		}

		/// <summary>
		/// Gives the same result as createODDLSchema: it pairs the converted ER part of the dialog
		/// state with its converted mapping.
		/// </summary>
		public static  genrap.odl.intf.types.erschema.ODDLSchema convertToODDLSchema(MetadataMainDialogState state)
		{
			return genrap.odl.intf.types.erschema.ODDLSchema.create(convertToERSchema(state.getEr()), convertToERSchema(state.getMapping()));
		}

		/// <summary>
		/// Only the entities are converted; relationships and functions are passed through as they
		/// are.
		/// </summary>
		public static  genrap.odl.intf.types.erschema.ERSchema convertToERSchema(genrap.ui.appLogic.metadataEditor.types.ERSchema er)
		{
			return genrap.odl.intf.types.erschema.ERSchema.create(convertToERSchema(er.getEntities()), er.getRels(), er.getFunctions());
		}
		
		/// <summary>
		/// The output is always wrapped as an SQL mapping, the only kind that
		/// convertFromERSchema(Mapping) accepts back.
		/// </summary>
		public static genrap.odl.intf.types.erschema.Mapping convertToERSchema(SQLMapping mapping)
		{
			genrap.odl.intf.types.erschema.Mapping sqlMapping = genrap.odl.intf.types.erschema.Mapping.createSql(
				genrap.odl.intf.types.erschema.SQLMapping.create(convertToERSChema(mapping.getEntities()), mapping.getRels(), mapping.getFunctions())
				);
			return sqlMapping;
		}

		 /// <summary>
		 /// Each entry is cast to EntitySQLMapping, and its entity name becomes the map key,
		 /// because the erschema entity mapping is created without a name.
		 /// </summary>
		 static genrap.odl.intf.types.erschema.EntitiesSQLMapping convertToERSChema(EntitiesSQLMapping entities)
		{
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entities_sql = genrap.odl.intf.types.erschema.EntitiesSQLMapping.EMPTY;
			var sqlEnts=entities.getAll();
			foreach(var entry in sqlEnts )
			{
				Err.errN(entry);
				EntitySQLMapping entitySQL=(EntitySQLMapping)entry;
				entities_sql = entities_sql.put(entitySQL.getEntityName(), convertToERSchema(entitySQL));
			}			
			return entities_sql;
		}

		/// <summary>
		/// The primary key columns, user-defined columns and driver are copied unchanged; only the
		/// attribute mappings need converting.
		/// </summary>
		public static genrap.odl.intf.types.erschema.EntitySQLMapping convertToERSchema(EntitySQLMapping entity)
		{
			return genrap.odl.intf.types.erschema.EntitySQLMapping.create(entity.getSqlTable(), convertToERSChema(entity.getAttrs()), entity.getPkCols(), entity.getUserDefCols(), entity.getDriver());
		}

		/// <summary>
		/// Walks the UI list by index, and each attribute name becomes the key of the erschema map.
		/// </summary>
		public static  genrap.odl.intf.types.erschema.AttrsSQLMapping convertToERSChema(AttrsSQLMapping attrs)
		{
			genrap.odl.intf.types.erschema.AttrsSQLMapping attrs_sql = genrap.odl.intf.types.erschema.AttrsSQLMapping.EMPTY;
			for(int i=0; i<attrs.size(); i++)
			{
				AttrSQLMapping attrSQL=attrs.get(i);
				attrs_sql = attrs_sql.put(attrSQL.getAttrName(), convertToERSchema(attrSQL));
			}
			return attrs_sql;
		}

		 /// <summary>
		 /// The value from tryGetOrdinalPos is forwarded as is, just as the reverse direction does
		 /// in convertFromERSchema(AttrsSQLMapping).
		 /// </summary>
		 static genrap.odl.intf.types.erschema.AttrSQLMapping convertToERSchema(AttrSQLMapping attr)
		{
			return genrap.odl.intf.types.erschema.AttrSQLMapping.create(attr.getSqlColumn(), attr.getSqlType(), attr.tryGetOrdinalPos());
		}

		 static genrap.odl.intf.types.erschema.EntityDefs convertToERSchema(EntityDefs entities)
		{
			genrap.odl.intf.types.erschema.EntityDefs entities_es = genrap.odl.intf.types.erschema.EntityDefs.EMPTY;
			var ents=entities.getAll();
			foreach(var entry in ents )
			{
				Err.errN(entry);
				// The cast assumes that every entry from getAll is a UI Entity; any other type
				// throws InvalidCastException.
				Entity entity=(Entity)entry;
				entities_es = entities_es.put(entity.getEntityName(), convertToERSchema(entity));
			}
			return entities_es;
		}

		 static genrap.odl.intf.types.erschema.Entity convertToERSchema(Entity entity)
		{
			return genrap.odl.intf.types.erschema.Entity.create(convertToERSchema(entity.getAttr()), entity.getIsReturnEntity());
		}

		 /// <summary>
		 /// Each field name becomes the key in the erschema record, and the field itself keeps only
		 /// its type and optional flag.
		 /// </summary>
		 static genrap.odl.intf.types.erschema.RecAttrType convertToERSchema(RecAttrType attr)
		{
			genrap.odl.intf.types.erschema.RecAttrType attr_es = genrap.odl.intf.types.erschema.RecAttrType.EMPTY;
			for(int i=0; i<attr.size(); i++)
			{
				FieldAttrType field=attr.get(i);
				genrap.odl.intf.types.erschema.FieldAttrType field_es = convertToERSchema(field);
				attr_es = attr_es.put(field.getFieldName(), field_es);
			}
			return attr_es;
		}

		public  static genrap.odl.intf.types.erschema.FieldAttrType convertToERSchema(FieldAttrType type)
		{
			return genrap.odl.intf.types.erschema.FieldAttrType.create(type.getType(), type.getOptional());
		}

		/// <summary>
		/// Only SQL mappings are supported. An XML mapping throws Err.err(), and any other kind
		/// throws Err.errM with the mapping, so callers never get back a null result.
		/// </summary>
		public  static SQLMapping convertFromERSchema(genrap.odl.intf.types.erschema.Mapping mapping)
		{
			SQLMapping sqlMapping;
			if (mapping.isSql())
			{
				sqlMapping = SQLMapping.create(convertFromERSchema(mapping.asSql().getEntities()), mapping.asSql().getRels(), mapping.asSql().getFunctions());
			}
			else if (mapping.isXml())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(mapping);
			}
			return sqlMapping;
		}

		/// <summary>
		/// The entry key is handed to convertFromErschema as the entity name, restoring the name
		/// that the erschema form keeps only as a key.
		/// </summary>
		static  EntitiesSQLMapping convertFromERSchema(genrap.odl.intf.types.erschema.EntitiesSQLMapping entities)
		{
			EntitiesSQLMapping entities_sql = EntitiesSQLMapping.EMPTY;
			var sqlEnts=entities.getAll();
			foreach(genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry entry in sqlEnts )
			{
				Err.errN(entry);
				String entityName = entry.key;
				genrap.odl.intf.types.erschema.EntitySQLMapping entitySQLMapping=entry.value;
				entities_sql = entities_sql.put(convertFromErschema(entityName, entitySQLMapping));
			}
			return entities_sql;
		}

		public  static EntitySQLMapping convertFromErschema(String entityName, genrap.odl.intf.types.erschema.EntitySQLMapping entitySQLMapping)
		{
			return EntitySQLMapping.create(entityName, entitySQLMapping.getSqlTable(), convertFromERSchema(entitySQLMapping.getAttrs()), entitySQLMapping.getPkCols(), entitySQLMapping.getUserDefCols(), entitySQLMapping.getDriver());
		}

		/// <summary>
		/// Builds each UI AttrSQLMapping inline, with the map key as the attribute name and the
		/// column, SQL type and ordinal position copied across.
		/// </summary>
		public  static AttrsSQLMapping convertFromERSchema(genrap.odl.intf.types.erschema.AttrsSQLMapping attrs)
		{
			AttrsSQLMapping attrs_ui = AttrsSQLMapping.EMPTY;
			var sqlFlds=attrs.getAll();
			foreach(genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry entry in sqlFlds )
			{
				Err.errN(entry);
				String key = entry.key;
				genrap.odl.intf.types.erschema.AttrSQLMapping attr=entry.value;
				attrs_ui = attrs_ui.add(AttrSQLMapping.create(key, attr.getSqlColumn(), attr.getSqlType(), attr.tryGetOrdinalPos()));
			}
			return attrs_ui;
		}

		/// <summary>
		/// The reverse of convertToERSchema(ERSchema): entities are converted, and relationships
		/// and functions are passed through.
		/// </summary>
		public  static ERSchema convertFromERSchema(genrap.odl.intf.types.erschema.ERSchema er)
		{
			return ERSchema.create(convertFromERSchema(er.getEntities()), er.getRels(), er.getFunctions());
		}

		/// <summary>
		/// The returned filter keeps the dictionary and looks up labels each time it converts, not
		/// once at creation.
		/// </summary>
		public  static ListFilter getDatatypesConverter(Dictionary dictionary)
		{
			return new DatatypeListFilter(dictionary);
		}

		/// <summary>
		/// Turns a DataType into a ListItem whose first argument is a dictionary label and whose
		/// other three arguments are null. For example, DataType.createDecimal() fails the
		/// isInteger and isBoolean checks, matches isDecimal, and is labeled through the getDecimal
		/// key. The error type is labeled here too, though DATATYPES_VALS does not contain it, and
		/// any unmatched type throws Err.errM.
		/// </summary>
		public class DatatypeListFilter : ListFilter
		{
			public readonly Dictionary dictionary;
			public ListItem convert(Object o)
			{
				// The cast requires every item in the filtered list to be a DataType.
				DataType dataType = (DataType) o;
				ListItem listItem;
				if (dataType.isInteger())
				{
					listItem = ListItem.create(StringHelper.valueOf(dictionary.get(ControlconstDictLabelKeys.getInteger()).get()), (String) null, (String) null,null);
				}
				else if (dataType.isBoolean())
				{
					listItem = ListItem.create(StringHelper.valueOf(dictionary.get(ControlconstDictLabelKeys.getBoolean()).get()), (String) null, (String) null,null);
				}
				else if (dataType.isDecimal())
				{
					listItem = ListItem.create(StringHelper.valueOf(dictionary.get(ControlconstDictLabelKeys.getDecimal()).get()), (String) null, (String) null,null);
				}
				else if (dataType.isString())
				{
					listItem = ListItem.create(StringHelper.valueOf(dictionary.get(ControlconstDictLabelKeys.getString()).get()), (String) null, (String) null,null);
				}
				else if (dataType.isDatetime())
				{
					listItem = ListItem.create(StringHelper.valueOf(dictionary.get(ControlconstDictLabelKeys.getDateTime()).get()), (String) null, (String) null,null);
				}
				else if (dataType.isError())
				{
					listItem = ListItem.create(StringHelper.valueOf(dictionary.get(ControlconstDictLabelKeys.getErrorType()).get()), (String) null, (String) null,null);
				}
				else
				{
					throw Err.errM(dataType);
				}
				return listItem;
			}
			public DatatypeListFilter(Dictionary enclosing)
			{
				dictionary = enclosing;
			}
		}

		public  static FullComparator getStringComparator()
		{
			return new StringComparator();
		}

		public class StringComparator : FullComparator
		{
			/// <summary>
			/// Case-insensitive ordering: "apple" against "Banana" compares "apple" with "banana"
			/// and is negative, whereas a plain ordinal comparison would put "Banana" first because
			/// 'B' sorts before 'a'. ToLower uses the current culture, and the result is the raw
			/// CompareOrdinal value, not just -1, 0 or 1.
			/// </summary>
			public int compare(Object o1, Object o2)
			{
				String s1 = StringHelper.valueOf(o1);
				String s2 = StringHelper.valueOf(o2);
				return String.CompareOrdinal(s1.ToLower(), s2.ToLower());
			}
			public StringComparator()
			{
			}
		}

		public  static void sortRelsArr(genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] rels)
		{
			// The cast to object[] relies on C# array covariance, so the comparator receives the
			// same Entry objects and casts them back.
			Sorter.sort((object[]) rels, new RelationshipComparator());
		}

		public class RelationshipComparator : FullComparator
		{
			public int compare(Object o1, Object o2)
			{
				genrap.odl.intf.types.erschema.RelationshipDefs.Entry r1 = (genrap.odl.intf.types.erschema.RelationshipDefs.Entry) o1;
				genrap.odl.intf.types.erschema.RelationshipDefs.Entry r2 = (genrap.odl.intf.types.erschema.RelationshipDefs.Entry) o2;

				// Keys that differ only in case compare as equal, so their relative order is left
				// to Sorter.
				return String.CompareOrdinal(r1.key.ToLower(), r2.key.ToLower());
			}
			public RelationshipComparator()
			{
			}
		}

		public  static void sortFunsArr(genrap.odl.intf.types.erschema.FunctionDefs.Entry[] funs)
		{
			Sorter.sort((object[]) funs, new FunctionComparator());
		}

		public class FunctionComparator : FullComparator
		{
			public int compare(Object o1, Object o2)
			{
				genrap.odl.intf.types.erschema.FunctionDefs.Entry r1 = (genrap.odl.intf.types.erschema.FunctionDefs.Entry) o1;
				genrap.odl.intf.types.erschema.FunctionDefs.Entry r2 = (genrap.odl.intf.types.erschema.FunctionDefs.Entry) o2;
				// Uses the same case-insensitive ordinal rule as RelationshipComparator, applied
				// to function keys.
				return String.CompareOrdinal(r1.key.ToLower(), r2.key.ToLower());
			}
			public FunctionComparator()
			{
			}
		}

		public  static void sortEntitiesArr(Entity[] ents)
		{
			Sorter.sort((object[]) ents, new EntityComparator());
		}

		public class EntityComparator : FullComparator
		{
			public int compare(Object o1, Object o2)
			{
				Entity e1 = (Entity) o1;
				Entity e2 = (Entity) o2;
				// Entities are ordered by their lowercased names, for example "Customer" before
				// "order".
				return String.CompareOrdinal(e1.getEntityName().ToLower(), e2.getEntityName().ToLower());
			}
			public EntityComparator()
			{
			}
		}

		/// <summary>
		/// Has the same body as convertToODDLSchema, so either method yields an identical
		/// ODDLSchema for the same state.
		/// </summary>
		public  static genrap.odl.intf.types.erschema.ODDLSchema createODDLSchema(MetadataMainDialogState state)
		{
			return genrap.odl.intf.types.erschema.ODDLSchema.create(convertToERSchema(state.getEr()), convertToERSchema(state.getMapping()));
		}
	}
}
