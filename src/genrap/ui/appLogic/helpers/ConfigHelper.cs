/*
 * Translates values between the configuration types and the types of the logic, ufn and odl
 * layers. Zoom and RGB colors convert in both directions; path options, data source settings and
 * data limits convert one way. Each variant value is tested with its is predicates in a fixed
 * order, unwrapped with the matching as accessor and rebuilt with the target's factory. Any
 * variant that no branch recognises ends in the exception produced by Err.errM. Collections are
 * built by starting from the target's EMPTY value and reassigning the result of each add or put.
 * All methods are static and keep no state between calls, so they can be called in any order.
 */
using System.Collections;

using ocean.common;
using ocean.models;

using genrap.ui.appLogic.intf;


using genrap.logic.intf.types;
using genrap.lang.helpers;
using genrap.odl.intf.types.server;


namespace genrap.ui.appLogic.helpers
{
	/// <summary>
	/// Holds only static conversion methods. The public overloads are the entry points, and the
	/// private overloads convert the nested parts those entry points reach.
	/// </summary>
	public class ConfigHelper
	{
        public const int MAX_PATH_SIZE = 40;

		// ZOOM
		public static genrap.config.Zoom convertToConf(genrap.logic.intf.appliers.Zoom z)
		{
			// Maps a logic-layer zoom to the config zoom. Normal keeps the value returned by
			// asNormal, while PageWidth and AllPage carry no payload.
			genrap.config.Zoom cz;
			if (z.isNormal())
			{
				cz = genrap.config.Zoom.createNormal( z.asNormal() );
			}
			else if (z.isPageWidth())
			{
				cz = genrap.config.Zoom.createPageWidth();
			}
			else if (z.isAllPage())
			{
				cz = genrap.config.Zoom.createAllPage();
			}
			else
			{
				// Err.errM builds the exception for a zoom variant that none of the three branches
				// recognises, so a new variant fails at once instead of returning an unset value.
				throw Err.errM(z);
			}
			return cz;
		}

		/// <summary>
		/// Converts a config path option into the logic-layer option. None stays None, Path rewraps
		/// the string from getPath in a new FSPath, and any other variant throws.
		/// </summary>
		public static genrap.logic.intf.appliers.FSPathOption convert(genrap.config.FSPathOption s)
		{
            genrap.logic.intf.appliers.FSPathOption r;
			if (s.isNone())
			{
				r = genrap.logic.intf.appliers.FSPathOption.createNone();
			}
			else if (s.isPath())
			{
				r = genrap.logic.intf.appliers.FSPathOption.createPath( genrap.logic.intf.appliers.FSPath.create(s.asPath().getPath()) );
			}
			else 
			{
				throw Err.errM(s);
			}
			return r;
		}

		// DATA SOURCES...
		private static genrap.config.DatabaseServer convert(genrap.ufn.intf.types.DatabaseServer s)
		{
            // The login variant decides which config login is built. Address, database and
            // converted commands are passed the same way in both branches.
            genrap.ufn.intf.types.SQLLogin login = s.getLogin();
            genrap.config.DatabaseServer r;
			if (login.isTrusted())
			{
				r = genrap.config.DatabaseServer.create( s.getAddress(), s.getDatabase(), genrap.config.SQLLogin.createTrusted(), convert(s.getCommands()) );
			}
			else if (login.isUserpwd())
			{
				// Only the user name is taken from the user/password login, and the config login
				// is created from that single value.
				r = genrap.config.DatabaseServer.create( s.getAddress(), s.getDatabase(), genrap.config.SQLLogin.createUser(login.asUserpwd().getUser()), convert(s.getCommands()) );
			}
			else
			{
				throw Err.errM(login);
			}

			return r;
		}

		private static genrap.config.XMLFile convert( genrap.ufn.intf.types.XMLFile s )
		{
			// Both the XML and the XSD locations are stored as the absolute URIs returned by
			// getAbsUri.
			genrap.config.XMLFile r =
                genrap.config.XMLFile.create(s.getXml().getAbsUri(), s.getXsd().getAbsUri());
			return r;
		}

		private static genrap.config.OracleDatabaseServer convert(genrap.ufn.intf.types.OracleDatabaseServer s)
		{
			// The descriptor and the command list go through their own overloads, while the user
			// is copied as is.
			genrap.config.OracleDatabaseServer r = genrap.config.OracleDatabaseServer.create(
								convert(s.getDescriptor()),
                                s.getUser(),
								convert(s.getCommands()));
			return r;
		}

        private static genrap.config.SQLCommands convert(genrap.ufn.intf.types.SQLCommands commands)
        {
            // Commands are appended in index order from 0 to size minus 1, so the config list
            // keeps the original order, and an empty input returns EMPTY unchanged. Each add
            // result is reassigned, so the final value holds every command.
            genrap.config.SQLCommands r = genrap.config.SQLCommands.EMPTY;
            int commandCount = commands.size();
            for (int i = 0; i < commandCount; i++)
            {
                r = r.add(commands.get(i));
            }
            return r;
        }
    
		private static genrap.config.LotusDatabaseServer convert(genrap.ufn.intf.types.LotusDatabaseServer s)
		{
			return genrap.config.LotusDatabaseServer.create( s.getDbFileName(), s.getServerName() );
		}

		private static genrap.config.OracleDatabaseServerDescriptor convert(genrap.ufn.intf.types.OracleDatabaseServerDescriptor s)
		{
            // JdbcThin descriptors are rebuilt from their address and database, OracleClient
            // descriptors go to the client-descriptor overload, and any other kind throws.
            genrap.config.OracleDatabaseServerDescriptor r;
			if (s.isJdbcThin())
			{
                genrap.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor t = s.asJdbcThin();
				r = genrap.config.OracleDatabaseServerDescriptor.createJdbcThin(
									genrap.config.OracleJdbcThinDatabaseServerDescriptor.create(t.getAddress(), t.getDatabase()));
			}
			else if (s.isOracleClient())
			{
                r = genrap.config.OracleDatabaseServerDescriptor.createOracleClient(
							convert(s.asOracleClient()));
			}
			else
			{
				throw Err.errM(s);
			}
			return r;
		}

        private static genrap.config.OracleClientDescriptor convert(genrap.ufn.intf.types.OracleClientDescriptor descriptor)
        {
            genrap.config.OracleClientDescriptor r;
            // A TNS name is copied directly from asTnsname, while a detailed descriptor is reduced
            // to its address and database.
            if (descriptor.isTnsname())
            {
                r = genrap.config.OracleClientDescriptor.createTnsname(descriptor.asTnsname());
            }
            else if (descriptor.isDetailed())
            {
                genrap.ufn.intf.types.OracleClientDetailedDescriptor s = descriptor.asDetailed();
                r = genrap.config.OracleClientDescriptor.mkDetailed(s.getAddress(), s.getDatabase());
            }
            else
            {
                throw Err.errM(descriptor);
            }
            return r;
        } 

		/// <summary>
		/// Public entry for data source settings. It tests None, Server, Db2, Xml, Oracle, Lotus
		/// and Multi in that order and hands each payload to the private overload matching its
		/// type. Adding a variant therefore needs both a branch here and a matching overload.
		/// </summary>
		public static genrap.config.DatabaseServerOption convert(genrap.ufn.intf.types.DatabaseServerOption s)
		{
			genrap.config.DatabaseServerOption o;
			if (s.isNone())
			{
				o = genrap.config.DatabaseServerOption.createNone();
			}
			else if (s.isServer())
			{
				o = genrap.config.DatabaseServerOption.createServer( convert(s.asServer()) );
			}
			else if (s.isDb2())
			{
				o = genrap.config.DatabaseServerOption.createDb2( convert(s.asDb2()) );
			}
            else if (s.isXml())
            {
                o = genrap.config.DatabaseServerOption.createXml(convert(s.asXml()));
            }
            else if (s.isOracle())
            {
                o = genrap.config.DatabaseServerOption.createOracle(convert(s.asOracle()));
            }
			else if (s.isLotus())
			{
				o = genrap.config.DatabaseServerOption.createLotus( convert(s.asLotus()) );
			}
            else if (s.isMulti())
            {
                // The Multi payload is converted by the overload whose parameter type matches the
                // result of asMulti.
                o = genrap.config.DatabaseServerOption.createMulti(convert(s.asMulti()));
            }
            else
            {
                throw Err.errM(s);
            }
			return o;
		}

		private static genrap.config.DB2DatabaseServer convert(genrap.ufn.intf.types.DB2DatabaseServer server)
		{
			genrap.config.DB2DatabaseServer r = genrap.config.DB2DatabaseServer.create( server.getAddress(), server.getDatabase(),
                server.getUser(), convert(server.getCommands()));
			return r;
		}

        /// <summary>
        /// Walks every data source returned by getAll and checks each with Err.errN before
        /// converting it. Each converted source is put into a result that starts from EMPTY.
        /// </summary>
        private static genrap.config.DataSources convert(genrap.ufn.intf.types.DataSources sources)
        {
            genrap.config.DataSources r = genrap.config.DataSources.EMPTY;
            IEnumerator en = sources.getAll().GetEnumerator();
            while (en.MoveNext())
            {
                genrap.ufn.intf.types.DataSource source = (genrap.ufn.intf.types.DataSource)en.Current;
                Err.errN(source);
                r = r.put(convert(source));
            }
            return r;
        }

        private static genrap.config.DataSource convert(genrap.ufn.intf.types.DataSource source)
        {
            return genrap.config.DataSource.create(source.getName(), convert(source.getBody()));
        }

        /// <summary>
        /// ODBC is the only body kind handled here, and any other kind throws from Err.errM.
        /// </summary>
        private static genrap.config.DataSourceBody convert(genrap.ufn.intf.types.DataSourceBody body)
        {
            genrap.config.DataSourceBody r;
            if (body.isOdbc())
            {
                r = genrap.config.DataSourceBody.createOdbc(convert(body.asOdbc()));
            }
            else
            {
                throw Err.errM(body);
            }
            return r;
        }
                
        /// <summary>
        /// The name is copied, while the parameters and the driver kind are converted by their own
        /// overloads.
        /// </summary>
        private static genrap.config.ODBCDriverInfo convert(genrap.ufn.intf.types.ODBCDriverInfo info)
        {
            return genrap.config.ODBCDriverInfo.create(info.getName(), convert(info.getParameters()), convert(info.getKind()));
        }

        /// <summary>
        /// Dsn, Driver and FileDsn map one to one onto the config kinds.
        /// </summary>
        private static genrap.config.ODBCDriverKind convert(genrap.ufn.intf.types.ODBCDriverKind kind)
        {
            genrap.config.ODBCDriverKind r;
            if (kind.isDsn())
            {
                r = genrap.config.ODBCDriverKind.createDsn();
            }
            else if (kind.isDriver())
            {
                r = genrap.config.ODBCDriverKind.createDriver();
            }
            else if (kind.isFileDsn())
            {
                r = genrap.config.ODBCDriverKind.createFileDsn();
            }
            else
            {
                throw Err.errM(kind);
            }
            return r;
        }

        /// <summary>
        /// Uses the same accumulate-by-put pattern as the data source list. Each parameter is
        /// checked with Err.errN and rebuilt from its key and value.
        /// </summary>
        private static genrap.config.ODBCParameters convert(genrap.ufn.intf.types.ODBCParameters parameters)
        {
            genrap.config.ODBCParameters r = genrap.config.ODBCParameters.EMPTY;
            IEnumerator en = parameters.getAll().GetEnumerator();
            while (en.MoveNext())
            {
                genrap.ufn.intf.types.ODBCParameter param = (genrap.ufn.intf.types.ODBCParameter)en.Current;
                Err.errN(param);
                r = r.put(convert(param));
            }
            return r;
        }

        private static genrap.config.ODBCParameter convert(genrap.ufn.intf.types.ODBCParameter parameter)
        {
            genrap.config.ODBCParameter r = genrap.config.ODBCParameter.create(
                        parameter.getKey(), parameter.getValue());
            return r;
        }


        // RGB color
        private static genrap.logic.intf.types.RGBColor convert( genrap.config.RGBColor c )
        {
            // The red, green and blue components are copied unchanged.
            return genrap.logic.intf.types.RGBColor.create( c.getR(), c.getG(), c.getB() );
        }
        /// <summary>
        /// Builds a logic-layer color list of the same length and order. For example, a two-color
        /// config list yields a two-color list with the first color still first, and an empty list
        /// returns EMPTY.
        /// </summary>
        public static genrap.logic.intf.types.RGBColors convert( genrap.config.RGBColors c )
        {
            genrap.logic.intf.types.RGBColors r = genrap.logic.intf.types.RGBColors.EMPTY;
            int length = c.size();
            for (int i=0; i<length; i++)
            {
                r = r.add(convert( c.get(i)));
            }
            return r;
        }
        private static genrap.config.RGBColor convert( genrap.logic.intf.types.RGBColor c )
        {
            return genrap.config.RGBColor.create( c.getR(), c.getG(), c.getB() );
        }
        /// <summary>
        /// Inverse of the overload above: it turns logic-layer colors back into config colors in
        /// the same order.
        /// </summary>
        public static genrap.config.RGBColors convert( genrap.logic.intf.types.RGBColors c )
        {
            genrap.config.RGBColors r = genrap.config.RGBColors.EMPTY;
            int length = c.size();
            for (int i=0; i<length; i++)
            {
                r = r.add(convert( c.get(i)));
            }
            return r;
        }
        // ZOOM
        public static genrap.logic.intf.appliers.Zoom convertToLogApp(genrap.config.Zoom z)
        {
            // Inverse of convertToConf. The three zoom variants map back one to one, and the
            // Normal value is passed through.
            genrap.logic.intf.appliers.Zoom cz;
            if (z.isNormal())
            {
                cz = genrap.logic.intf.appliers.Zoom.createNormal( z.asNormal() );
            }
            else if (z.isPageWidth())
            {
                cz = genrap.logic.intf.appliers.Zoom.createPageWidth();
            }
            else if (z.isAllPage())
            {
                cz = genrap.logic.intf.appliers.Zoom.createAllPage();
            }
            else
            {
                throw Err.errM(z);
            }
            return cz;
        }
        // DataLimit
        public static genrap.odl.intf.types.query.DataLimit convert( genrap.config.DataLimit c)
        {
            // FetchAll carries no payload, RowLimit passes on the value from asRowLimit, and any
            // other limit kind throws.
            genrap.odl.intf.types.query.DataLimit r;
            if (c.isFetchAll())
            {
                r = genrap.odl.intf.types.query.DataLimit.createFetchAll();
            }
            else if (c.isRowLimit())
            {
                r = genrap.odl.intf.types.query.DataLimit.createRowLimit(c.asRowLimit());
            }
            else
            {
                throw Err.errM(c);
            }
            return r;
        }
	}
}
