/*
 * Translates stored connection settings into the forms other layers need. The tryAs methods
 * classify a DatabaseServerOption by kind. Each returns the option, or its payload, for the wanted
 * kind, gives null for every other known kind, and throws through Err.errM when no kind predicate
 * matches. The filter methods and convertHist apply one of them to each ServerHistory entry and
 * keep only non-null results, in history order. convertToServer and its private convert overloads
 * rebuild each config server kind as odl server types, down to ODBC data sources and Oracle
 * descriptors. The remaining convert overloads copy data limits and RGB colors between the config
 * types and the query or logic types, with the overload picked by the parameter's static type.
 */
namespace genrap.ui.appLogic.mgrs.helpers
{
	using System;
	using genrap.odl.intf.types.query;
	using genrap.ui.appLogic.mgrs.types;
	using ocean.common;

	public class ConfigHelper
	{
		/// <summary>
		/// Returns the option itself only for the SQL Server kind; none and the five other known
		/// kinds give null, so callers treat null as "not this kind".
		/// </summary>
		public static genrap.config.DatabaseServerOption tryAsMSSqlJava(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.DatabaseServerOption res;
			if (dso.isNone())
				res = null;
			else if (dso.isServer())
				res = dso;
			else if (dso.isXml() || dso.isOracle() || dso.isDb2() || dso.isLotus() || dso.isMulti())
				res = null;
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Same pattern for DB2: the option itself when isDb2, null for none and every other known
		/// kind, and an exception only for a kind that no predicate recognizes.
		/// </summary>
		public static genrap.config.DatabaseServerOption tryAsDB2(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.DatabaseServerOption res;
			if (dso.isNone())
				res = null;
			else if (dso.isServer() || dso.isXml() || dso.isLotus() || dso.isOracle())
				res = null;
			else if (dso.isDb2())
				res = dso;
			else if (dso.isMulti())
				res = null;
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Private Oracle variant used by filterOracleHist; none and all known non-Oracle kinds are
		/// grouped in one test that yields null.
		/// </summary>
		private static genrap.config.DatabaseServerOption tryAsOracle(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.DatabaseServerOption res;
			if (dso.isNone() || dso.isServer() || dso.isDb2() || dso.isXml() || dso.isMulti() || dso.isLotus())
				res = null;
			else if (dso.isOracle())
				res = dso;
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Unlike the other tryAs methods, a Lotus option is not returned as is but rebuilt with
		/// createLotus from its asLotus payload.
		/// </summary>
		public static genrap.config.DatabaseServerOption tryAsLotus(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.DatabaseServerOption res;
			if (dso.isNone())
				res = null;
			else if (dso.isServer() || dso.isXml() || dso.isOracle() || dso.isDb2() || dso.isMulti())
				res = null;
			else if (dso.isLotus())
				res = genrap.config.DatabaseServerOption.createLotus(dso.asLotus());
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Returns the option itself when isXml; none and the other known kinds give null.
		/// </summary>
		public static genrap.config.DatabaseServerOption tryAsXML(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.DatabaseServerOption res;
			if (dso.isNone())
				res = null;
			else if (dso.isServer() || dso.isDb2())
				res = null;
			else if (dso.isXml())
				res = dso;
			else if (dso.isOracle() || dso.isLotus() || dso.isMulti())
				res = null;
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Private multi-source variant used by filterMultiDSHist.
		/// </summary>
		private static genrap.config.DatabaseServerOption tryAsMulti(genrap.config.DatabaseServerOption server)
		{
			genrap.config.DatabaseServerOption res;
			if (server.isNone())
				res = null;
			else if (server.isServer() || server.isDb2() || server.isXml() || server.isOracle() || server.isLotus())
				res = null;
			else if (server.isMulti())
				res = server;
			else
				throw Err.errM(server);
			return res;
		}
		/// <summary>
		/// Unwraps the SQL Server value with asServer(); any other known kind gives null, and only
		/// an unknown kind throws.
		/// </summary>
		public static genrap.config.DatabaseServer tryAsMSSqlJavaValue(genrap.config.DatabaseServerOption dso)
		{
			if (dso.isNone())
				return null;
			else if (dso.isServer())
			{
				return dso.asServer();
			}
			else if (dso.isXml() || dso.isLotus() || dso.isOracle() || dso.isDb2() || dso.isMulti())
				return null;
			else
				throw Err.errM(dso);
		}
		/// <summary>
		/// Unwraps the DB2 payload with asDb2() instead of returning the option; other known kinds
		/// give null.
		/// </summary>
		public static genrap.config.DB2DatabaseServer tryAsDB2Value(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.DB2DatabaseServer res;
			if (dso.isNone())
				res = null;
			else if (dso.isServer() || dso.isXml() || dso.isOracle() || dso.isLotus())
				res = null;
			else if (dso.isDb2())
				res = dso.asDb2();
			else if (dso.isMulti())
				res = null;
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Unwraps the XML file payload with asXml(); other known kinds give null.
		/// </summary>
		public static genrap.config.XMLFile tryAsXMLValue(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.XMLFile res;
			if (dso.isNone())
				res = null;
			else if (dso.isServer() || dso.isDb2() || dso.isLotus())
				res = null;
			else if (dso.isXml())
				res = dso.asXml();
			else if (dso.isOracle() || dso.isMulti())
				res = null;
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Passes every known kind through unchanged and returns null only for none, so convertHist
		/// drops just the empty entries.
		/// </summary>
		public static genrap.config.DatabaseServerOption tryAnyValue(genrap.config.DatabaseServerOption dso)
		{
			genrap.config.DatabaseServerOption res;
			if (dso.isNone())
				res = null;
			else if (dso.isServer() || dso.isDb2() || dso.isXml() || dso.isLotus() || dso.isOracle() || dso.isMulti())
				res = dso;
			else
				throw Err.errM(dso);
			return res;
		}
		/// <summary>
		/// Copies the server of each history entry into a new list in order, skipping entries whose
		/// server is none. An empty history gives the empty list, and an unrecognized kind throws
		/// from tryAnyValue and stops the whole conversion.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList convertHist(genrap.config.ServerHistory servHist)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (System.Int32 i = 0; i < servHist.size(); i++)
			{
				genrap.config.ServerWithState ws = servHist.get(i);
				genrap.config.DatabaseServerOption srv = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.tryAnyValue(ws.getServer());
				if (srv != null)
					res = res.add(srv);
				else
				{
					//ignore this conection.
				}
			}
			return res;
		}
		/// <summary>
		/// Keeps only SQL Server entries, in history order; for a history of [Server A, XML B,
		/// Server C] it returns [A, C]. The filter methods below differ only in the tryAs method
		/// they call: DB2, Oracle, XML, multi-source and Lotus.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList filterMSSQLHist(genrap.config.ServerHistory servHist)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (System.Int32 i = 0; i < servHist.size(); i++)
			{
				genrap.config.ServerWithState ws = servHist.get(i);
				genrap.config.DatabaseServerOption srv = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.tryAsMSSqlJava(ws.getServer());
				if (srv != null)
					res = res.add(srv);
				else
				{
					//ignore this conection.
				}
			}
			return res;
		}
		public static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList filterDB2Hist(genrap.config.ServerHistory servHist)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (System.Int32 i = 0; i < servHist.size(); i++)
			{
				genrap.config.ServerWithState ws = servHist.get(i);
				genrap.config.DatabaseServerOption srv = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.tryAsDB2(ws.getServer());
				if (srv != null)
					res = res.add(srv);
				else
				{
					//ignore this conection.
				}
			}
			return res;
		}
		public static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList filterOracleHist(genrap.config.ServerHistory servHist)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (System.Int32 i = 0; i < servHist.size(); i++)
			{
				genrap.config.ServerWithState ws = servHist.get(i);
				genrap.config.DatabaseServerOption srv = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.tryAsOracle(ws.getServer());
				if (srv != null)
					res = res.add(srv);
				else
				{
					//ignore this conection.
				}
			}
			return res;
		}
		public static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList filterXMLHist(genrap.config.ServerHistory servHist)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (System.Int32 i = 0; i < servHist.size(); i++)
			{
				genrap.config.ServerWithState ws = servHist.get(i);
				genrap.config.DatabaseServerOption srv = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.tryAsXML(ws.getServer());
				if (srv != null)
					res = res.add(srv);
				else
				{
					//ignore this conection.
				}
			}
			return res;
		}
		public static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList filterMultiDSHist(genrap.config.ServerHistory servHist)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (System.Int32 i = 0; i < servHist.size(); i++)
			{
				genrap.config.ServerWithState ws = servHist.get(i);
				genrap.config.DatabaseServerOption srv = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.tryAsMulti(ws.getServer());
				if (srv != null)
					res = res.add(srv);
				else
				{
					//ignore this conection.
				}
			}
			return res;
		}
		public static genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList filterLotusHist(genrap.config.ServerHistory servHist)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (System.Int32 i = 0; i < servHist.size(); i++)
			{
				genrap.config.ServerWithState ws = servHist.get(i);
				// Lotus entries in the result are the options rebuilt by tryAsLotus.
				genrap.config.DatabaseServerOption srv = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.tryAsLotus(ws.getServer());
				if (srv != null)
					res = res.add(srv);
				else
				{
					//ignore this conection.
				}
			}
			return res;
		}

		/// <summary>
		/// Maps each config server kind to the matching odl Server factory; none becomes
		/// Server.createNone rather than null. Text fields not taken from config are passed as
		/// empty strings, and each kind's command list is copied through toSqlCommands.
		/// </summary>
		public static genrap.odl.intf.types.server.Server convertToServer(genrap.config.DatabaseServerOption serverOpt)
		{
			genrap.odl.intf.types.server.Server res;
			if (serverOpt.isNone())
				res = genrap.odl.intf.types.server.Server.createNone();
			else if (serverOpt.isServer())
			{
				genrap.config.DatabaseServer dacs = serverOpt.asServer();
				genrap.config.SQLLogin log1 = dacs.getLogin();
				// The login decides the form: a trusted login passes true with two empty strings,
				// a user login passes false with the name from asUser(), and any other login kind
				// throws.
				if (log1.isTrusted())
					res = genrap.odl.intf.types.server.Server.createServer(genrap.odl.intf.types.server.SQLServer.create(dacs.getAddress(), dacs.getDatabase(), true, "", "", ConfigHelper.toSqlCommands(dacs.getCommands())));
				else if (log1.isUser())
					res = genrap.odl.intf.types.server.Server.createServer(genrap.odl.intf.types.server.SQLServer.create(dacs.getAddress(), dacs.getDatabase(), false, log1.asUser(), "", ConfigHelper.toSqlCommands(dacs.getCommands())));
				else
					throw Err.errM(log1);
			}
			else if (serverOpt.isDb2())
			{
				genrap.config.DB2DatabaseServer dbs = serverOpt.asDb2();
				res = genrap.odl.intf.types.server.Server.createDb2(genrap.odl.intf.types.server.DB2Server.create(dbs.getAddress(), dbs.getDatabase(), dbs.getUser(), "", ConfigHelper.toSqlCommands(dbs.getCommands())));
			}
			else if (serverOpt.isXml())
			{
				genrap.config.XMLFile file = serverOpt.asXml();
				res = genrap.odl.intf.types.server.Server.createXml(genrap.odl.intf.types.server.XMLServer.create(file.getUri(), file.getXsd()));
			}
			else if (serverOpt.isLotus())
			{
				genrap.config.LotusDatabaseServer lotus = serverOpt.asLotus();
				res = genrap.odl.intf.types.server.Server.createLotus(genrap.odl.intf.types.server.LotusServer.create(lotus.getDbFileName(), lotus.getServerName()));
			}
			else if (serverOpt.isOracle())
			{
				// Oracle first has its descriptor converted, then goes through mkOracle with the
				// user and commands rather than through a create call on a wrapped server object.
				genrap.config.OracleDatabaseServer oracle = serverOpt.asOracle();
				genrap.odl.intf.types.server.OracleServerDescriptor desc = ConfigHelper.toOracleServerDescriptor(oracle.getDescriptor());
				res = genrap.odl.intf.types.server.Server.mkOracle(desc, oracle.getUser(), "", ConfigHelper.toSqlCommands(oracle.getCommands()));
			}
			else if (serverOpt.isMulti())
			{
				// A multi-source option converts its whole DataSources collection through the
				// convert overloads below.
				res = genrap.odl.intf.types.server.Server.createMulti(ConfigHelper.convert(serverOpt.asMulti()));
			}
			else
				throw Err.errM(serverOpt);
			return res;
		}

		/// <summary>
		/// Copies the commands one by one from index 0 upward, keeping their order; an empty list
		/// gives the EMPTY command list.
		/// </summary>
		private static genrap.odl.intf.types.server.SQLCommands toSqlCommands(genrap.config.SQLCommands commands)
		{
			genrap.odl.intf.types.server.SQLCommands res = genrap.odl.intf.types.server.SQLCommands.EMPTY;
			System.Int32 size = commands.size();
			for (System.Int32 i = 0; i < size; i++)
				res = res.add(commands.get(i));

			return res;
		}

		/// <summary>
		/// Each source is passed to Err.errN before conversion and then put into the result, which
		/// starts from EMPTY.
		/// </summary>
		private static genrap.odl.intf.types.server.DataSources convert(genrap.config.DataSources sources)
		{
			genrap.odl.intf.types.server.DataSources res = genrap.odl.intf.types.server.DataSources.EMPTY;
			foreach (genrap.config.DataSource src in sources.getAll())
			{
				Err.errN(src);
				res = res.put(genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert(src));
			}
			return res;
		}

		private static genrap.odl.intf.types.server.DataSource convert(genrap.config.DataSource source)
		{
			return genrap.odl.intf.types.server.DataSource.create(source.getName(), genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert(source.getBody()));
		}

		/// <summary>
		/// Only ODBC bodies are handled; any other body kind throws.
		/// </summary>
		private static genrap.odl.intf.types.server.DataSourceBody convert(genrap.config.DataSourceBody body)
		{
			genrap.odl.intf.types.server.DataSourceBody res;
			if (body.isOdbc())
				res = genrap.odl.intf.types.server.DataSourceBody.createOdbc(genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert(body.asOdbc()));
			else
				throw Err.errM(body);
			return res;
		}

		/// <summary>
		/// Keeps the driver name and converts the parameters and the driver kind through their own
		/// overloads.
		/// </summary>
		private static genrap.odl.intf.types.server.ODBCDriverInfo convert(genrap.config.ODBCDriverInfo info)
		{
			return genrap.odl.intf.types.server.ODBCDriverInfo.create(info.getName(), genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert(info.getParameters()), genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert(info.getKind()));
		}

		/// <summary>
		/// Maps the three ODBC driver kinds one to one; an unknown kind throws.
		/// </summary>
		private static genrap.odl.intf.types.server.ODBCDriverKind convert(genrap.config.ODBCDriverKind kind)
		{
			genrap.odl.intf.types.server.ODBCDriverKind res;
			if (kind.isDsn())
				res = genrap.odl.intf.types.server.ODBCDriverKind.createDsn();
			else if (kind.isDriver())
				res = genrap.odl.intf.types.server.ODBCDriverKind.createDriver();
			else if (kind.isFileDsn())
				res = genrap.odl.intf.types.server.ODBCDriverKind.createFileDsn();
			else
				throw Err.errM(kind);
			return res;
		}

		/// <summary>
		/// Follows the same walk as for data sources: Err.errN on each parameter, then put the
		/// converted key and value pair.
		/// </summary>
		private static genrap.odl.intf.types.server.ODBCParameters convert(genrap.config.ODBCParameters parameters)
		{
			genrap.odl.intf.types.server.ODBCParameters res = genrap.odl.intf.types.server.ODBCParameters.EMPTY;
			foreach (genrap.config.ODBCParameter parameter in parameters.getAll())
			{
				Err.errN(parameter);
				res = res.put(genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert(parameter));
			}
			return res;
		}

		private static genrap.odl.intf.types.server.ODBCParameter convert(genrap.config.ODBCParameter parameter)
		{
			return genrap.odl.intf.types.server.ODBCParameter.create(parameter.getKey(), parameter.getValue());
		}


		/// <summary>
		/// A JDBC thin descriptor carries its address and database straight across, and an Oracle
		/// client descriptor goes through the OracleClientDescriptor overload; anything else
		/// throws.
		/// </summary>
		private static genrap.odl.intf.types.server.OracleServerDescriptor toOracleServerDescriptor(genrap.config.OracleDatabaseServerDescriptor descriptor)
		{
			genrap.odl.intf.types.server.OracleServerDescriptor res;
			if (descriptor.isJdbcThin())
			{
				genrap.config.OracleJdbcThinDatabaseServerDescriptor oracle = descriptor.asJdbcThin();
				res = genrap.odl.intf.types.server.OracleServerDescriptor.mkJdbcThin(oracle.getAddress(), oracle.getDatabase());
			}
			else if (descriptor.isOracleClient())
				res = genrap.odl.intf.types.server.OracleServerDescriptor.createOracleClient(ConfigHelper.convert(descriptor.asOracleClient()));
			else
				throw Err.errM(descriptor);
			return res;
		}

		/// <summary>
		/// A tnsname descriptor passes its asTnsname value through, and a detailed one copies its
		/// address and database; any other kind throws.
		/// </summary>
		private static genrap.odl.intf.types.server.OracleClientDescriptor convert(genrap.config.OracleClientDescriptor descriptor)
		{
			genrap.odl.intf.types.server.OracleClientDescriptor res;
			if (descriptor.isTnsname())
				res = genrap.odl.intf.types.server.OracleClientDescriptor.createTnsname(descriptor.asTnsname());
			else if (descriptor.isDetailed())
			{
				genrap.config.OracleClientDetailedDescriptor details = descriptor.asDetailed();
				res = genrap.odl.intf.types.server.OracleClientDescriptor.mkDetailed(details.getAddress(), details.getDatabase());
			}
			else
				throw Err.errM(descriptor);
			return res;
		}

		/// <summary>
		/// Converts from config to query types. The row limit value is carried over unchanged, so
		/// converting back with the overload below gives the same kind and value; a row limit of
		/// 500 stays 500.
		/// </summary>
		public static genrap.odl.intf.types.query.DataLimit convert(genrap.config.DataLimit limit)
		{
			genrap.odl.intf.types.query.DataLimit res;
			if (limit.isFetchAll())
				res = genrap.odl.intf.types.query.DataLimit.createFetchAll();
			else if (limit.isRowLimit())
				res = genrap.odl.intf.types.query.DataLimit.createRowLimit(limit.asRowLimit());
			else
				throw Err.errM(limit);
			return res;
		}
		/// <summary>
		/// Converts from query to config types, mirroring the overload above; an unknown limit kind
		/// throws.
		/// </summary>
		public static genrap.config.DataLimit convert(genrap.odl.intf.types.query.DataLimit limit)
		{
			genrap.config.DataLimit res;
			if (limit.isFetchAll())
				res = genrap.config.DataLimit.createFetchAll();
			else if (limit.isRowLimit())
				res = genrap.config.DataLimit.createRowLimit(limit.asRowLimit());
			else
				throw Err.errM(limit);
			return res;
		}

		/// <summary>
		/// Copies the red, green and blue components one for one.
		/// </summary>
		private static genrap.logic.intf.types.RGBColor convert(genrap.config.RGBColor c)
		{
			return genrap.logic.intf.types.RGBColor.create(c.getR(), c.getG(), c.getB());
		}
		/// <summary>
		/// Converts each color in index order into a new list; an empty input gives EMPTY.
		/// </summary>
		public static genrap.logic.intf.types.RGBColors convert(genrap.config.RGBColors c)
		{
			genrap.logic.intf.types.RGBColors res = genrap.logic.intf.types.RGBColors.EMPTY;
			for (System.Int32 i = 0; i < c.size(); i++)
				res = res.add(convert(c.get(i)));

			return res;
		}
		private static genrap.config.RGBColor convert(genrap.logic.intf.types.RGBColor c)
		{
			return genrap.config.RGBColor.create(c.getR(), c.getG(), c.getB());
		}
		/// <summary>
		/// Reverses the list conversion above, building config colors from logic colors with the
		/// order preserved.
		/// </summary>
		public static genrap.config.RGBColors convert(genrap.logic.intf.types.RGBColors c)
		{
			genrap.config.RGBColors res = genrap.config.RGBColors.EMPTY;
			for (System.Int32 i = 0; i < c.size(); i++)
				res = res.add(convert(c.get(i)));

			return res;
		}
	} // class ConfigHelper
} // namespace genrap.ui.appLogic.mgrs.helpers
