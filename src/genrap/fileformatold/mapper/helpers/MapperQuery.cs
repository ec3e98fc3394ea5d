/*
 * Converts report-document values from the genrap.fileformat type model into the matching
 * genrap.fileformatold types, with one static map overload per type; C# overload resolution on the
 * argument's static type picks the right one. Each overload reads the input through its getters,
 * maps nested values recursively (handing some types to MapperExpression, MapperHelper,
 * MapperContent, MapperLinks, MapperContentModifier and MapperOddl), and builds the result with
 * the old type's create factory. Collections are rebuilt by starting from the old type's EMPTY
 * value and reassigning the result of add or put for each element. Tagged variants are tested with
 * is-methods in order, and an unmatched variant raises through Err.errM. Some variants with no old
 * counterpart (several database server kinds, trusted logins, Oracle client descriptors) become a
 * None option instead of failing.
 */
using com.ms.vjsharp.lang;
using genrap.fileformat.types.erschema;
using genrap.fileformat.types.expr;
using genrap.fileformat.types.query;
using genrap.fileformat.types.document;
using genrap.fileformat.types.ufn;
namespace genrap.fileformatold.mapper.helpers
{
    /// <summary>
    /// Maps query-side values: environment references, entity and iterator references, entity
    /// parameters, query arguments, ordering and data limits.
    /// </summary>
    public class MapperQuery
    {
        /// <summary>
        /// The reference kind goes through the EnvRefKind overload below, which throws on an
        /// unknown kind, so a bad kind aborts the whole EnvRef conversion.
        /// </summary>
        public static genrap.fileformatold.types.query.EnvRef map(genrap.fileformat.types.expr.EnvRef envRef)
        {
            return genrap.fileformatold.types.query.EnvRef.create(map(envRef.getRef()), map(envRef.getType()));
        }
        /// <summary>
        /// Only the entity name is carried over into the old reference.
        /// </summary>
        public static genrap.fileformatold.types.erschema.EntityRef map(genrap.fileformat.types.expr.EntityRef type)
        {
            return genrap.fileformatold.types.erschema.EntityRef.create(type.getEntityName());
        }
        /// <summary>
        /// The identifier is copied unchanged, and the query goes through the RSQueryBaseRef
        /// overload, which unwraps its ordered expression.
        /// </summary>
        public static genrap.fileformatold.types.document.IterRef map(genrap.fileformat.types.document.IterRef baseRef)
        {
            return genrap.fileformatold.types.document.IterRef.create(baseRef.getIdent(), map(baseRef.getQuery()));
        }
        /// <summary>
        /// The title is copied and the reference is mapped via the EntityRef overload. The display
        /// expression comes from a tryGet accessor and is passed to MapperExpression.tryMap, not
        /// map.
        /// </summary>
        public static genrap.fileformatold.types.document.RSEntityParam map(genrap.fileformat.types.document.RSEntityParam param)
        {
            return genrap.fileformatold.types.document.RSEntityParam.create(param.getTitle(), map(param.getRef()), MapperExpression.tryMap(param.tryGetDisplayExpr()));
        }
        /// <summary>
        /// Keeps argument order: two arguments give EMPTY.add(m0).add(m1), and a zero-size input
        /// returns EMPTY itself.
        /// </summary>
        public static genrap.fileformatold.types.query.RSQueryArgs map(genrap.fileformat.types.query.RSQueryArgs args)
        {
            genrap.fileformatold.types.query.RSQueryArgs arrayMap = genrap.fileformatold.types.query.RSQueryArgs.EMPTY;
            {
                int i = 0;
                for (; i < args.size();i++)
                {
{
                        // The result of add is reassigned on every pass, so each step builds on
                        // the collection returned by the previous one.
                        arrayMap = arrayMap.add(map(args.get(i)));
                    }
                }
            }
            return arrayMap;
        }
        /// <summary>
        /// The argument name is copied unchanged, and only the value is rebuilt.
        /// </summary>
        private static genrap.fileformatold.types.query.RSQueryArg map(genrap.fileformat.types.query.RSQueryArg arg)
        {
            return genrap.fileformatold.types.query.RSQueryArg.create(arg.getName(), map(arg.getValue()));
        }
        /// <summary>
        /// Unlike the other array overloads, each element is added just as get returns it, with no
        /// per-element conversion, so the element type is accepted by both models.
        /// </summary>
        private static genrap.fileformatold.types.query.RSQueryArgValue map(genrap.fileformat.types.query.RSQueryArgValue value)
        {
            genrap.fileformatold.types.query.RSQueryArgValue arrayMap = genrap.fileformatold.types.query.RSQueryArgValue.EMPTY;
            {
                int i = 0;
                for (; i < value.size();i++)
                {
{
                        arrayMap = arrayMap.add(value.get(i));
                    }
                }
            }
            return arrayMap;
        }
        /// <summary>
        /// The query reference only wraps an ordered expression, which is mapped by the
        /// OrderedForExpr overload.
        /// </summary>
        private static genrap.fileformatold.types.query.RSQueryBaseRef map(genrap.fileformat.types.query.RSQueryBaseRef query)
        {
            return genrap.fileformatold.types.query.RSQueryBaseRef.create(map(query.getExpr()));
        }
        /// <summary>
        /// The iteration expression is handed to MapperExpression, and the sort order goes through
        /// the local SortOrder overload.
        /// </summary>
        private static genrap.fileformatold.types.query.OrderedForExpr map(genrap.fileformat.types.query.OrderedForExpr expr)
        {
            return genrap.fileformatold.types.query.OrderedForExpr.create(MapperExpression.map(expr.getIter()), map(expr.getSortOrder()));
        }
        /// <summary>
        /// Rebuilds the sort keys in their input order, and an empty sort order yields EMPTY.
        /// </summary>
        private static genrap.fileformatold.types.query.SortOrder map(genrap.fileformat.types.query.SortOrder sortOrder)
        {
            genrap.fileformatold.types.query.SortOrder arrayMap = genrap.fileformatold.types.query.SortOrder.EMPTY;
            {
                int i = 0;
                for (; i < sortOrder.size();i++)
                {
{
                        arrayMap = arrayMap.add(map(sortOrder.get(i)));
                    }
                }
            }
            return arrayMap;
        }
        private static genrap.fileformatold.types.query.OrderExpr map(genrap.fileformat.types.query.OrderExpr expr)
        {
            // The sort expression goes through MapperExpression, while the ascending flag is
            // copied unchanged.
            return genrap.fileformatold.types.query.OrderExpr.create(MapperExpression.map(expr.getExpr()), expr.getAscending());
        }
        /// <summary>
        /// Param and Local payloads are passed straight to the old factories, and only LocalExt
        /// needs MapperExpression. An unknown variant and any variant that matches no test both
        /// throw errM with the offending value.
        /// </summary>
        private static genrap.fileformatold.types.query.EnvRefKind map(genrap.fileformat.types.expr.EnvRefKind @ref)
        {
            if (@ref.isParam())
            {
                return genrap.fileformatold.types.query.EnvRefKind.createParam(@ref.asParam());
            }
            else if (@ref.isLocal())
            {
                return genrap.fileformatold.types.query.EnvRefKind.createLocal(@ref.asLocal());
            }
            else if (@ref.isLocalExt())
            {
                return genrap.fileformatold.types.query.EnvRefKind.createLocalExt(MapperExpression.map(@ref.asLocalExt()));
            }
            else if (@ref.isUnknownVariant())
            {
                throw ocean.common.Err.errM(@ref);
            }
            else
            {
                throw ocean.common.Err.errM(@ref);
            }
        }
        /// <summary>
        /// FetchAll carries no data, while RowLimit copies its limit value unchanged. Any other
        /// variant throws.
        /// </summary>
        public static genrap.fileformatold.types.query.DataLimit map(genrap.fileformat.types.query.DataLimit limit)
        {
            if (limit.isFetchAll())
            {
                return genrap.fileformatold.types.query.DataLimit.createFetchAll();
            }
            else if (limit.isRowLimit())
            {
                return genrap.fileformatold.types.query.DataLimit.createRowLimit(limit.asRowLimit());
            }
            else if (limit.isUnknownVariant())
            {
                throw ocean.common.Err.errM(limit);
            }
            else
            {
                throw ocean.common.Err.errM(limit);
            }
        }
        /// <summary>
        /// Calls ObjectImpl.clone(this), then returns the shallow copy made by
        /// base.MemberwiseClone. The same pair of lines appears in each class here.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// The text form comes entirely from ObjectImpl.jloToString.
        /// </summary>
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
    /// <summary>
    /// Maps a whole report schema: page size, margins, content, headers, entity and value
    /// parameters, identifier seed and default tab size.
    /// </summary>
    public class MapperReportSchema
    {
        public static genrap.fileformatold.types.document.ReportSchema map(genrap.fileformat.types.document.ReportSchema rpt)
        {
            // Each of the eight components is mapped on its own. An exception in any nested
            // mapper, such as an unknown page orientation, aborts the whole schema conversion.
            return genrap.fileformatold.types.document.ReportSchema.create(map(rpt.getPageSize()), MapperHelper.map(rpt.getMargin()), map(rpt.getContent()), map(rpt.getHeaders()), map(rpt.getEntityParams()), map(rpt.getSeed()), MapperHelper.map(rpt.getDefHTabSize()), map(rpt.getValueParams()));
        }
        public static genrap.fileformatold.types.document.RSReportHeaders map(genrap.fileformat.types.document.RSReportHeaders headers)
        {
            // The first and last header/footer pairs are optional (tryGet) and go through tryMap.
            // The normal pair is always mapped with map.
            return genrap.fileformatold.types.document.RSReportHeaders.create(MapperHelper.map(headers.getTopSpace()), MapperHelper.map(headers.getBottomSpace()), tryMap(headers.tryGetFirst()), tryMap(headers.tryGetLast()), map(headers.getNormal()));
        }
        private static genrap.fileformatold.types.document.HeaderFooter tryMap(genrap.fileformat.types.document.HeaderFooter footerOrNull)
        {
            // Null in gives null out. Anything else gets the full map, so an absent first or last
            // header stays absent in the old model.
            return (footerOrNull == null) ? null : map(footerOrNull);
        }
        private static genrap.fileformatold.types.document.HeaderFooter map(genrap.fileformat.types.document.HeaderFooter normal)
        {
            // The header and footer are each converted by the map overload that matches their
            // type.
            return genrap.fileformatold.types.document.HeaderFooter.create(map(normal.getHeader()), map(normal.getFooter()));
        }
        /// <summary>
        /// Rebuilds the keyed collection entry by entry: keys are copied unchanged, and each value
        /// is converted by MapperQuery's RSEntityParam overload.
        /// </summary>
        private static genrap.fileformatold.types.document.RSEntityParams map(genrap.fileformat.types.document.RSEntityParams entityParams)
        {
            genrap.fileformatold.types.document.RSEntityParams dtMap = genrap.fileformatold.types.document.RSEntityParams.EMPTY;
            foreach (genrap.fileformat.types.document.RSEntityParams.Entry pair in entityParams.getAll())
            {
                ocean.common.Err.errN(pair);
                // put returns the updated collection, so the result is reassigned and used for the
                // next entry.
                dtMap = dtMap.put(pair.key, MapperQuery.map(pair.value));
            }
            return dtMap;
        }
        private static genrap.fileformatold.types.document.IdentGenSeed map(genrap.fileformat.types.document.IdentGenSeed seed)
        {
            // The seed's prefix and index are copied as they are.
            return genrap.fileformatold.types.document.IdentGenSeed.create(seed.getPrefix(), seed.getIx());
        }
        /// <summary>
        /// Keys are kept, and each value expression is converted by MapperExpression.
        /// </summary>
        private static genrap.fileformatold.types.query.RSQueryValueParams map(genrap.fileformat.types.query.RSQueryValueParams valueParams)
        {
            genrap.fileformatold.types.query.RSQueryValueParams dtMap = genrap.fileformatold.types.query.RSQueryValueParams.EMPTY;
            foreach (genrap.fileformat.types.query.RSQueryValueParams.Entry pair in valueParams.getAll())
            {
                ocean.common.Err.errN(pair);
                dtMap = dtMap.put(pair.key, MapperExpression.map(pair.value));
            }
            return dtMap;
        }
        public static genrap.fileformatold.types.document.RSContent map(genrap.fileformat.types.document.RSContent content)
        {
            // The modifiers, links and elements are each rebuilt by a local array overload that
            // passes every item to its own mapper class.
            return genrap.fileformatold.types.document.RSContent.create(map(content.getContentModifiers()), map(content.getLinks()), map(content.getElems()));
        }
        private static genrap.fileformatold.types.document.RSContentElems map(genrap.fileformat.types.document.RSContentElems elems)
        {
            // Each element goes to MapperContent.map, in order, and an empty element list yields
            // EMPTY.
            genrap.fileformatold.types.document.RSContentElems arrayMap = genrap.fileformatold.types.document.RSContentElems.EMPTY;
            {
                int i = 0;
                for (; i < elems.size();i++)
                {
 {
                        arrayMap = arrayMap.add(MapperContent.map(elems.get(i)));
                    }
                }
            }
            return arrayMap;
        }
        private static genrap.fileformatold.types.document.RSContentLinks map(genrap.fileformat.types.document.RSContentLinks links)
        {
            // Each link goes to MapperLinks.map, in input order.
            genrap.fileformatold.types.document.RSContentLinks arrayMap = genrap.fileformatold.types.document.RSContentLinks.EMPTY;
            {
                int i = 0;
                for (; i < links.size();i++)
                {
                    arrayMap = arrayMap.add(MapperLinks.map(links.get(i)));
                }
            }
            return arrayMap;
        }
        private static genrap.fileformatold.types.document.RSContentModifierArray map(genrap.fileformat.types.document.RSContentModifierArray modIn)
        {
            // Each modifier goes to MapperContentModifier.map, in input order.
            genrap.fileformatold.types.document.RSContentModifierArray arrayMap = genrap.fileformatold.types.document.RSContentModifierArray.EMPTY;
            {
                int i = 0;
                for (; i < modIn.size();i++)
                {
                    arrayMap = arrayMap.add(MapperContentModifier.map(modIn.get(i)));
                }
            }
            return arrayMap;
        }
        private static genrap.fileformatold.types.document.PageDim map(genrap.fileformat.types.document.PageDim pageSize)
        {
            // Width and height are converted by MapperHelper, and the orientation by the overload
            // below.
            return genrap.fileformatold.types.document.PageDim.create(MapperHelper.map(pageSize.getWidth()), MapperHelper.map(pageSize.getHeight()), map(pageSize.getOrient()));
        }
        /// <summary>
        /// Only portrait and landscape are recognised, and any other orientation throws errM.
        /// </summary>
        private static genrap.fileformatold.types.document.RSPageOrient map(genrap.fileformat.types.document.RSPageOrient orient)
        {
            if (orient.isPortrait())
            {
                return genrap.fileformatold.types.document.RSPageOrient.createPortrait();
            }
            else if (orient.isLandscape())
            {
                return genrap.fileformatold.types.document.RSPageOrient.createLandscape();
            }
            else if (orient.isUnknownVariant())
            {
                throw ocean.common.Err.errM(orient);
            }
            else
            {
                throw ocean.common.Err.errM(orient);
            }
        }
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
    /// <summary>
    /// Maps database connection options, turning several newer server kinds into the old plain, XML
    /// or Oracle options or into None.
    /// </summary>
    public class MapperServer
    {
        /// <summary>
        /// Old options exist for None, Server, Xml and Oracle. The two deprecated SQL kinds become
        /// a plain Server. Db2, Lotus and Multi become None, and their settings are dropped; for
        /// example, a Multi option returns createNone().
        /// </summary>
        public static genrap.fileformatold.types.ufn.DatabaseServerOption map(genrap.fileformat.types.ufn.DatabaseServerOption server)
        {
            if (server.isNone())
            {
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createNone();
            }
            else if (server.isServer())
            {
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createServer(map(server.asServer()));
            }
            else if (server.isDeprecatedSqlJava())
            {
                // The deprecated Java variant has the same four fields as a plain server, so it
                // goes through the SQLJavaDatabaseServer overload and is wrapped as createServer.
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createServer(map(server.asDeprecatedSqlJava()));
            }
            else if (server.isDeprecatedSqlDotnet())
            {
                // This overload returns a whole option rather than a server, because a trusted
                // login maps to None and not to a server.
                return map(server.asDeprecatedSqlDotnet());
            }
            else if (server.isDb2())
            {
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createNone();
            }
            else if (server.isXml())
            {
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createXml(map(server.asXml()));
            }
            else if (server.isLotus())
            {
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createNone();
            }
            else if (server.isOracle())
            {
                // tryMap returns null when the descriptor has no old form (an Oracle client
                // descriptor), and that null becomes None instead of an Oracle option.
                genrap.fileformatold.types.ufn.OracleDatabaseServer oracleServer = tryMap(server.asOracle());
                return oracleServer == null ? genrap.fileformatold.types.ufn.DatabaseServerOption.createNone() : genrap.fileformatold.types.ufn.DatabaseServerOption.createOracle(oracleServer);
            }
            else if (server.isMulti())
            {
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createNone();
            }
            else if (server.isUnknownVariant())
            {
                throw ocean.common.Err.errM(server);
            }
            else
            {
                throw ocean.common.Err.errM(server);
            }
        }
        private static genrap.fileformatold.types.ufn.DatabaseServer map(genrap.fileformat.types.ufn.DatabaseServer server)
        {
            // Address, database and user are copied. The password comes from tryGetPassword and is
            // passed on unchanged.
            return genrap.fileformatold.types.ufn.DatabaseServer.create(server.getAddress(), server.getDatabase(), server.getUser(), server.tryGetPassword());
        }
        private static genrap.fileformatold.types.ufn.DatabaseServer map(genrap.fileformat.types.ufn.SQLJavaDatabaseServer server)
        {
            return genrap.fileformatold.types.ufn.DatabaseServer.create(server.getAddress(), server.getDatabase(), server.getUser(), server.tryGetPassword());
        }
        /// <summary>
        /// The login kind decides the result. A trusted login gives None. A user/password login
        /// gives a Server built from the server's address and database plus the login's user and
        /// optional password.
        /// </summary>
        private static genrap.fileformatold.types.ufn.DatabaseServerOption map(genrap.fileformat.types.ufn.SQLDotnetDatabaseServer server)
        {
            genrap.fileformat.types.ufn.SQLDotnetLogin login = server.getLogin();
            if (login.isTrusted())
            {
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createNone();
            }
            else if (login.isUsrpwd())
            {
                genrap.fileformat.types.ufn.SQLDotnetUsrpwd login2 = login.asUsrpwd();
                return genrap.fileformatold.types.ufn.DatabaseServerOption.createServer(genrap.fileformatold.types.ufn.DatabaseServer.create(server.getAddress(), server.getDatabase(), login2.getUser(), login2.tryGetPassword()));
            }
            else if (login.isUnknownVariant())
            {
                throw ocean.common.Err.errM(login);
            }
            else
            {
                throw ocean.common.Err.errM(login);
            }
        }
        private static genrap.fileformatold.types.ufn.XMLFile map(genrap.fileformat.types.ufn.XMLFile file)
        {
            // The URI and XSD are copied unchanged.
            return genrap.fileformatold.types.ufn.XMLFile.create(file.getUri(), file.getXsd());
        }
        /// <summary>
        /// Yields null whenever the descriptor maps to null. Otherwise the user and optional
        /// password are copied next to the mapped descriptor.
        /// </summary>
        private static genrap.fileformatold.types.ufn.OracleDatabaseServer tryMap(genrap.fileformat.types.ufn.OracleDatabaseServer server)
        {
            genrap.fileformatold.types.ufn.OracleDatabaseServerDescriptor descriptor = tryMap(server.getDescriptor());
            return descriptor == null ? null : genrap.fileformatold.types.ufn.OracleDatabaseServer.create(descriptor, server.getUser(), server.tryGetPassword());
        }
        /// <summary>
        /// Only the JDBC thin form has an old counterpart. The Oracle client form returns null,
        /// which tryMap above and then the option mapper turn into None.
        /// </summary>
        private static genrap.fileformatold.types.ufn.OracleDatabaseServerDescriptor tryMap(genrap.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptor)
        {
            if (descriptor.isJdbcThin())
            {
                return genrap.fileformatold.types.ufn.OracleDatabaseServerDescriptor.createJdbcThin(map(descriptor.asJdbcThin()));
            }
            else if (descriptor.isOracleClient())
            {
                return null;
            }
            else if (descriptor.isUnknownVariant())
            {
                throw ocean.common.Err.errM(descriptor);
            }
            else
            {
                throw ocean.common.Err.errM(descriptor);
            }
        }
        private static genrap.fileformatold.types.ufn.OracleJdbcThinDatabaseServerDescriptor map(genrap.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor descriptor)
        {
            // Only the address and database are carried into the old descriptor.
            return genrap.fileformatold.types.ufn.OracleJdbcThinDatabaseServerDescriptor.create(descriptor.getAddress(), descriptor.getDatabase());
        }
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
    /// <summary>
    /// Maps the ER-to-SQL mapping: entity tables and columns, relation conditions, and functions
    /// (through MapperOddl).
    /// </summary>
    public class MapperSQL
    {
        public static genrap.fileformatold.types.erschema.SQLMapping map(genrap.fileformat.types.erschema.SQLMapping mapping)
        {
            return genrap.fileformatold.types.erschema.SQLMapping.create(map(mapping.getEntities()), map(mapping.getRels()), MapperOddl.map(mapping.getFunctions()));
        }
        private static genrap.fileformatold.types.erschema.EntitiesSQLMapping map(genrap.fileformat.types.erschema.EntitiesSQLMapping entities)
        {
            genrap.fileformatold.types.erschema.EntitiesSQLMapping dtMap = genrap.fileformatold.types.erschema.EntitiesSQLMapping.EMPTY;
            // Each entity entry keeps its key, and its value goes through the EntitySQLMapping
            // overload; put's returned collection is reassigned every time.
            foreach (genrap.fileformat.types.erschema.EntitiesSQLMapping.Entry pair in entities.getAll())
            {
                ocean.common.Err.errN(pair);
                dtMap = dtMap.put(pair.key, map(pair.value));
            }
            return dtMap;
        }
        private static genrap.fileformatold.types.erschema.EntitySQLMapping map(genrap.fileformat.types.erschema.EntitySQLMapping value)
        {
            // The table name, the optional table query and the user-defined columns are copied.
            // Attributes and primary-key columns are rebuilt by the overloads below.
            return genrap.fileformatold.types.erschema.EntitySQLMapping.create(value.getSqlTable(), map(value.getAttrs()), map(value.getPkCols()), value.tryGetSqlTableQuery(), value.getUserDefCols());
        }
        private static genrap.fileformatold.types.erschema.AttrsSQLMapping map(genrap.fileformat.types.erschema.AttrsSQLMapping attrs)
        {
            genrap.fileformatold.types.erschema.AttrsSQLMapping dtMap = genrap.fileformatold.types.erschema.AttrsSQLMapping.EMPTY;
            foreach (genrap.fileformat.types.erschema.AttrsSQLMapping.Entry pair in attrs.getAll())
            {
                ocean.common.Err.errN(pair);
                dtMap = dtMap.put(pair.key, map(pair.value));
            }
            return dtMap;
        }
        private static genrap.fileformatold.types.erschema.AttrSQLMapping map(genrap.fileformat.types.erschema.AttrSQLMapping value)
        {
            // The column name goes through the string overload, which removes one pair of
            // surrounding double quotes. The SQL type and the optional ordinal position are
            // copied.
            return genrap.fileformatold.types.erschema.AttrSQLMapping.create(map(value.getSqlColumn()), value.getSqlType(), value.tryGetOrdinalPos());
        }
        /// <summary>
        /// Strips the quotes only when the name has at least two characters and both begins and
        /// ends with a double quote. For example, a quoted Name (length 6, endPos 5) becomes
        /// substring(1, 5), which is Name. Two quotes alone give the empty string, and a single
        /// quote character (endPos 0) is left as is. Quotes inside the name are never touched.
        /// </summary>
        private static string map(string sqlColumn)
        {
            int endPos = StringImpl.length(sqlColumn) - 1;
            if (endPos >= 1 && StringImpl.charAt(sqlColumn, 0) == '"' && StringImpl.charAt(sqlColumn, endPos) == '"')
            {
                sqlColumn = StringImpl.substring(sqlColumn, 1, endPos);
            }
            return sqlColumn;
        }
        /// <summary>
        /// Keeps the column order, and an empty list yields EMPTY.
        /// </summary>
        public static genrap.fileformatold.types.erschema.PKColumns map(genrap.fileformat.types.erschema.PKColumns pkCols)
        {
            genrap.fileformatold.types.erschema.PKColumns arrayMap = genrap.fileformatold.types.erschema.PKColumns.EMPTY;
            {
                int i = 0;
                for (; i < pkCols.size();i++)
                {
                    arrayMap = arrayMap.add(map(pkCols.get(i)));
                }
            }
            return arrayMap;
        }
        private static genrap.fileformatold.types.erschema.PKColumn map(genrap.fileformat.types.erschema.PKColumn column)
        {
            // Unlike attribute columns, the key column's name is copied without quote stripping.
            // Its ER type is converted by MapperExpression, and the SQL type is copied.
            return genrap.fileformatold.types.erschema.PKColumn.create(column.getSqlColumn(), MapperExpression.map(column.getErType()), column.getSqlType());
        }
        private static genrap.fileformatold.types.erschema.RelsSQLMapping map(genrap.fileformat.types.erschema.RelsSQLMapping rels)
        {
            genrap.fileformatold.types.erschema.RelsSQLMapping dtMap = genrap.fileformatold.types.erschema.RelsSQLMapping.EMPTY;
            // Each relation entry keeps its key, and its value is rebuilt by the RelSQLMapping
            // overload.
            foreach (genrap.fileformat.types.erschema.RelsSQLMapping.Entry pair in rels.getAll())
            {
                ocean.common.Err.errN(pair);
                dtMap = dtMap.put(pair.key, map(pair.value));
            }
            return dtMap;
        }
        private static genrap.fileformatold.types.erschema.RelSQLMapping map(genrap.fileformat.types.erschema.RelSQLMapping value)
        {
            // A relation mapping holds only its conditions, which MapperOddl converts.
            return genrap.fileformatold.types.erschema.RelSQLMapping.create(MapperOddl.map(value.getConds()));
        }
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
