/*
 * Works out the static DataType of a query value expression from an ER schema, query parameters
 * and a stack of XML environment frames, and returns null when the type cannot be settled.
 * tryComputeDataType is the entry point: it branches on the expression kind, and the unary,
 * binary, multi, aggregate and group-by helpers call back into it for their operands. An
 * attribute's type is found in two steps: first the entity name is resolved, either through an
 * environment reference or through the last relationship of a link path, and then the attribute is
 * looked up on that entity in the schema. For-expressions and group-bys build a new stack by
 * inserting a frame at index 0, so index 0 always names the innermost scope. Expression kinds that
 * are not handled raise the exception built by Err.
 */
using genrap.odl_xml.engine.helpers;
using genrap.odl_xml.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.odl.helpers;
using ocean.common;

namespace genrap.odl_xml.engine
{
    /// <summary>
    /// Holds no instance state; every member is static, and scope changes are made by passing the
    /// stack returned from insert into the next call rather than by keeping a stack.
    /// </summary>
    public class XmlDataTypeComputer
    {
        public static readonly TreePosition EMPTY_POS;

        public static DataType tryComputeDataType(ValueExpr expr, RSQueryValueParams vParams,
                                                  ERSchema er,
                                                  RSQueryArgs args,
                                                  XmlEnvStack stack,
                                                  RSQueryParams @params)
        {
            if (expr.isConstVal())
                return expr.asConstVal().getType();            
            else if (expr.isEmpty())
                return computeDataType(expr.asEmpty());
            else if (expr.isParentheses())
                return tryComputeDataType(expr.asParentheses(), vParams, er, args, stack, @params);
            else if (expr.isValueParam()) {
                // tryGet returns null for a parameter that is not bound in vParams, and that null
                // is then passed on as an unknown type.
                ParamDataType tempVar = vParams.tryGet(expr.asValueParam());
                return ( (tempVar == null) ? null : tempVar.getSimpleType() );
            }
            else if (expr.isUnary())
                return tryComputeUnaryDataType(expr.asUnary().getKind(), expr.asUnary().getExpr(),
                                               vParams, er, args, stack, @params);
            else if (expr.isBinaryExpr())
                return tryComputeBinaryDataType(expr.asBinaryExpr().getKind(),
                                                expr.asBinaryExpr().getE1(), expr.asBinaryExpr().getE2(),
                                                vParams, er,
                                                args, stack, @params);
            else if (expr.isMultiExpr())
                return tryComputeMultiDataType(expr.asMultiExpr().getKind(), expr.asMultiExpr().getExprs(),
                                               vParams, er, args, stack, @params);
            else if (expr.isAttribute())
                return tryComputeAttrType(er, expr.asAttribute().getAttrRef().getKey(),
                                          expr.asAttribute().getEnvRef(), expr.asAttribute().getLinkPath(), args, stack, @params);
            else if (expr.isValueRef()) {
                // A value reference is two indices: which stack frame to use, and which item
                // inside that frame.
                LocalEnvRef t = expr.asValueRef();

                if (stack.size() <= t.getStackIx()) Err.err();
            
                // Frame 0 is the most recently pushed scope. For example, inside a Sum over a
                // ForEntity, a reference with stack index 0 and item index 0 reads the entity
                // element that tryComputeForExprStack pushed.
                return stack.get(t.getStackIx()).getItems().get(t.getItemIx()).getType();
            }    
            else if (expr.isExprRef())
                throw Err.err();
            else if (expr.isError())
                throw Err.err();
            else if (expr.isSpecialSql())
                throw Err.err();
            else if (expr.isAggregationWithRef())
            {
                // An aggregate's iterator must be an inline ForExpr; a Ref iterator and any other
                // iterator form throw here.
                ForExprVal iter = expr.asAggregationWithRef().getIter();
                ForExpr forExpr;
                if (iter.isForExpr())
                    forExpr = iter.asForExpr();
                else if (iter.isRef())
                    throw Err.err(); //tu musi by ForExpr, nie inne

                else throw Err.errM(iter);

                // The aggregate's inner expression is typed against the scope that forExpr opens,
                // not against the current stack.
                return tryComputeAggrType(expr.asAggregationWithRef().getAggrFunc(), forExpr,
                                          expr.asAggregationWithRef().getExpr(),
                                          vParams, er, args, stack, @params);
            }
            else if (expr.isExistsWithRef())
                return DataType.createBoolean();
            else if (expr.isCountWithRef())
                return DataType.createInteger();
            else
                throw Err.errM(expr);
        }








        /// <summary>
        /// E and Pi are the only empty-operand constants, and both are decimal.
        /// </summary>
        private static DataType computeDataType(EmptyValueExpr expr)
        {
            if (expr.isE())
                return DataType.createDecimal();
            else if (expr.isPi())
                return DataType.createDecimal();
            else
                throw Err.errM(expr);
        }


        //jak jest null zwraca null, reszty nie sprawdza utwierdza sie w wolaniu i liczy pozostale
        private static DataType tryComputeUnaryDataType(UnaryExprKind r, ValueExpr expr,
                                                        RSQueryValueParams vParams,
                                                        ERSchema er,
                                                        RSQueryArgs args,
                                                        XmlEnvStack stack,
                                                        RSQueryParams @params)
        {

            // Negation keeps its operand's type, so -x on an integer stays an integer. Every other
            // operator has a fixed result type; for example Round and Sign give integer, while
            // Ceil and Floor give decimal.
            if (r.isNeg())
                return tryComputeDataType(expr, vParams, er, args, stack, @params);
            else if (r.isNot())
                return DataType.createBoolean();
            else if (r.isStrLen())
                return DataType.createInteger();
            else if (r.isToString())
                return DataType.createString();
            else if (r.isRound())
                return DataType.createInteger();
            else if (r.isToDecimal())
                return DataType.createDecimal();
            else if (r.isToInteger())
                return DataType.createInteger();
            else if (r.isDatePart())
                return DataType.createInteger();
            else if (r.isIsNull())
                return DataType.createBoolean();
            else if (r.isExtractDate())
                return  DataType.createDatetime();
            else if (r.isExtractTime())
                return DataType.createDatetime();
            else if (r.isExp())
                return  DataType.createDecimal();
            else if (r.isAbs())
                return DataType.createDecimal();
            else if (r.isLn())
                return DataType.createDecimal();
            else if (r.isSqrt())
                return DataType.createDecimal();
            else if (r.isSign())
                return DataType.createInteger();
            else if (r.isSin())
                return DataType.createDecimal();
            else if (r.isCos())
                return DataType.createDecimal();
            else if (r.isTan())
                return DataType.createDecimal();
            else if (r.isCot())
                return DataType.createDecimal();
            else if (r.isToDegrees())
                return DataType.createDecimal();
            else if (r.isToRadians())
                return DataType.createDecimal();
            else if (r.isLog2())
                return DataType.createDecimal();
            else if (r.isLog10())
                return DataType.createDecimal();
            else if (r.isSqr())
                return DataType.createDecimal();
            else if (r.isCube())
                return DataType.createDecimal();
            else if (r.isCbrt())
                return DataType.createDecimal();
            else if (r.isTrim())
                return DataType.createString();
            else if (r.isLower())
                return DataType.createString();
            else if (r.isUpper())
                return DataType.createString();
            else if (r.isCeil())
                return DataType.createDecimal();
            else if (r.isFloor())
                return DataType.createDecimal();

            // Any unary kind not listed above throws instead of returning null.
            throw Err.errM(r);
        }



         //jak jest null zwraca null, reszty nie sprawdza utwierdza sie w wolaniu i liczy pozostale
        private static DataType tryComputeBinaryDataType(BinaryExprKind r, ValueExpr e1, ValueExpr e2,
                                                         RSQueryValueParams vParams, ERSchema er,
                                                         RSQueryArgs args,
                                                         XmlEnvStack stack,
                                                         RSQueryParams @params)
        {
            // For arithmetic the left operand's type wins unless it is integer, in which case the
            // right operand decides. For example, integer + decimal gives decimal, decimal +
            // integer gives decimal, and integer + integer gives integer.
            if (r.isAdd() || r.isSub() || r.isMul() || r.isDiv()) {
                DataType t1 = tryComputeDataType(e1, vParams, er, args, stack, @params);
                // A left operand of unknown type makes the whole result unknown, even when the
                // right operand's type could be found.
                if (t1 == null)
                    return null;

                // Strings, booleans, datetimes and error types pass through unchanged, so string +
                // integer is typed as string.
                if (t1.isBoolean() || t1.isDecimal() || t1.isString() || t1.isDatetime() || t1.isError())
                    return t1;
                else if (t1.isInteger())
                    return tryComputeDataType(e2, vParams, er, args, stack, @params);
                else
                    throw Err.errM(t1);
            }
            else if (r.isAnd() || r.isOr())
                return DataType.createBoolean();
            else if (r.isNvl())
                return tryComputeDataType(e1, vParams, er, args, stack, @params);
            else if (r.isCmp())
                return DataType.createBoolean();
            else if (r.isStrPrefix() || r.isStrSuffix())
                return DataType.createString();
            else if (r.isStrPos())
                return DataType.createInteger();
            else if (r.isDateDiff())
                return DataType.createInteger();
            else if (r.isDateAdd())
                return DataType.createDatetime();
            else if (r.isPow())
                return DataType.createDecimal();
            else if (r.isLog())
                return DataType.createDecimal();
            else if (r.isRoot())
                return DataType.createDecimal();
            else if (r.isMod())
                return DataType.createDecimal();
            else if (r.isDivide())
                return DataType.createDecimal();
            else if (r.isMinimum())
                return DataType.createDecimal();
            else if (r.isMaximum())
                return DataType.createDecimal();
            else if (r.isExtract())
                return DataType.createString();

            // Of the other branches, only Nvl depends on an operand, and it takes the first one's
            // type alone; comparisons and And/Or are boolean, and the remaining kinds have fixed
            // types. An unlisted kind throws.
            throw Err.errM(r);
        }



        private static DataType tryComputeMultiDataType(MultiExprKind r, ValueExprs exprs, RSQueryValueParams @params,
                                                        ERSchema er,
                                                        RSQueryArgs args,
                                                        XmlEnvStack stack,
                                                        RSQueryParams params2)
        {
            // Only IfElse looks at its operands. The others return fixed types, except UserFunc,
            // which always gives null.
            if (r.isSubstring())
                return DataType.createString();
            else if (r.isInList())
                return DataType.createBoolean();
            else if (r.isIfElse())
            {
                // Only the two branch results at positions 1 and 2 of exprs are typed; position 0
                // is not inspected here.
                DataType a = tryComputeDataType(exprs.get(1), @params, er, args, stack, params2);
                DataType b = tryComputeDataType(exprs.get(2), @params, er, args, stack, params2);
                // The branch types are merged as follows: if one is unknown, the other is used; if
                // both are known and match, the first is returned; a mismatch gives null. For
                // example, integer with null gives integer.
                if (a == null) return b;
                else
                    if (b == null) return a;
                    else
                        if (DatatypeComparator.isMatchingType(a, b)) return a;
                        else return null;  
            }
            else if (r.isUserFunc())
                return null;  //na razie nie wspierane
            else if (r.isToday())
                return DataType.createDatetime();
            else if (r.isCreateDate() || r.isCreateTime())
                return DataType.createDatetime();
            else if (r.isStrCat() || r.isInfixStrCat())
                return DataType.createString();
            else if (r.isReplace())
                return DataType.createString();
            else if (r.isLpad())
                return DataType.createString();
            else if (r.isRpad())
                return DataType.createString();
            
            // Any multi-expression kind not listed above throws.
            throw Err.errM(r);
        }



        /// <summary>
        /// Returns null when the resolved entity is not in the schema or does not have the
        /// attribute; errors raised while resolving the entity still throw.
        /// </summary>
        private static DataType tryComputeAttrType(ERSchema er, string attr, EnvRef envRef, LinkPath linkPath,
                                                   RSQueryArgs args,
                                                   XmlEnvStack stack,
                                                   RSQueryParams @params)
        {
            // With an empty link path the attribute belongs to the environment entity; otherwise
            // it belongs to the entity at the end of the path.
            string entityName = computeEntityName(er, envRef, linkPath, args, stack, @params);
            Entity ent = er.getEntities().tryGet(entityName);

            if (ent == null) return null;

            FieldAttrType t = ent.getAttr().tryGet(attr);

            return (t == null) ? null : t.getType();
        }



        /// <summary>
        /// Gives the entity that an environment reference plus a link path points to. Only the last
        /// link matters, because it alone determines the entity reached.
        /// </summary>
        private static string computeEntityName(ERSchema er, EnvRef envRef, LinkPath linkPath,
                                                RSQueryArgs args,
                                                XmlEnvStack stack,
                                                RSQueryParams @params)
        {
            string entityName;
            if (linkPath.size() == 0)
            {
                // An environment reference has to resolve to an entity element; a scalar element,
                // which comes from a subquery, throws.
                XmlEnvElem elem = XmlEnvRefHelper.resolveEnvRef(envRef, args, stack, @params);
                EnvElemType val = elem.getValue();
                if (val.isEntity())
                    entityName = val.asEntity().getEntity();
                else if (val.isScalar())
                    throw Err.err();  //subquery
                else
                    throw Err.errM(val);
            }
            else
            {
                // For a path A→B→C, only the B→C link is examined.
                RelLink rL = linkPath.get(linkPath.size() - 1);
                // The link is matched against the schema's relationships.
                Relationship rel = RelLinkHelper.tryGetRelationship(rL, er.getRels());
                if (rel == null) Err.err();
                // A forward link leads to the relationship's EntTo side, and a backward link leads
                // to its EntFrom side.
                if (rL.getForward())
                    entityName = rel.getEntTo().getEntityName();
                else
                    entityName = rel.getEntFrom().getEntityName();
            }

            return entityName;
        }



        /// <summary>
        /// Does the same as computeEntityName, but starts from an already known base entity instead
        /// of resolving an environment reference. It is used for entity items inside a group-by.
        /// </summary>
        private static string computeEntityGroupBy(ERSchema er, string baseEntity,
                                                  LinkPath linkPath,
                                                  RSQueryArgs args,
                                                  XmlEnvStack stack)
        {
            string entityName;
            if (linkPath.size() == 0)
                entityName = baseEntity;
            else
            {
                RelLink rL = linkPath.get(linkPath.size() - 1);
                Relationship rel = RelLinkHelper.tryGetRelationship(rL, er.getRels());
                if (rel == null) Err.err();
                if (rL.getForward())
                    entityName = rel.getEntTo().getEntityName();
                else
                    entityName = rel.getEntFrom().getEntityName();
            }

            return entityName;
        }

        /// <summary>
        /// Sum, Max and Min take the type of their inner expression, evaluated in the scope that
        /// forExpr opens, so a Sum over an integer attribute is an integer. Avg is always decimal.
        /// Count and Exists are typed before this method is reached.
        /// </summary>
        private static DataType tryComputeAggrType(AggrFunction funct, ForExpr forExpr, ValueExpr expr,
                                                    RSQueryValueParams vParams,
                                                    ERSchema er,
                                                    RSQueryArgs args,
                                                    XmlEnvStack stack,
                                                    RSQueryParams @params)
        {
            if (funct.isSum() || funct.isMax() || funct.isMin())
            {
                XmlEnvStack t = tryComputeForExprStack(stack, forExpr, vParams, er, args, @params);

                // A scope that cannot be built, such as an empty join, an untyped group item or a
                // missing group, makes the aggregate's type unknown.
                if (t == null) return null;

                return tryComputeDataType(expr, vParams, er, args, t, @params);
            }
            else if (funct.isAvg())
                return DataType.createDecimal();

            // Any other aggregate function throws.
            throw Err.errM(funct);
        }



        /// <summary>
        /// Builds the stack that expressions inside a for-expression see: ForEntity and ForJoin
        /// push one entity frame, GroupBy pushes a frame of group items plus a group record, and
        /// IterGroup pushes the first record of a group stored in the stack. It returns null when
        /// the scope cannot be typed.
        /// </summary>
        public static XmlEnvStack tryComputeForExprStack(XmlEnvStack stack,
                                                         ForExpr expr, RSQueryValueParams vParams,
                                                         ERSchema er,
                                                         RSQueryArgs args,
                                                         RSQueryParams @params)
        {
            // Every branch below either replaces t or returns early, so the incoming stack is
            // never returned as it stands.
            XmlEnvStack t = stack;
            if (expr.isForEntity())
            {
                string entity = computeForEntityName(expr.asForEntity(), er, args, stack, @params);

                // The element records the iterated entity's name; the DataType paired with it is
                // string.
                t = pushElem(stack, XmlEnvElem.create(EnvElemType.mkEntity("", entity), DataType.createString()));
            }
            else if (expr.isForJoin())
            {
                // Only the first member of a join sets the entity in scope, so an empty join has
                // nothing to scope and gives null.
                if (expr.asForJoin().size() == 0)
                    return null;

                string entity = computeForEntityName(expr.asForJoin().get(0), er, args, stack, @params);
                t = pushElem(stack, XmlEnvElem.create(EnvElemType.mkEntity("", entity), DataType.createString()));
            }
            else if (expr.isGroupBy())
            {
                GroupByExpr grExpr = expr.asGroupBy();
                // The group-by iterator has to resolve to an entity name; if it refers to a frame
                // with no group, the whole scope is unknown.
                string entity = tryComputeForEntityName(grExpr.getIter(), er, args, stack, @params);
                if (entity == null) return null;
                GroupItems groupItems = grExpr.getGroupItems();
                XmlEnvElems items = XmlEnvElems.EMPTY;

                // Each group item becomes one element of the new frame, in order, so value
                // references into this frame use the group item's position as the item index.
                for (int i = 0; i < groupItems.size(); i++)
                {
                    XmlEnvElem elem = tryGetEnvElemForGroupItem(groupItems.get(i), vParams, er, args,
                                                                entity, stack,
                                                                @params);

                    // If any single group item cannot be typed, the whole group-by scope is
                    // dropped.
                    if (elem == null) return null;

                    items = items.add(elem);
                }
                // The group stores one record, an entity element for the grouped entity, together
                // with the entity name, so that a later IterGroup or group-by over it can find
                // both.
                XmlEnvGroup g = XmlEnvGroup.create(XmlRecords.EMPTY.add(XmlEnvElem.create(EnvElemType.mkEntity("", entity), DataType.createString())), entity);
                // Unlike pushElem, this frame carries a group, which tryGetEnvGroup and
                // tryGetGroup look for later.
                t = stack.insert(0, XmlEnvStackElem.create(items, g));
            }
            else if (expr.isIterGroup())
            {
                XmlRecords g = tryGetGroup(stack, expr.asIterGroup().getRef());
                // A reference past the end of the stack, to a frame without a group, or to an
                // empty group gives null.
                if (g == null || g.size() == 0) return null;

                // Only the first record of the group is pushed as the new scope.
                t = pushElem(stack, g.get(0));
            }
            else if (expr.isError()) return null;
            else throw Err.errM(expr);

            return t;
        }
    


        /// <summary>
        /// Gives the entity a group-by iterates over: a ForEntity resolves through its domain, and
        /// an IterGroup uses the entity stored in the referenced frame's group.
        /// </summary>
        public static string tryComputeForEntityName(GroupByForExpr expr,
                                                     ERSchema er,
                                                     RSQueryArgs args,
                                                     XmlEnvStack stack,
                                                     RSQueryParams @params)
        {
            string entity;
            if (expr.isForEntity()) 
                entity = computeForEntityName(expr.asForEntity(), er, args, stack, @params);
            else if (expr.isIterGroup())
                entity = tryComputeEntityName(expr.asIterGroup(), stack);
            else
                throw Err.errM(expr);

            return entity;
        }
        


        private static string tryComputeEntityName(IterGroupExpr expr, XmlEnvStack stack)
        {
            // Gives null when the referenced frame is missing or has no group.
            XmlEnvGroup g = tryGetEnvGroup(stack, expr.getRef());
            return (g == null) ? null : g.getEntity();
        }



        private static XmlEnvGroup tryGetEnvGroup(XmlEnvStack stack, int @ref)
        {
            // ref counts from the innermost frame; an index at or beyond the stack size gives null
            // instead of failing.
            return (@ref >= stack.size()) ? null : stack.get(@ref).tryGetGroup();
        }



        private static XmlRecords tryGetGroup(XmlEnvStack stack, int @ref)
        {
            // Uses the same bounds rule as tryGetEnvGroup, but returns the group's records instead
            // of the group itself.
            if (@ref >= stack.size()) return null;

            XmlEnvGroup g = stack.get(@ref).tryGetGroup();
            return (g == null) ? null : g.getRecords();
        }



        /// <summary>
        /// Builds the frame element for one group-by item; null means the expression item could not
        /// be typed.
        /// </summary>
        private static XmlEnvElem tryGetEnvElemForGroupItem(GroupItem r, RSQueryValueParams vParams,
                                                            ERSchema er,
                                                            RSQueryArgs args,
                                                            string entity,
                                                            XmlEnvStack stack,
                                                            RSQueryParams @params)
        {

            if (r.isExpr())
            {
                // The grouped entity is pushed as frame 0 only while typing this item, so
                // attributes and value references inside it resolve against that entity; frames
                // already in the stack move up by one.
                DataType t = tryComputeDataType(r.asExpr(), vParams, er, args,
                                               pushElem(stack, XmlEnvElem.create(EnvElemType.mkEntity("", entity), DataType.createString())), @params);
                // The element created for an expression item has an empty entity name and carries
                // the computed type.
                return (t == null) ? null : (XmlEnvElem.create(EnvElemType.mkEntity("", ""), t));
            }
            else if (r.isEntity())
            {
                // An entity item is a link path that starts from the grouped entity rather than
                // from an environment reference.
                string nEntity = computeEntityGroupBy(er, entity, r.asEntity(), args, stack);
                return XmlEnvElem.create(EnvElemType.mkEntity("", nEntity), DataType.createString());
            }

            throw Err.errM(r);
        }

        /// <summary>
        /// Returns a stack with a new innermost frame that holds just elem and has no group.
        /// Earlier frames move down by one, so a reference that used stack index 0 before the push
        /// needs index 1 after it.
        /// </summary>
        private static XmlEnvStack pushElem(XmlEnvStack stack, XmlEnvElem elem)
        {
            return stack.insert(0, XmlEnvStackElem.create(XmlEnvElems.EMPTY.add(elem), null));
        }



        /// <summary>
        /// Turns a ForEntity's domain into an entity name; any domain kind not handled here throws.
        /// </summary>
        private static string computeForEntityName(ForEntity expr,
                                                   ERSchema er,
                                                   RSQueryArgs args,
                                                   XmlEnvStack stack,
                                                   RSQueryParams @params)
        {
            DomainExpr dExpr = expr.getDomain();
            string entityName;
            // A Link domain resolves like an attribute's owner, and All and Where name their
            // entity directly; for a user function the name returned by getFn is used.
            if (dExpr.isLink())
                entityName = computeEntityName(er, dExpr.asLink().getEnvRef(), dExpr.asLink().getLinkPath(),
                                               args, stack, @params);
            else if (dExpr.isAll())
                entityName = dExpr.asAll().getEntityName();
            else if (dExpr.isWhere())
                entityName = dExpr.asWhere().getEntity().getEntityName();
            else if (dExpr.isUserFunct())
                entityName = dExpr.asUserFunct().getName().getFn();
            else
                throw Err.errM(dExpr);
            return entityName;
        }       
    }
}
