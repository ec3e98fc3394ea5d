/*
 * Builds the list of source entities, with their columns, that a union dialog works on: from
 * entity references when a union is added, or from a stored union's related entities when one is
 * edited. getUnionEnts picks the path by the operation kind. Both paths fill an array in source
 * order and give each entry a key made unique against the slots already filled (getKey and
 * isUniqueName). Columns come from the entity's attributes and their SQL mapping. When an edited
 * source is not in the schema, each column's data type and SQL type come from the first source in
 * the union that knows that column. The remaining public methods are small conversions the dialog
 * uses.
 */
using System;
using System.Text;

namespace genrap.ui.appLogic.mgrs.dialogs.union.helpers
{
	using EntityDefs = genrap.odl.intf.types.erschema.EntityDefs;
	using SQLMapping = genrap.odl.intf.types.erschema.SQLMapping;
	using EntitiesSQLMapping = genrap.odl.intf.types.erschema.EntitiesSQLMapping;
	using UnionRelatedEnts = genrap.odl.intf.types.erschema.UnionRelatedEnts;
	using UnionEntity = genrap.ui.appLogic.mgrs.types.UnionEntity;
	using EntitySQLMapping = genrap.odl.intf.types.erschema.EntitySQLMapping;
	using AttrsSQLMapping = genrap.odl.intf.types.erschema.AttrsSQLMapping;
	using UnionEntityColumns = genrap.ui.appLogic.mgrs.types.UnionEntityColumns;
	using UnionEntityColumn = genrap.ui.appLogic.mgrs.types.UnionEntityColumn;
	using AttrSQLMapping = genrap.odl.intf.types.erschema.AttrSQLMapping;
	using Entity = genrap.odl.intf.types.erschema.Entity;
	using UnionRelatedCol = genrap.odl.intf.types.erschema.UnionRelatedCol;
	using UnionRelatedEnt = genrap.odl.intf.types.erschema.UnionRelatedEnt;
	using FieldAttrType = genrap.odl.intf.types.erschema.FieldAttrType;
	using UnionRelatedCols = genrap.odl.intf.types.erschema.UnionRelatedCols;
	using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
	using DataType = genrap.odl.intf.types.datatypes.DataType;
	using UFNames = genrap.ufn.intf.types.UFNames;
	using UFSchema = genrap.ufn.intf.types.UFSchema;
	using UnionColumnResult = genrap.ui.appLogic.mgrs.types.UnionColumnResult;
	using UnionColumnsResult = genrap.ui.appLogic.mgrs.types.UnionColumnsResult;
	using MultiKind = genrap.ui.appLogic.mgrs.types.MultiKind;
	using ufn = genrap.ufn;
	using UFNHelpers = genrap.ufn.helpers.UFNHelpers;
	using expr = genrap.odl.intf.types.expr;
	using genrap.odl.intf.types;
	
	public class UnionHelper
	{
		/// <summary>
		/// Used when no source entity of a union maps a column to a SQL type.
		/// </summary>
		public const String DEFAULT_SQL_TYPE = "VARCHAR";

		/// <summary>
		/// The value from tryGetSqlMapping is passed to errN, which stops with an error when the
		/// mapping has no SQL form, so callers never get null.
		/// </summary>
		public static SQLMapping getSqlMapping(genrap.odl.intf.types.erschema.Mapping mapping)
		{
			SQLMapping result = UnionNianioHelperFunc.tryGetSqlMapping(mapping);
			ocean.common.Err.errN(result);
			return result;
		}
		
		/// <summary>
		/// Add reads the chosen entity references, edit reads the union's stored related entities,
		/// and any other kind is rejected through errM.
		/// </summary>
		public static UnionEntity[] getUnionEnts(EntityDefs entities, EntitiesSQLMapping mapping, genrap.ui.appLogic.mgrs.types.UnionOpKind kind)
		{
			if(kind.isAdd())
			{
				return UnionHelper.getUnionEntsAdd(kind.asAdd(), entities, mapping);
			}
			else if(kind.isEdit())
			{
				return UnionHelper.getUnionEntsEdit(kind.asEdit().getUnionEnts(), entities, mapping);
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
		}

		/// <summary>
		/// There is one entry per reference, in reference order. Every referenced entity must exist
		/// in both the schema and the SQL mapping, or errN stops.
		/// </summary>
		private static UnionEntity[] getUnionEntsAdd(genrap.odl.intf.types.expr.EntityRefs entRefs, EntityDefs entities, genrap.odl.intf.types.erschema.EntitiesSQLMapping mapping)
		{
			UnionEntity[] result = new UnionEntity[entRefs.size()];
			
			for( int i = 0; i < entRefs.size(); i++ )
			{
				genrap.odl.intf.types.expr.EntityRef er = entRefs.get(i);
				String entName = er.getEntityName();
				
				Entity ent = entities.tryGet(entName);
				ocean.common.Err.errN(ent);
				
				EntitySQLMapping entMapping = mapping.tryGet(entName);
				ocean.common.Err.errN(entMapping);
				
				// On add, the key starts as the entity name; picking one entity twice gives the
				// later picks a suffixed key.
				result[i] = UnionEntity.create( UnionHelper.getKey(result, entName), entName, UnionHelper.getUnionColumns(ent, entMapping));
			}
			
			return result;
		}

		/// <summary>
		/// Columns follow the entity's attribute order. Each attribute must have a SQL mapping
		/// entry under the same name, and each column pairs the attribute's data type with that
		/// mapping's SQL type.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.UnionEntityColumns getUnionColumns(Entity ent, EntitySQLMapping entMapping)
		{
			// add returns the grown collection, so its result is assigned back on every pass;
			// dropping the assignment would leave the result empty.
			UnionEntityColumns cols = UnionEntityColumns.EMPTY;
			RecAttrType.Entry[] attr = ent.getAttr().getAll();
			AttrsSQLMapping attrMapping = entMapping.getAttrs();
			
			for( int i = 0; i < attr.Length; i++ )
			{
				RecAttrType.Entry at = attr[i];
				ocean.common.Err.errN(at);

				String colName = at.key;
				AttrSQLMapping attrMap = attrMapping.tryGet(colName);
				ocean.common.Err.errN(attrMap);
				
				cols = cols.add(UnionEntityColumn.create(colName, at.value.getType(), attrMap.getSqlType()));
			}


			return cols;
		}
		
		/// <summary>
		/// There is one entry per stored related entity, and the whole list is passed on so that
		/// columns of a missing source can be looked up in the other sources.
		/// </summary>
		private static UnionEntity[] getUnionEntsEdit(UnionRelatedEnts ents, EntityDefs entities, EntitiesSQLMapping mapping)
		{
			UnionEntity[] result = new UnionEntity[ents.size()];
			for ( int i = 0; i < ents.size(); i++)
			{
				UnionRelatedEnt ent = ents.get(i);

				// Only the already-filled slots of result are checked, so the first use of a name
				// keeps it and later ones get a suffix.
				result[i] = UnionEntity.create(UnionHelper.getKey(result, ent.getEntName()), ent.getEntName(), UnionHelper.getColumns(entities, mapping, ent, ents));
			}
			return result;
		}
		
		/// <summary>
		/// Appends a counter until the name is unused; for "Orders" taken twice, the second becomes
		/// "Orders1" and a third "Orders2".
		/// </summary>
		private static String getKey(UnionEntity[] ents, String entName)
		{
			// The counter is appended to the untouched original name, so the suffixes replace each
			// other rather than piling up. With Orders and Orders1 taken, the candidates are
			// Orders, Orders1, then Orders2, and never Orders11.
			String name = entName;
			int i = 1;
			while(!UnionHelper.isUniqueName(ents, entName))
			{
				entName = new StringBuilder().Append(name).Append(i).ToString();
				i++;
			}
			return entName;
		}
		
		/// <summary>
		/// Null slots are the ones not yet filled, so they are skipped. Keys are compared with
		/// case-sensitive Equals, so "orders" does not clash with "Orders".
		/// </summary>
		private static bool isUniqueName(UnionEntity[] ents, String entName)
		{
			for(int i = 0; i < ents.Length; i++)
			{
				UnionEntity ent = ents[i];
				if (ent != null && ent.getKey().Equals(entName))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// A source present in the schema gets the same attribute-based columns as on add, and it
		/// must then also have a SQL mapping.
		/// </summary>
		private static UnionEntityColumns getColumns(EntityDefs entities, EntitiesSQLMapping mapping, UnionRelatedEnt unionEnt, UnionRelatedEnts ents)
		{
			String entName = unionEnt.getEntName();
			Entity entity = entities.tryGet(entName);
			// A source entity no longer in the schema, such as a nested union, gets its columns
			// from the stored union columns instead of its attributes.
			if (entity == null)
			{
				UnionEntityColumns result = UnionEntityColumns.EMPTY;
				
				foreach (UnionRelatedCol col in  unionEnt.getCols().getAll() )
				{
					ocean.common.Err.errN(col);
					// The column keeps this source's own column name, while its types are searched
					// by the union column name across every source.
					result = result.add(UnionEntityColumn.create(col.getEntColName(), UnionHelper.getType(ents, col.getColName(), entities), UnionHelper.getSQLType(ents, col.getColName(), mapping)));
				}
				return result;
			}

			EntitySQLMapping entMapping = mapping.tryGet(entName);
			ocean.common.Err.errN(entMapping);
			
			return UnionHelper.getUnionColumns(entity, entMapping);
		}
		
		private static String getSQLType(UnionRelatedEnts ents, String colName, EntitiesSQLMapping mapping)
		{
			
			// The first source entity that maps the column wins; sources missing from the mapping
			// are skipped.
			for (int i = 0; i < ents.size(); i++)
			{
				EntitySQLMapping entMapping = mapping.tryGet(ents.get(i).getEntName());
				
				if (entMapping != null)
				{
					AttrsSQLMapping attrsMapping = entMapping.getAttrs();
					// getColName stops with an error if a source entity has no entry for this
					// union column.
					AttrSQLMapping entAttrMapp = attrsMapping.tryGet(getColName(ents.get(i).getCols(), colName));
					if (entAttrMapp != null)
						return entAttrMapp.getSqlType();
				}
			}

			return DEFAULT_SQL_TYPE; 
		}
		
		/// <summary>
		/// The first source in the schema whose attribute for this union column exists supplies the
		/// data type. Sources missing from the schema are skipped, as in getSQLType.
		/// </summary>
		private static DataType getType(UnionRelatedEnts ents, String colName, EntityDefs entities)
		{
			for (int i = 0; i < ents.size(); i++)
			{
				Entity entity = entities.tryGet(ents.get(i).getEntName());

				if (entity != null)
				{
					RecAttrType entAttrs = entity.getAttr();

					FieldAttrType ent = entAttrs.tryGet(UnionHelper.getColName(ents.get(i).getCols(), colName));
					if (ent != null)
						return ent.getType();
				}
			}
			// When no source entity knows the column, an error type is returned instead of
			// stopping.
			return DataType.createError();
		}
		
		/// <summary>
		/// Turns a union column name into the column name this source uses for it; the source must
		/// list that union column, or errN stops.
		/// </summary>
		private static String getColName(UnionRelatedCols cols, String colName)
		{
			UnionRelatedCol unionEnt = cols.tryGet(colName);
			ocean.common.Err.errN(unionEnt);

			return unionEnt.getEntColName();
		}
		
		public static UFNames getUFNames(UFSchema ufs)
		{
			return UFNHelpers.getEnhancedUFNames(ufs);
		}
		
		/// <summary>
		/// Copies the columns into a plain array, keeping their order.
		/// </summary>
		public static UnionColumnResult[] convert(UnionColumnsResult columns)
		{
			UnionColumnResult[] result = new UnionColumnResult[columns.size()];
			
			for( int i = 0; i < columns.size(); i++)
			{
				result[i] = columns.get(i);
			}
			
			return result;
		}

		/// <summary>
		/// true gives a distinct union and false gives one that keeps all rows.
		/// </summary>
		public static MultiKind getMultiKind(bool distinct)
		{
			MultiKind result; 
			if (distinct)
			{
				result = MultiKind.createDistinct(); }
			else 
			{
				result = MultiKind.createAll();
			}
			return result;
		}
		#region Inherits from System.Object -- reimplemented
		
		/// <summary>
		/// This public method takes the name of Object's protected one. It hands the instance to
		/// ObjectHelper.clone and then returns the shallow copy made by base.MemberwiseClone.
		/// </summary>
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
