/*
 * Renders a report stored in a repository as an HTML page for a portal link, and converts a
 * repository's database server option to a connection Server value. tryGenerateHtml decodes the
 * link, falling back to the index report. It then loads the report, takes the schema from the
 * report or the data source, fetches data with the repository's privileges, and converts the
 * report and data to HTML. A failed lookup, a cancelled schema fetch or a failed schema fetch
 * gives null. getServer unwraps the option's kind through the convert helpers, which also copy SQL
 * command lists and Oracle descriptors and throw on unknown kinds.
 */
using ocean.common;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.server;
using genrap.reportschema.repository;
using genrap.reportschema;
using genrap.odl.intf;
using genrap.odl.helpers;
using genrap.logic.intf;
using genrap.odl.intf.types.erschema;
using genrap.renderschema;
using genrap.reportschema.document;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.logic.factory;
using genrap.ui.appLogic.api.impl;
using OracleClientDetailedDescriptor = genrap.ufn.intf.types.OracleClientDetailedDescriptor;

namespace genrap.ui.appLogic.api
{
	public class PortalUtils
	{
		#region Class Members
		/// <summary>
		/// This name is looked up when tryDecodeLinkParams returns null, so an undecodable link
		/// shows the index report.
		/// </summary>
		private const string HOMEPAGE_REPORT_NAME = "index";
		#endregion
		#region Constructors
		public PortalUtils()
		{
		}
		#endregion
		#region Methods
		private static HTMLPage tryGenerateHtml(PortalIntf intf, ReportRepositoryFile repository, LinkParams linkParams, LinkGeneratorIntf linkGen, ODDLDataSource dataSource, genrap.ui.lang.Dictionary dict)
		{
			// A null link here means neither the decoded parameters nor the index report gave a
			// result.
			LinkedReposedReport linkOrNull = tryFindReportLink(linkParams, repository, linkGen, intf);
			HTMLPage pageOrNull;
			if (linkOrNull == null)
			{
				info("Invalid parameters " + linkParams);
				pageOrNull = null;
			}
			else
			{
				ReposedReport reportOrNull = intf.tryFindReport(repository, linkOrNull.getPath());
				if (reportOrNull == null)
				{
					info("Report not found in repository " + linkOrNull.getPath());
					pageOrNull = null;
				}
				else
				{
					ODDLSchema oddlOrNull = reportOrNull.tryGetOddlSchema();
					if (oddlOrNull == null)
					{
						// A cancelled or failed fetch ends with null, but an unknown result kind
						// throws.
						ODDLSchemaResult result = dataSource.retrieveODDL();
						if (result.isCancel() || result.isError())
						{
							info("Cannot connect with data source" + dataSource.getServer());
							return null;
						}
						else
						{
							if (result.isSchema())
							{
								oddlOrNull = result.asSchema();
							}
							else
							{
								throw Err.errM(result);
							}
						}
					}
					RSQueryArgs queryArgs = linkOrNull.getArgs();
					ReportSchema reportSchema = reportOrNull.getRpt();
					// Before data is fetched with the link's arguments, the schema is wrapped
					// together with the entities that have no primary key, which are taken from
					// its mapping.
					TreeData dataOrNull = DataHelper.tryFetchData(AppODDLSchema.create(oddlOrNull, PrimaryKeyHelper.createEntsWithoutPK(oddlOrNull.getMapping())), dataSource, reportSchema, queryArgs, tryGetPrivilages(repository));
					// A null data result is passed on unchanged.
					HTMLPage pageOrNull2 = intf.convertToHtml(reportSchema, dataOrNull, linkOrNull, linkGen, genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(dict));
					pageOrNull = pageOrNull2;
				}
			}
			return pageOrNull;
		}

		private static void info(string @string)
		{
		}

		private static SchemaPrivileges tryGetPrivilages(ReportRepositoryFile repository)
		{
			return repository.getUfn().tryGetPrivileges();
		}

		/// <summary>
		/// Uses the decoded link when there is one; otherwise it looks up the index report in the
		/// repository, and that lookup may also give null.
		/// </summary>
		private static LinkedReposedReport tryFindReportLink(LinkParams linkParams, ReportRepositoryFile repository, LinkGeneratorIntf linkGen, PortalIntf intf)
		{
			LinkedReposedReport linkOrNull = linkGen.tryDecodeLinkParams(linkParams);
			LinkedReposedReport viewState;
			if (linkOrNull == null)
			{
				viewState = intf.tryFindReport(repository, HOMEPAGE_REPORT_NAME);
			}
			else
			{
				viewState = linkOrNull;
			}
			return viewState;
		}

		public static HTMLPage tryGenerateHtml(ReportRepositoryFile repository, LinkParams linkParams, LinkGeneratorIntf linkGen, ODDLDataSource dataSource, FontMS fms, genrap.ui.lang.Dictionary dict)
		{
			// A new portal logic object is created from the font metrics on every call.
			PortalIntf intf = LogicFactory.createPortal(fms);
			HTMLPage html = tryGenerateHtml(intf, repository, linkParams, linkGen, dataSource, dict);
			HTMLPage result;
			if (html == null)
			{
				result = null;
			}
			else
			{
				result = html;
			}
			return result;
		}

		public static Server getServer(ReportRepositoryFile rep)
		{
			// A repository without a server option is treated as none, which gives
			// Server.createNone().
			DatabaseServerOption serverOption = rep.getUfn().tryGetServer();
			if (serverOption == null)
			{
				serverOption = DatabaseServerOption.createNone();
			}
			return convertServer(serverOption);
		}

		/// <summary>
		/// Dispatches on the option's kind: none, generic server, Lotus, DB2, XML file, Oracle or
		/// multi. Overload resolution on the unwrapped type picks the matching convertServer, and
		/// any other kind throws Err.errM.
		/// </summary>
		private static Server convertServer(DatabaseServerOption server)
		{
			Server result;
			if (server.isNone())
			{
				result = Server.createNone();
			}
			else
			{
				if (server.isServer())
				{
					result = convertServer(server.asServer());
				}
				else
				{
					if (server.isLotus())
					{
						result = convertLotusServer(server.asLotus());
					}
					else
					{
						if (server.isDb2())
						{
							result = convertDB2Server(server.asDb2());
						}
						else
						{
							if (server.isXml())
							{
								result = convertServer(server.asXml());
							}
							else
							{
								if (server.isOracle())
								{
									result = convertServer(server.asOracle());
								}
								else
								{
									if (server.isMulti())
									{
										result = Server.createMulti(genrap.ui.appLogic.helpers.ConvertHelper.convert(server.asMulti()));
									}
									else
									{
										throw Err.errM(server);
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// A null password is replaced with an empty string, so the Oracle server value is never
		/// built with a null password.
		/// </summary>
		private static Server convertServer(OracleDatabaseServer server)
		{
			string passwd = server.tryGetPassword();
			if (passwd == null)
			{
				passwd = "";
			}
			return Server.mkOracle(convert(server.getDescriptor()), server.getUser(), passwd, convert(server.getCommands()));
		}

		/// <summary>
		/// Copies the commands one by one, in their original order, into the odl command type; an
		/// empty list gives SQLCommands.EMPTY.
		/// </summary>
		private static genrap.odl.intf.types.server.SQLCommands convert(genrap.ufn.intf.types.SQLCommands commands)
		{
			genrap.odl.intf.types.server.SQLCommands result = genrap.odl.intf.types.server.SQLCommands.EMPTY;
			for (int i = 0, count = commands.size(); i < count; i++)
			{
				result = result.add(commands.get(i));
			}
			return result;
		}

		/// <summary>
		/// JDBC thin descriptors keep their address and database. Oracle client descriptors go
		/// through the tnsname-or-detailed overload, and other kinds throw.
		/// </summary>
		private static OracleServerDescriptor convert(genrap.ufn.intf.types.OracleDatabaseServerDescriptor desc)
		{
			OracleServerDescriptor result;
			if (desc.isJdbcThin())
			{
				OracleJdbcThinDatabaseServerDescriptor jdbc = desc.asJdbcThin();
				result = OracleServerDescriptor.mkJdbcThin(jdbc.getAddress(), jdbc.getDatabase());
			}
			else
			{
				if (desc.isOracleClient())
				{
					result = OracleServerDescriptor.createOracleClient(convert(desc.asOracleClient()));
				}
				else
				{
					throw Err.errM(desc);
				}
			}
			return result;
		}

		private static genrap.odl.intf.types.server.OracleClientDescriptor convert(genrap.ufn.intf.types.OracleClientDescriptor descriptor)
		{
			genrap.odl.intf.types.server.OracleClientDescriptor result;
			if (descriptor.isTnsname())
			{
				result = genrap.odl.intf.types.server.OracleClientDescriptor.createTnsname(descriptor.asTnsname());
			}
			else
			{
				if (descriptor.isDetailed())
				{
					OracleClientDetailedDescriptor dec = descriptor.asDetailed();
					result = genrap.odl.intf.types.server.OracleClientDescriptor.mkDetailed(dec.getAddress(), dec.getDatabase());
				}
				else
				{
					throw Err.errM(descriptor);
				}
			}
			return result;
		}

		private static Server convertServer(XMLFile file)
		{
			// Both the XML and the XSD files are passed as absolute URIs.
			return Server.mkXml(file.getXml().getAbsUri(), file.getXsd().getAbsUri());
		}

		private static Server convertLotusServer(LotusDatabaseServer lotus)
		{
			return Server.mkLotus(lotus.getDbFileName(), lotus.getServerName());
		}

		/// <summary>
		/// A trusted login passes true with an empty user and password. A user/password login
		/// passes false, the user, and the password, or an empty string if the password is null.
		/// Any other login kind throws.
		/// </summary>
		private static Server convertServer(genrap.ufn.intf.types.DatabaseServer server)
		{
			SQLLogin login = server.getLogin();
			Server result;
			if (login.isTrusted())
			{
				result = Server.mkServer(server.getAddress(), server.getDatabase(), true, "", "", convert(server.getCommands()));
			}
			else
			{
				if (login.isUserpwd())
				{
					SQLUserpwdLogin userPwd = login.asUserpwd();
					string passwd = userPwd.tryGetPassword();
					if (passwd == null)
					{
						passwd = "";
					}
					result = Server.mkServer(server.getAddress(), server.getDatabase(), false, userPwd.getUser(), passwd, convert(server.getCommands()));
				}
				else
				{
					throw Err.errM(login);
				}
			}
			return result;
		}

		/// <summary>
		/// Applies the same null-password rule as the Oracle conversion.
		/// </summary>
		private static Server convertDB2Server(genrap.ufn.intf.types.DB2DatabaseServer server)
		{
			string passwd = server.tryGetPassword();
			if (passwd == null)
			{
				passwd = "";
			}
			return Server.mkDb2(server.getAddress(), server.getDatabase(), server.getUser(), passwd, convert(server.getCommands()));
		}

		#endregion
	}
}
