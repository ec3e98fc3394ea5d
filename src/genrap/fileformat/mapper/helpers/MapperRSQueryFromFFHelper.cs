/*
 * Converts expression trees from the file-format model in genrap.fileformat.types.expr into the
 * query model in genrap.odl.intf.types.expr. Each public tryMap first maps the node's kind,
 * function or reference through a private tryMap that tests variant predicates in a fixed order,
 * then builds the target node. Child expressions, iterators and link paths are handed to
 * MapperRSQueryFromFF.map, and schema references to MapperErschemaFromFF.map. A variant reported
 * as unknown yields null, and that null replaces the whole enclosing node rather than producing a
 * partial one. A variant that no check recognises ends in an exception from Err.errM.
 */
using genrap.odl.intf.types.expr;
using ocean.common;

namespace genrap.fileformat.mapper.helpers
{
    /// <summary>
    /// Holds no state; every member is static and the overloads are picked by the static type of
    /// the source node passed in.
    /// </summary>
    public class MapperRSQueryFromFFHelper
    {
        /// <summary>
        /// The operator kind is mapped before the operand, so when the kind comes back null the
        /// operand is never mapped and the method returns null.
        /// </summary>
        public static UnaryValueExpr tryMap(genrap.fileformat.types.expr.UnaryValueExpr u)
        {
            UnaryExprKind unaryExprKind = tryMap(u.getKind());
            // Only the kind is tested for null here; whatever MapperRSQueryFromFF.map returns for
            // the operand is passed to create unchanged.
            return unaryExprKind == null ? null : UnaryValueExpr.create(MapperRSQueryFromFF.map(u.getExpr()), unaryExprKind);
        }

        /// <summary>
        /// Predicates are tested top to bottom and the first that holds decides the result; each
        /// recognised variant maps to the same-named factory on the target UnaryExprKind.
        /// </summary>
        private static UnaryExprKind tryMap(genrap.fileformat.types.expr.UnaryExprKind u)
        {
            if (u.isNeg())
            {
                return UnaryExprKind.createNeg();
            }
            if (u.isNot())
            {
                return UnaryExprKind.createNot();
            }
            if (u.isStrLen())
            {
                return UnaryExprKind.createStrLen();
            }
            if (u.isToString())
            {
                return UnaryExprKind.createToString();
            }
            if (u.isRound())
            {
                return UnaryExprKind.createRound();
            }
            if (u.isToDecimal())
            {
                return UnaryExprKind.createToDecimal();
            }
            if (u.isToInteger())
            {
                return UnaryExprKind.createToInteger();
            }
            // DatePart is the one unary kind that carries a nested value, and that value must map
            // as well.
            if (u.isDatePart())
            {
                DatePart datePart = tryMap(u.asDatePart());
                // An unknown date part makes the whole unary kind null, which in turn makes the
                // unary expression null.
                return datePart == null ? null : UnaryExprKind.createDatePart(datePart);
            }
            if (u.isIsNull())
            {
                return UnaryExprKind.createIsNull();
            }
            if (u.isExtractDate())
            {
                return UnaryExprKind.createExtractDate();
            }
            if (u.isExtractTime())
            {
                return UnaryExprKind.createExtractTime();
            }
            if (u.isExp())
            {
                return UnaryExprKind.createExp();
            }
            if (u.isAbs())
            {
                return UnaryExprKind.createAbs();
            }
            if (u.isLn())
            {
                return UnaryExprKind.createLn();
            }
            if (u.isSqrt())
            {
                return UnaryExprKind.createSqrt();
            }
            if (u.isSign())
            {
                return UnaryExprKind.createSign();
            }
            if (u.isSin())
            {
                return UnaryExprKind.createSin();
            }
            if (u.isCos())
            {
                return UnaryExprKind.createCos();
            }
            if (u.isTan())
            {
                return UnaryExprKind.createTan();
            }
            if (u.isCot())
            {
                return UnaryExprKind.createCot();
            }
            if (u.isToDegrees())
            {
                return UnaryExprKind.createToDegrees();
            }
            if (u.isToRadians())
            {
                return UnaryExprKind.createToRadians();
            }
            if (u.isLog2())
            {
                return UnaryExprKind.createLog2();
            }
            if (u.isLog10())
            {
                return UnaryExprKind.createLog10();
            }
            if (u.isSqr())
            {
                return UnaryExprKind.createSqr();
            }
            if (u.isCube())
            {
                return UnaryExprKind.createCube();
            }
            if (u.isCbrt())
            {
                return UnaryExprKind.createCbrt();
            }
            if (u.isTrim())
            {
                return UnaryExprKind.createTrim();
            }
            if (u.isLower())
            {
                return UnaryExprKind.createLower();
            }
            if (u.isUpper())
            {
                return UnaryExprKind.createUpper();
            }
            if (u.isCeil())
            {
                return UnaryExprKind.createCeil();
            }
            if (u.isFloor())
            {
                return UnaryExprKind.createFloor();
            }
            // An unknown variant returns null so the caller can drop the expression; the throw
            // below is reached only by a variant none of the checks above recognises.
            if (u.isUnknownVariant())
            {
                return null;
            }
            throw Err.errM(u);
        }

        /// <summary>
        /// Maps the date-part payload used by the DatePart unary kind and by the DateDiff and
        /// DateAdd binary kinds, following the same order-and-fallback pattern.
        /// </summary>
        private static DatePart tryMap(genrap.fileformat.types.expr.DatePart d)
        {
            if (d.isYear())
            {
                return DatePart.createYear();
            }
            if (d.isQuarter())
            {
                return DatePart.createQuarter();
            }
            if (d.isMonth())
            {
                return DatePart.createMonth();
            }
            if (d.isDayofyear())
            {
                return DatePart.createDayofyear();
            }
            if (d.isDay())
            {
                return DatePart.createDay();
            }
            if (d.isWeek())
            {
                return DatePart.createWeek();
            }
            if (d.isHour())
            {
                return DatePart.createHour();
            }
            if (d.isMinute())
            {
                return DatePart.createMinute();
            }
            if (d.isSecond())
            {
                return DatePart.createSecond();
            }
            if (d.isMilis())
            {
                return DatePart.createMilis();
            }
            if (d.isUnknownVariant())
            {
                return null;
            }
            throw Err.errM(d);
        }

        /// <summary>
        /// Same scheme as the unary case: the kind is mapped first, and only if it is non-null are
        /// E1 and E2 mapped, in that order, and combined into the target node.
        /// </summary>
        public static BinaryValueExpr tryMap(genrap.fileformat.types.expr.BinaryValueExpr b)
        {
            BinaryExprKind binaryExprKind = tryMap(b.getKind());
            return binaryExprKind == null ? null : BinaryValueExpr.create(MapperRSQueryFromFF.map(b.getE1()), MapperRSQueryFromFF.map(b.getE2()), binaryExprKind);
        }

        /// <summary>
        /// Recognised binary variants map one-to-one onto BinaryExprKind factories, except Cmp,
        /// DateDiff and DateAdd, which carry nested values, and StrCat, which is refused.
        /// </summary>
        private static BinaryExprKind tryMap(genrap.fileformat.types.expr.BinaryExprKind b)
        {
            if (b.isAdd())
            {
                return BinaryExprKind.createAdd();
            }
            if (b.isSub())
            {
                return BinaryExprKind.createSub();
            }
            if (b.isMul())
            {
                return BinaryExprKind.createMul();
            }
            if (b.isDiv())
            {
                return BinaryExprKind.createDiv();
            }
            if (b.isAnd())
            {
                return BinaryExprKind.createAnd();
            }
            if (b.isOr())
            {
                return BinaryExprKind.createOr();
            }
            if (b.isNvl())
            {
                return BinaryExprKind.createNvl();
            }
            // A comparison carries its own CmpExprKind; if that maps to null, the binary kind is
            // null as well.
            if (b.isCmp())
            {
                CmpExprKind cmpExprKind = tryMap(b.asCmp());
                return cmpExprKind == null ? null : BinaryExprKind.createCmp(cmpExprKind);
            }
            // Unlike an unknown variant, a binary StrCat raises an error instead of returning
            // null, so it aborts the mapping of the enclosing expression; concatenation is instead
            // mapped as a MultiExprKind variant.
            if (b.isStrCat())
            {
                throw Err.err("deprecated");
            }
            if (b.isStrPrefix())
            {
                return BinaryExprKind.createStrPrefix();
            }
            if (b.isStrSuffix())
            {
                return BinaryExprKind.createStrSuffix();
            }
            if (b.isStrPos())
            {
                return BinaryExprKind.createStrPos();
            }
            // DateDiff and DateAdd each wrap a DatePart, and an unknown date part nulls the binary
            // kind in both branches.
            if (b.isDateDiff())
            {
                DatePart datePart = tryMap(b.asDateDiff());
                return datePart == null ? null : BinaryExprKind.createDateDiff(datePart);
            }
            if (b.isDateAdd())
            {
                DatePart datePart2 = tryMap(b.asDateAdd());
                return datePart2 == null ? null : BinaryExprKind.createDateAdd(datePart2);
            }
            if (b.isPow())
            {
                return BinaryExprKind.createPow();
            }
            if (b.isLog())
            {
                return BinaryExprKind.createLog();
            }
            if (b.isRoot())
            {
                return BinaryExprKind.createRoot();
            }
            if (b.isMod())
            {
                return BinaryExprKind.createMod();
            }
            if (b.isDivide())
            {
                return BinaryExprKind.createDivide();
            }
            if (b.isMinimum())
            {
                return BinaryExprKind.createMinimum();
            }
            if (b.isMaximum())
            {
                return BinaryExprKind.createMaximum();
            }
            if (b.isExtract())
            {
                return BinaryExprKind.createExtract();
            }
            // Only an explicitly unknown variant becomes null; anything else reaching this point
            // throws.
            if (b.isUnknownVariant())
            {
                return null;
            }
            throw Err.errM(b);
        }

        /// <summary>
        /// Public, unlike the other kind mappers, so it can be called directly; it returns null
        /// only for the unknown variant and throws for anything unrecognised.
        /// </summary>
        public static CmpExprKind tryMap(genrap.fileformat.types.expr.CmpExprKind c)
        {
            if (c.isEq())
            {
                return CmpExprKind.createEq();
            }
            if (c.isNeq())
            {
                return CmpExprKind.createNeq();
            }
            if (c.isGt())
            {
                return CmpExprKind.createGt();
            }
            if (c.isLt())
            {
                return CmpExprKind.createLt();
            }
            if (c.isGeq())
            {
                return CmpExprKind.createGeq();
            }
            if (c.isLeq())
            {
                return CmpExprKind.createLeq();
            }
            if (c.isUnknownVariant())
            {
                return null;
            }
            throw Err.errM(c);
        }

        /// <summary>
        /// The argument list is mapped as a whole by MapperRSQueryFromFF.map, after the kind has
        /// been accepted.
        /// </summary>
        public static MultiValueExpr tryMap(genrap.fileformat.types.expr.MultiValueExpr m)
        {
            MultiExprKind multiExprKind = tryMap(m.getKind());
            return multiExprKind == null ? null : MultiValueExpr.create(MapperRSQueryFromFF.map(m.getExprs()), multiExprKind);
        }

        /// <summary>
        /// UserFunc is the only multi-value kind that carries a payload; the remaining recognised
        /// variants map to argument-free factories.
        /// </summary>
        private static MultiExprKind tryMap(genrap.fileformat.types.expr.MultiExprKind m)
        {
            if (m.isSubstring())
            {
                return MultiExprKind.createSubstring();
            }
            if (m.isInList())
            {
                return MultiExprKind.createInList();
            }
            if (m.isIfElse())
            {
                return MultiExprKind.createIfElse();
            }
            if (m.isUserFunc())
            {
                // The user-function reference goes through the schema mapper, and its result is
                // used without a null check.
                return MultiExprKind.createUserFunc(MapperErschemaFromFF.map(m.asUserFunc()));
            }
            if (m.isToday())
            {
                return MultiExprKind.createToday();
            }
            if (m.isCreateDate())
            {
                return MultiExprKind.createCreateDate();
            }
            if (m.isCreateTime())
            {
                return MultiExprKind.createCreateTime();
            }
            if (m.isStrCat())
            {
                return MultiExprKind.createStrCat();
            }
            if (m.isInfixStrCat())
            {
                return MultiExprKind.createInfixStrCat();
            }
            if (m.isReplace())
            {
                return MultiExprKind.createReplace();
            }
            if (m.isLpad())
            {
                return MultiExprKind.createLpad();
            }
            if (m.isRpad())
            {
                return MultiExprKind.createRpad();
            }
            if (m.isUnknownVariant())
            {
                return null;
            }
            throw Err.errM(m);
        }

        /// <summary>
        /// The environment reference is mapped first; a null result means the attribute reference
        /// and the link path are never mapped.
        /// </summary>
        public static AttrValueExpr tryMap(genrap.fileformat.types.expr.AttrValueExpr a)
        {
            EnvRef envRef = MapperRSQueryFromFF.tryMap(a.getEnvRef());
            // The attribute reference is resolved through the schema mapper and the link path
            // through the query mapper, and both feed one AttrValueExpr.
            return envRef == null ? null : AttrValueExpr.create(envRef, MapperErschemaFromFF.map(a.getAttrRef()), MapperRSQueryFromFF.map(a.getLinkPath()));
        }

        /// <summary>
        /// A file-format AggregationExpr becomes an AggregationWithRefExpr; the aggregate function
        /// is checked first and a null function makes the whole result null.
        /// </summary>
        public static AggregationWithRefExpr tryMap(genrap.fileformat.types.expr.AggregationExpr a)
        {
            AggrFunction aggrFunction = MapperRSQueryFromFF.tryMap(a.getAggrFunc());
            // The mapped iterator is wrapped with ForExprVal.createForExpr before being passed on,
            // and the aggregated expression is mapped separately.
            return aggrFunction == null ? null : AggregationWithRefExpr.create(ForExprVal.createForExpr(MapperRSQueryFromFF.map(a.getIter())), MapperRSQueryFromFF.map(a.getExpr()), aggrFunction);
        }

        /// <summary>
        /// Only the domain can make this null; the filter goes through an unqualified map, resolved
        /// among this class's map overloads by its static type.
        /// </summary>
        public static ForEntity tryMap(genrap.fileformat.types.expr.ForEntity f)
        {
            DomainExpr domainExpr = tryMap(f.getDomain());
            return domainExpr == null ? null : ForEntity.create(domainExpr, map(f.getFilter()));
        }

        /// <summary>
        /// Only the Link branch can yield null, through its environment reference; All, Where and
        /// UserFunct are built from their mapped parts without a null check.
        /// </summary>
        public static DomainExpr tryMap(genrap.fileformat.types.expr.DomainExpr d)
        {
            if (d.isLink())
            {
                LinkExpr linkExpr = tryMap(d.asLink());
                return linkExpr == null ? null : DomainExpr.createLink(linkExpr);
            }
            if (d.isAll())
            {
                return DomainExpr.createAll(MapperErschemaFromFF.map(d.asAll()));
            }
            if (d.isWhere())
            {
                return DomainExpr.createWhere(map(d.asWhere()));
            }
            if (d.isUserFunct())
            {
                return DomainExpr.createUserFunct(map(d.asUserFunct()));
            }
            if (d.isUnknownVariant())
            {
                return null;
            }
            throw Err.errM(d);
        }

        /// <summary>
        /// Uses the same environment-reference pattern as the attribute mapping: a null EnvRef
        /// returns null before the link path is mapped.
        /// </summary>
        private static LinkExpr tryMap(genrap.fileformat.types.expr.LinkExpr l)
        {
            EnvRef envRef = MapperRSQueryFromFF.tryMap(l.getEnvRef());
            return envRef == null ? null : LinkExpr.create(envRef, MapperRSQueryFromFF.map(l.getLinkPath()));
        }

        /// <summary>
        /// The entity comes from the schema mapper and the condition from the query mapper, so a
        /// where-domain joins schema and expression mapping.
        /// </summary>
        private static WhereDomain map(genrap.fileformat.types.expr.WhereDomain w)
        {
            return WhereDomain.create(MapperErschemaFromFF.map(w.getEntity()), MapperRSQueryFromFF.map(w.getCondition()));
        }

        /// <summary>
        /// The function name is resolved as a schema reference, while the arguments are mapped as
        /// query expressions.
        /// </summary>
        private static UserFunct map(genrap.fileformat.types.expr.UserFunct u)
        {
            return UserFunct.create(MapperErschemaFromFF.map(u.getName()), MapperRSQueryFromFF.map(u.getArgs()));
        }

        /// <summary>
        /// Only getExpr is read from the wrapper, so nothing else it holds is carried into the
        /// resulting ValueExpr.
        /// </summary>
        public static ValueExpr map(genrap.fileformat.types.expr.ValueExprWithText v)
        {
            return MapperRSQueryFromFF.map(v.getExpr());
        }
    }
}
