/*
 * Converts the file-format UFN values from genrap.fileformat.types.ufn into the interface types of
 * genrap.ufn.intf.types. Nested schema, query, ODL and UFN parts are handed to
 * MapperErschemaFromFF, MapperRSQueryFromFF, MapperOdlFromFF and MapperUfnFromFF. Which method
 * runs is decided by overload resolution on the static parameter type. Methods named map always
 * produce a value, while tryMap returns null when a tagged union holds an unknown variant or a
 * nested tryMap did. Collection mappers start from EMPTY, keep the value returned by add or put,
 * and skip null results, so unknown entries are dropped without error. A variant that is neither
 * recognized nor flagged unknown makes the mapper throw the exception built by Err.errM.
 */
using System;
using ocean.common;
using genrap.ufn.intf.types;
namespace genrap.fileformat.mapper.helpers
{
    /// <summary>
    /// Static-only helper with no fields, so calls share no state and can run in any order.
    /// </summary>
    public class MapperUfnFromFFHelper
    {
        /// <summary>
        /// Walks indexes 0 to size-1 in order and drops entries whose kind cannot be mapped. For
        /// three inputs where the second has an unknown kind, the result holds the first and third
        /// in that order. An empty input gives last = -1, so the loop never runs and EMPTY is
        /// returned.
        /// </summary>
        public static UFUserDefEntArray map(genrap.fileformat.types.ufn.UFUserDefEntArray r)
        {
            UFUserDefEntArray result = UFUserDefEntArray.EMPTY;
            {
                var last = r.size()-1;
                var i = 0;
                while (i <= last) {
                    var uu = tryMap(r.get(i));
                    if (uu is not null) {
                        // The result is replaced by the value add returns instead of relying on
                        // add to change result in place.
                        result = result.add(uu);
                    }

                  ++i;}
            };
            return result;
        }


        /// <summary>
        /// The kind is checked first, and the other fields are mapped only for a usable kind. A
        /// null kind from MapperUfnFromFF.tryMap makes the whole entity null, which the array
        /// mapper above skips. Params are optional and go through a tryMap overload, while the
        /// other parts go through map.
        /// </summary>
        static UFUserDefEnt tryMap(genrap.fileformat.types.ufn.UFUserDefEnt u)
        {
            EntKind kind = MapperUfnFromFF.tryMap(u.getEntKind());
            if (kind is not null) {
                return UFUserDefEnt.create(u.getName(), MapperErschemaFromFF.map(u.getEnt()), kind, MapperErschemaFromFF.map(u.getDriver()), MapperErschemaFromFF.tryMap(u.tryGetParams()));
            } else {
                return null;
            }
        }


        /// <summary>
        /// Copies the database file name and the server name field by field.
        /// </summary>
        public static LotusDatabaseServer map(genrap.fileformat.types.ufn.LotusDatabaseServer server)
        {
            return LotusDatabaseServer.create(server.getDbFileName(), server.getServerName());
        }


        /// <summary>
        /// Uses the same index loop as the entity array mapper. Relations whose nested rel cannot
        /// be mapped are left out, the rest keep their order, and an empty input yields EMPTY.
        /// </summary>
        public static UFUserDefRelArray map(genrap.fileformat.types.ufn.UFUserDefRelArray r)
        {
            UFUserDefRelArray result = UFUserDefRelArray.EMPTY;
            {
                var last = r.size()-1;
                var i = 0;
                while (i <= last) {
                    var uu = tryMap(r.get(i));
                    if (uu is not null) {
                        result = result.add(uu);
                    }

                  ++i;}
            };
            return result;
        }


        static UFUserDefRel tryMap(genrap.fileformat.types.ufn.UFUserDefRel u)
        {
            // When no backward name is given, the forward name is used for both directions. For
            // example, name "owner" with no backward name creates the relation with "owner" twice.
            String nameBkw = u.tryGetNameBkw();
            nameBkw = (nameBkw is null) ? (u.getName()) : (nameBkw);
            // Null here means the nested relation held a variant the schema mapper could not map.
            // The whole relation is then dropped by the caller.
            genrap.odl.intf.types.expr.UserDefRel rel = MapperErschemaFromFF.tryMap(u.getRel());
            if (rel is not null) {
                return UFUserDefRel.create(u.getIdent(), u.getName(), nameBkw, rel);
            } else {
                return null;
            }
        }


        /// <summary>
        /// Unlike the entity and relation arrays, every expression is mapped and added, because the
        /// single-expression mapper never returns null.
        /// </summary>
        public static UFExprs map(genrap.fileformat.types.ufn.UFExprs r)
        {
            UFExprs result = UFExprs.EMPTY;
            {
                var last = r.size()-1;
                var i = 0;
                while (i <= last) {
                    result = result.add(map(r.get(i)));
                  ++i;}
            };
            return result;
        }


        static genrap.ufn.intf.types.UFExpr map(genrap.fileformat.types.ufn.UFExpr u)
        {
            // The first argument is the attribute's own key, so the expression is keyed by the
            // attribute it defines. The format is optional and is mapped together with the break
            // symbol.
            return genrap.ufn.intf.types.UFExpr.create(u.getAttr().getKey(), MapperErschemaFromFF.map(u.getEntity()), MapperErschemaFromFF.map(u.getAttr()), MapperRSQueryFromFF.map(u.getExpr()), MapperOdlFromFF.map(u.getType()), MapperUfnFromFF.tryMap(u.tryGetFormat(), u.getBreakSymbol()));
        }


        /// <summary>
        /// Null-tolerant wrapper: a missing option stays null, and a present one is handed to
        /// MapperUfnFromFF.map.
        /// </summary>
        public static genrap.ufn.intf.types.DatabaseServerOption tryMap(genrap.fileformat.types.ufn.DatabaseServerOption pOrNull)
        {
            if (pOrNull is null) {
                return null;
            } else {
                return MapperUfnFromFF.map(pOrNull);
            }
        }


        public static genrap.ufn.intf.types.DatabaseServer map(genrap.fileformat.types.ufn.DatabaseServer u)
        {
            // The trusted flag is an optional boxed Boolean, and null is read as false. A server
            // without the flag therefore uses a user and password login.
            java.lang.Boolean trustedDefault = u.tryGetTrusted();
            trustedDefault = (trustedDefault is not null) ? (trustedDefault) : (java.lang.Boolean.FALSE);
            if (trustedDefault.booleanValue()) {
                // With a trusted login the user and password fields are not read at all.
                return genrap.ufn.intf.types.DatabaseServer.create(u.getAddress(), u.getDatabase(), SQLLogin.createTrusted(), map(u.getCommands()));
            } else {
                // The password is optional and is passed on exactly as returned, possibly null.
                return genrap.ufn.intf.types.DatabaseServer.create(u.getAddress(), u.getDatabase(), SQLLogin.mkUserpwd(u.getUser(), u.tryGetPassword()), map(u.getCommands()));
            }
        }


        /// <summary>
        /// The descriptor decides the result: if it maps to null because of an unknown variant at
        /// either level, the whole Oracle server is null. Otherwise user, password and the commands
        /// converted by the SQLCommands overload are passed on.
        /// </summary>
        public static OracleDatabaseServer tryMap(genrap.fileformat.types.ufn.OracleDatabaseServer u)
        {
            OracleDatabaseServerDescriptor desc = tryMap(u.getDescriptor());
            if (desc is not null) {
                return OracleDatabaseServer.create(desc, u.getUser(), u.tryGetPassword(), map(u.getCommands()));
            } else {
                return null;
            }
        }


        /// <summary>
        /// Copies command entries one to one, without conversion, in index order. An empty list
        /// yields EMPTY.
        /// </summary>
        static SQLCommands map(genrap.fileformat.types.ufn.SQLCommands commands)
        {
            SQLCommands result = SQLCommands.EMPTY;
            {
                var count = commands.size();
                var i = 0;
                while (i < count) {
                    result = result.add(commands.get(i));
                  ++i;}
            };
            return result;
        }


        public static genrap.ufn.intf.types.XMLFile map(genrap.fileformat.types.ufn.XMLFile u)
        {
            // The two locals are reused. They first hold the XML path and name, which the XML
            // locator consumes before they are overwritten with the XSD values, so the first
            // FileLocator.create must stay before the reassignments.
            String relativePath = u.tryGetXmlRelativePath();
            String name = u.tryGetXmlFileName();
            // Path and name are optional and may be null, while the URI is always passed.
            FileLocator locator = FileLocator.create(u.getUri(), relativePath, name);
            relativePath = u.tryGetXsdRelativePath();
            name = u.tryGetXsdFileName();
            FileLocator xsd = FileLocator.create(u.getXsd(), relativePath, name);
            return genrap.ufn.intf.types.XMLFile.create(locator, xsd);
        }


        /// <summary>
        /// JDBC thin descriptors always map. Oracle client descriptors may map to null when their
        /// inner variant is unknown, and control then falls through to the final return null.
        /// Unknown outer variants also reach that return, and any other variant throws.
        /// </summary>
        static OracleDatabaseServerDescriptor tryMap(genrap.fileformat.types.ufn.OracleDatabaseServerDescriptor o)
        {
            {
                if (o.isJdbcThin()) {
                    return OracleDatabaseServerDescriptor.createJdbcThin(map(o.asJdbcThin()));
                } else {
                    if (o.isOracleClient()) {
                        OracleClientDescriptor d = tryMap(o.asOracleClient());
                        if (d is not null) {
                            return OracleDatabaseServerDescriptor.createOracleClient(d);
                        }

                    } else {
                        if (o.isUnknownVariant()) {
                        } else {
                            // Err.errM builds the exception for a variant that is neither known
                            // nor flagged unknown, and it is thrown here rather than returned.
                            throw Err.errM(o);
                        }

                    }

                    return null;
                }

            }

        }


        /// <summary>
        /// A TNS name is passed through as given, and a detailed descriptor is reduced to its
        /// address and database. An unknown variant gives null, which the Oracle descriptor mapper
        /// turns into a null server.
        /// </summary>
        static OracleClientDescriptor tryMap(genrap.fileformat.types.ufn.OracleClientDescriptor descriptor)
        {
            {
                if (descriptor.isTnsname()) {
                    return OracleClientDescriptor.createTnsname(descriptor.asTnsname());
                } else {
                    if (descriptor.isDetailed()) {
                        genrap.fileformat.types.ufn.OracleClientDetailedDescriptor d = descriptor.asDetailed();
                        return OracleClientDescriptor.mkDetailed(d.getAddress(), d.getDatabase());
                    } else {
                        if (descriptor.isUnknownVariant()) {
                            return null;
                        } else {
                            throw Err.errM(descriptor);
                        }

                    }

                }

            }

        }


        /// <summary>
        /// Copies the address and the database.
        /// </summary>
        static OracleJdbcThinDatabaseServerDescriptor map(genrap.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor o)
        {
            return OracleJdbcThinDatabaseServerDescriptor.create(o.getAddress(), o.getDatabase());
        }


        /// <summary>
        /// Maps every folder in index order; no entry is skipped.
        /// </summary>
        public static UFFolderArray map(genrap.fileformat.types.ufn.UFFolderArray array)
        {
            UFFolderArray result = UFFolderArray.EMPTY;
            {
                var count = array.size();
                var i = 0;
                while (i < count) {
                    result = result.add(map(array.get(i)));
                  ++i;}
            };
            return result;
        }


        static UFFolder map(genrap.fileformat.types.ufn.UFFolder folder)
        {
            // The folder name is passed as both the first and the second argument. The parent goes
            // through the schema mapper and the children through the AttrRefArray overload.
            return UFFolder.create(folder.getName(), folder.getName(), MapperErschemaFromFF.map(folder.getParent()), map(folder.getChildren()));
        }


        /// <summary>
        /// Each attribute reference is mapped by MapperErschemaFromFF and appended in order; every
        /// entry is kept.
        /// </summary>
        static AttrRefArray map(genrap.fileformat.types.ufn.AttrRefArray arr)
        {
            AttrRefArray result = AttrRefArray.EMPTY;
            {
                var count = arr.size();
                var i = 0;
                while (i < count) {
                    result = result.add(MapperErschemaFromFF.map(arr.get(i)));
                  ++i;}
            };
            return result;
        }


        /// <summary>
        /// Maps every property in index order; none are skipped.
        /// </summary>
        public static UFPropertyArray map(genrap.fileformat.types.ufn.UFPropertyArray properties)
        {
            UFPropertyArray result = UFPropertyArray.EMPTY;
            {
                var last = properties.size()-1;
                var i = 0;
                while (i <= last) {
                    genrap.fileformat.types.ufn.UFProperty p = properties.get(i);
                    result = result.add(map(p));
                  ++i;}
            };
            return result;
        }


        static UFProperty map(genrap.fileformat.types.ufn.UFProperty property)
        {
            // The owners and excluded lists come from tryGet accessors and may be null. The
            // null-accepting list overloads turn a missing list into EMPTY rather than null.
            return UFProperty.create(property.getName(), map(property.getOldOptimaFormatOwners()), map(property.tryGetOwners()), map(property.tryGetExcluded()));
        }


        /// <summary>
        /// A null input and an empty list both give EMPTY, and elements that map to null are
        /// dropped.
        /// </summary>
        static UFEntityElems map(genrap.fileformat.types.ufn.UFEntityElems elemsOrNull)
        {
            if (elemsOrNull is null) {
                return UFEntityElems.EMPTY;
            } else {
                UFEntityElems result = UFEntityElems.EMPTY;
                {
                    var count = elemsOrNull.size();
                    var i = 0;
                    while (i < count) {
                        var uu = tryMap(elemsOrNull.get(i));
                        if (uu is not null) {
                            result = result.add(uu);
                        }

                      ++i;}
                };
                return result;
            }

        }


        /// <summary>
        /// Attributes and UF expressions always map. Links and user-defined relations yield nothing
        /// when their exclude direction is an unknown variant, and then, like an unknown element,
        /// fall through to return null. Any other variant throws.
        /// </summary>
        static UFEntityElem tryMap(genrap.fileformat.types.ufn.UFEntityElem elem)
        {
            {
                if (elem.isAttr()) {
                    return UFEntityElem.createAttr(MapperErschemaFromFF.map(elem.asAttr()));
                } else {
                    if (elem.isUfExpr()) {
                        return UFEntityElem.createUfExpr(MapperErschemaFromFF.map(elem.asUfExpr()));
                    } else {
                        if (elem.isLink()) {
                            UFRelLinkWithDirection link = tryMap(elem.asLink());
                            if (link is not null) {
                                return UFEntityElem.createLink(link);
                            }

                        } else {
                            if (elem.isUserdefRel()) {
                                UserDefRelWithExcludeDirection userdef = tryMap(elem.asUserdefRel());
                                if (userdef is not null) {
                                    return UFEntityElem.createUserdefRel(userdef);
                                }

                            } else {
                                if (elem.isUnknownVariant()) {
                                } else {
                                    throw Err.errM(elem);
                                }

                            }

                        }

                        return null;
                    }

                }

            }

        }


        /// <summary>
        /// Only the ident and the exclude direction are carried over. An unknown direction makes
        /// the result null.
        /// </summary>
        static UserDefRelWithExcludeDirection tryMap(genrap.fileformat.types.ufn.UserDefRelWithExcludeDirection rel)
        {
            ExcludeDirection excludeDirection = tryMap(rel.getExcludeDirection());
            if (excludeDirection is not null) {
                return UserDefRelWithExcludeDirection.create(rel.getIdent(), excludeDirection);
            } else {
                return null;
            }
        }


        /// <summary>
        /// The relation reference, start and target go through the schema mapper only when the
        /// direction is known.
        /// </summary>
        static UFRelLinkWithDirection tryMap(genrap.fileformat.types.ufn.UFRelLinkWithDirection elem)
        {
            ExcludeDirection excludeDirection = tryMap(elem.getExcludeDirection());
            if (excludeDirection is not null) {
                return UFRelLinkWithDirection.create(MapperErschemaFromFF.map(elem.getRelRef()), MapperErschemaFromFF.map(elem.getStart()), MapperErschemaFromFF.map(elem.getTarget()), excludeDirection);
            } else {
                return null;
            }
        }


        /// <summary>
        /// Maps the three known directions one to one. Unknown becomes null, which makes the
        /// enclosing link or relation null too, so the element is dropped from its list.
        /// </summary>
        static ExcludeDirection tryMap(genrap.fileformat.types.ufn.ExcludeDirection direction)
        {
            if (direction.isForward()) {
                return ExcludeDirection.createForward();
            } else {
                if (direction.isBackward()) {
                    return ExcludeDirection.createBackward();
                } else {
                    if (direction.isBoth()) {
                        return ExcludeDirection.createBoth();
                    } else {
                        if (direction.isUnknownVariant()) {
                            return null;
                        } else {
                            throw Err.errM(direction);
                        }

                    }

                }

            }

        }


        /// <summary>
        /// Uses the same null handling as the entity element list: a null input gives EMPTY, and
        /// unmapped elements are skipped.
        /// </summary>
        static UFSchemaElemWithPropertyArray map(genrap.fileformat.types.ufn.UFSchemaElemWithPropertyArray elemsOrNull)
        {
            if (elemsOrNull is null) {
                return UFSchemaElemWithPropertyArray.EMPTY;
            } else {
                UFSchemaElemWithPropertyArray result = UFSchemaElemWithPropertyArray.EMPTY;
                {
                    var count = elemsOrNull.size();
                    var i = 0;
                    while (i < count) {
                        var uu = tryMap(elemsOrNull.get(i));
                        if (uu is not null) {
                            result = result.add(uu);
                        }

                      ++i;}
                };
                return result;
            }

        }


        /// <summary>
        /// Only entity and function variants are handled here. Unknown gives null, and anything
        /// else throws.
        /// </summary>
        static UFSchemaElemWithProperty tryMap(genrap.fileformat.types.ufn.UFSchemaElemWithProperty elem)
        {
            {
                if (elem.isEntity()) {
                    return UFSchemaElemWithProperty.createEntity(MapperErschemaFromFF.map(elem.asEntity()));
                } else {
                    if (elem.isFun()) {
                        return UFSchemaElemWithProperty.createFun(MapperErschemaFromFF.map(elem.asFun()));
                    } else {
                        if (elem.isUnknownVariant()) {
                            return null;
                        } else {
                            throw Err.errM(elem);
                        }

                    }

                }

            }

        }


        /// <summary>
        /// Unlike the two lists above, this one calls elems.size() directly, so the input must not
        /// be null. Elements that map to null are skipped.
        /// </summary>
        static UFSchemaElemArray map(genrap.fileformat.types.ufn.UFSchemaElemArray elems)
        {
            UFSchemaElemArray result = UFSchemaElemArray.EMPTY;
            {
                var count = elems.size();
                var i = 0;
                while (i < count) {
                    var uu = tryMap(elems.get(i));
                    if (uu is not null) {
                        result = result.add(uu);
                    }

                  ++i;}
            };
            return result;
        }


        /// <summary>
        /// Each known variant is wrapped in the matching create call. The user-defined relation
        /// value is passed as returned by asUserdefRel, without a mapper, and the link goes through
        /// the UFRelLink overload.
        /// </summary>
        static UFSchemaElem tryMap(genrap.fileformat.types.ufn.UFSchemaElem elem)
        {
            {
                if (elem.isEntity()) {
                    return UFSchemaElem.createEntity(MapperErschemaFromFF.map(elem.asEntity()));
                } else {
                    if (elem.isAttr()) {
                        return UFSchemaElem.createAttr(MapperErschemaFromFF.map(elem.asAttr()));
                    } else {
                        if (elem.isUfExpr()) {
                            return UFSchemaElem.createUfExpr(MapperErschemaFromFF.map(elem.asUfExpr()));
                        } else {
                            if (elem.isLink()) {
                                return UFSchemaElem.createLink(map(elem.asLink()));
                            } else {
                                if (elem.isUserdefRel()) {
                                    return UFSchemaElem.createUserdefRel(elem.asUserdefRel());
                                } else {
                                    if (elem.isFun()) {
                                        return UFSchemaElem.createFun(MapperErschemaFromFF.map(elem.asFun()));
                                    } else {
                                        if (elem.isUnknownVariant()) {
                                            return null;
                                        } else {
                                            throw Err.errM(elem);
                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }


        /// <summary>
        /// The rel link goes through the query mapper, and start and target go through the schema
        /// mapper.
        /// </summary>
        static UFRelLink map(genrap.fileformat.types.ufn.UFRelLink elem)
        {
            return UFRelLink.create(MapperRSQueryFromFF.map(elem.getRelLink()), MapperErschemaFromFF.map(elem.getStart()), MapperErschemaFromFF.map(elem.getTarget()));
        }


        /// <summary>
        /// An unknown driver kind makes the whole driver info null. The parameters are mapped only
        /// when the kind is known.
        /// </summary>
        static ODBCDriverInfo tryMap(genrap.fileformat.types.ufn.ODBCDriverInfo info)
        {
            ODBCDriverKind kind = tryMap(info.getKind());
            if (kind is not null) {
                return ODBCDriverInfo.create(info.getName(), map(info.getParameters()), kind);
            } else {
                return null;
            }
        }


        /// <summary>
        /// DSN, driver and file DSN map one to one, and unknown becomes null.
        /// </summary>
        static ODBCDriverKind tryMap(genrap.fileformat.types.ufn.ODBCDriverKind kind)
        {
            if (kind.isDsn()) {
                return ODBCDriverKind.createDsn();
            } else {
                if (kind.isDriver()) {
                    return ODBCDriverKind.createDriver();
                } else {
                    if (kind.isFileDsn()) {
                        return ODBCDriverKind.createFileDsn();
                    } else {
                        if (kind.isUnknownVariant()) {
                            return null;
                        } else {
                            throw Err.errM(kind);
                        }

                    }

                }

            }

        }


        /// <summary>
        /// Iterates getAll and stores each converted parameter with put, keeping the collection put
        /// returns.
        /// </summary>
        static ODBCParameters map(genrap.fileformat.types.ufn.ODBCParameters parameters)
        {
            ODBCParameters result = ODBCParameters.EMPTY;
            foreach (genrap.fileformat.types.ufn.ODBCParameter item in parameters.getAll()) {
                genrap.fileformat.types.ufn.ODBCParameter e = item;
                // Err.errN is called on each parameter before it is converted.
                Err.errN(e);
                result = result.put(map(e));
            }

            return result;
        }


        /// <summary>
        /// Copies the key and the value.
        /// </summary>
        static ODBCParameter map(genrap.fileformat.types.ufn.ODBCParameter param)
        {
            return ODBCParameter.create(param.getKey(), param.getValue());
        }


        /// <summary>
        /// Data sources whose body cannot be mapped are left out of the result, and the others are
        /// stored with put in getAll order.
        /// </summary>
        public static DataSources map(genrap.fileformat.types.ufn.DataSources sources)
        {
            DataSources result = DataSources.EMPTY;
            foreach (genrap.fileformat.types.ufn.DataSource item in sources.getAll()) {
                genrap.fileformat.types.ufn.DataSource s = item;
                Err.errN(s);
                DataSource ds = tryMap(s);
                if (ds is not null) {
                    result = result.put(ds);
                }

            }

            return result;
        }


        static DataSource tryMap(genrap.fileformat.types.ufn.DataSource source)
        {
            // A null body, from an unknown variant or an unknown ODBC kind, drops the data source.
            DataSourceBody body = tryMap(source.getBody());
            if (body is not null) {
                return DataSource.create(source.getName(), body);
            } else {
                return null;
            }
        }


        /// <summary>
        /// ODBC is the only known body. If its driver info maps to null, or the body is an unknown
        /// variant, control reaches return null, and any other variant throws.
        /// </summary>
        static DataSourceBody tryMap(genrap.fileformat.types.ufn.DataSourceBody body)
        {
            {
                if (body.isOdbc()) {
                    ODBCDriverInfo info = tryMap(body.asOdbc());
                    if (info is not null) {
                        return DataSourceBody.createOdbc(info);
                    }

                } else {
                    if (body.isUnknownVariant()) {
                    } else {
                        throw Err.errM(body);
                    }

                }

                return null;
            }

        }


        /// <summary>
        /// Unlike the DatabaseServer overload above, which reads a trusted flag, the login here is
        /// a tagged union, and the command list is always EMPTY. An unknown login variant makes the
        /// whole server null.
        /// </summary>
        public static DatabaseServer tryMap(genrap.fileformat.types.ufn.SQLDotnetDatabaseServer server)
        {
            String address = server.getAddress();
            String database = server.getDatabase();
            genrap.fileformat.types.ufn.SQLDotnetLogin login = server.getLogin();
            {
                if (login.isTrusted()) {
                    return DatabaseServer.create(address, database, SQLLogin.createTrusted(), SQLCommands.EMPTY);
                } else {
                    if (login.isUsrpwd()) {
                        genrap.fileformat.types.ufn.SQLDotnetUsrpwd userpwd = login.asUsrpwd();
                        return DatabaseServer.create(address, database, SQLLogin.mkUserpwd(userpwd.getUser(), userpwd.tryGetPassword()), SQLCommands.EMPTY);
                    } else {
                        if (login.isUnknownVariant()) {
                            return null;
                        } else {
                            throw Err.errM(login);
                        }

                    }

                }

            }

        }


        /// <summary>
        /// Always builds a user and password login with no commands, and the password may be null.
        /// </summary>
        public static genrap.ufn.intf.types.DatabaseServer map(genrap.fileformat.types.ufn.SQLJavaDatabaseServer server)
        {
            return genrap.ufn.intf.types.DatabaseServer.create(server.getAddress(), server.getDatabase(), SQLLogin.mkUserpwd(server.getUser(), server.tryGetPassword()), SQLCommands.EMPTY);
        }


        /// <summary>
        /// User and password are passed separately rather than as an SQLLogin, and the commands are
        /// copied through the SQLCommands overload.
        /// </summary>
        public static DB2DatabaseServer map(genrap.fileformat.types.ufn.DB2DatabaseServer server)
        {
            return DB2DatabaseServer.create(server.getAddress(), server.getDatabase(), server.getUser(), server.tryGetPassword(), map(server.getCommands()));
        }
    }
}
