/*
 * Converts a genrap.config.Configuration object graph into the fileformat Configuration type by
 * copying it structure by structure. The public map method hands each part of the source to a
 * private map overload, and C# picks the overload from the getter's static return type, so nested
 * parts are converted the same way down to the leaves. Plain records are rebuilt field by field
 * through create factories. Variant types are tested with is* predicates in a fixed order, the
 * first match picks the create* factory, and anything unmatched throws Err.errM. Collections are
 * rebuilt by folding add or put over an EMPTY value, and a few fields are set to fixed values
 * rather than copied from the source.
 */
using genrap.fileformat.types.config;
using ocean.common;

namespace genrap.fileformat.mapper.helpers
{
	using Configuration = genrap.fileformat.types.config.Configuration;
	public class MapperConfigToFF
	{
	    /// <summary>
	    /// Entry point. The arguments are positional, so their order must follow the parameter
	    /// order of Configuration.create. The first argument is always an ExportPaths built from an
	    /// empty FSPathHistory, while the source's real export paths go in the second position as a
	    /// NewExportPaths. The language value is passed through without conversion.
	    /// </summary>
	    public static Configuration map( genrap.config.Configuration c )
	    {
	        var aconfig = Configuration.create( ExportPaths.create( FSPathHistory.EMPTY )
	                                          , map( c.getExportPaths() )
	                                          , map( c.getGrsHistory() )
	                                          , map( c.getUfsHistory() )
	                                          , map( c.getServerHistory() )
	                                          , map( c.getVisualFlags() )
	                                          , map( c.getToolbarFlags() )
	                                          , map( c.getCondSelFlags() ),
	                                            c.getLang(),
	                                            map( c.getUfsCompConfig() )
	                                          , map( c.getMode() )
	                                          , map( c.getColors() )
	                                          , map( c.getWizards() ) 
	                                          , map( c.getDataLimit() )
	                                          , map( c.getUfsFilterConfig()));
	        return aconfig;
	    }
	    	   
	    /// <summary>
	    /// Builds the wizards section from its two dialog size records, each converted by its own
	    /// overload.
	    /// </summary>
	    private static WizardsConfig map(genrap.config.WizardsConfig wizards)
	    {
	        var w = WizardsConfig.create( map( wizards.getExpressionWizard() ),
			                              map( wizards.getPromptingDialog() ));
	        return w;
	    }
	    private static PromptingDialogConfig map(genrap.config.PromptingDialogConfig promptingDialog)
	    {
	        var p = PromptingDialogConfig.create( promptingDialog.getWidth(),
			                                      promptingDialog.getHeight());
	        return p;
	    }
	    /// <summary>
	    /// Copies the four numbers in the order width, height, vsplit, hsplit, which must match the
	    /// order of ExpressionWizardConfig.create.
	    /// </summary>
	    private static ExpressionWizardConfig map(genrap.config.ExpressionWizardConfig e)
	    {
	        var ew = ExpressionWizardConfig.create( e.getWidth(),
			                                        e.getHeight(),
			                                        e.getVsplit(),
			                                        e.getHsplit());
	        return ew;
	    }
	    private static CondSelFlags map(genrap.config.CondSelFlags cf)
	    {
	        return CondSelFlags.create( cf.getShowConditions() );
	    }
	    private static ToolbarFlags map(genrap.config.ToolbarFlags tf)
	    {
	        // The fifth argument, between the table-and-border flag and the charts flag, is null
	        // and not read from the source. All other flags are copied in getter order, so adding
	        // or removing a flag means editing this list in step with ToolbarFlags.create.
	        var aToolbarFlags = ToolbarFlags.create( tf.getRepository(),
	                                                 tf.getStandard(),
	                                                 tf.getFormat(),
	                                                 tf.getTableAndBorder(),
	                                                 null,
	                                                 tf.getCharts(),
	                                                 tf.getExpr(),
	                                                 tf.getView(),
	                                                 tf.getOddl(),
	                                                 tf.getAdvancedFormat(),
	                                                 tf.getDataAdvance(),
	                                                 tf.getPage(),
	                                                 tf.getDataToolbar(),
	                                                 tf.getRepositoryToolbox(),
	                                                 tf.getUfsMain(),
	                                                 tf.getUfsFilter(),
	                                                 tf.getLinks(),
	                                                 tf.getCondSel() );
	        return aToolbarFlags;
	    }
	    private static VisualFlags map(genrap.config.VisualFlags vf)
	    {
	        // The normal zoom and the print preview zoom are both variant values, so each goes
	        // through map(Zoom) and is not copied directly.
	        var visualFlags = VisualFlags.create( vf.getShowSpecialSigns(),
	                                              vf.getShowTableLines(),
	                                              vf.getShowAllVariables(),
	                                              vf.getShowFormulas(),
	                                              map( vf.getZoom() ), 
	                                              vf.getShowToolbox(),
	                                              map( vf.getPrintPreviewZoom() ) );
	        return visualFlags;
	    }
	    private static XMLFile map(genrap.config.XMLFile f)
	    {
	        var xmlFile = XMLFile.create( f.getUri(),
	                                      f.getXsd() );
	        return xmlFile;
	    }
	    private static OracleJdbcThinDatabaseServerDescriptor map(genrap.config.OracleJdbcThinDatabaseServerDescriptor d)
	    {
	        var descriptor = OracleJdbcThinDatabaseServerDescriptor.create( d.getAddress(),
	                                                                       d.getDatabase() );
	        return descriptor;
	    }
	    /// <summary>
	    /// Oracle servers come in two variants, JDBC thin and Oracle client. Each is unwrapped with
	    /// its as* accessor and converted by its own overload. A descriptor that reports neither
	    /// variant ends in the throw below.
	    /// </summary>
	    private static OracleDatabaseServerDescriptor map(genrap.config.OracleDatabaseServerDescriptor d)
	    {
	        
	        OracleDatabaseServerDescriptor odb;
	        
	        if (d.isJdbcThin())
	        {
	            odb = OracleDatabaseServerDescriptor.createJdbcThin( map(d.asJdbcThin()) );
	            
	        }
	        else if (d.isOracleClient())
	        {
	            odb = OracleDatabaseServerDescriptor.createOracleClient( map(d.asOracleClient()) );
	        }
	        else
	        {
	            throw Err.errM(d);
	        }
		        
	        return odb;
	    }
	    private static OracleClientDescriptor map(genrap.config.OracleClientDescriptor descriptor)
	    {
	        // A TNS name descriptor passes the value from asTnsname straight to the factory. A
	        // detailed descriptor is rebuilt from its address and database.
	        if (descriptor.isTnsname())
	        {
	            return OracleClientDescriptor.createTnsname( descriptor.asTnsname() );
	        }
	        else if (descriptor.isDetailed())
	        {
	            genrap.config.OracleClientDetailedDescriptor detailedDescriptor = descriptor.asDetailed();

	            var detailed = OracleClientDescriptor.mkDetailed( detailedDescriptor.getAddress(),
	                                                              detailedDescriptor.getDatabase() );             
	            return detailed;
	        }

	        throw Err.errM(descriptor);
	    }
	    /// <summary>
	    /// The descriptor is converted by recursion and the user is copied, but any SQL commands in
	    /// the source are replaced with SQLCommands.EMPTY.
	    /// </summary>
	    private static OracleDatabaseServer map(genrap.config.OracleDatabaseServer s)
	    {
	        var odb = OracleDatabaseServer.create( map( s.getDescriptor() ),
	                                               s.getUser(),
	                                               SQLCommands.EMPTY); //stripping out SQL commands at the last moment
	        return odb;
	    }
	    private static LotusDatabaseServer map(genrap.config.LotusDatabaseServer s)
	    {
	        var l = LotusDatabaseServer.create( s.getDbFileName(),
	                                            s.getServerName());
	        return l;
	    }
	    /// <summary>
	    /// The login decides how the third and fourth factory arguments are filled, and SQL
	    /// commands are always replaced with EMPTY.
	    /// </summary>
	    private static DatabaseServer map(genrap.config.DatabaseServer ds)
	    {
	        var sqlLogin = ds.getLogin();
	        
	        // For a trusted login the third argument is Boolean.TRUE and the user is an empty
	        // string.
	        if (sqlLogin.isTrusted())
	        {
	            var db = DatabaseServer.create( ds.getAddress(),
	                                            ds.getDatabase(),
	                                            java.lang.Boolean.TRUE,
	                                            "", SQLCommands.EMPTY );	            
	            return db;
	        }
	        else if (sqlLogin.isUser())
	        {
	            var db = DatabaseServer.create( ds.getAddress(),
	                                            ds.getDatabase(),
	                                            null,
	                                            sqlLogin.asUser(),
	                                            SQLCommands.EMPTY );
	            return db;
	        }        

	        // The error carries the login object, not the server, because the login failed to
	        // match a variant.
	        throw Err.errM(sqlLogin);
	    }
	    /// <summary>
	    /// Seven variants are checked in this order and the first predicate that holds wins. Each
	    /// branch unwraps the payload with its as* accessor and converts it with the overload for
	    /// that type. For example, isMulti leads to map(DataSources).
	    /// </summary>
	    private static DatabaseServerOption map(genrap.config.DatabaseServerOption d)
	    {
	        if (d.isNone())
	        {
	            return DatabaseServerOption.createNone();
	        }
	        else if (d.isServer())
	        {
	            return DatabaseServerOption.createServer( map(d.asServer()) );
	        }
	        else if (d.isDb2())
	        {
	            return DatabaseServerOption.createDb2( map(d.asDb2()) );
	        }
	        else if (d.isXml())
	        {
	            return DatabaseServerOption.createXml( map(d.asXml()) );
	        } 
	        else if (d.isOracle())
	        {
	            return DatabaseServerOption.createOracle( map(d.asOracle()) );
	        }
	        else if (d.isMulti())
	        {
	            return DatabaseServerOption.createMulti( map(d.asMulti()) );
	        }
	        else if (d.isLotus())
	        {
	            return DatabaseServerOption.createLotus( map(d.asLotus()) );
	        }
	        
	        throw Err.errM(d);
	    }
	    private static DB2DatabaseServer map(genrap.config.DB2DatabaseServer server)
	    {
	        var db2 = DB2DatabaseServer.create( server.getAddress(),
	                                            server.getDatabase(),
	                                            server.getUser(),
	                                            SQLCommands.EMPTY );
	        return db2;
	    }
	    /// <summary>
	    /// The loop indexes the getAll() array up to sources.size(), so both must agree on the
	    /// element count. Each element is passed to Err.errN before conversion, and the result of
	    /// put is assigned back to res, since the code treats put as returning the updated
	    /// collection.
	    /// </summary>
	    private static DataSources map(genrap.config.DataSources sources)
	    {
	        var res = DataSources.EMPTY;
	        var all = sources.getAll();
	        
	        for (int i=0,len=sources.size(); i<len; ++i)
	        {
	            var source = all[i];
	            Err.errN( source );
	            res = res.put( map( source ) );
	        }
	        return res;
	    }
	    private static DataSource map(genrap.config.DataSource source)
	    {
	        var ds = DataSource.create( source.getName(),
	                                    map( source.getBody() ) );
	        return ds;
	    }
	    /// <summary>
	    /// ODBC is the only body variant handled here. Every other kind of body throws.
	    /// </summary>
	    private static DataSourceBody map(genrap.config.DataSourceBody body)
	    {
	        
	        DataSourceBody dsb;

	        if (body.isOdbc())
	        {
	            dsb = DataSourceBody.createOdbc( map( body.asOdbc() ) );
	        }
	        else
	        {
	            throw Err.errM(body);
	        }
	        
	        return dsb;
	    }
	    /// <summary>
	    /// Name is copied, while the parameters and driver kind are converted by their own
	    /// overloads.
	    /// </summary>
	    private static ODBCDriverInfo map(genrap.config.ODBCDriverInfo info)
	    {
	        var odbc = ODBCDriverInfo.create( info.getName(),
	                                          map( info.getParameters() ),
	                                          map( info.getKind() ),
	                                          false ); //either way, it shouldn't be deleted as overwriting doesn't make sense at this point
	        return odbc;
	    }
	    /// <summary>
	    /// Three driver kinds are checked in order: DSN, driver, then file DSN. None of them
	    /// carries a payload.
	    /// </summary>
	    private static ODBCDriverKind map(genrap.config.ODBCDriverKind kind)
	    {
	        if (kind.isDsn())
	        {
	            return ODBCDriverKind.createDsn();
	        }
	        else if (kind.isDriver())
	        {
	            return ODBCDriverKind.createDriver();
	        }
	        else if (kind.isFileDsn())
	        {
	            return ODBCDriverKind.createFileDsn();
	        }
	        
	        throw Err.errM(kind);
	    }
	    /// <summary>
	    /// Uses the same fold as map(DataSources): each parameter goes through Err.errN, is
	    /// converted, and put returns the updated collection.
	    /// </summary>
	    private static ODBCParameters map(genrap.config.ODBCParameters parameters)
	    {
	        var res = ODBCParameters.EMPTY;
	        foreach(var param in parameters.getAll())
	        {
	            Err.errN( param );
	            res = res.put( map( param ) );
	        }
	        return res;
	    }
	    private static ODBCParameter map(genrap.config.ODBCParameter parameter)
	    {
	        var odbc = ODBCParameter.create( parameter.getKey(),
	                                         parameter.getValue() );
	        return odbc;
	    }
	    /// <summary>
	    /// Maps the three server states one to one. Each factory takes no arguments.
	    /// </summary>
	    private static ServerState map(genrap.config.ServerState s)
	    {
	        if (s.isOnline())
	        {
	            return ServerState.createOnline();
	        }
	        else if (s.isOffline())
	        {
	            return ServerState.createOffline();
	        }       
	        else if (s.isNoDataSource())
	        {
	            return ServerState.createNoDataSource();
	        } 
	        
	        throw Err.errM(s);
	    }
	    /// <summary>
	    /// Pairs a converted server option with its converted state. The server goes through
	    /// map(DatabaseServerOption), so every database variant is supported here.
	    /// </summary>
	    private static ServerWithState map(genrap.config.ServerWithState s)
	    {
	        var ss = ServerWithState.create( map( s.getServer() ),
	                                         map( s.getState() ) );
	        return ss;
	    }
	    /// <summary>
	    /// Entries are read from index 0 up to size()-1 and added one by one in that order, each
	    /// converted with map(ServerWithState).
	    /// </summary>
	    private static ServerHistory map(genrap.config.ServerHistory s)
	    {
	        var aserverHistory = ServerHistory.EMPTY;
	        
	        for (int i=0; i<s.size(); ++i)
	        {
	            aserverHistory = aserverHistory.add( map( s.get( i ) ) );
	        }
	        
	        return aserverHistory;
	    }
	    /// <summary>
	    /// Fetch-all carries no value. Row limit passes the value from asRowLimit unchanged.
	    /// </summary>
	    private static DataLimit map(genrap.config.DataLimit d)
	    {
	        if (d.isFetchAll())
	        {
	            return DataLimit.createFetchAll();
	        }
	        else if (d.isRowLimit())
	        {
	            return DataLimit.createRowLimit( d.asRowLimit() );
	        }

	        throw Err.errM(d);
	    }
	    /// <summary>
	    /// Copies the history in index order. Each entry becomes an FSPath through map(FSPath).
	    /// </summary>
	    private static FSPathHistory map(genrap.config.FSPathHistory s)
	    {
	        var aFSPathHistory = FSPathHistory.EMPTY;
	        
	        for (int i=0; i<s.size(); ++i)
	        {
	            aFSPathHistory = aFSPathHistory.add( map( s.get( i ) ) );
	        }
	        
	        return aFSPathHistory;
	    }
	    private static FSPath map(genrap.config.FSPath s)
	    {
	        return FSPath.create( s.getPath() );
	    }
	    /// <summary>
	    /// The file name and the data limit are each converted by the overload that matches their
	    /// type.
	    /// </summary>
	    private static GrsWithLimit map(genrap.config.GrsWithLimit s)
	    {
	        var aGrsWithLimit = GrsWithLimit.create( map( s.getFileName() ),
	                                                 map( s.getDataLimit() ) );
	        return aGrsWithLimit;
	    }
	    /// <summary>
	    /// Uses the same index-order fold as the other histories, with each entry converted by
	    /// map(GrsWithLimit).
	    /// </summary>
	    private static GrsHistory map(genrap.config.GrsHistory s)
	    {
	        var aGrsHistory = GrsHistory.EMPTY;
	        
	        for (int i=0; i<s.size(); ++i)
	        {
	            aGrsHistory = aGrsHistory.add( map( s.get( i ) ) );
	        }
	        
	        return aGrsHistory;
	    }
	    /// <summary>
	    /// Returns NewExportPaths, not ExportPaths, holding the export path history and the images
	    /// path history. Its result fills the second argument of Configuration.create.
	    /// </summary>
	    private static NewExportPaths map(genrap.config.ExportPaths s)
	    {
	        var aExportPaths = NewExportPaths.create( map( s.getExportPathHistory() ),
	                                                  map( s.getImagesPathHistory() ) );
	        return aExportPaths;
	    }
	    /// <summary>
	    /// A none option maps to createNone. A path option unwraps its path and converts it with
	    /// map(FSPath).
	    /// </summary>
	    private static FSPathOption map(genrap.config.FSPathOption s)
	    {
	        if (s.isNone())
	        {
	            return FSPathOption.createNone();
	        }
	        else if (s.isPath())
	        {
	            return FSPathOption.createPath( map( s.asPath() ) );
	        }
	        
	        throw Err.errM(s);
	    }
	    /// <summary>
	    /// Read-only and read-write are the only modes. Any other value throws.
	    /// </summary>
	    private static ConfigMode map(genrap.config.ConfigMode s)
	    {
	        if (s.isReadOnly())
	        {
	            return ConfigMode.createReadOnly();
	        }
	        else if (s.isReadWrite())
	        {
	            return ConfigMode.createReadWrite();
	        }
	        
	        throw Err.errM(s);
	    }
	    /// <summary>
	    /// Only normal zoom carries a value, taken from asNormal. Page width and all page are bare
	    /// variants.
	    /// </summary>
	    private static Zoom map(genrap.config.Zoom z)
	    {
	        if (z.isNormal())
	        {
	            return Zoom.createNormal( z.asNormal() );
	        }
	        else if (z.isPageWidth())
	        {
	            return Zoom.createPageWidth();
	        }
	        else if (z.isAllPage())
	        {
	            return Zoom.createAllPage();
	        }

	        throw Err.errM(z);
	    }
	    /// <summary>
	    /// The user mode is copied as is. The getLorveNors value is converted through
	    /// map(UFSLorveNorions).
	    /// </summary>
	    private static UFSCompConfig map(genrap.config.UFSCompConfig c)
	    {
	        var compConfig = UFSCompConfig.create( c.getUserMode(),
	                                               map( c.getLorveNors() ) );
	        return compConfig;
	    }
	    /// <summary>
	    /// Builds the filter config in three steps. The four group filter flags are copied into
	    /// UFSGroupsToFilter, the search-names variant is chosen inline, and then both are combined
	    /// with the case-sensitivity and prefix-mode values.
	    /// </summary>
	    private static UFSFilterConfig map(genrap.config.UFSFilterConfig filterOpts)
	    {
	        //groups
	        var groupsFrom = filterOpts.getGroups();
	        var groups = UFSGroupsToFilter.create( groupsFrom.getFilterEnts(),
	                                               groupsFrom.getFilterAttrs(),
	                                               groupsFrom.getFilterRels(),
	                                               groupsFrom.getFilterFuncs());

	        //search names
	        var nameOpts =  filterOpts.getSearchNames();
	        SearchNames names;

	        // Three search-name variants are tested in order, and names is assigned in every
	        // branch that does not throw.
	        if (nameOpts.isUfnAndSchema())
	        {
	            names = SearchNames.createUfnAndSchema();
	        }
	        else if (nameOpts.isUfnOnly())
	        {
	            names = SearchNames.createUfnOnly();
	        }
	        else if (nameOpts.isSchemaOnly())
	        {
	            names = SearchNames.createSchemaOnly();
	        }
	        else
	        {
	            throw Err.errM(nameOpts);
	        }

	        var res = UFSFilterConfig.create( filterOpts.getCaseSensitive(),
	                                          groups,
	                                          names,
	                                          filterOpts.getPrefixMode());
	        return res;
	    }
	    private static UFSLorveNorions map(genrap.config.UFSLorveNorions c)
	    {
	        return UFSLorveNorions.create( map( c.getUfsWorkingMode() ) );
	    }
	    /// <summary>
	    /// Five working modes are checked in order. Only custom carries a payload, which is
	    /// converted by map(CustomOptions).
	    /// </summary>
	    private static UFSWorkingMode map(genrap.config.UFSWorkingMode c)
	    {
	        if (c.isFullEdit())
	        {
	            return UFSWorkingMode.createFullEdit();
	        }
	        else if (c.isWithReady())
	        {
	            return UFSWorkingMode.createWithReady();
	        }
	        else if (c.isReadOnly())
	        {
	            return UFSWorkingMode.createReadOnly();
	        }
	        else if (c.isOnlyUFN())
	        {
	            return UFSWorkingMode.createOnlyUFN();
	        }
	        else if (c.isCustom())
	        {
	            return UFSWorkingMode.createCustom( map( c.asCustom() ) );
	        }
	        
	        throw Err.errM(c);
	    }
	    /// <summary>
	    /// Four of the fourteen arguments are nested types and go through their own overloads:
	    /// AddUFNames, ShowUFNames, ShowParams and ShowUserDefRel. The rest are copied directly, in
	    /// the parameter order of CustomOptions.create.
	    /// </summary>
	    private static CustomOptions map(genrap.config.CustomOptions c)
	    {
	        var custom = CustomOptions.create( c.getDifferentIconsForUFNames(),
	                                           map( c.getAddUFNames() ),
	                                           c.getIsTreeEditable(),
	                                           c.getCanEditUFNames(),
	                                           c.getUseDefaultExprFormat(),
	                                           map( c.getShowUFNames() ),
	                                           c.getShowFun(),
	                                           c.getShowStack(),
	                                           map( c.getShowParams() ),
	                                           map( c.getShowUserDefRel() ),
	                                           c.getShowUFExpr(),
	                                           c.getShowTypes(),
	                                           c.getConfirmRemove(),
	                                           c.getShowFuncHierarchy() );
	        return custom;
	    }
	    /// <summary>
	    /// Maps ask, auto and never one to one. None of them carries a value.
	    /// </summary>
	    private static AddUFNames map(genrap.config.AddUFNames c)
	    {
	        if (c.isAsk())
	        {
	            return AddUFNames.createAsk();
	        }
	        else if (c.isAuto())
	        {
	            return AddUFNames.createAuto();
	        }
	        else if (c.isNever())
	        {
	            return AddUFNames.createNever();
	        }
	        
	        throw Err.errM(c);
	    }
	    private static ShowUFNames map(genrap.config.ShowUFNames c)
	    {
	        // Only the separate-UFN setting is a variant and needs conversion. The other five
	        // values are copied.
	        var showUFNames = ShowUFNames.create( c.getShowUFName(),
	                                              map( c.getSeparateUFN() ),
	                                              c.getSeparateOther(),
	                                              c.getUfnFirst(),
	                                              c.getValidOnly(),
	                                              c.getShowOther() );
	        return showUFNames;
	    }
	    /// <summary>
	    /// Maps yes, no and both one to one. Any other value throws.
	    /// </summary>
	    private static SeparateUFN map(genrap.config.SeparateUFN c)
	    {
	        if (c.isYes())
	        {
	            return SeparateUFN.createYes();
	        }
	        else if (c.isNo())
	        {
	            return SeparateUFN.createNo();
	        }
	        else if (c.isBoth())
	        {
	            return SeparateUFN.createBoth();
	        }
	        
	        throw Err.errM(c);
	    }
	    /// <summary>
	    /// Only the none and folder variants are handled.
	    /// </summary>
	    private static ShowParams map(genrap.config.ShowParams c)
	    {
	        if (c.isNone())
	        {
	            return ShowParams.createNone();
	        }
	        else if (c.isFolder())
	        {
	            return ShowParams.createFolder();
	        }

	        throw Err.errM(c);
	    }
	    private static ShowUserDefRel map(genrap.config.ShowUserDefRel c)
	    {
	        var showUserDefRel = ShowUserDefRel.create( c.getShowSeparateFolder(),
	                                                    c.getShowInEntity() );
	        return showUserDefRel;
	    }
	    /// <summary>
	    /// Copies the three channel values in R, G, B order.
	    /// </summary>
	    private static RGBColor map(genrap.config.RGBColor c)
	    {
	        return RGBColor.create( c.getR(), c.getG(), c.getB() );
	    }
	    /// <summary>
	    /// Rebuilds the color list in index order, converting each entry with map(RGBColor) and
	    /// keeping the value returned by add.
	    /// </summary>
	    private static RGBColors map(genrap.config.RGBColors c)
	    {
	        var res = RGBColors.EMPTY;
	        
	        for (int i=0; i<c.size(); ++i)
	        {
	            res = res.add( map( c.get(i) ) );
	        }
	        
	        return res;
	    }		
	}
}
