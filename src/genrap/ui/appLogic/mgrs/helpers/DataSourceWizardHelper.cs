/*
 * Turns a configured data source option into a one-line localized description for the data source
 * wizard, and tells whether two options are of the same kind. The public prettyPrint checks which
 * variant the option holds and hands the unwrapped value to a private overload. That overload
 * joins dictionary labels and values with the EQ, CM and CL separators. Long file paths are
 * shortened by preparePath before they are shown. sameServer compares only the variant kind, and
 * for Oracle it also compares the kind of connection descriptor.
 */
using System;
using C = com.ms.vjsharp.lang.VerifierFix;
using R= java.lang.RuntimeException;
using Arr = com.ms.vjsharp.lang.ArrayStable;

namespace genrap.ui.appLogic.mgrs.helpers
{
	/// <remarks> Funkcje pomocnicze dla wizarda DataSourceWizard. </remarks>
	public class DataSourceWizardHelper
	{
		// rozpoznaj typ DataSource i wygeneruj jego opis
		public static string prettyPrint(genrap.config.DatabaseServerOption dso, bool printDSName, genrap.ui.lang.Dictionary dictionary)
		{
			string str;
			// A None option yields an empty string. For Server and Db2 the display name is looked
			// up here and passed in, while the other overloads look up their own name label. Multi
			// always prints the history label, whatever printDSName says. An option of no known
			// kind ends in the exception built by Err.errM.
			if (dso.isNone())
				str = "";
			else if (dso.isServer())
				str = prettyPrint(dso.asServer(), printDSName, dictionary, C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserMssql()).get()));
			else if (dso.isXml())
				str = prettyPrint(dso.asXml(), printDSName, dictionary);
			else if (dso.isLotus())
				str = prettyPrint(dso.asLotus(), printDSName, dictionary);
			else if (dso.isOracle())
				str = prettyPrint(dso.asOracle(), printDSName, dictionary);
			else if (dso.isDb2())
				str = prettyPrint(dso.asDb2(), printDSName, dictionary, C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserDb2()).get()));
			else if (dso.isMulti())
				str = prettyPrint(dso.asMulti(), dictionary);
			else
				throw ocean.common.Err.errM(dso);
			return str;
		}


		// print informacji o zapisywanym zasobie danych
		private static string prettyPrint(genrap.config.DataSources sources, genrap.ui.lang.Dictionary dictionary)
		{
			// The result is the history label, a colon separator and the source names, so for
			// sources named A and B the label is followed by ": A, B".
			return C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardDatasourcesHistory()).get()) + DataSourceWizardHelper.CL + DataSourceWizardHelper.getList(sources);
		}


		private static string getList(genrap.config.DataSources sources)
		{
			ocean.common.StringBuild sb = new ocean.common.StringBuild();
			genrap.config.DataSource[] srcs = sources.getAll();
			for (int i = 0; i < srcs.Length; ++i)
			{
				genrap.config.DataSource source = srcs[i];
				ocean.common.Err.errN(source);

				sb.append(source.getName());
				// The separator is appended only when another name follows, so names A, B and C
				// give "A, B, C" with no trailing comma, and an empty source list gives an empty
				// string.
				if (i + 1 < srcs.Length) sb.append(DataSourceWizardHelper.CM);
			}
			return sb.dispose();
		}

		private static string prettyPrint(genrap.config.DatabaseServer ds, bool printDSName, genrap.ui.lang.Dictionary dictionary, string dsName)
		{
			// The prefix, address and database parts each end in CM so that the login text
			// appended below follows directly, e.g. "<name>: <address label> = host, <database
			// label> = db, <user label> = joe".
			string str = ( printDSName ? dsName + DataSourceWizardHelper.CL : "" ) + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserAddress()).get()) + DataSourceWizardHelper.EQ + ds.getAddress() + DataSourceWizardHelper.CM + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserDatabase()).get()) + DataSourceWizardHelper.EQ + ds.getDatabase() + DataSourceWizardHelper.CM;
			genrap.config.SQLLogin login = ds.getLogin();
			string str2;
			// A trusted login adds only its label. A user login adds the user label and the value
			// from asUser. Any other login kind throws via Err.errM.
			if (login.isTrusted())
				str2 = str + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserTrustedConn()).get());
			else if (login.isUser())
			{
				login.asUser();
				str2 = str + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserUser()).get()) + DataSourceWizardHelper.EQ + login.asUser();
			}
			else
				throw ocean.common.Err.errM(login);
			return str2;
		}


		private static string prettyPrint(genrap.config.DB2DatabaseServer ds, bool printDSName, genrap.ui.lang.Dictionary dictionary, string dsName)
		{
			// Same layout as the SQL server overload, but the user is read straight from the
			// server, with no login variants to check.
			return ( printDSName ? dsName + DataSourceWizardHelper.CL : "" ) + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserAddress()).get()) + DataSourceWizardHelper.EQ + ds.getAddress() + DataSourceWizardHelper.CM + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserDatabase()).get()) + DataSourceWizardHelper.EQ + ds.getDatabase() + DataSourceWizardHelper.CM + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserUser()).get()) + DataSourceWizardHelper.EQ + ds.getUser();
		}


		private static string prettyPrint(genrap.config.XMLFile f, bool printDSName, genrap.ui.lang.Dictionary dictionary)
		{
			// The name prefix comes from the XML label rather than a passed-in name, and both the
			// URI and the XSD path are shortened to MAX_PATH_SIZE by preparePath.
			return ( printDSName ? C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserXml()).get()) + DataSourceWizardHelper.CL : "" ) + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserUri()).get()) + DataSourceWizardHelper.EQ + DataSourceWizardHelper.preparePath(f.getUri(), MAX_PATH_SIZE) + DataSourceWizardHelper.CM + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserXsd()).get()) + DataSourceWizardHelper.EQ + DataSourceWizardHelper.preparePath(f.getXsd(), MAX_PATH_SIZE);
		}


		private static string prettyPrint(genrap.config.LotusDatabaseServer f, bool printDSName, genrap.ui.lang.Dictionary dictionary)
		{
			// Unlike the other overloads, the name prefix uses a title dictionary key. The
			// database file name and the server name both go through preparePath.
			return ( printDSName ? C.genCastToString(dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getLotusDataSource()).get()) + DataSourceWizardHelper.CL : "" ) + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserLotusFile()).get()) + DataSourceWizardHelper.EQ + DataSourceWizardHelper.preparePath(f.getDbFileName(), MAX_PATH_SIZE) + DataSourceWizardHelper.CM + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserLotusServer()).get()) + DataSourceWizardHelper.EQ + DataSourceWizardHelper.preparePath(f.getServerName(), MAX_PATH_SIZE);
		}


		private static string prettyPrint(genrap.config.OracleDatabaseServer ods, bool printDSName, genrap.ui.lang.Dictionary dictionary)
		{
			genrap.config.OracleDatabaseServerDescriptor ods_desc = ods.getDescriptor();
			string retS = printDSName ? C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserOracle()).get()) + DataSourceWizardHelper.CL : "";
			retS = retS + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserDriver()).get()) + DataSourceWizardHelper.EQ;
			// Every branch ends its part with CM so that the user part added at the end follows
			// it. A thin descriptor prints the native label with address and database. A client
			// descriptor prints the client label followed by either the TNS alias or the address
			// and database. Unknown kinds throw via Err.errM.
			if (ods_desc.isJdbcThin())
			{
				retS = retS + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserNative()).get()) + DataSourceWizardHelper.CM;
				genrap.config.OracleJdbcThinDatabaseServerDescriptor odst_desc = ods_desc.asJdbcThin();
				retS = retS + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserAddress()).get()) + DataSourceWizardHelper.EQ + odst_desc.getAddress() + DataSourceWizardHelper.CM + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserDatabase()).get()) + DataSourceWizardHelper.EQ + odst_desc.getDatabase() + DataSourceWizardHelper.CM;
			}
			else if (ods_desc.isOracleClient())
			{
				retS = retS + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserClient()).get()) + DataSourceWizardHelper.CM;
				genrap.config.OracleClientDescriptor odc_desc = ods_desc.asOracleClient();
				if (odc_desc.isTnsname())
					retS = retS + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserTnsalias()).get()) + DataSourceWizardHelper.EQ + odc_desc.asTnsname() + DataSourceWizardHelper.CM;
				else if (odc_desc.isDetailed())
				{
					genrap.config.OracleClientDetailedDescriptor odcd_desc = odc_desc.asDetailed();
					retS = retS + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserAddress()).get()) + DataSourceWizardHelper.EQ + odcd_desc.getAddress() + DataSourceWizardHelper.CM + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserDatabase()).get()) + DataSourceWizardHelper.EQ + odcd_desc.getDatabase() + DataSourceWizardHelper.CM;
				}
				else
					throw ocean.common.Err.errM(odc_desc);
			}
			else
				throw ocean.common.Err.errM(ods_desc);
			return retS + C.genCastToString(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDataSourceHistBrowserUser()).get()) + DataSourceWizardHelper.EQ + ods.getUser();
		}


		// test, czy serwer jest tego samego typu
		public static bool sameServer(genrap.config.DatabaseServerOption serv1, genrap.config.DatabaseServerOption serv2)
		{
			// Only the kinds of the two options are compared, not addresses, databases or users.
			// For Oracle the descriptor kind must also match, so a thin Oracle setup and a client
			// Oracle setup do not count as the same server.
			bool retB;
			if (serv1.isNone())
				retB = DataSourceWizardHelper.isNone(serv2);
			else if (serv1.isServer())
				retB = serv2.isServer();
			else if (serv1.isDb2())
				retB = serv2.isDb2();
			else if (serv1.isXml())
				retB = serv2.isXml();
			else if (serv1.isLotus())
				retB = serv2.isLotus();
			else if (serv1.isOracle())
			{
				genrap.config.OracleDatabaseServerDescriptor descr1 = serv1.asOracle().getDescriptor();
				if (serv2.isOracle())
					retB = DataSourceWizardHelper.sameServer(descr1, serv2.asOracle().getDescriptor());
				else
					retB = false;
			}
			else if (serv1.isMulti())
				retB = serv2.isMulti();
			else
				throw ocean.common.Err.errM(serv1);
			return retB;
		}


		private static bool sameServer(genrap.config.OracleDatabaseServerDescriptor desc1, genrap.config.OracleDatabaseServerDescriptor desc2)
		{
			bool retB;
			// Used only for Oracle: true when both descriptors are thin or both use the Oracle
			// client.
			if (desc1.isJdbcThin())
				retB = desc2.isJdbcThin();
			else if (desc1.isOracleClient())
				retB = desc2.isOracleClient();
			else
				throw ocean.common.Err.errM(desc1);
			return retB;
		}


		// test, czy serwer jest typu none
		public static bool isNone(genrap.config.DatabaseServerOption serv)
		{
			// Compares by eq against a newly created None option rather than by the option's own
			// isNone test.
			return serv.eq(genrap.config.DatabaseServerOption.createNone());
		}


		private static string preparePath(string str, int maxSize)
		{
			string retS;
			// Paths up to maxSize are kept whole. Longer ones keep dif characters from each end
			// around "{..}". With maxSize 50, dif is 24, so a 60-character path becomes its first
			// 24 and last 24 characters joined by "{..}". A maxSize of 0 or 1 makes dif negative,
			// and the path is returned unchanged.
			if (str.Length <= maxSize)
				retS = str;
			else
			{
				int dif = maxSize / 2 - 1;
				if (dif < 0)
					retS = str;
				else
					retS = str.Substring(0, dif) + "{..}" + str.Substring(str.Length - dif);
			}
			return retS;
		}

		public DataSourceWizardHelper()
		{
		}

		// stałe
		private const int MAX_PATH_SIZE = 50;
		/// <summary>
		/// Separators shared by every description: one between label and value, one between parts,
		/// and one after the name prefix.
		/// </summary>
		private const string EQ = " = ";
		private const string CM = ", ";
		private const string CL = ": ";
	}
}
