/*
 * Converts a configuration read from the file format (the genrap.fileformat.types.config types)
 * into the application's genrap.config objects. The public map walks the file configuration one
 * part at a time and hands each part to a private overload picked by its parameter type; those
 * overloads call each other down to single fields. Each union value is checked against its known
 * variants in turn. The last branch throws the error built by ocean.common.Err.errM when the value
 * matches no known variant and is not marked unknown. The unknown variant is handled in one of two
 * ways: map overloads return a fixed default, and tryMap overloads return null so the caller can
 * drop the entry. Sections that may be absent (tryGet* values) fall back to empty or default
 * values, so older files still map to a complete configuration.
 */
using System;
using System.Runtime.CompilerServices;

namespace genrap.fileformat.mapper.helpers
{
    public class MapperConfigFromFF
    {
        /// <summary>
        /// Builds the whole application configuration in a single Configuration.create call,
        /// passing the parts in the order that factory takes them. getLang is passed through
        /// unchanged. The values from tryGetNewExportPaths and tryGetCondSelFlags may be null, so
        /// the overloads that take them check for null.
        /// </summary>
        public static genrap.config.Configuration map(genrap.fileformat.types.config.Configuration c)
        {
            genrap.config.Configuration conf = genrap.config.Configuration.create(
                map(c.tryGetNewExportPaths()),
                map(c.getGrsHistory()),
                map(c.getUfsHistory()),
                map(c.getServerHistory()),
                map(c.getVisualFlags()),
                map(c.getToolbarFlags()),
                map(c.tryGetCondSelFlags()),
                c.getLang(),
                map(c.getUfsCompConfig()),
                map(c.getMode()),
                map(c.getColors()),
                map(c.getWizards()),
                map(c.getDataLimit()),
                map(c.getUfsFilterConfig())
                );
            return conf;
        }

        /// <summary>
        /// Maps the size and split settings of the expression wizard and the prompting dialog. The
        /// numbers are copied as they are, with no range checks.
        /// </summary>
        private static genrap.config.WizardsConfig map(genrap.fileformat.types.config.WizardsConfig wizards)
        {
            genrap.config.WizardsConfig c = genrap.config.WizardsConfig.create(
                map(wizards.getExpressionWizard()),
                map(wizards.getPromptingDialog())
                );

            return c;
        }

        private static genrap.config.PromptingDialogConfig map(genrap.fileformat.types.config.PromptingDialogConfig promptingDialog)
        {
            return genrap.config.PromptingDialogConfig.create(
                promptingDialog.getWidth(),
                promptingDialog.getHeight()
                );
        }

        private static genrap.config.ExpressionWizardConfig map(genrap.fileformat.types.config.ExpressionWizardConfig e)
        {
            return genrap.config.ExpressionWizardConfig.create(
                e.getWidth(),
                e.getHeight(),
                e.getVsplit(),
                e.getHsplit()
                );
        }

        /// <summary>
        /// A file without the conditional-selection section gives CondSelFlags with showConditions
        /// set to false rather than a null value.
        /// </summary>
        private static genrap.config.CondSelFlags map(genrap.fileformat.types.config.CondSelFlags cfOrNull)
        {
            if (cfOrNull == null)
            {
                return genrap.config.CondSelFlags.create(false);
            }
            else
            {
                return genrap.config.CondSelFlags.create(cfOrNull.getShowConditions());
            }
        }

        /// <summary>
        /// Rebuilds the toolbar flags. The first flag passed on comes from getRepository, not from
        /// the table value, and the border flag may merge in the table value when the file has one.
        /// </summary>
        private static genrap.config.ToolbarFlags map(genrap.fileformat.types.config.ToolbarFlags tf)
        {
            // tryGetTable gives a boxed Boolean that is null when the file has no table flag; it
            // is read here only to work out the border flag.
            java.lang.Boolean wasTable = tf.tryGetTable();
            bool table = tf.getRepository();
            bool standard = tf.getStandard();
            bool format = tf.getFormat();
            bool border;
            // When a table flag is present, border becomes the logical OR of table and border. For
            // example, table=true and border=false gives border=true, and only table=false with
            // border=false gives false.
            if (wasTable != null)
            {
                if ((wasTable.booleanValue() == false) && (tf.getBorder() == false))
                {
                    border = false;
                }
                else
                {
                    border = true;
                }
            }
            else
            {
                // With no table flag in the file, the border flag is taken as stored.
                border = tf.getBorder();
            }

            return genrap.config.ToolbarFlags.create(
                table,
                standard,
                format,
                border,
                tf.getCharts(),
                tf.getExpr(),
                tf.getView(),
                tf.getOddl(),
                tf.getAdvancedFormat(),
                tf.getDataAdvanceAction(),
                tf.getPage(),
                tf.getDataToolbar(),
                tf.getRepositoryToolbox(),
                tf.getUfsMain(),
                tf.getUfsFilter(),
                tf.getLinks(),
                tf.getCondSel()
                );
        }
        
        private static genrap.config.VisualFlags map(genrap.fileformat.types.config.VisualFlags vf)
        {
            // The print-preview zoom is optional. When it is missing, the two-argument map falls
            // back to this same main zoom value from the file, so both settings then match unless
            // that value is an unknown variant.
            return genrap.config.VisualFlags.create(
                vf.getShowSpecialSigns(),
                vf.getShowTableLines(),
                vf.getShowAllVariables(),
                vf.getShowFormulas(),
                map(vf.getZoom()),
                vf.getShowToolbox(),
                map(vf.tryGetPrintPreviewZoom(), vf.getZoom())
                );
        }

        private static genrap.config.XMLFile map(genrap.fileformat.types.config.XMLFile f)
        {
            return genrap.config.XMLFile.create(
                f.getUri(),
                f.getXsd()
                );
        }

        private static genrap.config.OracleJdbcThinDatabaseServerDescriptor map(genrap.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor d)
        {
            return genrap.config.OracleJdbcThinDatabaseServerDescriptor.create(
                d.getAddress(),
                d.getDatabase()
            );
        }
        /// <summary>
        /// Returns null when the descriptor, or the Oracle client descriptor inside it, is an
        /// unknown variant. The caller then drops the whole Oracle server.
        /// </summary>
        private static genrap.config.OracleDatabaseServerDescriptor tryMap(genrap.fileformat.types.config.OracleDatabaseServerDescriptor d)
        {
            if (d.isJdbcThin())
            {
                return genrap.config.OracleDatabaseServerDescriptor.createJdbcThin(map(d.asJdbcThin()));
            }
            else if (d.isOracleClient())
            {
                // An Oracle client descriptor of unknown kind comes back as null. Control then
                // skips the return below and reaches the null return at the end of the method.
                genrap.config.OracleClientDescriptor od = tryMap(d.asOracleClient());
                if (od != null)
                {
                    return genrap.config.OracleDatabaseServerDescriptor.createOracleClient(od);
                }
            }
            else if (!d.isUnknownVariant())
            {
                // Reached only when the descriptor is neither JDBC thin, Oracle client nor
                // unknown.
                throw ocean.common.Err.errM(d);
            }

            return null;
        }

        private static genrap.config.LotusDatabaseServer map(genrap.fileformat.types.config.LotusDatabaseServer s)
        {
            return genrap.config.LotusDatabaseServer.create(
                s.getDbFileName(),
                s.getServerName()
            );
        }
        /// <summary>
        /// Maps the TNS-name and detailed address/database forms of an Oracle client descriptor.
        /// Unknown variants give null and anything else throws.
        /// </summary>
        private static genrap.config.OracleClientDescriptor tryMap(genrap.fileformat.types.config.OracleClientDescriptor descriptor)
        {
            if (descriptor.isTnsname())
            {
                return genrap.config.OracleClientDescriptor.createTnsname(descriptor.asTnsname());
            }
            else if (descriptor.isDetailed())
            {
                genrap.fileformat.types.config.OracleClientDetailedDescriptor d = descriptor.asDetailed();
                return genrap.config.OracleClientDescriptor.mkDetailed(d.getAddress(), d.getDatabase());
            }
            else if (descriptor.isUnknownVariant())
            {
                return null;
            }
            else
            {
                throw ocean.common.Err.errM(descriptor);
            }
        }
        /// <summary>
        /// Returns null when the descriptor cannot be mapped. The Oracle server's SQL commands are
        /// always set to SQLCommands.EMPTY and never read from the file.
        /// </summary>
        private static genrap.config.OracleDatabaseServer tryMap(genrap.fileformat.types.config.OracleDatabaseServer s)
        {
            genrap.config.OracleDatabaseServerDescriptor descriptor = tryMap(s.getDescriptor());
            if (descriptor != null)
            {
                return genrap.config.OracleDatabaseServer.create(
                    descriptor,
                    s.getUser(),
                    genrap.config.SQLCommands.EMPTY
                );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Picks the login kind from the optional trusted flag. When the flag is set, the user name
        /// in the file is ignored; otherwise a user login is built from getUser.
        /// </summary>
        private static genrap.config.DatabaseServer map(genrap.fileformat.types.config.DatabaseServer ds)
        {
            java.lang.Boolean wasTrusted = ds.tryGetTrusted();
            // An absent trusted flag counts as false, so files without it always map to a user
            // login.
            wasTrusted = wasTrusted != null ? wasTrusted : java.lang.Boolean.FALSE;
            if (wasTrusted.booleanValue())
            {
                return genrap.config.DatabaseServer.create(
                    ds.getAddress(),
                    ds.getDatabase(),
                    genrap.config.SQLLogin.createTrusted(),
                    genrap.config.SQLCommands.EMPTY
                    );
            }
            else
            {
                return genrap.config.DatabaseServer.create(
                    ds.getAddress(),
                    ds.getDatabase(),
                    genrap.config.SQLLogin.createUser(ds.getUser()),
                    genrap.config.SQLCommands.EMPTY
                    );
            }
        }

        /// <summary>
        /// Maps the chosen data source for the connection. Both deprecated SQL variants are turned
        /// into a plain server option. Deprecated .NET and Oracle entries that cannot be mapped,
        /// and any unknown variant, fall through to the None option at the end instead of throwing.
        /// </summary>
        private static genrap.config.DatabaseServerOption map(genrap.fileformat.types.config.DatabaseServerOption d)
        {
            if (d.isNone())
            {
                return genrap.config.DatabaseServerOption.createNone();
            }
            else if (d.isServer())
            {
                return genrap.config.DatabaseServerOption.createServer(
                    map(d.asServer()));
            }
            else if (d.isDeprecatedSqlJava())
            {
                // The deprecated Java variant maps to the same DatabaseServer type as the current
                // server variant, always with a user login.
                return genrap.config.DatabaseServerOption.createServer(
                    map(d.asDeprecatedSqlJava()));
            }
            else if (d.isDeprecatedSqlDotnet())
            {
                // This variant becomes null when its login is an unknown variant. In that case the
                // code goes on to the None return below.
                genrap.config.DatabaseServer dsOrNull
                    = tryMap(d.asDeprecatedSqlDotnet());
                if (dsOrNull != null)
                {
                    return genrap.config.DatabaseServerOption.createServer(dsOrNull);
                }
            }
            else if (d.isDb2())
            {
                return genrap.config.DatabaseServerOption.createDb2(
                    map(d.asDb2()));
            }
            else if (d.isXml())
            {
                return genrap.config.DatabaseServerOption.createXml(
                    map(d.asXml()));
            }
            else if (d.isOracle())
            {
                genrap.config.OracleDatabaseServer sOrNull = tryMap(d.asOracle());
                if (sOrNull != null)
                {
                    return genrap.config.DatabaseServerOption.createOracle(sOrNull);
                }
            }
            else if (d.isMulti())
            {
                return genrap.config.DatabaseServerOption.createMulti(
                    map(d.asMulti())
                    );
            }
            else if (d.isLotus())
            {
                return genrap.config.DatabaseServerOption.createLotus(map(d.asLotus()));
            }
            else if (!d.isUnknownVariant())
            {
                // Only a value that is neither a known variant nor marked unknown gets here.
                throw ocean.common.Err.errM(d);
            }
            // Shared fallback for unknown variants and for deprecated .NET or Oracle entries whose
            // inner mapping returned null.
            return genrap.config.DatabaseServerOption.createNone();
        }

        private static genrap.config.DB2DatabaseServer map(genrap.fileformat.types.config.DB2DatabaseServer server)
        {
            return genrap.config.DB2DatabaseServer.create(
                server.getAddress(),
                server.getDatabase(),
                server.getUser(),
                genrap.config.SQLCommands.EMPTY
                );
        }

        /// <summary>
        /// The deprecated Java SQL server always becomes a user login and has no trusted option,
        /// unlike the current DatabaseServer mapping.
        /// </summary>
        private static genrap.config.DatabaseServer map(genrap.fileformat.types.config.SQLJavaDatabaseServer server)
        {
            return genrap.config.DatabaseServer.create(
                server.getAddress(),
                server.getDatabase(),
                genrap.config.SQLLogin.createUser(server.getUser()),
                genrap.config.SQLCommands.EMPTY
                );
        }

        /// <summary>
        /// Maps the login of a deprecated .NET SQL server. A trusted login ignores the user, a user
        /// login takes asUser, and an unknown login returns null so the caller falls back to no
        /// server.
        /// </summary>
        private static genrap.config.DatabaseServer tryMap(genrap.fileformat.types.config.SQLDotnetDatabaseServer server)
        {
            string address = server.getAddress();
            string database = server.getDatabase();
            genrap.fileformat.types.config.SQLDotnetLogin login = server.getLogin();
            if (login.isTrusted())
            {
                return genrap.config.DatabaseServer.create(
                    address, database, genrap.config.SQLLogin.createTrusted(), genrap.config.SQLCommands.EMPTY);
            }
            else if (login.isUser())
            {
                return genrap.config.DatabaseServer.create(
                    address, database,
                    genrap.config.SQLLogin.createUser(login.asUser()),
                    genrap.config.SQLCommands.EMPTY);
            }
            else if (login.isUnknownVariant())
            {
                return null;
            }
            else
            {
                throw ocean.common.Err.errM(login);
            }
        }

        /// <summary>
        /// Builds the data source collection by keeping, in file order, every source that tryMap
        /// can convert. Sources whose body or driver kind is an unknown variant are left out
        /// without error.
        /// </summary>
        private static genrap.config.DataSources map(genrap.fileformat.types.config.DataSources sources)
        {
            genrap.config.DataSources resultSources
                = genrap.config.DataSources.EMPTY;
            foreach (genrap.fileformat.types.config.DataSource source in sources.getAll())
            {
                ocean.common.Err.errN(source);

                // A null result here means the source has an unknown body or driver kind, so it is
                // skipped.
                genrap.config.DataSource mappedSource = tryMap(source);
                if (mappedSource != null)
                {
                    // The collection that put returns replaces resultSources, so the loop starts
                    // from EMPTY and builds on each returned value.
                    resultSources = resultSources.put(mappedSource);
                }
            }
            return resultSources;
        }

        /// <summary>
        /// Keeps the source name only when its body can be mapped. Otherwise the whole source is
        /// dropped.
        /// </summary>
        private static genrap.config.DataSource tryMap(genrap.fileformat.types.config.DataSource dataSource)
        {
            genrap.config.DataSourceBody srcbody = tryMap(dataSource.getBody());
            if (srcbody != null)
            {
                return genrap.config.DataSource.create(
                    dataSource.getName(), srcbody);
            }
            return null;
        }
            
        /// <summary>
        /// ODBC is the only body variant that is mapped. An unknown body, or an ODBC body with an
        /// unknown driver kind, gives null. Any other body throws.
        /// </summary>
        private static genrap.config.DataSourceBody tryMap(genrap.fileformat.types.config.DataSourceBody body)
        {
            if (body.isOdbc())
            {
                genrap.config.ODBCDriverInfo info = tryMap(body.asOdbc());
                if (info != null)
                {
                    return genrap.config.DataSourceBody.createOdbc(info);
                }
            }
            else if (!body.isUnknownVariant())
            {
                throw ocean.common.Err.errM(body);
            }

            return null;
        }

        /// <summary>
        /// The driver kind decides whether the entry is kept. The parameters are mapped only after
        /// the kind is known to be valid.
        /// </summary>
        private static genrap.config.ODBCDriverInfo tryMap(genrap.fileformat.types.config.ODBCDriverInfo info)
        {
            genrap.config.ODBCDriverKind kind = tryMap(info.getKind());
            if (kind != null)
            {
                return genrap.config.ODBCDriverInfo.create(info.getName(), map(info.getParameters()), kind);
            }
            return null;
        }

        /// <summary>
        /// Maps the three known driver kinds. An unknown kind gives null, which removes the
        /// enclosing data source.
        /// </summary>
        private static genrap.config.ODBCDriverKind tryMap(genrap.fileformat.types.config.ODBCDriverKind kind)
        {
            if (kind.isDsn())
            {
                return genrap.config.ODBCDriverKind.createDsn();
            }
            else if (kind.isDriver())
            {
                return genrap.config.ODBCDriverKind.createDriver();
            }
            else if (kind.isFileDsn())
            {
                return genrap.config.ODBCDriverKind.createFileDsn();
            }
            else if (kind.isUnknownVariant())
            {
                return null;
            }
            else
            {
                throw ocean.common.Err.errM(kind);
            }
        }

        /// <summary>
        /// Copies every key/value parameter in file order. The code uses the collection that put
        /// returns, and no parameter is dropped.
        /// </summary>
        private static genrap.config.ODBCParameters map(genrap.fileformat.types.config.ODBCParameters parameters)
        {
            genrap.config.ODBCParameters newParams = genrap.config.ODBCParameters.EMPTY;
            foreach (genrap.fileformat.types.config.ODBCParameter parameter in parameters.getAll())
            {
                ocean.common.Err.errN(parameter);
                newParams = newParams.put(map(parameter));
            }
            return newParams;
        }

        private static genrap.config.ODBCParameter map(genrap.fileformat.types.config.ODBCParameter parameter)
        {
            return genrap.config.ODBCParameter.create(parameter.getKey(), parameter.getValue());
        }

        /// <summary>
        /// Maps the online, offline and no-data-source states. An unknown state gives null, which
        /// removes that entry from the server history.
        /// </summary>
        private static genrap.config.ServerState tryMap(genrap.fileformat.types.config.ServerState s)
        {
            if (s.isOnline())
            {
                return genrap.config.ServerState.createOnline();
            }
            else if (s.isOffline())
            {
                return genrap.config.ServerState.createOffline();
            }
            else if (s.isNoDataSource())
            {
                return genrap.config.ServerState.createNoDataSource();
            }
            else if (s.isUnknownVariant())
            {
                return null;
            }
            else
            {
                throw ocean.common.Err.errM(s);
            }
        }

        /// <summary>
        /// The state is checked first, so the server is mapped only for entries that will be kept.
        /// </summary>
        private static genrap.config.ServerWithState tryMap(genrap.fileformat.types.config.ServerWithState s)
        {
            genrap.config.ServerState state = tryMap(s.getState());

            if (state != null)
            {
                return genrap.config.ServerWithState.create(
                    map(s.getServer()), state);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Walks the history by index so order is preserved. The result can be shorter than the
        /// input when entries have unknown states. For example, three entries with the second one
        /// unknown give a two-entry history.
        /// </summary>
        private static genrap.config.ServerHistory map(genrap.fileformat.types.config.ServerHistory s)
        {
            genrap.config.ServerHistory history = genrap.config.ServerHistory.EMPTY;
            for (int i = 0; i < s.size(); i++)
            {
                genrap.config.ServerWithState sws = tryMap(s.get(i));
                if (sws != null)
                {
                    history = history.add(sws);
                }
            }
            return history;
        }

        /// <summary>
        /// An unknown data-limit variant falls back to fetching all rows. Any value that matches no
        /// known variant throws.
        /// </summary>
        private static genrap.config.DataLimit map(genrap.fileformat.types.config.DataLimit d)
        {
            if (d.isFetchAll())
            {
                return genrap.config.DataLimit.createFetchAll();
            }
            else if (d.isRowLimit())
            {
                return genrap.config.DataLimit.createRowLimit(d.asRowLimit());
            }
            else if (d.isUnknownVariant())
            {
                return genrap.config.DataLimit.createFetchAll();
            }
            throw ocean.common.Err.errM(d);
        }

        /// <summary>
        /// Copies every path in order; no entries are filtered out.
        /// </summary>
        private static genrap.config.FSPathHistory map(genrap.fileformat.types.config.FSPathHistory s)
        {
            genrap.config.FSPathHistory history = genrap.config.FSPathHistory.EMPTY;
            for (int i = 0; i < s.size(); i++)
            {
                history = history.add(map(s.get(i))); 
            }
            return history;
        }

        private static genrap.config.FSPath map(genrap.fileformat.types.config.FSPath s)
        {
            return genrap.config.FSPath.create(s.getPath());
        }

        /// <summary>
        /// Each recent report entry keeps its optional file name and its own data limit, mapped
        /// with the same fallbacks as the top-level data limit.
        /// </summary>
        private static genrap.config.GrsWithLimit map(genrap.fileformat.types.config.GrsWithLimit s)
        {
            genrap.config.GrsWithLimit ret = genrap.config.GrsWithLimit.create(
                map(s.getFileName()), map(s.getDataLimit()));
            return ret;
        }

        private static genrap.config.GrsHistory map(genrap.fileformat.types.config.GrsHistory s)
        {
            genrap.config.GrsHistory history = genrap.config.GrsHistory.EMPTY;
            for (int i = 0; i < s.size(); i++)
            {
                history = history.add(map(s.get(i))); 
            }
            return history;
        }

        /// <summary>
        /// A file without the new export-paths section gets empty histories for both export and
        /// image paths.
        /// </summary>
        private static genrap.config.ExportPaths map(genrap.fileformat.types.config.NewExportPaths pathsOrNull)
        {
            if (pathsOrNull == null)
            {
                return genrap.config.ExportPaths.create(
                    genrap.config.FSPathHistory.EMPTY,
                    genrap.config.FSPathHistory.EMPTY
                    );
            }
            else
            {
                return genrap.config.ExportPaths.create(
                    map(pathsOrNull.getExportPathHistory()),
                    map(pathsOrNull.getImagesPathHistory())
                    );
            }
        }

        /// <summary>
        /// An unknown path option is treated as having no path, the same as None.
        /// </summary>
        private static genrap.config.FSPathOption map(genrap.fileformat.types.config.FSPathOption s)
        {
            if (s.isNone())
            {
                return genrap.config.FSPathOption.createNone();
            }
            else if (s.isPath())
            {
                return genrap.config.FSPathOption.createPath(map(s.asPath()));
            }
            else if (s.isUnknownVariant())
            {
                return genrap.config.FSPathOption.createNone();
            }
            else
            {
                throw ocean.common.Err.errM(s);
            }
        }

        /// <summary>
        /// An unknown mode falls back to read-only, not read-write.
        /// </summary>
        private static genrap.config.ConfigMode map(genrap.fileformat.types.config.ConfigMode s)
        {
            if (s.isReadOnly())
            {
                return genrap.config.ConfigMode.createReadOnly();
            }
            else if (s.isReadWrite())
            {
                return genrap.config.ConfigMode.createReadWrite();
            }
            else if (s.isUnknownVariant())
            {
                return genrap.config.ConfigMode.createReadOnly();
            }
            else
            {
                throw ocean.common.Err.errM(s);
            }
        }

        /// <summary>
        /// Default for an unknown main zoom variant: Normal with the value 70.
        /// </summary>
        private static readonly genrap.config.Zoom
            DEFAULT_ZOOM = genrap.config.Zoom.createNormal(70);

        /// <summary>
        /// Maps the main zoom. Normal keeps its stored value, the page-width and all-page variants
        /// have no value, and an unknown variant gives DEFAULT_ZOOM.
        /// </summary>
        private static genrap.config.Zoom map(genrap.fileformat.types.config.Zoom z)
        {
            if (z.isNormal())
            {
                return genrap.config.Zoom.createNormal(
                    z.asNormal());
            }
            else if (z.isPageWidth())
            {
                return genrap.config.Zoom.createPageWidth();
            }
            else if (z.isAllPage())
            {
                return genrap.config.Zoom.createAllPage();
            }
            else if (z.isUnknownVariant())
            {
                return DEFAULT_ZOOM;
            }
            else
            {
                throw ocean.common.Err.errM(z);
            }
        }

        /// <summary>
        /// Default for an unknown print-preview zoom variant. It differs from DEFAULT_ZOOM.
        /// </summary>
        private static readonly genrap.config.Zoom DEFAULT_PRINT_PREVIEW_ZOOM
            = genrap.config.Zoom.createAllPage();

        /// <summary>
        /// Maps the print-preview zoom, using zDef when zOrNull is null. If the value used is an
        /// unknown variant, the result is all-page even when the value came from the main zoom. For
        /// example, a missing preview zoom with an unknown main zoom gives all-page here and
        /// Normal(70) for the main zoom.
        /// </summary>
        private static genrap.config.Zoom map(genrap.fileformat.types.config.Zoom zOrNull,
            genrap.fileformat.types.config.Zoom zDef)
        {
            genrap.fileformat.types.config.Zoom z =
                (zOrNull == null) ? zDef : zOrNull;
            if (z.isNormal())
            {
                return genrap.config.Zoom.createNormal(
                    z.asNormal());
            }
            else if (z.isPageWidth())
            {
                return genrap.config.Zoom.createPageWidth();
            }
            else if (z.isAllPage())
            {
                return genrap.config.Zoom.createAllPage();
            }
            else if (z.isUnknownVariant())
            {
                return DEFAULT_PRINT_PREVIEW_ZOOM;
            }
            else
            {
                throw ocean.common.Err.errM(z);
            }
        }

        /// <summary>
        /// Copies the user mode unchanged and maps the nested working-mode options.
        /// </summary>
        private static genrap.config.UFSCompConfig map(genrap.fileformat.types.config.UFSCompConfig c)
        {
            genrap.config.UFSCompConfig r = genrap.config.UFSCompConfig.create(
                c.getUserMode(),
                map(c.getLorveNors())
                );
            return r;
        }

        /// <summary>
        /// Copies the case-sensitivity and prefix-mode flags and the four group filters unchanged.
        /// It maps the search-name choice with an unknown variant defaulting to searching both UFN
        /// and schema names.
        /// </summary>
        private static genrap.config.UFSFilterConfig map(genrap.fileformat.types.config.UFSFilterConfig filterOpts)
        {
            genrap.fileformat.types.config.UFSGroupsToFilter groups = filterOpts.getGroups();
            genrap.config.UFSGroupsToFilter configGroups =
                genrap.config.UFSGroupsToFilter.create(
                        groups.getFilterEnts(),
                        groups.getFilterAttrs(),
                        groups.getFilterRels(),
                        groups.getFilterFuncs()
                );

            genrap.fileformat.types.config.SearchNames searchNames =
                filterOpts.getSearchNames();
            genrap.config.SearchNames configSearchNames;
            if (searchNames.isUfnAndSchema())
            {
                configSearchNames = genrap.config.SearchNames.createUfnAndSchema();
            }
            else if(searchNames.isUfnOnly())
            {
                configSearchNames = genrap.config.SearchNames.createUfnOnly();
            }
            else if (searchNames.isSchemaOnly())
            {
                configSearchNames = genrap.config.SearchNames.createSchemaOnly();
            }
            else if (searchNames.isUnknownVariant())
            {
                configSearchNames = genrap.config.SearchNames.createUfnAndSchema();
            }
            else
            {
                throw ocean.common.Err.errM(searchNames);
            }

            return genrap.config.UFSFilterConfig.create(
                filterOpts.getCaseSensitive(),
                configGroups,
                configSearchNames,
                filterOpts.getPrefixMode()
            );
        }

        /// <summary>
        /// The properties options are always created as None. Nothing is read from the file for
        /// them.
        /// </summary>
        private static genrap.config.UFSLorveNorions map(genrap.fileformat.types.config.UFSLorveNorions c)
        {
            genrap.config.UFSLorveNorions m = genrap.config.UFSLorveNorions.create(
                map(c.getUfsWorkingMode()),
                genrap.config.PropertiesOptions.createNone()
                );
            return m;
        }
        
        /// <summary>
        /// Maps the five known working modes. Only the custom mode carries nested options, and an
        /// unknown mode falls back to full edit.
        /// </summary>
        private static genrap.config.UFSWorkingMode map(genrap.fileformat.types.config.UFSWorkingMode c)
        {
            if (c.isFullEdit())
            {
                return genrap.config.UFSWorkingMode.createFullEdit();
            }
            else if (c.isWithReady())
            {
                return genrap.config.UFSWorkingMode.createWithReady();
            }
            else if (c.isReadOnly())
            {
                return genrap.config.UFSWorkingMode.createReadOnly();
            }
            else if (c.isOnlyUFN())
            {
                return genrap.config.UFSWorkingMode.createOnlyUFN();
            }
            else if (c.isCustom())
            {
                return genrap.config.UFSWorkingMode.createCustom(
                    map(c.asCustom()));
            }
            else if (c.isUnknownVariant())
            {
                return genrap.config.UFSWorkingMode.createFullEdit();
            }
            else
            {
                throw ocean.common.Err.errM(c);
            }
        }

        /// <summary>
        /// Passes the boolean options through unchanged. Only the add-names, show-names,
        /// parameter-display and user-defined-relation parts are nested objects and need their own
        /// mapping.
        /// </summary>
        private static genrap.config.CustomOptions map(genrap.fileformat.types.config.CustomOptions c)
        {
            genrap.config.CustomOptions m = genrap.config.CustomOptions.create(
                c.getDifferentIconsForUFNames(),
                map(c.getAddUFNames()),
                c.getIsTreeEditable(),
                c.getCanEditUFNames(),
                c.getUseDefaultExprFormat(),
                map(c.getShowUFNames()),
                c.getShowFun(),
                c.getShowStack(),
                map(c.getShowParams()),
                map(c.getShowUserDefRel()),
                c.getShowUFExpr(),
                c.getShowTypes(),
                c.getConfirmRemove(),
                c.getShowFuncHierarchy()
                );
            return m;
        }

        /// <summary>
        /// An unknown choice falls back to adding names automatically.
        /// </summary>
        private static genrap.config.AddUFNames map(genrap.fileformat.types.config.AddUFNames c)
        {
            if (c.isAsk())
            {
                return genrap.config.AddUFNames.createAsk();
            }
            else if (c.isAuto())
            {
                return genrap.config.AddUFNames.createAuto();
            }
            else if (c.isNever())
            {
                return genrap.config.AddUFNames.createNever();
            }
            else if (c.isUnknownVariant())
            {
                return genrap.config.AddUFNames.createAuto();
            }
            else
            {
                throw ocean.common.Err.errM(c);
            }
        }

        private static genrap.config.ShowUFNames map(genrap.fileformat.types.config.ShowUFNames c)
        {
            genrap.config.ShowUFNames m = genrap.config.ShowUFNames.create(
                c.getShowUFName(),
                map(c.getSeparateUFN()),
                c.getSeparateOther(),
                c.getUfnFirst(),
                c.getValidOnly(),
                c.getShowOther()
                );
            return m;
        }

        /// <summary>
        /// An unknown separate-UFN choice falls back to Yes.
        /// </summary>
        private static genrap.config.SeparateUFN map(genrap.fileformat.types.config.SeparateUFN c)
        {
            if (c.isYes())
            {
                return genrap.config.SeparateUFN.createYes();
            }
            else if (c.isNo())
            {
                return genrap.config.SeparateUFN.createNo();
            }
            else if (c.isBoth())
            {
                return genrap.config.SeparateUFN.createBoth();
            }
            else if (c.isUnknownVariant())
            {
                return genrap.config.SeparateUFN.createYes();
            }
            else
            {
                throw ocean.common.Err.errM(c);
            }
        }

        /// <summary>
        /// An unknown parameter display falls back to None.
        /// </summary>
        private static genrap.config.ShowParams map(genrap.fileformat.types.config.ShowParams c)
        {
            if (c.isNone())
            {
                return genrap.config.ShowParams.createNone();
            }
            else if (c.isFolder())
            {
                return genrap.config.ShowParams.createFolder();
            }
            else if (c.isUnknownVariant())
            {
                return genrap.config.ShowParams.createNone();
            }
            else
            {
                throw ocean.common.Err.errM(c);
            }
        }

        private static genrap.config.ShowUserDefRel map(genrap.fileformat.types.config.ShowUserDefRel c)
        {
            genrap.config.ShowUserDefRel m = genrap.config.ShowUserDefRel.create(
                c.getShowSeparateFolder(),
                c.getShowInEntity()
                );
            return m;
        }

        /// <summary>
        /// Copies the three color components as they are, with no range check.
        /// </summary>
        private static genrap.config.RGBColor map(genrap.fileformat.types.config.RGBColor c)
        {
            genrap.config.RGBColor m = genrap.config.RGBColor.create(
                c.getR(),
                c.getG(),
                c.getB()
                );
            return m;
        }

        /// <summary>
        /// Copies every color in index order, so the color list keeps its positions and length.
        /// </summary>
        private static genrap.config.RGBColors map(genrap.fileformat.types.config.RGBColors c)
        {
            genrap.config.RGBColors m = genrap.config.RGBColors.EMPTY;

            for (int i = 0; i < c.size(); i++)
            {
                m = m.add(map(c.get(i))); 
            }
            return m;
        }
    }
}
