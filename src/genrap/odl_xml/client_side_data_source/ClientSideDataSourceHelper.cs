/*
 * Turns key lookups on an XmlQueryComputer into single-parameter options for stepping through
 * argument values, and wraps computed query results as limited tree data. The first/last and
 * previous/next entry points each pass a flag to one shared private method, and those two methods
 * differ only in which lookup they call on the computer. After a key value is found, the method
 * takes the key attribute's name from the XML mapping and its type from the ER schema, then packs
 * name, value and type into a one-element parameter array. A missing key value or attribute gives
 * an empty array, and a non-XML mapping throws.
 */
namespace genrap.odl_xml.client_side_data_source {
	
	using System;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	
	public class ClientSideDataSourceHelper {
		public static ODDLSchema tryRetrieveODDL(ODDLSchema schemaOrNull) {
			return schemaOrNull;
		}
		
		public static genrap.odl.intf.types.parameters.OddlParameterArrayOption getFirstArgValue(String ref_Renamed, ODDLSchema oddl, genrap.odl_xml.engine.XmlQueryComputer computerOrNull) {
			return getFirstOrLastArgValue(ref_Renamed, oddl, computerOrNull, true);
		}
		
		public static genrap.odl.intf.types.parameters.OddlParameterArrayOption getLastArgValue(String ref_Renamed, ODDLSchema oddl, genrap.odl_xml.engine.XmlQueryComputer computerOrNull) {
			return getFirstOrLastArgValue(ref_Renamed, oddl, computerOrNull, false);
		}
		
		private static genrap.odl.intf.types.parameters.OddlParameterArrayOption getFirstOrLastArgValue(String ref_Renamed, ODDLSchema oddl, genrap.odl_xml.engine.XmlQueryComputer computerOrNull, bool first) {
			genrap.odl.intf.types.parameters.OddlParameterArrayOption result;
			
			// With no computer there is nothing to search, so first/last reports an error.
			// Previous/next reports not-found in the same case.
			if (computerOrNull == null) {
				tryRetrieveODDL(oddl);
				// no data
				result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createError();
				return result;
			}
			// The flag picks the lookup: true calls tryFindFirstKeyValue and false calls
			// tryFindLastKeyValue.
			String clid = (!first?computerOrNull.tryFindLastKeyValue(ref_Renamed):computerOrNull.tryFindFirstKeyValue(ref_Renamed));
			if (clid == null) {
				// no data
				result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createParam(genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY);
				return result;
			}
			// getMapping throws for SQL and other non-XML mappings, so this step can raise an
			// exception instead of returning an option. It only runs once a key value has been
			// found.
			String clname = genrap.odl_xml.helpers.XMLSchemaHelper.getID(ref_Renamed, getMapping(oddl));
			genrap.odl.intf.types.erschema.FieldAttrType clattrType = tryGetAttr(ref_Renamed, oddl, clname);
			
			if (clattrType == null) {
				// old project definition - no such attribute
				result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createParam(genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY);
				return result;
			}
			// For example, if the key attribute name is "id" and the found value is "7", the
			// result holds one parameter ("id", "7", id's type) added to the empty array.
			result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createParam(genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY.add(genrap.odl.intf.types.parameters.OddlParameter.create(clname, clid, clattrType.getType())));
			return result;
		}
		
		public static genrap.odl.intf.types.parameters.OddlParameterArrayOption getPreviousArgValue(genrap.odl.intf.types.parameters.OddlParameterArray currVal, String ref_Renamed, ODDLSchema oddl, genrap.odl_xml.engine.XmlQueryComputer computerOrNull) {
			return getPreviousOrNextArgValue(currVal, ref_Renamed, oddl, computerOrNull, true);
		}
		
		public static genrap.odl.intf.types.parameters.OddlParameterArrayOption getNextArgValue(genrap.odl.intf.types.parameters.OddlParameterArray currVal, String ref_Renamed, ODDLSchema oddl, genrap.odl_xml.engine.XmlQueryComputer computerOrNull) {
			return getPreviousOrNextArgValue(currVal, ref_Renamed, oddl, computerOrNull, false);
		}
		
		private static genrap.odl.intf.types.parameters.OddlParameterArrayOption getPreviousOrNextArgValue(genrap.odl.intf.types.parameters.OddlParameterArray currVal, String ref_Renamed, ODDLSchema oddl, genrap.odl_xml.engine.XmlQueryComputer computerOrNull, bool previous) {
			genrap.odl.intf.types.parameters.OddlParameterArrayOption result;
			// This case returns not-found, while the first/last path returns an error.
			if (computerOrNull == null) {
				tryRetrieveODDL(oddl);
				// no data
				result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createNotFound();
				return result;
			}
			// Only the value of the first element of currVal is used as the anchor for the search.
			// When a computer is present, currVal must hold at least one parameter. Here the flag
			// is reversed: false searches forward and true searches backward.
			String clid = (!previous?computerOrNull.tryFindNextKeyValue(currVal.get(0).getValue(), ref_Renamed):computerOrNull.tryFindPreviousKeyValue(currVal.get(0).getValue(), ref_Renamed));
			if (clid == null) {
				// no data
				result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createParam(genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY);
				return result;
			}
			String clname = genrap.odl_xml.helpers.XMLSchemaHelper.getID(ref_Renamed, getMapping(oddl));
			genrap.odl.intf.types.erschema.FieldAttrType clattrType = tryGetAttr(ref_Renamed, oddl, clname);
			
			if (clattrType == null) {
				// old project definition - no such attribute
				result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createParam(genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY);
				return result;
			}
			result = genrap.odl.intf.types.parameters.OddlParameterArrayOption.createParam(genrap.odl.intf.types.parameters.OddlParameterArray.EMPTY.add(genrap.odl.intf.types.parameters.OddlParameter.create(clname, clid, clattrType.getType())));
			return result;
		}
		
		/// <summary>
		/// Returns null when the entity ref is not among the ER entities, or when that entity has
		/// no attribute attrRef. Callers treat null as an older project definition.
		/// </summary>
		private static genrap.odl.intf.types.erschema.FieldAttrType tryGetAttr(String ref_Renamed, ODDLSchema oddl, String attrRef) {
			genrap.odl.intf.types.erschema.Entity entity = oddl.getEr().getEntities().tryGet(ref_Renamed);
			
			genrap.odl.intf.types.erschema.FieldAttrType clattrType;
			if (entity != null)
				if ((clattrType = entity.getAttr().tryGet(attrRef)) != null)
					return clattrType;
				else
					return null;
			else
				return null;
		}
		
		/// <summary>
		/// Computes the query against the XML data using the given walker state, then wraps the
		/// result. Returns null when tryComputeRSQuery yields no tree data, which callers turn into
		/// an error result.
		/// </summary>
		public static genrap.odl.intf.types.datatypes.LimitedTreeData tryFetchData(ODDLSchema schema, genrap.odl.intf.types.query.RSQuery query, genrap.odl.intf.types.query.RSQueryArgs args, genrap.odl.intf.types.query.DataLimit limit, genrap.odl_xml.types.TreeDataWalkerState walkerState) {
			return tryConvertData(genrap.odl_xml.engine.XmlQueryComputer.tryComputeRSQuery(schema, query, args, walkerState));
		}
		
		public static genrap.odl_xml.types.TreeDataWalkerState convert(genrap.odl_xml.engine.XmlQueryComputer computer) {
			return genrap.odl_xml.engine.XmlQueryComputer.convert(computer);
		}
		
		private static genrap.odl.intf.types.datatypes.LimitedTreeData tryConvertData(genrap.odl.intf.types.datatypes.TreeData dataOrNull) {
			if (dataOrNull == null)
				return null;
			return mkLimitedTreeData(dataOrNull);
		}
		
		private static genrap.odl.intf.types.datatypes.LimitedTreeData mkLimitedTreeData(genrap.odl.intf.types.datatypes.TreeData data) {
			// The wrapped data carries the empty set of limits.
			return genrap.odl.intf.types.datatypes.LimitedTreeData.create(data, genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY);
		}
		
		/// <summary>
		/// Returns the entity mapping for XML schemas only. A SQL mapping throws through Err.err(),
		/// and any other kind throws through Err.errM with the mapping attached.
		/// </summary>
		private static genrap.odl.intf.types.erschema.EntitiesXMLMapping getMapping(ODDLSchema oddl) {
			genrap.odl.intf.types.erschema.Mapping fMap = oddl.getMapping();
			
			if (fMap.isSql())
				throw ocean.common.Err.err();
			
			if (fMap.isXml())
				return fMap.asXml().getEntities();
			else
				throw ocean.common.Err.errM(fMap);
		}
	}
}
