/*
 * Converts the ufn interface model into the matching file-format types, with one overloaded static
 * map per source type. Public entry points cover the top-level arrays and the server descriptions,
 * and private overloads cover their nested parts. Each collection is rebuilt element by element,
 * starting from the target type's EMPTY value and keeping whatever add or put returns. Each tagged
 * union is converted by testing its isX predicates in turn and calling the matching createX
 * factory, and a value that matches none of them ends in the exception built by Err.errM. Leaf
 * references are handed to the other mappers, and the tryMap overloads turn a null input into a
 * null result.
 */
using genrap.fileformat.types.ufn;

using ocean.common;

namespace genrap.fileformat.mapper.helpers {
    public class MapperUfnToFFHelper {

        /// <summary>
        /// Attribute elements are converted by MapperUfnToFF rather than by an overload in this
        /// class, and an empty input yields UFAttrArray.EMPTY.
        /// </summary>
        public static UFAttrArray map(genrap.ufn.intf.types.UFAttrArray a) {
            UFAttrArray result = UFAttrArray.EMPTY;
            for (int i = 0; i < a.size(); i++) {
                result = result.add(MapperUfnToFF.map(a.get(i)));
            }
            return result;
        }

        public static UFUserDefEntArray map(genrap.ufn.intf.types.UFUserDefEntArray a) {
            UFUserDefEntArray result = UFUserDefEntArray.EMPTY;
            for (int i = 0; i < a.size(); i++) {
                result = result.add(map(a.get(i)));
            }
            return result;
        }
        /// <summary>
        /// The name is copied unchanged. The entity and driver go through MapperErschemaToFF, the
        /// parameters go through MapperErschemaToFF.tryMap, and the kind is resolved by the EntKind
        /// overload below.
        /// </summary>
        private static UFUserDefEnt map(genrap.ufn.intf.types.UFUserDefEnt u) {
           return UFUserDefEnt.create(u.getName(), MapperErschemaToFF.map(u.getEnt()), map(u.getEntKind()), MapperErschemaToFF.map(u.getDriver()), MapperErschemaToFF.tryMap(u.tryGetParams()));
        }

        public static UFUserDefRelArray map(genrap.ufn.intf.types.UFUserDefRelArray a) {
            UFUserDefRelArray result = UFUserDefRelArray.EMPTY;
            for (int i = 0; i < a.size(); i++) {
                result = result.add(map(a.get(i)));
            }
            return result;
        }
        private static UFUserDefRel map(genrap.ufn.intf.types.UFUserDefRel u) {
            // The ident, name and backward name are copied as they are, and only the relation
            // reference is converted.
            return UFUserDefRel.create(u.getIdent(), u.getName(), u.getNameBkw(), MapperErschemaToFF.map(u.getRel()));
        }

        public static UFExprs map(genrap.ufn.intf.types.UFExprs a) {
            UFExprs result = UFExprs.EMPTY;
            for (int i = 0; i < a.size(); i++) {
                result = result.add(map(a.get(i)));
            }
            return result;
        }
        /// <summary>
        /// The format is read twice from tryGetFormat: MapperUfnToFF.tryMap converts it once and
        /// mapBreakSymbol reads it again, so the target UFExpr gets both values from the same
        /// source.
        /// </summary>
        private static UFExpr map(genrap.ufn.intf.types.UFExpr u) {
            return UFExpr.create(MapperErschemaToFF.map(u.getEntity()),  MapperErschemaToFF.map(u.getAttr()), MapperRSQueryToFF.map(u.getExpr()), MapperOdlToFF.map(u.getType()), MapperUfnToFF.tryMap(u.tryGetFormat()), MapperUfnToFF.mapBreakSymbol(u.tryGetFormat()));
        }
        
        /// <summary>
        /// A null option gives null, so callers can pass an optional field straight through; any
        /// other value is converted by MapperUfnToFF.map.
        /// </summary>
        public static DatabaseServerOption tryMap(genrap.ufn.intf.types.DatabaseServerOption pOrNull) {
            if (pOrNull == null) {
                return null;
            }
            return MapperUfnToFF.map(pOrNull);
        }

        /// <summary>
        /// A null input gives null, and any other value is converted by MapperErschemaToFFHelper.
        /// </summary>
        public static genrap.fileformat.types.erschema.SchemaPrivileges tryMap(genrap.odl.intf.types.erschema.SchemaPrivileges pOrNull) {
            if (pOrNull == null) {
                return null;
            }
            return MapperErschemaToFFHelper.map(pOrNull);
        }

        /// <summary>
        /// The login variant decides the credential arguments. A trusted login gives a TRUE flag,
        /// an empty user and a null password. A user/password login gives a null flag, the user and
        /// the value of tryGetPassword. The trusted case is tested first, and any other login kind
        /// throws.
        /// </summary>
        public static DatabaseServer map(genrap.ufn.intf.types.DatabaseServer u) {
            genrap.ufn.intf.types.SQLLogin login = u.getLogin();
            if (login.isTrusted()) {
                return DatabaseServer.create(u.getAddress(), u.getDatabase(), java.lang.Boolean.TRUE, "", null, map(u.getCommands()));
            }  
            if (login.isUserpwd()) {
                genrap.ufn.intf.types.SQLUserpwdLogin ss = login.asUserpwd();
                return DatabaseServer.create(u.getAddress(), u.getDatabase(), null, ss.getUser(), ss.tryGetPassword(), map(u.getCommands()));
            }
            throw Err.errM(login);
        }

        /// <summary>
        /// The descriptor is resolved by the private overload, which throws on an unknown
        /// descriptor kind before the server is created.
        /// </summary>
        public static OracleDatabaseServer map(genrap.ufn.intf.types.OracleDatabaseServer u) {
            return OracleDatabaseServer.create(map(u.getDescriptor()), u.getUser(), u.tryGetPassword(), map(u.getCommands()));
        }

        /// <summary>
        /// Each command is added as it is, without conversion, and the size is read once into n.
        /// </summary>
        private static SQLCommands map(genrap.ufn.intf.types.SQLCommands commands) {
            SQLCommands r = SQLCommands.EMPTY;
            for (int i = 0, n = commands.size(); i < n; i++) {
                r = r.add(commands.get(i));
            }
            return r;
        }

        /// <summary>
        /// Both locators are flattened into six arguments: absolute URI, relative URI and filename
        /// for the xml locator, then the same three for the xsd locator.
        /// </summary>
        public static XMLFile map(genrap.ufn.intf.types.XMLFile u) {
            genrap.ufn.intf.types.FileLocator xml = u.getXml();
            genrap.ufn.intf.types.FileLocator xsd = u.getXsd();
            return XMLFile.create(xml.getAbsUri(), xml.tryGetRelUri(), xml.tryGetFilename(), xsd.getAbsUri(), xsd.tryGetRelUri(), xsd.tryGetFilename());
        }

        /// <summary>
        /// Two descriptor forms are handled, JDBC thin and Oracle client, and each is converted by
        /// its own overload; any other form throws.
        /// </summary>
        private static OracleDatabaseServerDescriptor map(genrap.ufn.intf.types.OracleDatabaseServerDescriptor o) {
            if (o.isJdbcThin()) {
                return OracleDatabaseServerDescriptor.createJdbcThin(map(o.asJdbcThin()));
            }
            if (o.isOracleClient()) {
                return OracleDatabaseServerDescriptor.createOracleClient(map(o.asOracleClient()));
            }
            throw Err.errM(o);
        }

        /// <summary>
        /// A TNS name is passed on exactly as asTnsname returns it, while the detailed form is
        /// rebuilt from its address and database.
        /// </summary>
        private static OracleClientDescriptor map(genrap.ufn.intf.types.OracleClientDescriptor descriptor) {
            if (descriptor.isTnsname()) {
                return OracleClientDescriptor.createTnsname(descriptor.asTnsname());
            }
            if (descriptor.isDetailed()) {
                genrap.ufn.intf.types.OracleClientDetailedDescriptor d = descriptor.asDetailed();
                return OracleClientDescriptor.mkDetailed(d.getAddress(), d.getDatabase());
            }

            throw Err.errM(descriptor);
        }

        private static OracleJdbcThinDatabaseServerDescriptor map(genrap.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor o) {
            return OracleJdbcThinDatabaseServerDescriptor.create(o.getAddress(), o.getDatabase());
        }

        /// <summary>
        /// A stored procedure carries no payload and a user query passes its value through.
        /// Base-entity filters go to MapperFilterEntToFFHelper and union entities go to
        /// MapperUnionEntToFF, and any other kind throws.
        /// </summary>
        private static EntKind map(genrap.ufn.intf.types.EntKind k) {
            if (k.isStProc()) {
                return EntKind.createStProc();
            }
            if (k.isUserQuery()) {
                return EntKind.createUserQuery(k.asUserQuery());
            }
            if (k.isBaseEntFilter()) {
                return EntKind.createBaseEntFilter(MapperFilterEntToFFHelper.map(k.asBaseEntFilter()));
            }
            if (k.isUnionEnt()) {
                return EntKind.createUnionEnt(MapperUnionEntToFF.map(k.asUnionEnt()));
            }
            throw Err.errM(k);
        }

        public static UFFolderArray map(genrap.ufn.intf.types.UFFolderArray folders) {
            UFFolderArray result = UFFolderArray.EMPTY;
            for (int i = 0; i < folders.size(); i++) {
                result = result.add(map(folders.get(i)));
            }
            return result;
        }
        /// <summary>
        /// The first argument is always an empty string. The name is copied, the parent goes
        /// through MapperErschemaToFF and the children go through the AttrRefArray overload.
        /// </summary>
        private static UFFolder map(genrap.ufn.intf.types.UFFolder folder) {
            return UFFolder.create("", folder.getName(), MapperErschemaToFF.map(folder.getParent()), map(folder.getChildren()));
        }

        private static AttrRefArray map(genrap.ufn.intf.types.AttrRefArray arr) {
            AttrRefArray result = AttrRefArray.EMPTY;
            for (int i = 0; i < arr.size(); i++) {
                result = result.add(MapperErschemaToFF.map(arr.get(i)));
            }
            return result;
        }

        public static UFPropertyArray map(genrap.ufn.intf.types.UFPropertyArray properties) {
            UFPropertyArray result = UFPropertyArray.EMPTY;
            for (int i = 0; i < properties.size(); i++) {
                result = result.add(map(properties.get(i)));
            }
            return result;
        }
        /// <summary>
        /// The name is copied, and the old owners, owners and excluded lists are each converted by
        /// the map overload for their own type.
        /// </summary>
        private static UFProperty map(genrap.ufn.intf.types.UFProperty property) {
            return UFProperty.create(property.getName(), map(property.getOldOwners()), map(property.getOwners()), map(property.getExcluded()));
        }

        private static UFSchemaElemArray map(genrap.ufn.intf.types.UFSchemaElemArray oldOwners) {
            UFSchemaElemArray result = UFSchemaElemArray.EMPTY;
            for (int i = 0; i < oldOwners.size(); i++) {
                result = result.add(map(oldOwners.get(i)));
            }
            return result;
        }
        /// <summary>
        /// Six variants are checked in order. A user-defined relation is passed to createUserdefRel
        /// exactly as asUserdefRel returns it, with no conversion. A link goes through the
        /// UFRelLink overload, the other variants go through MapperErschemaToFF, and anything
        /// unmatched throws.
        /// </summary>
        private static UFSchemaElem map(genrap.ufn.intf.types.UFSchemaElem a) {
            if (a.isEntity()) {
                return UFSchemaElem.createEntity(MapperErschemaToFF.map(a.asEntity()));
            }
            if (a.isAttr()) {
                return UFSchemaElem.createAttr(MapperErschemaToFF.map(a.asAttr()));
            }
            if (a.isUfExpr()) {
                return UFSchemaElem.createUfExpr(MapperErschemaToFF.map(a.asUfExpr()));
            }
            if (a.isLink()) {
                return UFSchemaElem.createLink(map(a.asLink()));
            }
            if (a.isUserdefRel()) {
                return UFSchemaElem.createUserdefRel(a.asUserdefRel());
            }
            if (a.isFun()) {
                return UFSchemaElem.createFun(MapperErschemaToFF.map(a.asFun()));
            }
            throw Err.errM(a);
        }

        /// <summary>
        /// The link itself is converted by MapperRSQueryToFF, and its start and target by
        /// MapperErschemaToFF.
        /// </summary>
        private static UFRelLink map(genrap.ufn.intf.types.UFRelLink r) {
            return UFRelLink.create(MapperRSQueryToFF.map(r.getRelLink()), MapperErschemaToFF.map(r.getStart()), MapperErschemaToFF.map(r.getTarget()));
        }

        private static UFSchemaElemWithPropertyArray map(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray elems) {
            UFSchemaElemWithPropertyArray result = UFSchemaElemWithPropertyArray.EMPTY;
            for (int i = 0; i < elems.size(); i++) {
                result = result.add(map(elems.get(i)));
            }
            return result;
        }
        /// <summary>
        /// Only entities and functions are accepted here, and any other variant throws.
        /// </summary>
        private static UFSchemaElemWithProperty map(genrap.ufn.intf.types.UFSchemaElemWithProperty elem) {
            if (elem.isEntity()) {
                return UFSchemaElemWithProperty.createEntity(MapperErschemaToFF.map(elem.asEntity()));
            }
            if (elem.isFun()) {
                return UFSchemaElemWithProperty.createFun(MapperErschemaToFF.map(elem.asFun()));
            }
            throw Err.errM(elem);
        }

        private static UFEntityElems map(genrap.ufn.intf.types.UFEntityElems elems) {
            UFEntityElems result = UFEntityElems.EMPTY;
            for (int i = 0; i < elems.size(); i++) {
                result = result.add(map(elems.get(i)));
            }
            return result;
        }
        /// <summary>
        /// Here, unlike in UFSchemaElem, a user-defined relation is converted into
        /// UserDefRelWithExcludeDirection and a link goes through the UFRelLinkWithDirection
        /// overload, and both carry an exclude direction.
        /// </summary>
        private static UFEntityElem map(genrap.ufn.intf.types.UFEntityElem elem) {
            if (elem.isAttr()) {
                return UFEntityElem.createAttr(MapperErschemaToFF.map(elem.asAttr()));
            }
            if (elem.isUfExpr()) {
                return UFEntityElem.createUfExpr(MapperErschemaToFF.map(elem.asUfExpr()));
            }
            if (elem.isLink()) {
                return UFEntityElem.createLink(map(elem.asLink()));
            }
            if (elem.isUserdefRel()) {
                return UFEntityElem.createUserdefRel(map(elem.asUserdefRel()));
            }
            throw Err.errM(elem);
        }
        /// <summary>
        /// The ident is copied and only the exclude direction is converted.
        /// </summary>
        private static UserDefRelWithExcludeDirection map(genrap.ufn.intf.types.UserDefRelWithExcludeDirection rel) {
            return UserDefRelWithExcludeDirection.create(rel.getIdent(), map(rel.getExcludeDirection()));
        }

        private static UFRelLinkWithDirection map(genrap.ufn.intf.types.UFRelLinkWithDirection e) {
            return UFRelLinkWithDirection.create(MapperErschemaToFF.map(e.getRelRef()), MapperErschemaToFF.map(e.getStart()), MapperErschemaToFF.map(e.getTarget()), map(e.getExcludeDirection()));
        }

        /// <summary>
        /// Forward, backward and both map to the factories of the same name, and any other
        /// direction throws.
        /// </summary>
        private static ExcludeDirection map(genrap.ufn.intf.types.ExcludeDirection dir) {
            if (dir.isForward()) {
                return ExcludeDirection.createForward();
            }
            if (dir.isBackward()) {
                return ExcludeDirection.createBackward();
            }
            if (dir.isBoth()) {
                return ExcludeDirection.createBoth();
            }
            throw Err.errM(dir);
        }

        /// <summary>
        /// The last argument is always false for drivers mapped here, and the parameters and kind
        /// go through their own overloads.
        /// </summary>
        private static ODBCDriverInfo map(genrap.ufn.intf.types.ODBCDriverInfo info) {
            return ODBCDriverInfo.create(info.getName(), map(info.getParameters()), map(info.getKind()), false);
        }

        private static ODBCDriverKind map(genrap.ufn.intf.types.ODBCDriverKind kind) {
            if (kind.isDsn()) {
                return ODBCDriverKind.createDsn();
            }
            if (kind.isDriver()) {
                return ODBCDriverKind.createDriver();
            }
            if (kind.isFileDsn()) {
                return ODBCDriverKind.createFileDsn();
            }
            throw Err.errM(kind);
        }

        /// <summary>
        /// The loop runs over getAll and uses put, unlike the indexed loops that use add. Err.errN
        /// is called on each parameter before that parameter is converted.
        /// </summary>
        private static ODBCParameters map(genrap.ufn.intf.types.ODBCParameters parameters) {
            ODBCParameters result = ODBCParameters.EMPTY;
            foreach (genrap.ufn.intf.types.ODBCParameter p in parameters.getAll()) {
                Err.errN(p);
                result = result.put(map(p));
            }
            return result;
        }

        private static ODBCParameter map(genrap.ufn.intf.types.ODBCParameter param) {
            return ODBCParameter.create(param.getKey(), param.getValue());
        }

        /// <summary>
        /// The loop runs over getAll, calls Err.errN on each source and stores the converted source
        /// with put.
        /// </summary>
        public static DataSources map(genrap.ufn.intf.types.DataSources sources) {
            DataSources result = DataSources.EMPTY;
            foreach (genrap.ufn.intf.types.DataSource p in sources.getAll()) {
                Err.errN(p);
                result = result.put(map(p));
            }
            return result;
        }

        private static DataSource map(genrap.ufn.intf.types.DataSource source) {
            return DataSource.create(source.getName(), map(source.getBody()));
        }

        /// <summary>
        /// ODBC is the only body kind handled, and any other body throws.
        /// </summary>
        private static DataSourceBody map(genrap.ufn.intf.types.DataSourceBody body) {
            if (body.isOdbc()) {
                return DataSourceBody.createOdbc(map(body.asOdbc()));
            }
            throw Err.errM(body);
        }

        /// <summary>
        /// As with the Oracle server, the credentials are the user plus the value of
        /// tryGetPassword, and there is no trusted-login branch.
        /// </summary>
        public static DB2DatabaseServer map(genrap.ufn.intf.types.DB2DatabaseServer server) {
            return DB2DatabaseServer.create(server.getAddress(), server.getDatabase(), server.getUser(), server.tryGetPassword(), map(server.getCommands()));
        }
    }
}
