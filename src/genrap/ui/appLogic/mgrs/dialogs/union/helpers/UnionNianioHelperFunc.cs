/*
 * Static helpers for the union dialogs that work out one result type from a set of selected
 * columns, return an SQL mapping when there is one, and test whether two entities share a column
 * type. getType folds the column types through max, which relies on isDecimal. isTheSameEnt calls
 * hasColumnWithType once per field. A type or mapping of an unrecognised kind throws Err.errM.
 */
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.types;
using ocean.common;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;

namespace genrap.ui.appLogic.mgrs.dialogs.union.helpers {
	public class UnionNianioHelperFunc {
		
		/// <summary>
		/// With no columns, the passed-in type comes back unchanged; otherwise the first column's
		/// type is the starting point and the passed-in type is ignored. Since max only ever lifts
		/// integer to decimal, [integer, string, decimal] gives decimal, while [string, integer,
		/// decimal] stays string.
		/// </summary>
		public static DataType getType(UnionSelectedColumns cols, DataType dataType) {
			UnionSelectedColumn[] colList = cols.getAll();
			
			if (colList.Length > 0) {
				UnionSelectedColumn sc0 = colList[0];
				Err.errN(sc0);
				dataType = sc0.getColType();
				
				for (int i = 0; i < colList.Length; i++) {
					UnionSelectedColumn sc = colList[i];
					Err.errN(sc);
					dataType = UnionNianioHelperFunc.max(dataType, sc.getColType());
				}
			}
			
			return dataType;
		}
		
		/// <summary>
		/// Not symmetric: only an integer first argument can change, and only to a decimal second
		/// argument; any other known kind keeps the first argument.
		/// </summary>
		private static DataType max(DataType type1, DataType type2) {
			DataType result;
			
			if (type1.isInteger()) {
				if (UnionNianioHelperFunc.isDecimal(type2)) {
					result = type2;
				}
				else {
					result = type1;
				}
			}
			else if (type1.isDecimal() || type1.isBoolean() || type1.isString() || type1.isDatetime() || type1.isError()) {
				result = type1;
			}
			else {
				throw Err.errM(type1);
			}
			
			return result;
		}
		
		private static bool isDecimal(DataType type) {
			bool result;
			
			if (type.isInteger() || type.isBoolean() || type.isString() || type.isDatetime() || type.isError()) {
				result = false;
			}
			else if (type.isDecimal()) {
				result = true;
			}
			else {
				throw Err.errM(type);
			}
			
			return result;
		}
		
		/// <summary>
		/// An XML mapping gives null instead of throwing; only kinds other than SQL and XML throw.
		/// </summary>
		public static SQLMapping tryGetSqlMapping(Mapping mapping) {
			SQLMapping result;
			
			if (mapping.isSql()) {
				result = mapping.asSql();
			}
			else if (mapping.isXml()) {
				result = null;
			}
			else {
				throw Err.errM(mapping);
			}
			
			return result;
		}

		/// <summary>
		/// True as soon as any field of entity1 matches the type of any field of entity2 under
		/// DatatypeComparator.isMatchingType; names are not compared, and an entity1 without fields
		/// gives false.
		/// </summary>
		public static bool isTheSameEnt(Entity entity1, Entity entity2) {
			RecAttrType attr1 = entity1.getAttr();
			RecAttrType attr2 = entity2.getAttr();
			
			foreach (RecAttrType.Entry ent1 in attr1.getAll()) {
				Err.errN(ent1);
				FieldAttrType fieldAttr = ent1.value;
				
				if (UnionNianioHelperFunc.hasColumnWithType(attr2, fieldAttr.getType())) {
					return true;
				}
			}
			
			return false;
		}
		
		public static bool hasColumnWithType(RecAttrType attr, DataType dataType) {
			foreach (FieldAttrType fat in attr.getAllValues()) {
				Err.errN(fat);
				
				if (DatatypeComparator.isMatchingType(dataType, fat.getType())) {
					return true;
				}
			}
			
			return false;
		}
		
	}
	
}
