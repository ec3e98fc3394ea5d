/*
 * Converts a compact UFN schema read from the file format (the F-prefixed aliases) into the
 * interface types, starting at map(FUFSchemaCompact). That method maps each part of the schema and
 * hands some of them to other mapper helpers for the ER schema, queries, clipboard paths, filter
 * and union entities and expression formats. Variant types are handled the same way throughout:
 * each known variant maps to its counterpart, an unknown variant becomes null or a fallback, and
 * anything else throws through Err.errM. Collections are rebuilt from EMPTY by index, and entries
 * that cannot be mapped are dropped instead of failing the load.
 */
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;
using ocean.common;
using FAttrName = genrap.fileformat.types.ufn.UFAttrName;
using FAttrOrExpr = genrap.fileformat.types.ufn.AttrOrExpr;
using FAttrRef = genrap.fileformat.types.expr.AttrRef;
using FBreakSymbolFormat = genrap.fileformat.types.ufn.BreakSymbolFormat;
using FDatabaseServerOption = genrap.fileformat.types.ufn.DatabaseServerOption;
using FDefaultField = genrap.fileformat.types.ufn.DefaultField;
using FDefaultFields = genrap.fileformat.types.ufn.DefaultFields;
using FDefaultFieldsOld = genrap.fileformat.types.ufn.DefaultFieldsOld;
using FEntKind = genrap.fileformat.types.ufn.EntKind;
using FEntityName = genrap.fileformat.types.ufn.UFEntityName;
using FExprFormat = genrap.fileformat.types.ufn.ExprFormat;
using FExprWithName = genrap.fileformat.types.ufn.ExprWithName;
using FRelName = genrap.fileformat.types.ufn.UFRelName;
using FUFAttrArray = genrap.fileformat.types.ufn.UFAttrArray;
using FUFDefKey = genrap.fileformat.types.ufn.UFDefKey;
using FUFEntityArray = genrap.fileformat.types.ufn.UFEntityArray;
using FUFFunArray = genrap.fileformat.types.ufn.UFFunArray;
using FUFFunName = genrap.fileformat.types.ufn.UFFunName;
using FUFRelArray = genrap.fileformat.types.ufn.UFRelArray;
using FUFRelDefault = genrap.fileformat.types.ufn.UFRelDefault;
using FUFRelDefaultArray = genrap.fileformat.types.ufn.UFRelDefaultArray;
using FUFSchemaCompact = genrap.fileformat.types.ufn.UFSchemaCompact;
using FUFUserDefKeysArray = genrap.fileformat.types.ufn.UFUserDefKeysArray;
namespace genrap.fileformat.mapper.helpers
{
    public class MapperUfnFromFF
    {
        /// <summary>
        /// Returns an attribute or a named expression. An unknown variant yields null so the caller
        /// can drop the entry. A value that is neither a known variant nor marked unknown throws.
        /// </summary>
        private static AttrOrExpr tryMap(FAttrOrExpr oldAe) {
            AttrOrExpr attrOrExpr;
            if (oldAe.isAttr()) {
                attrOrExpr = AttrOrExpr.createAttr(MapperErschemaFromFF.map(FAttrRef.create(oldAe.asAttr())));
            } else if (oldAe.isExpr()) {
                FExprWithName c = oldAe.asExpr();
                attrOrExpr = AttrOrExpr.createExpr(ExprWithName.create(MapperRSQueryFromFF.map(c.getExpr()), c.getName()));
            } else {
                if (!oldAe.isUnknownVariant()) throw Err.errM(oldAe);
                attrOrExpr = null;
            }
            return attrOrExpr;
        }
        /// <summary>
        /// The deprecated fields value takes precedence when present, and if it cannot be mapped
        /// the whole default field becomes null. Without it, an expression wins over an attribute,
        /// and Err.ensure requires an attribute when no expression is stored.
        /// </summary>
        private static DefaultField tryMap(FDefaultField d) {
            FAttrOrExpr aeOrNull = d.tryGetDeprecated_fields();
            AttrOrExpr fields;
            if (aeOrNull != null) {
                fields = tryMap(aeOrNull);
                if (fields == null) return null;
            } else {
                FExprWithName exprOrNull = d.tryGetExpr();
                if (exprOrNull == null) {
                    FAttrRef attrOrNull = d.tryGetAttr();
                    Err.ensure(attrOrNull != null);
                    fields = AttrOrExpr.createAttr(MapperErschemaFromFF.map(attrOrNull));
                } else {
                    fields = AttrOrExpr.createExpr(ExprWithName.create(MapperRSQueryFromFF.map(exprOrNull.getExpr()), exprOrNull.getName()));
                }
            }
            // A link path that the clipboard mapper cannot map also makes the result null, so
            // map(FDefaultFields) leaves this default field out.
            ScalarLinkPath pathOrNull = MapperClipboardFromFF.tryMap(d.getLinkPath());
            return pathOrNull != null ? DefaultField.create(fields, pathOrNull) : null;
        }
        /// <summary>
        /// add returns the extended array rather than changing it in place, so each result must be
        /// assigned back. An empty source gives EMPTY. The other array mappers below follow the
        /// same pattern.
        /// </summary>
        private static UFRelDefaultArray map(FUFRelDefaultArray r) {
            UFRelDefaultArray array = UFRelDefaultArray.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                array = array.add(map(r.get(i)));
            }
            return array;
        }
        private static UFRelDefault map(FUFRelDefault u) {
            return UFRelDefault.create(MapperErschemaFromFF.map(u.getRel()));
        }
        private static UFEntityName map(FEntityName u) {
            // Default fields go through map(FDefaultFields), so entries that cannot be mapped are
            // missing from the entity name instead of causing an error.
            return UFEntityName.create(MapperErschemaFromFF.map(u.getEnt()), u.getName(), tryMap(u.tryGetDeprecated_fields()), map(u.getDefFields()));
        }
        private static UFAttrName map(FAttrName u) {
            // The format is optional: tryMap returns null when no format is stored, and the break
            // symbol format is only converted together with a format.
            return UFAttrName.create(MapperErschemaFromFF.map(u.getEnt()), MapperErschemaFromFF.map(u.getAttr()), u.getName(), tryMap(u.tryGetFormat(), u.getBreakSymbol()));
        }
        /// <summary>
        /// The relation's names are picked from the optional forward and backward names.
        /// </summary>
        public static UFRelName map(FRelName u) {
            string nameFwdOrNull = u.tryGetNameFwd();
            string nameBkwOrNull = u.tryGetNameBkw();
            RelNames relNames;
            // Example: forward "owns" with no backward name gives a one-way forward name "owns".
            // Both names present give a two-way name. Neither present gives a two-way name with
            // two empty strings, never a null.
            if (null == nameFwdOrNull) {
                if (null == nameBkwOrNull) {
                    relNames = RelNames.createTwoWay(TwoWayRelName.create(string.Empty, string.Empty));
                } else {
                    relNames = RelNames.createOneWay(OneWayRelName.createBackward(nameBkwOrNull));
                }
            } else {
                if (null == nameBkwOrNull) {
                    relNames = RelNames.createOneWay(OneWayRelName.createForward(nameFwdOrNull));
                } else {
                    relNames = RelNames.createTwoWay(TwoWayRelName.create(nameFwdOrNull, nameBkwOrNull));
                }
            }
            return UFRelName.create(MapperErschemaFromFF.map(u.getRel()), relNames);
        }
        private static UFFunName map(FUFFunName funName) {
            // The function reference is rebuilt from the inner getFn() value of the stored
            // function name.
            return UFFunName.create(genrap.odl.intf.types.expr.FunctionRef.create(funName.getFn().getFn()), funName.getName());
        }
        private static UFAttrArray map(FUFAttrArray r) {
            UFAttrArray array = UFAttrArray.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                array = array.add(map(r.get(i)));
            }
            return array;
        }
        /// <summary>
        /// Base entity filters and union entities return directly from their branch. Stored
        /// procedures and user queries go through the shared return. Only an unknown variant yields
        /// null.
        /// </summary>
        public static EntKind tryMap(FEntKind k) {
            EntKind entKind;
            if (k.isStProc()) {
                entKind = EntKind.createStProc();
            } else if (k.isUserQuery()) {
                entKind = EntKind.createUserQuery(k.asUserQuery());
            } else {
                if (k.isBaseEntFilter()) return EntKind.createBaseEntFilter(MapperFilterEntFromFFHelper.map(k.asBaseEntFilter()));
                if (k.isUnionEnt()) return EntKind.createUnionEnt(MapperUnionEntFromFF.map(k.asUnionEnt()));
                if (!k.isUnknownVariant()) throw Err.errM(k);
                entKind = null;
            }
            return entKind;
        }
        /// <summary>
        /// Passes null through so absent old-style default fields stay absent.
        /// </summary>
        private static DefaultFieldsOld tryMap(FDefaultFieldsOld pOrNull) {
            return null != pOrNull ? map(pOrNull) : null;
        }
        /// <summary>
        /// Never returns null. Both deprecated SQL variants become a plain server option. The
        /// deprecated .NET SQL and Oracle variants fall back to None when their helper's tryMap
        /// returns null. An unknown variant also becomes None.
        /// </summary>
        public static DatabaseServerOption map(FDatabaseServerOption u) {
            DatabaseServerOption serverOpt;

            if (u.isNone()) {
                serverOpt = DatabaseServerOption.createNone();
            } else if (u.isServer()) {
                serverOpt = DatabaseServerOption.createServer(MapperUfnFromFFHelper.map(u.asServer()));
            } else if (u.isDeprecatedSqlJava()) {
                serverOpt = DatabaseServerOption.createServer(MapperUfnFromFFHelper.map(u.asDeprecatedSqlJava()));
            } else if (u.isDeprecatedSqlDotnet()) {
                DatabaseServer server = MapperUfnFromFFHelper.tryMap(u.asDeprecatedSqlDotnet());
                serverOpt = server != null ? DatabaseServerOption.createServer(server) : DatabaseServerOption.createNone();
            } else if (u.isDb2()) {
                serverOpt = DatabaseServerOption.createDb2(MapperUfnFromFFHelper.map(u.asDb2()));
            } else if (u.isXml()) {
                serverOpt = DatabaseServerOption.createXml(MapperUfnFromFFHelper.map(u.asXml()));
            } else if (u.isOracle()) {
                OracleDatabaseServer srvOrNull = MapperUfnFromFFHelper.tryMap(u.asOracle());
                serverOpt = srvOrNull != null ? DatabaseServerOption.createOracle(srvOrNull) : DatabaseServerOption.createNone();
            } else if (u.isMulti()) {
                serverOpt = DatabaseServerOption.createMulti(MapperUfnFromFFHelper.map(u.asMulti()));
            } else if (u.isLotus()) {
                serverOpt = DatabaseServerOption.createLotus(MapperUfnFromFFHelper.map(u.asLotus()));
            } else {
                if (!u.isUnknownVariant()) throw Err.errM(u);
                serverOpt = DatabaseServerOption.createNone();
            }
            return serverOpt;
        }
        private static UFFunArray map(FUFFunArray funArray) {
            UFFunArray newFunArray = UFFunArray.EMPTY;
            int number = funArray.size();
            for (int i = 0; i < number; i++) {
                newFunArray = newFunArray.add(map(funArray.get(i)));
            }
            return newFunArray;
        }
        public static UFRelArray map(FUFRelArray r) {
            UFRelArray array = UFRelArray.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                array = array.add(map(r.get(i)));
            }
            return array;
        }
        private static UFUserDefKeysArray map(FUFUserDefKeysArray userDefKeys) {
            UFUserDefKeysArray newUserDefKeys = UFUserDefKeysArray.EMPTY;
            int number = userDefKeys.size();
            for (int i = 0; i < number; i++) {
                newUserDefKeys = newUserDefKeys.add(map(userDefKeys.get(i)));
            }
            return newUserDefKeys;
        }
        private static UFEntityArray map(FUFEntityArray r) {
            UFEntityArray array = UFEntityArray.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                array = array.add(map(r.get(i)));
            }
            return array;
        }
        /// <summary>
        /// Unlike the other array mappers, this one skips entries that tryMap turns into null, so
        /// the result can be shorter than the source.
        /// </summary>
        private static DefaultFields map(FDefaultFields r) {
            DefaultFields fields = DefaultFields.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                DefaultField fieldOrNull = tryMap(r.get(i));
                if (fieldOrNull != null) {
                    fields = fields.add(fieldOrNull);
                }
            }
            return fields;
        }
        /// <summary>
        /// Old-style default fields are copied element by element without converting the elements.
        /// </summary>
        private static DefaultFieldsOld map(FDefaultFieldsOld r) {
            DefaultFieldsOld fields = DefaultFieldsOld.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                fields = fields.add(r.get(i));
            }
            return fields;
        }
        /// <summary>
        /// The entity name is kept as stored, and only the key columns go through the ER schema
        /// mapper.
        /// </summary>
        private static UFDefKey map(FUFDefKey key) {
            return UFDefKey.create(key.getEntName(), MapperErschemaFromFF.map(key.getCols()));
        }
 /// <summary>
 /// Arguments follow the order that UFSchemaCompact.create expects. The server, privileges and ODDL
 /// schema are optional and go through tryMap variants. The ODDL schema is mapped with an empty
 /// filter-entity dictionary.
 /// </summary>
 public static UFSchemaCompact map(FUFSchemaCompact u) {
     return UFSchemaCompact.create(map(u.getEntityNames()), map(u.getAttrNames()), map(u.getRelNames()), MapperUfnFromFFHelper.map(u.getExprs()), map(u.getRelDefault()), MapperUfnFromFFHelper.map(u.getRels()), MapperUfnFromFFHelper.map(u.getUserEnts()), MapperUfnFromFFHelper.tryMap(u.tryGetServer()), MapperErschemaFromFFHelper.tryMap(u.tryGetPrivileges()), MapperUfnFromFFHelper.map(u.getFolders()), MapperUfnFromFFHelper.map(u.getProperties()), map(u.getUserDefKeys()), map(u.getFunNames()), MapperErschemaFromFF.tryMap(u.tryGetOddlSchema(), genrap.fileformat.types.filterent.EntWithFilterDict.EMPTY));
}
 /// <summary>
 /// Null in, null out. Otherwise this is the same as map.
 /// </summary>
 public static UFSchemaCompact tryMap(FUFSchemaCompact pOrNull) {
     return null != pOrNull ? map(pOrNull) : null;
 }
 /// <summary>
 /// The break symbol format is passed along and only converted when an expression format exists.
 /// </summary>
 public static ExprFormat tryMap(FExprFormat pOrNull, FBreakSymbolFormat bsf) {
     return null != pOrNull ? MapperUfnFromFFExprFormatHelper.map(pOrNull, bsf) : null;
 }
}
}
