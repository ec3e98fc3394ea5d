/*
 * Supplies the empty metadata schemas used by the wizard and checks schemas and mappings against
 * the kind of server. The static constructor builds two shared empty schemas once, one with an SQL
 * mapping and one with an XML mapping. createEmptyODDL picks one of them by server kind, and
 * isEmptyODDL recognises either. isMappingSuitable uses isSqlMapping to decide whether a mapping
 * fits a server. createODDLValue wraps a schema together with its index.
 */
using System;
using C = com.ms.vjsharp.lang.VerifierFix;
using R= java.lang.RuntimeException;
using Arr = com.ms.vjsharp.lang.ArrayStable;

namespace genrap.ui.appLogic.mgrs.helpers
{
	public partial class MetaDataHelper
	{

		public static genrap.odl.intf.types.erschema.ODDLSchema createEmptyODDL(genrap.odl.intf.types.server.Server server)
		{
			genrap.odl.intf.types.erschema.ODDLSchema emptyVal;
			// XML, external XML and external result set servers get the XML-mapped empty schema.
			// Every other kind, including None, Multi and Named, gets the SQL one.
			if (server.isServer())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else if (server.isOracle())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else if (server.isLotus())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else if (server.isDb2())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else if (server.isXml())
				emptyVal = MetaDataHelper.EMPTY_XML_ODDL;
			else if (server.isExternalOracle())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else if (server.isExternalXml())
				emptyVal = MetaDataHelper.EMPTY_XML_ODDL;
			else if (server.isExternalResultSets())
				emptyVal = MetaDataHelper.EMPTY_XML_ODDL;
			else if (server.isNone())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else if (server.isMulti())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else if (server.isNamed())
				emptyVal = MetaDataHelper.EMPTY_SQL_ODDL;
			else
				throw ocean.common.Err.errM(server);
			return emptyVal;
		}


		public static bool isEmptyODDL(genrap.odl.intf.types.erschema.ODDLSchema oddl)
		{
			int num;
			// num is 1 when the schema equals either shared empty schema by eq, so the result is
			// true only in that case.
			if (!oddl.eq(MetaDataHelper.EMPTY_SQL_ODDL) && !oddl.eq(MetaDataHelper.EMPTY_XML_ODDL))
				num = 0;
			else
				num = 1;
			return num != 0;
		}


		public static genrap.logic.intf.appliers.ODDLValue createODDLValue(genrap.odl.intf.types.erschema.ODDLSchema sch)
		{
			// The index is built from the schema as given. The app schema pairs that schema with
			// the result of PrimaryKeyHelper.createEntsWithoutPK on its mapping.
			genrap.odl.intf.types.erschema.ODDLIndex indx = genrap.odl.ODLFactory.create().getIndex(sch);
			return genrap.logic.intf.appliers.ODDLValue.create(genrap.odl.intf.types.erschema.AppODDLSchema.create(sch, genrap.odl.helpers.PrimaryKeyHelper.createEntsWithoutPK(sch.getMapping())), indx);
		}


		// sprawdź dopasowania mappingu do serwera
		public static bool isMappingSuitable(genrap.odl.intf.types.server.Server server, genrap.odl.intf.types.erschema.Mapping mapping)
		{
			bool xor = true;
			// isSqlMapping runs before the server is examined, so a mapping that is neither SQL
			// nor XML throws even for a None server. XOR with true inverts the flag: XML-type
			// servers accept only XML mappings, None accepts either kind, and the rest accept only
			// SQL.
			bool sqlMapp = MetaDataHelper.isSqlMapping(mapping);
			bool retB;
			if (server.isServer())
				retB = sqlMapp;
			else if (server.isOracle())
				retB = sqlMapp;
			else if (server.isDb2())
				retB = sqlMapp;
			else if (server.isXml())
				retB = sqlMapp ^ xor;
			else if (server.isLotus())
				retB = sqlMapp;
			else if (server.isExternalOracle())
				retB = sqlMapp;
			else if (server.isExternalXml())
				retB = sqlMapp ^ xor;
			else if (server.isExternalResultSets())
				retB = sqlMapp ^ xor;
			else if (server.isNone())
				retB = true;
			else if (server.isMulti())
				retB = sqlMapp;
			else if (server.isNamed())
				retB = sqlMapp;
			else
				throw ocean.common.Err.errM(server);
			return retB;
		}


		private static bool isSqlMapping(genrap.odl.intf.types.erschema.Mapping mapping)
		{
			bool retB;
			if (mapping.isSql())
				retB = true;
			else if (mapping.isXml())
				retB = false;
			else
				throw ocean.common.Err.errM(mapping);
			return retB;
		}

		static MetaDataHelper()
		{
			{
				// Both empty schemas share empty entity, relationship and function definitions and
				// differ only in their mapping. The XML mapping is given a null XML schema.
				EMPTY_SQL_ODDL = genrap.odl.intf.types.erschema.ODDLSchema.create(genrap.odl.intf.types.erschema.ERSchema.create(genrap.odl.intf.types.erschema.EntityDefs.EMPTY, genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY, genrap.odl.intf.types.erschema.FunctionDefs.EMPTY), genrap.odl.intf.types.erschema.Mapping.createSql(genrap.odl.intf.types.erschema.SQLMapping.create(genrap.odl.intf.types.erschema.EntitiesSQLMapping.EMPTY, genrap.odl.intf.types.erschema.RelsSQLMapping.EMPTY, genrap.odl.intf.types.erschema.FunctionMapping.EMPTY)));
				EMPTY_XML_ODDL = genrap.odl.intf.types.erschema.ODDLSchema.create(genrap.odl.intf.types.erschema.ERSchema.create(genrap.odl.intf.types.erschema.EntityDefs.EMPTY, genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY, genrap.odl.intf.types.erschema.FunctionDefs.EMPTY), genrap.odl.intf.types.erschema.Mapping.createXml(genrap.odl.intf.types.erschema.XMLMapping.create(genrap.odl.intf.types.erschema.EntitiesAsRels.EMPTY, genrap.odl.intf.types.erschema.ChangedEntities.EMPTY, genrap.odl.intf.types.erschema.EntitiesXMLMapping.EMPTY, (genrap.odl.intf.types.erschema.XMLSchema)null)));
			}
		}

		// puste ODDL
		private static readonly genrap.odl.intf.types.erschema.ODDLSchema EMPTY_SQL_ODDL;
		private static readonly genrap.odl.intf.types.erschema.ODDLSchema EMPTY_XML_ODDL;
	}
}
