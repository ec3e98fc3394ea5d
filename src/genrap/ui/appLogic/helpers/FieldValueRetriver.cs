/*
 * Fetches the distinct values an entity attribute takes in a data source, as strings. It builds a
 * small query, runs it and reads the tree-shaped result. createQuery groups every instance of the
 * entity by the attribute, sorts the groups and exposes each group's value under VALUE_KEY inside
 * an iteration named ITER_KEY; getResult and tryGetVal read those same keys back. Unknown
 * entities, return entities, and failed or cancelled fetches all give an empty array, while result
 * shapes the query does not build throw.
 */
namespace genrap.ui.appLogic.helpers {
    public class FieldValueRetriver {
        /// <summary>
        /// A constant true filter, so the entity loop keeps every instance.
        /// </summary>
        private static readonly genrap.odl.intf.types.expr.ValueExpr TRUE_FILTER = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()));
        /// <summary>
        /// ITER_KEY and VALUE_KEY name parts of the query in createQuery and are also the keys
        /// getResult and tryGetVal look up; if the two sides disagree, every lookup misses and the
        /// result is empty.
        /// </summary>
        private const string ITER_KEY = "iter";
        private const string VALUE_KEY = "value";
        private static readonly genrap.odl.intf.types.datatypes.DataValueArray EMPTY = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
        /// <summary>
        /// Used when the caller passes no limit, so a null limit means fetch everything.
        /// </summary>
        private static readonly genrap.odl.intf.types.query.DataLimit DEFAULT_LIMIT = genrap.odl.intf.types.query.DataLimit.createFetchAll();
        
        /// <summary>
        /// Returns EMPTY without querying when isReturnEnt holds. Otherwise it runs the grouped
        /// query and converts a data result, turns error and cancel into EMPTY, and throws for any
        /// other result kind.
        /// </summary>
        public static genrap.odl.intf.types.datatypes.DataValueArray getValuesForField(genrap.odl.intf.ODDLDataSource dataSource, genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.expr.AttrRef attrRef, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.types.query.DataLimit limitOrNull) {
            genrap.odl.intf.types.query.RSQuery a;
            genrap.odl.intf.types.datatypes.LimitedTreeDataResult b;
            genrap.odl.intf.types.datatypes.DataValueArray c;
            if (isReturnEnt(oddl, @ref)) {
                c = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
            }
            else {
                a = createQuery(@ref, attrRef);
                b = dataSource.fetchData(oddl, a, genrap.odl.intf.types.query.RSQueryArgs.EMPTY, limitOrNull != null ? limitOrNull : DEFAULT_LIMIT);
                if (b.isError() || b.isCancel()) {
                    c = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
                }
                else {
                    if (b.isData()) {
                        c = getResult(b.asData().getData());
                    }
                    else {
                        throw ocean.common.Err.errM(b);
                    }

                }

            }

            return c;
        }
        
        /// <summary>
        /// True when the schema has no entity of that name or the entity is flagged as a return
        /// entity; either case skips the query.
        /// </summary>
        private static bool isReturnEnt(genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.types.expr.EntityRef @ref) {
            genrap.odl.intf.types.erschema.Entity a = oddl.getEr().getEntities().tryGet(@ref.getEntityName());
            return a == null || a.getIsReturnEntity();
        }
        
        /// <summary>
        /// Walks the rows under ITER_KEY and keeps each non-null value in row order; a missing,
        /// null or error iteration gives an empty array. For example, rows holding "A", an empty
        /// string and null produce an array with just "A".
        /// </summary>
        private static genrap.odl.intf.types.datatypes.DataValueArray getResult(genrap.odl.intf.types.datatypes.TreeData data) {
            genrap.odl.intf.types.datatypes.DataValueArray a = EMPTY;
            genrap.odl.intf.types.datatypes.FieldData b = data.tryGet(ITER_KEY);
            if (b == null) {
                return a;
            }
            else {
                // A single scalar or identifier in place of the row array is rejected.
                if (b.isScalar() || b.isIdent()) {
                    throw ocean.common.Err.err();
                }
                else {
                    if (b.isArr()) {
                        genrap.odl.intf.types.datatypes.ArrData c = b.asArr();
                        for (int d = 0, e = c.size(); d < e; d++) {
                            string f = tryGetVal(c.get(d));
                            if (f != null) {
                                a = a.add(f);
                            }

                        }

                        return a;
                    }
                    else {
                        if (b.isNull() || b.isError()) {
                            return a;
                        }
                        else {
                            throw ocean.common.Err.errM(b);
                        }

                    }

                }

            }

        }
        
        /// <summary>
        /// Empty strings, missing values and null or error fields all come back as null so the
        /// caller skips them; an array or identifier where a scalar belongs throws.
        /// </summary>
        private static string tryGetVal(genrap.odl.intf.types.datatypes.TreeData val) {
            genrap.odl.intf.types.datatypes.FieldData a = val.tryGet(VALUE_KEY);
            if (a == null) {
                return null;
            }
            else {
                if (a.isScalar()) {
                    string b = a.asScalar();
                    return b.Length > 0 ? b : null;
                }
                else {
                    if (a.isArr() || a.isIdent()) {
                        throw ocean.common.Err.err();
                    }
                    else {
                        if (a.isNull() || a.isError()) {
                            return null;
                        }
                        else {
                            throw ocean.common.Err.errM(a);
                        }

                    }

                }

            }

        }
        
        /// <summary>
        /// The root node has no variables and one iteration. That iteration groups all instances of
        /// the entity by the attribute, with a constant true group condition, and orders the groups
        /// by the grouped value. Each row node holds a single variable named VALUE_KEY bound to
        /// that value.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQuery createQuery(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.AttrRef attr) {
            genrap.odl.intf.types.expr.ForEntity a = genrap.odl.intf.types.expr.ForEntity.create(genrap.odl.intf.types.expr.DomainExpr.createAll(entity), TRUE_FILTER);
            genrap.odl.intf.types.expr.ValueExpr b = genrap.odl.intf.types.expr.ValueExpr.mkAttribute(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), attr, genrap.odl.intf.types.expr.LinkPath.EMPTY);
            genrap.odl.intf.types.expr.ForExpr c = genrap.odl.intf.types.expr.ForExpr.mkGroupBy(genrap.odl.intf.types.expr.GroupByForExpr.createForEntity(a), genrap.odl.intf.types.expr.GroupItems.EMPTY.add(genrap.odl.intf.types.expr.GroupItem.createExpr(b)), genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean())));
            // d serves both as the row variable's expression and as the sort key, so rows come out
            // ordered on the same value they return.
            genrap.odl.intf.types.expr.ValueExpr d = genrap.odl.intf.types.expr.ValueExpr.mkValueRef(0, 0);
            genrap.odl.intf.types.query.QueryVar e = genrap.odl.intf.types.query.QueryVar.create(VALUE_KEY, genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(d));
            genrap.odl.intf.types.query.RSQueryNode f = genrap.odl.intf.types.query.RSQueryNode.create(genrap.odl.intf.types.query.QueryVars.EMPTY.add(e), genrap.odl.intf.types.query.QueryIters.EMPTY);
            genrap.odl.intf.types.query.QueryIter h = genrap.odl.intf.types.query.QueryIter.create(ITER_KEY, genrap.odl.intf.types.query.OrderedForExpr.create(c, genrap.odl.intf.types.query.SortOrder.EMPTY.add(genrap.odl.intf.types.query.OrderExpr.create(d, true))), f);
            genrap.odl.intf.types.query.RSQueryNode i = genrap.odl.intf.types.query.RSQueryNode.create(genrap.odl.intf.types.query.QueryVars.EMPTY, genrap.odl.intf.types.query.QueryIters.EMPTY.add(h));
            return genrap.odl.intf.types.query.RSQuery.create(genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY, i);
        }
    }
}
