/*
 * Static helpers for an entity-editing dialog. Every update builds its result through add, put or
 * set calls and returns it, so callers must keep the returned value. The helpers pick a free
 * default table name, rename an attribute inside relation join conditions, filter and look up
 * attributes and primary-key columns by name, and choose which attribute to select next. They also
 * rebuild the attributes and their SQL mapping from stored-procedure result columns. Lookups that
 * match nothing throw through Err.err instead of returning a sentinel.
 */
using System;
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.lang;
using ocean.common;
using com.ms.vjsharp.lang;
using AttrSQLMapping = genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping;
using AttrsSQLMapping = genrap.ui.appLogic.metadataEditor.types.AttrsSQLMapping;
using EntitySQLMapping = genrap.odl.intf.types.erschema.EntitySQLMapping;
using FieldAttrType = genrap.ui.appLogic.metadataEditor.types.FieldAttrType;
using RecAttrType = genrap.ui.appLogic.metadataEditor.types.RecAttrType;

namespace genrap.ui.appLogic.metadataEditor
{
	public class EntityEditorDialogHelper
	{
		/// <summary>
		/// Tries the bare dictionary prefix first, then the prefix with 1, 2, ... appended, until
		/// no entity key matches; with prefix P where P and P1 exist, the result is P2.
		/// </summary>
		public static string getInitialTableName(Dictionary dictionary, EntitiesData entitiesData)
		{
			String prefix = (string)dictionary.get(TitleDictLabelKeys.getMetadataNewEntityInitialName()).get();
			String newName = prefix;
			int index = 1;
			while (entitiesData.getEntitiesDefs().hasKey(newName))
			{
				newName = new java.lang.StringBuffer().append(prefix).append(index++).ToString();
			}
			return newName;
		}
		
		/// <summary>
		/// Rewrites oldName to newName in both columns of each equality condition, keeping
		/// condition order; a relation is stored back under its key only if at least one column
		/// changed.
		/// </summary>
		public static EntityEditorDialogState updateRelsConds(EntityEditorDialogState state, String oldName, String newName)
		{
			RelsSQLMapping rels = state.getRels();
			
			foreach (RelsSQLMapping.Entry entry in rels.getAll())
			{
				Err.errN(entry);
				RelSQLMapping rel = entry.value;
				EqConds conds = rel.getConds();
				EqConds newConds = EqConds.EMPTY;
				bool change = false;
				for (int i = 0; i < conds.size(); i++)
				{
					EqCond cond = conds.get(i);
					if (StringImpl.equals(cond.getCol1().getKey(), oldName))
					{
						cond = cond.setCol1(AttrRef.create(newName));
						change = true;
					}
					if (StringImpl.equals(cond.getCol2().getKey(), oldName))
					{
						cond = cond.setCol2(AttrRef.create(newName));
						change = true;
					}
					newConds = newConds.add(cond);
				}
				conds = newConds;
				if (change)
				{
					rel = rel.setConds(conds);
					rels = rels.put(entry.key, rel);
				}
			}
			return state.setRels(rels);
		}
		
		/// <summary>
		/// When removeCurrent is false or nothing is selected, all entity attributes are returned
		/// unchanged.
		/// </summary>
		public static AttrsData getAttrData(EntityEditorDialogState state, bool removeCurrent)
		{
			if (removeCurrent)
			{
				String selAttr = state.tryGetSelectedAttr();
				if (selAttr != null)
				{
					return AttrsData.create(remove(selAttr, state.getEntity().getAttr()));
				}
			}
			return AttrsData.create(state.getEntity().getAttr());
		}
		
		/// <summary>
		/// Keeps the original order and drops every field named selAttr, so duplicates are all
		/// removed.
		/// </summary>
		private static RecAttrType remove(String selAttr, RecAttrType attr)
		{
			RecAttrType newAttr = RecAttrType.EMPTY;
			for (int i = 0; i < attr.size(); i++)
			{
				FieldAttrType recAttr = attr.get(i);
				if (!StringImpl.equals(recAttr.getFieldName(), selAttr))
				{
					newAttr = newAttr.add(recAttr);
				}
			}
			return newAttr;
		}
		
		/// <summary>
		/// Returns the first field whose name matches.
		/// </summary>
		public static FieldAttrType findAttr(RecAttrType attr, String attrName)
		{
			for (int i = 0; i < attr.size(); i++)
			{
				if (StringImpl.equals(attr.get(i).getFieldName(), attrName))
				{
					return attr.get(i);
				}
			}
			throw Err.err();
		}
		
		/// <summary>
		/// Returns the first mapping whose attribute name matches.
		/// </summary>
		public static AttrSQLMapping findAttr(AttrsSQLMapping attrs, String attrName)
		{
			for (int i = 0; i < attrs.size(); i++)
			{
				if (StringImpl.equals(attrs.get(i).getAttrName(), attrName))
				{
					return attrs.get(i);
				}
			}
			throw Err.err();
		}
		
		/// <summary>
		/// Sorts a copy of the attributes case-insensitively, then returns the neighbour of
		/// fieldName: the previous entry, or the second entry when fieldName sorts first. For
		/// sorted [a, b, c], "c" gives "b" and "a" gives "b". A lone attribute gives null.
		/// </summary>
		public static String tryUpdateSelectedAttr(RecAttrType attrs, String fieldName)
		{
			FieldAttrType[] attrsArr = new FieldAttrType[attrs.size()];
			for (int i = 0; i < attrs.size(); i++)
			{
				attrsArr[i] = attrs.get(i);
			}
			Sorter.sort(attrsArr, new FieldNameComparator());
			int count = attrsArr.Length;
			if (count == 1)
			{
				return null;
			}
			int foundIndex = 0;
			int index = 0;
			for (int i = 0; i < count; i++)
			{
				FieldAttrType attr = attrsArr[i];
				Err.errN(attr);
				String currFieldName = attr.getFieldName();
				if (StringImpl.equals(currFieldName, fieldName))
				{
					foundIndex = i;
					break;
				}
			}
			// foundIndex also stays 0 when fieldName is not present, so that case picks the second
			// entry as well.
			if (foundIndex == 0)
			{
				index = 1;
			}
			else
			{
				index = foundIndex - 1;
			}
			FieldAttrType nextItemAttr = attrsArr[index];
			Err.errN(nextItemAttr);
			return nextItemAttr.getFieldName();
		}
		
		/// <summary>
		/// Index of the first mapping with this attribute name.
		/// </summary>
		public static int find(AttrsSQLMapping attrs, String attrName)
		{
			for (int i = 0; i < attrs.size(); i++)
			{
				if (StringImpl.equals(attrs.get(i).getAttrName(), attrName))
				{
					return i;
				}
			}
			throw Err.err();
		}
		
		/// <summary>
		/// Index of the first field with this name.
		/// </summary>
		public static int find(RecAttrType attrs, String attrName)
		{
			for (int i = 0; i < attrs.size(); i++)
			{
				if (StringImpl.equals(attrs.get(i).getFieldName(), attrName))
				{
					return i;
				}
			}
			throw Err.err();
		}
		
		/// <summary>
		/// Matches on the key of each column's attribute reference and keeps the order of the
		/// remaining columns.
		/// </summary>
		public static PKColumns removeFromPKCols(String attrName, PKColumns pkCols)
		{
			PKColumns newArr = PKColumns.EMPTY;
			for (int i = 0; i < pkCols.size(); i++)
			{
				PKColumn col = pkCols.get(i);
				if (!StringImpl.equals(col.getAttrRef().getKey(), attrName))
				{
					newArr = newArr.add(col);
				}
			}
			return newArr;
		}
		
		/// <summary>
		/// Both the SQL mapping and the entity attributes are rebuilt from the same columns, so
		/// they match entry for entry in name and order.
		/// </summary>
		public static EntityEditorDialogState updateRetrievedColumns(EntityEditorDialogState state, SPResultColArray spRes)
		{
			state = state.setMapping(state.getMapping().setAttrs(getAttrsMapping(spRes)));
			state = state.setEntity(state.getEntity().setAttr(getAttrs(spRes)));
			return state;
		}
		
		private static RecAttrType getAttrs(SPResultColArray spRes)
		{
			RecAttrType attrs = RecAttrType.EMPTY;
			for (int i = 0; i < spRes.size(); i++)
			{
				SPResultCol col = spRes.get(i);
				attrs = attrs.add(FieldAttrType.create(col.getName(), col.getType().getType(), false));
			}
			return attrs;
		}
		
		private static AttrsSQLMapping getAttrsMapping(SPResultColArray spRes)
		{
			AttrsSQLMapping mappings = AttrsSQLMapping.EMPTY;
			for (int i = 0; i < spRes.size(); i++)
			{
				SPResultCol col = spRes.get(i);
				// The SQL column name is derived from the result column name by StoredProcHelper,
				// and the last argument is passed as null.
				mappings = mappings.add(AttrSQLMapping.create(col.getName(), StoredProcHelper.getAttrSqlName(col.getName()), col.getSqlType(), (java.lang.Integer)null));
			}
			return mappings;
		}
		
		/// <summary>
		/// Only a plain table-name definition yields a name. The query, filtered-entity and union
		/// kinds throw through Err.err, and any other kind throws through Err.errM with the
		/// definition.
		/// </summary>
		public static String getSQLTableName(EntitySQLMapping mapping)
		{
			SQLTableDef sqlTableDef = mapping.getSqlTable();
			if (sqlTableDef.isSqlTableName())
			{
				return sqlTableDef.asSqlTableName();
			}
			else
			{
				if (sqlTableDef.isSqlQuery() || sqlTableDef.isEntWithFilter() || sqlTableDef.isUnionEnt())
				{
					throw Err.err();
				}
				throw Err.errM(sqlTableDef);
			}
		}

		/// <summary>
		/// Orders fields by lowercased name, so "b" and "B" compare equal; tryUpdateSelectedAttr
		/// sorts with this comparator.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/FullComparator;")]
		public class FieldNameComparator:FullComparator
		{
			public virtual int compare(Object o1, Object o2)
			{
				FieldAttrType a = (FieldAttrType) o1;
				FieldAttrType b = (FieldAttrType) o2;
				return StringImpl.compareTo(StringImpl.toLowerCase(a.getFieldName()), StringImpl.toLowerCase(b.getFieldName()));
			}
		}
	}
}
